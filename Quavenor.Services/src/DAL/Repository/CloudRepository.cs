/*
 * Wraps a shared SOAP client for a cloud group service and turns its replies into local contract
 * types for branches, groups, versions, practices, tastes and images. The client is built lazily
 * by SoapClient or rebuilt by Init under a lock, from the given URL or a default, and every call
 * sends a token carrying the current branch id. That id comes from BranchId, UpdateBranchId or a
 * successful RegisterBranch, so it must be set before branch-scoped calls. UpdateCloudState
 * refreshes a cached connection flag that IsCloudConnected reads. Most calls let failures reach
 * the caller, while UpdateCloudState turns any failure into a disconnected state.
 */
using System;
using System.Collections.Generic;
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services.WSCloud;
using System.Linq;
using System.ServiceModel;
using System.Reflection;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Text.RegularExpressions;

namespace Quavenor.Services.DAL.Repository
{
    public partial class CloudRepository
    {
        /// <summary>
        /// Branch id copied into every WebServiceToken, so changing it redirects all later calls to
        /// another branch.
        /// </summary>
        private int branchId = 0;
        private GroupService5_4_0SoapClient soapClient = null;
        /// <summary>
        /// Result of the last UpdateCloudState; it stays false until that method succeeds.
        /// </summary>
        private bool cloudState = false;
        private int waitMBillCount = 0;
        private int waitBookCount = 0;

        public int BranchId
        {
            get
            {
                return this.branchId;
            }
            set
            {
                this.branchId = value;
            }
        }

        public string Url
        {
            get
            {
                return url;
            }
            set
            {
                this.url = value;
            }
        }

        private string GetDefaultUrl()
        {
            return CloudHelper.GetDefaultUrl();
        }

        private string GetWebService()
        {
            return CloudHelper.GetCurrentWebService();
        }

        /// <summary>
        /// Double-checked lazy creation: the outer null test avoids taking the lock on every
        /// access, and the inner test stops two threads that both saw null from building two
        /// clients.
        /// </summary>
        public GroupService5_4_0SoapClient SoapClient
        {
            get
            {
                if (soapClient == null)
                {
                    lock (lockSoapClient)
                    {
                        if (soapClient == null)
                        {
                            soapClient = GetSoapClient(this.url);
                        }
                    }
                }
                return this.soapClient;
            }
        }

        public void UpdateBranchId(int branchId)
        {
            this.branchId = branchId;
        }

        /// <summary>
        /// Stores the URL first so that a client created later through SoapClient also uses it. A
        /// client that is null or not in the Opened state is replaced; a newly built client starts
        /// in the Created state, so repeated calls before it opens each build a new one.
        /// </summary>
        public void Init(string url)
        {
            Url = url;
            if (soapClient == null || soapClient.State != CommunicationState.Opened)
            {
                lock (lockSoapClient)
                {
                    if (soapClient == null || soapClient.State != CommunicationState.Opened)
                    {
                        soapClient = GetSoapClient(url);
                    }
                }
            }
        }

        /// <summary>
        /// An empty URL falls back to the default base address, and the web service path is then
        /// appended to whichever base is used.
        /// </summary>
        private GroupService5_4_0SoapClient GetSoapClient(string url = "")
        {
            if (url == "")
            {
                url = GetDefaultUrl();
            }
            url += GetWebService();

            bool useHttps = false;
            if (url.StartsWith("https"))
            {
                useHttps = true;
            }

            BasicHttpBinding myBinding = new BasicHttpBinding();
            myBinding.Name = "CloudWebServiceSoap";
            // 65536000 bytes is 62.5 MB for the buffer and largest received message; the pool is
            // eight times that.
            myBinding.MaxBufferSize = 65536000;
            myBinding.MaxBufferPoolSize = 65536000 * 8;
            myBinding.MaxReceivedMessageSize = 65536000;
            myBinding.TransferMode = TransferMode.Buffered;
            // Fifteen minutes, so slow, large exchanges are not cut off by the default send
            // timeout.
            myBinding.SendTimeout = new TimeSpan(0, 15 , 0);

            // Transport security is required for https endpoints, and plain http needs None,
            // otherwise the binding rejects the address scheme.
            if (useHttps)
            {
                myBinding.Security.Mode = BasicHttpSecurityMode.Transport;
            }
            else
            {
                myBinding.Security.Mode = BasicHttpSecurityMode.None;
            }

            myBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            myBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            myBinding.ReaderQuotas.MaxStringContentLength = 819200000;
            myBinding.ReaderQuotas.MaxNameTableCharCount = 16384000;
            EndpointAddress endpointAddress = new EndpointAddress(url);
            GroupService5_4_0SoapClient client = new GroupService5_4_0SoapClient(myBinding, endpointAddress);
            Regex regexPattern = new Regex(@"https:\/\/([A-Za-z0-9\-]+?)\/$", RegexOptions.IgnoreCase);
            var match = regexPattern.Match(url);
            string certFileName = "cloud.example.crt";
            if (match.Success)
            {
                certFileName = match.Groups[1].Value + ".crt";
            }

            try
            {
                var curAsm = Assembly.GetExecutingAssembly();
                string resourceName = string.Format("{0}.{1}", curAsm.GetName().Name, certFileName);
                using (Stream stream = curAsm.GetManifestResourceStream(resourceName))
                {
                    // If the resource is absent or the bytes are not a certificate, the exception
                    // is swallowed and the client is returned with no client certificate.
                    client.ClientCredentials.ClientCertificate.Certificate = new X509Certificate2(StreamToBytes(stream));
                }
            }
            catch (Exception)
            {
            }

            return client;
        }

