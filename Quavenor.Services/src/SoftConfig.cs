/*
 * Reads key=value lines from config.data, next to the executing assembly, into a static dictionary
 * and exposes them through a lazily created singleton. The Instance getter builds and loads the
 * object once under a lock. Lookups go through GetConfigValue, which returns an empty string for
 * absent keys. Load can be called again to re-read the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Quavenor.Services
{
    public class SoftConfig
    {
        #region 单例模式属性和方法
        //用于锁住线程
        private static readonly object sync = new object();
        private static volatile SoftConfig instance;
        public static SoftConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (sync)
                    {
                        if (instance == null)
                        {
                            // Load runs on a local before it is published, so a thread passing the
                            // outer null check never sees an unloaded object.
                            SoftConfig created = new SoftConfig();
                            created.Load();
                            instance = created;
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// Static, so every instance shares it and any call to Load replaces its contents.
        /// </summary>
        private static Dictionary<string, string> dictConfigData = new Dictionary<string, string>();
        //加载key-value数据
        public void Load()
        {
            // If the file is missing or unreadable, the empty catch leaves the dictionary empty,
            // so every lookup yields an empty string.
            try
            {
                if (dictConfigData.Count > 0)
                {
                    dictConfigData.Clear();
                }
                String config = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "config.data";
                var infile = new FileStream(config, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(infile);//文件流  
                String item = sr.ReadLine();
                // The lazy first group splits at the first '=': "Mode = a=b" gives key "mode" and
                // value "a=b". Lines without '=' are skipped.
                Regex reg = new Regex(@"(.*?)=(.*)", RegexOptions.IgnoreCase);
                while (item != null)
                {
                    Match m = reg.Match(item);
                    if (m.Success)
                    {
                        // A repeated key throws here, and the catch ends loading with only the
                        // earlier entries kept.
                        dictConfigData.Add(m.Groups[1].Value.ToLower().Trim(), m.Groups[2].Value.Trim());
                    }
                    item = sr.ReadLine();
                }
                sr.Close();
                infile.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取config.data配置值
        /// </summary>
        private string GetConfigValue(string key)
        {
            // The key is matched exactly, so callers must pass it lower-case and trimmed.
            if (dictConfigData.ContainsKey(key))
            {
                try
                {
                    return dictConfigData[key];
                }
                catch
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        //启动模式
        public string QuavenorMode
        {
            get
            {
                try
                {
                    // The key is lower-case to match how Load stores keys. The till's
                    // AppConfig.QuavenorMode writes it as the line "PanpomMode=POS" or "PanpomMode=NORMAL".
                    return GetConfigValue("panpommode");
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

    }
}
