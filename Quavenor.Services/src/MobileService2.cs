/*
 * Serves tablet clients the current Android app version and the app package, both found under the
 * configured download location. The manifest's version and apk name are cached in static fields
 * shared by all instances and refreshed at most every two minutes. GetAndroidApp first calls
 * GetAndroidVersion so that the cached apk name is current, then streams the remote .apk file.
 * Failures in either step come back as a null stream rather than an exception.
 */
using System;
using System.Net;
using System.Text;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using Quavenor.Common;
using System.Reflection;
using System.Data;
using System.IO;
using System.Xml;
using System.Configuration;

namespace Quavenor.Services
{
    public class MobileService2 : IMobileService2
    {
        /// <summary>
        /// Set only after a successful manifest read, so a failed fetch leaves the old time in
        /// place and the next call tries again.
        /// </summary>
        private static DateTime _lastCheckTime = DateTime.MinValue;
        private static string _lastVersion = null;
        private static string _apkName = null;

        /// <summary>
        /// 平板程序的下载地址（appSettings "AndroidDownloadUrl"，以 / 结尾）
        /// </summary>
        private static string DownloadUrl
        {
            get { return ConfigurationManager.AppSettings["AndroidDownloadUrl"] ?? string.Empty; }
        }

        public Stream GetAndroidVersion(string sysVersion, string screenSize, string appType)
        {
            string url = DownloadUrl + "QuavenorMenu.xml";
            // Refetches when nothing is cached yet or the last success was more than two minutes
            // ago; a call 90 seconds after a fetch returns the cached version.
            if (string.IsNullOrEmpty(_lastVersion) || (DateTime.Now - _lastCheckTime).TotalMinutes>2)
            {
                try
                {
                    XmlDocument update = new XmlDocument();
                    update.Load(url);
                    string version = update.GetElementsByTagName("version")[0].InnerText;
                    _lastVersion = version;
                    _apkName = update.GetElementsByTagName("apkname")[0].InnerText;
                    _lastCheckTime = DateTime.Now;
                    string strPath = GetCurrentDirectory();
                    // Keeps a copy of the manifest beside the service assembly as apkupdate.xml,
                    // overwriting the previous copy.
                    update.Save(strPath + "\\apkupdate.xml");

                    byte[] vers = Encoding.ASCII.GetBytes(version);
                    MemoryStream ms = new MemoryStream(vers); //返回给客户端的数据 
                    return ms;
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                return new MemoryStream(Encoding.ASCII.GetBytes(_lastVersion));
            }
        }


        public Stream GetAndroidApp(string sysVersion, string screenSize, string appType)
        {
            // Called so that _apkName is refreshed from the manifest when the cache is stale or
            // empty.
            String version = this.GetAndroidVersion(sysVersion, screenSize, appType)?.ToString();

            if(string.IsNullOrWhiteSpace(_apkName))
                return null;

            // With a DownloadUrl ending in "/" and an apkname of "QuavenorMenu", this yields
            // DownloadUrl followed by "QuavenorMenu.apk".
            string url = string.Format("{0}{1}.apk", DownloadUrl, _apkName);

            try
            {
                HttpWebRequest http = (HttpWebRequest)WebRequest.Create(url);
                // Hands the caller the live HTTP response stream; any request or response error,
                // including a non-success status, gives null.
                return http.GetResponse().GetResponseStream();
            }
            catch 
            {
                return null;
            }
        }

        private string GetCurrentDirectory()
        {

            string tempurl = Assembly.GetExecutingAssembly().Location;
            string tempReturn = System.IO.Path.GetDirectoryName(tempurl);
            return tempReturn;
        } 
    }
}