        private byte[] StreamToBytes(Stream stream)
        {
            // Sizes the array from the stream length, so the stream must support Length.
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            // 设置当前流的位置为流的开始
            stream.Seek(0, SeekOrigin.Begin);
            return bytes;
        }

        /// <summary>
        /// Built anew on each call so that it always carries the branch id as it is at that moment.
        /// </summary>
        private WebServiceToken GetWebServiceToken()
        {
            WebServiceToken webToken = new WebServiceToken()
            {
                SecurityToken = "YOUR_SECURITY_TOKEN",
                BranchId = branchId
            };
            return webToken;
        }

        /// <summary>
        /// The list calls page before the client filters, so a filtered list is asked for in full:
        /// this counts what passed the filter and takes the requested page of it.
        /// </summary>
        private static T[] TakePage<T>(T[] filtered, int page, int rows, out int totalCount)
        {
            // For example, with 25 filtered items, page 2 and rows 10, totalCount is 25 and items
            // 11 to 20 are returned. A page past the end gives an empty array.
            totalCount = filtered.Length;
            return filtered.Skip((page - 1) * rows).Take(rows).ToArray();
        }
        
        public bool IsCloudConnected()
        {
            return cloudState;
        }

        /// <summary>
        /// Tests the field rather than SoapClient so that a state check never creates a client;
        /// until Init or SoapClient has built one, the state is reported as disconnected.
        /// </summary>
        public void UpdateCloudState()
        {
            try
            {
                if (soapClient == null)
                {
                    cloudState = false;
                    return;
                }
                else
                {
                    // Serialises concurrent checks so that only one CheckConnection call runs at a
                    // time.
                    lock (lockUpdateCloudState)
                    {
                        int status = 0;
                        cloudState = SoapClient.CheckConnection(GetWebServiceToken(), out status);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as a timeout or a faulted channel, counts as disconnected
                // instead of propagating.
                cloudState = false;
            }
        }

        public Branch GetBranchByGUID(string branchGUID)
        {
            try
            {
                int status = 0;
                // Returns null when the service finds no branch for the GUID, rather than
                // throwing.
                var syncBranch = SoapClient.GetBranchInfoByBranchGUID(GetWebServiceToken(), branchGUID, out status);
                if (syncBranch != null)
                {
                    return ConvertToBranch(syncBranch);
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string RegisterBranch(string key)
        {
            try
            {
                int status = 0;
                var branchId = SoapClient.RegistBranch(GetWebServiceToken(), key, out status);
                // Only a positive id counts as success. The new id is stored before GetBranchInfo
                // because that call's token must name the new branch, otherwise it would describe
                // the old one.
                if (branchId > 0)
                {
                    this.branchId = branchId;
                    var syncBranch = SoapClient.GetBranchInfo(GetWebServiceToken(), out status);
                    if (syncBranch != null)
                    {
                        return syncBranch.BranchGUID;
                    }
                    else
                    {
                        // An empty string signals failure both when registration gives no id and
                        // when the branch info cannot be read back.
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<ViewGroup> GetGroupList(string phone, string pwd, out string errMsg)
        {
            try
            {
                // The service fills errMsg; a null result is passed on as null, not as an empty
                // list.
                var result = SoapClient.GetGroupList(GetWebServiceToken(), phone, pwd, out errMsg);
                if (result != null)
                {
                    var viewGroupList = new List<ViewGroup>();
                    foreach (SyncGroup g in result)
                    {
                        var viewGroup = MapViewGroup(g);
                        var syncBranchList = g.SyncBranchList;
                        // Each group's branches are converted separately and attached to its view
                        // object.
                        var branchList = syncBranchList.Select(syncBranch => ConvertToViewBranch(syncBranch)).ToList();
                        viewGroup.BranchList = branchList;
                        viewGroupList.Add(viewGroup);
                    }
                    return viewGroupList;
                }
                return null;
            }
            catch (Exception ex)
            {
                // Wraps the failure while keeping the service message text and the original as the
                // inner exception.
                throw new Exception(ex.Message, ex);
            }
        }

        private ViewGroup MapViewGroup(SyncGroup g)
        {
            if (g == null)
            {
                return null;
            }

            var viewGroup = new ViewGroup
            {
                GroupId = g.GroupId,
                Name = g.Name
            };

            return viewGroup;
        }

        public bool RegisterUser(string loginName, string password)
        {
            return false;
        }

        private VersionControl ConvertToVersionControl(SyncVersionControl syncVersion)
        {
            if (syncVersion == null)
            {
                return null;
            }
            VersionControl versionControl = new VersionControl()
            {
                Id = syncVersion.Id,
                VersionType = syncVersion.VersionType,
                VersionNumber = syncVersion.VersionNumber,
                Memo = syncVersion.Memo
            };
            return versionControl;
        }

        /// <summary>
        /// Unlike the practice and taste converters, a null array here gives null, not an empty
        /// list.
        /// </summary>
        private List<VersionControl> ConvertToVersionControl(SyncVersionControl[] syncVersions)
        {
            if (syncVersions == null)
            {
                return null;
            }
            return syncVersions.Select(syncVersion => ConvertToVersionControl(syncVersion)).ToList();
        }
        
        public List<VersionControl> DownloadVersionControlList()
        {
            int status = -10;
            try
            {
                var ret = SoapClient.GetVersion(GetWebServiceToken(), out status);
                // The status output is not inspected; the converted list, or null, is returned as
                // is.
                return ConvertToVersionControl(ret);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<Practice> DownloadPracticeList()
        {
            int status = 0;
            try
            {
                var practices = SoapClient.GetSyncPractice(GetWebServiceToken(), out status);
                return ConvertToPractice(practices);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private List<Practice> ConvertToPractice(SyncPractice[] syncPractice)
        {
            // A null or empty reply both become an empty list, so callers can iterate without a
            // null check.
            if (syncPractice == null || syncPractice.Length == 0)
            {
                return new List<Practice>();
            }
            return syncPractice.Select(item => new Practice()
            {
                Id = item.Id,
                Code = item.Code,
                Name = item.Name
            }).ToList();
        }


        public List<Taste> DownloadTasteList()
        {
            int status = 0;
            try
            {
                var tastes = SoapClient.GetSyncTaste(GetWebServiceToken(), out status);
                return ConvertToTaste(tastes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private List<Taste> ConvertToTaste(SyncTaste[] syncTastes)
        {
            // Follows the same rule as practices: a null or empty reply gives an empty list.
            if (syncTastes == null || syncTastes.Length == 0)
            {
                return new List<Taste>();
            }
            return syncTastes.Select(t => new Taste
            {
                Code = t.Code,
                Id = t.Id,
                Name = t.Name
            }).ToList();
        }

        public Branch DownloadBranch()
        {
            var ret = string.Empty;
            try
            {
                int status = -10;
                // The token's branch id chooses which branch's info the service returns.
                var syncBranch = SoapClient.GetBranchInfo(this.GetWebServiceToken(), out status);
                return ConvertToBranch(syncBranch);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public byte[] GetImage(string path)
        {
            int status = -10;
            // Failures are not caught here, and the status output is discarded, so the caller gets
            // the raw bytes or the exception.
            var buff = SoapClient.GetImage(GetWebServiceToken(), path, 2, out status);
            return buff;
        }

        public byte[] GetDishImage(string path)
        {
            int status = -10;
            // Same pattern as GetImage: no catch, status ignored, and bytes returned as received.
            var buff = SoapClient.GetDishImage(GetWebServiceToken(), path, out status);
            return buff;
        }

        private string GetCurrentDirectory()
        {
            // Location is the file path of the loaded assembly, so this returns the folder holding
            // it, not the process working directory.
            String codeBase = Assembly.GetExecutingAssembly().Location;
            string assemblyPath = System.IO.Path.GetDirectoryName(codeBase);
            return assemblyPath;
        }
    }
}
