using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EldeNia
{
    /// <summary>
    /// The till's settings, kept as "key=value" lines in config.data beside the program, the file
    /// Quavenor.Services.SoftConfig reads too (the start mode under its key "PanPomMode"). Keys are
    /// matched without regard to case; a setting that is written saves the whole file at once.
    /// </summary>
    public static class AppConfig
    {
        private static readonly object sync = new object();
        private static Dictionary<string, string> values;

        private static string ConfigFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.data"); }
        }

        /// <summary>
        /// Set while the till runs as a client of a service on another machine; cleared when the
        /// main window closes or the shift hand-over ends the program.
        /// </summary>
        public static bool IsRunClient { get; set; }

        /// <summary>
        /// true on the machine that hosts the service, false on a terminal (and on a new install,
        /// which looks for a server first).
        /// </summary>
        public static bool IsServer
        {
            get { return GetBool("IsServer", false); }
            set { SetValue("IsServer", value.ToString()); }
        }

        public static string ServerIP
        {
            get { return GetValue("ServerIP", "localhost"); }
            set { SetValue("ServerIP", value); }
        }

        public static string ServerPort
        {
            get { return GetValue("ServerPort", "8000"); }
            set { SetValue("ServerPort", value); }
        }

        /// <summary>GUID of the registered branch; empty until WindowRegister has registered one.</summary>
        public static string BranchGUID
        {
            get { return GetValue("BranchGUID", ""); }
            set { SetValue("BranchGUID", value); }
        }

        /// <summary>"NORMAL" or "POS".</summary>
        public static string QuavenorMode
        {
            get { return GetValue("PanPomMode", ""); }
            set { SetValue("PanPomMode", value); }
        }

        public static bool IsFirstLogin
        {
            get { return GetBool("IsFirstLogin", true); }
            set { SetValue("IsFirstLogin", value.ToString()); }
        }

        public static bool IsDishListShow
        {
            get { return GetBool("IsDishListShow", false); }
            set { SetValue("IsDishListShow", value.ToString()); }
        }

        /// <summary>Address of Match.xml, the list of the current upgrade package and WeChat files.</summary>
        public static string MATCHURL
        {
            get { return GetValue("MatchUrl", ""); }
        }

        /// <summary>
        /// The kinds of data the wireless ordering program reads, each written by WxProcessHelper.CreateTypeData
        /// into a file named after its value.
        /// </summary>
        public static class WxDataType
        {
            public const string HotelName = "酒店名称";
            public const string BaseStation = "基站";
            public const string Assistant = "点菜机";
            public const string Dish = "菜品表";
            public const string DishCategory = "菜品类别表";
            public const string PackageDish = "菜品套餐表";
            public const string PackageDetail = "菜品套餐内容表";
            public const string RecommendDish = "推荐菜品表";
            public const string RecommendDetail = "推荐菜品内容表";
            public const string Customise = "客户要求表";
            public const string Retreat = "退菜理由表";
            public const string Message = "短信息表";
            public const string Table = "包房名称表";
            public const string TableCategory = "包房类别表";
            public const string RealTimeDish = "新改菜品表";
        }

        /// <summary>
        /// The sector of the M1 cards that holds the card's data (0 to 15; 0 unless set).
        /// </summary>
        public static int GetSection()
        {
            int sector;
            return int.TryParse(GetValue("CardSection", "0"), out sector) ? sector : 0;
        }

        private static bool GetBool(string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(GetValue(key, defaultValue.ToString()), out value) ? value : defaultValue;
        }

        private static string GetValue(string key, string defaultValue)
        {
            lock (sync)
            {
                Load();
                string value;
                return values.TryGetValue(key, out value) && !string.IsNullOrEmpty(value) ? value : defaultValue;
            }
        }

        private static void SetValue(string key, string value)
        {
            lock (sync)
            {
                Load();
                values[key] = value ?? "";
                StringBuilder text = new StringBuilder();
                foreach (KeyValuePair<string, string> pair in values)
                {
                    text.AppendLine(pair.Key + "=" + pair.Value);
                }
                File.WriteAllText(ConfigFile, text.ToString(), Encoding.UTF8);
            }
        }

        private static void Load()
        {
            if (values != null)
            {
                return;
            }
            values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(ConfigFile))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(ConfigFile, Encoding.UTF8))
            {
                int index = line.IndexOf('=');
                if (index > 0)
                {
                    values[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                }
            }
        }
    }
}
