using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quavenor.Common
{
    /// <summary>
    /// JSON with dates written and read in the format the caller names.
    /// </summary>
    public static class JsonUtils
    {
        public static string Serialize(object obj, string DefaultDateTimeFormat)
        {
            return JsonConvert.SerializeObject(obj, new IsoDateTimeConverter { DateTimeFormat = DefaultDateTimeFormat });
        }

        public static T Deserialize<T>(string json, string DefaultDateTimeFormat)
        {
            return JsonConvert.DeserializeObject<T>(json, new IsoDateTimeConverter { DateTimeFormat = DefaultDateTimeFormat });
        }
    }
}
