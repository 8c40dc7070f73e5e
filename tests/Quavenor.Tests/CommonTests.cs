/*
 * Checks Quavenor.Common helpers in-process: cache fingerprints, MD5 hex digests, repeatable AES
 * encryption, pinyin name helpers and the uploading log. The cache and log tests touch shared
 * static state, so each cleans up after itself. The cache key is removed at the end, and the
 * uploading log file is cleared before and after the log test.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Quavenor.Common;
using Xunit;

namespace Quavenor.Tests
{
    public class CommonTests
    {
        [Fact]
        public void CacheHelper_FingerprintFollowsSetAndRemove()
        {
            var data = new List<string> { "红烧肉", "清蒸鱼" };
            CacheHelper.Set("TestDish", data);
            // The fingerprint is the MD5 of the cached value, as the next assertion shows for the
            // two-item list.
            string afterSet = CacheHelper.GetCacheFingerprint()["TestDish"];
            // A client holding the same data computes the same fingerprint, so the key is not reported.
            Assert.Equal(MD5Helper.GetMD5(new List<string> { "红烧肉", "清蒸鱼" }), afterSet);

            CacheHelper.Set("TestDish", new List<string> { "红烧肉" });
            string afterChange = CacheHelper.GetCacheFingerprint()["TestDish"];
            Assert.NotEqual(afterSet, afterChange);

            CacheHelper.Remove("TestDish");
            Assert.False(CacheHelper.Exists("TestDish"));
            // A removed key still has an entry in the fingerprint map, but it differs from the one
            // for the last value set.
            string afterRemove = CacheHelper.GetCacheFingerprint()["TestDish"];
            Assert.NotEqual(afterChange, afterRemove);
        }

        [Fact]
        public void MD5Helper_GivesTheKnownDigest()
        {
            // Lowercase hex, the standard MD5 digest of the three bytes of "abc".
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Helper.GetMD5("abc"));
        }

        [Fact]
        public void CryptUtil_EncryptsWithTheKeyAndRepeats()
        {
            string cipher = CryptUtil.Encrypt("123456", "CARD_PASSWORD_KEY");
            // Stored passwords are compared in encrypted form, so the same input must give the same text.
            Assert.Equal(cipher, CryptUtil.Encrypt("123456", "CARD_PASSWORD_KEY"));
            Assert.NotEqual(cipher, CryptUtil.Encrypt("123456", "CRYPT_KEY_PLACEHOLDER"));

            // Decrypting with an AES key equal to the SHA-256 of the UTF-8 key text and an IV
            // equal to its MD5 recovers the input. Because the IV comes from the key, equal inputs
            // give equal Base64 ciphertext.
            byte[] key = Encoding.UTF8.GetBytes("CARD_PASSWORD_KEY");
            using (Aes aes = Aes.Create())
            {
                aes.Key = SHA256.Create().ComputeHash(key);
                aes.IV = MD5.Create().ComputeHash(key);
                byte[] bytes = Convert.FromBase64String(cipher);
                byte[] plain = aes.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length);
                Assert.Equal("123456", Encoding.UTF8.GetString(plain));
            }
        }

        [Fact]
        public void ChineseDictMappingHelper_GivesInitialsAndPinyin()
        {
            // Each character gives its pinyin initial, the space is dropped and the digit is kept,
            // so the dish name followed by " 2" gives hsr2.
            Assert.Equal("hsr2", ChineseDictMappingHelper.GetShortName("红烧肉 2"));
            Assert.Equal("pinxiang", ChineseDictMappingHelper.GetPinyinName("品项"));
        }

        [Fact]
        public void LogHelper_UploadingLogHoldsEntriesUntilDeleted()
        {
            // Reading and then deleting first clears any entries left by earlier runs or tests.
            LogHelper.GetAllUploadingLog();
            LogHelper.DeleteUploadingLogFile();
            LogHelper.Error("first line" + Environment.NewLine + "second line");

            List<string> entries = LogHelper.GetAllUploadingLog();
            // An entry written while the first is being uploaded is kept for the next upload.
            LogHelper.Error("during upload");
            // The two-line message stays one entry, because its newline does not split it.
            Assert.Single(entries);
            // PosService.Log_AddToUpload splits an entry into type, time, employee, ip and message.
            string[] fields = entries[0].Split('\t');
            Assert.Equal(5, fields.Length);
            Assert.Equal("Error", fields[0]);
            Assert.Equal("first line" + Environment.NewLine + "second line", fields[4]);

            LogHelper.DeleteUploadingLogFile();
            entries = LogHelper.GetAllUploadingLog();
            Assert.Single(entries);
            Assert.EndsWith("\tduring upload", entries[0]);
            LogHelper.DeleteUploadingLogFile();
        }
    }
}
