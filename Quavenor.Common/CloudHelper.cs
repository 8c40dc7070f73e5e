using System.Configuration;

namespace Quavenor.Common
{
    /// <summary>
    /// Addresses of the head-office cloud, read from the program's appSettings: "CloudUrl" (the
    /// site, without a trailing slash), "CloudWebService" (the path of the SOAP service appended
    /// to the site) and "NetRouteUrl" (the polling route). A key that is not set gives an empty
    /// string.
    /// </summary>
    public static class CloudHelper
    {
        public static string GetDefaultUrl()
        {
            return GetSetting("CloudUrl");
        }

        public static string GetCurrentWebService()
        {
            return GetSetting("CloudWebService");
        }

        public static string GetNetRouteUrl()
        {
            return GetSetting("NetRouteUrl");
        }

        private static string GetSetting(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }
    }
}
