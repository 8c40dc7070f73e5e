using System;
using System.Collections.Generic;

namespace Quavenor.Common
{
    /// <summary>
    /// Holds the service's objects by key. Every key that was set or removed has a fingerprint:
    /// Set makes it the MD5 of the value (the digest a client takes of the same data with
    /// MD5Helper), Remove a new value no digest equals, so PosService.GetUpdatedCacheKey reports
    /// the key as changed until fresh data is set.
    /// </summary>
    public static class CacheHelper
    {
        private static readonly object syncCache = new object();
        private static readonly Dictionary<string, object> cache = new Dictionary<string, object>();
        private static readonly Dictionary<string, string> fingerprints = new Dictionary<string, string>();

        public static bool Exists(string key)
        {
            lock (syncCache)
            {
                return cache.ContainsKey(key);
            }
        }

        public static object Get(string key)
        {
            lock (syncCache)
            {
                object value;
                return cache.TryGetValue(key, out value) ? value : null;
            }
        }

        public static void Set(string key, object value)
        {
            string fingerprint = MD5Helper.GetMD5(value);
            lock (syncCache)
            {
                cache[key] = value;
                fingerprints[key] = fingerprint;
            }
        }

        public static void Remove(string key)
        {
            lock (syncCache)
            {
                cache.Remove(key);
                fingerprints[key] = Guid.NewGuid().ToString("N");
            }
        }

        public static Dictionary<string, string> GetCacheFingerprint()
        {
            lock (syncCache)
            {
                return new Dictionary<string, string>(fingerprints);
            }
        }
    }
}
