using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Quavenor.Common
{
    /// <summary>
    /// MD5 digests as 32 lower-case hex digits: of a string's UTF-8 bytes, or of an object's JSON.
    /// </summary>
    public static class MD5Helper
    {
        public static string GetMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        public static string GetMD5(object obj)
        {
            return GetMD5(obj as string ?? JsonConvert.SerializeObject(obj));
        }
    }
}
