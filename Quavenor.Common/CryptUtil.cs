using System;
using System.Security.Cryptography;
using System.Text;

namespace Quavenor.Common
{
    /// <summary>
    /// AES-256 (CBC, PKCS7) of the text's UTF-8 bytes, as Base64. Key and IV are derived from the
    /// key string only, so the same text and key always give the same ciphertext: passwords are
    /// stored and compared in this encrypted form.
    /// </summary>
    public static class CryptUtil
    {
        public static string Encrypt(string text, string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            using (Aes aes = Aes.Create())
            using (SHA256 sha256 = SHA256.Create())
            using (MD5 md5 = MD5.Create())
            {
                aes.Key = sha256.ComputeHash(keyBytes);
                aes.IV = md5.ComputeHash(keyBytes);
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] plain = Encoding.UTF8.GetBytes(text);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
                }
            }
        }
    }
}
