using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Quavenor.Common
{
    public static class LogApiHelper
    {
        /// <summary>
        /// One log entry as the log server takes it.
        /// </summary>
        public class PPLog
        {
            public string Action { get; set; }
            public string ActionName { get; set; }
            public int ActionType { get; set; }
            public int BranchId { get; set; }
            public string BranchName { get; set; }
            public int GroupId { get; set; }
            public string GroupName { get; set; }
            public bool IsWarning { get; set; }
            public string OperateIp { get; set; }
            public DateTime OperateTime { get; set; }
            public int UserId { get; set; }
            public string UserName { get; set; }
        }

        /// <summary>
        /// The log server is the URL in the appSettings key "LogServerUrl"; without it nothing is
        /// sent.
        /// </summary>
        public static class LogServerContext
        {
            private static string ServerUrl
            {
                get { return ConfigurationManager.AppSettings["LogServerUrl"]; }
            }

            public static bool ToServer()
            {
                return !string.IsNullOrWhiteSpace(ServerUrl);
            }

            /// <summary>
            /// Posts the entries to the log server as a JSON array; true when the server took them.
            /// </summary>
            public static bool AddToServer(List<PPLog> logs)
            {
                if (!ToServer())
                {
                    return false;
                }
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        client.UploadString(ServerUrl, "POST", JsonConvert.SerializeObject(logs));
                    }
                    return true;
                }
                catch (WebException)
                {
                    return false;
                }
            }
        }
    }
}
