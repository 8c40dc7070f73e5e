/*
 * Thin wrappers over Json.NET's JsonConvert with default settings, unlike JsonUtils, which sets a
 * date format.
 */
using Newtonsoft.Json;

namespace Quavenor.Common
{
    public static class JSON
    {
        public static T Parse<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string Stringify(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
