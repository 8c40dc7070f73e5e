using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Newtonsoft.Json.Linq;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Services;
using Xunit;
using Xunit.Abstractions;
using static Quavenor.Contracts.QuavenorEnums;

[assembly: TestCollectionOrderer("Quavenor.Tests.ServiceTestsLast", "Quavenor.Tests")]

namespace Quavenor.Tests
{
    /// <summary>
    /// The host that ServiceTests starts keeps its threads (print dispatch, cloud refreshers) for the rest of the run,
    /// so ServiceTests run after the other classes, whose database and printer queue it would otherwise share.
    /// </summary>
    public class ServiceTestsLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName.EndsWith("." + nameof(ServiceTests)));
        }
    }

    /// <summary>
    /// The program's start on free ports of 127.0.0.1, called as the till calls it: a WCF client of IPosService.
    /// </summary>
    public class ServiceTests : IClassFixture<ServiceTests.RunningHost>
    {
        public class RunningHost
        {
            public readonly int PosPort = FreePort();
            public readonly int MobilePort = FreePort();
            public ChannelFactory<IPosService> PosFactory;

            public RunningHost()
            {
                WSHttpBinding binding = new WSHttpBinding(SecurityMode.None);
                binding.MaxReceivedMessageSize = 12000000L;
                binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                PosFactory = new ChannelFactory<IPosService>(binding, string.Format("http://127.0.0.1:{0}/PosService", PosPort));
                // Mono's WCF leaves an ambient transaction on the thread that opens a service host or a channel
                // factory, and the repositories' connections would enlist in it: both open on a thread of their own.
                // The cloud URL points at a closed port: the cloud is offline.
                Thread start = new Thread(() =>
                {
                    Quavenor.Host.Program.Start("127.0.0.1", PosPort, MobilePort, FreePort(), "http://127.0.0.1:" + FreePort());
                    PosFactory.Open();
                });
                start.Start();
                start.Join();
            }

            private static int FreePort()
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                return port;
            }
        }

        private readonly RunningHost host;
        private readonly IPosService pos;

        public ServiceTests(RunningHost host)
        {
            this.host = host;
            pos = host.PosFactory.CreateChannel();
        }

        [Fact]
        public void Login_RightAndWrongPassword()
        {
            // a name of its own: the database file outlives the run
            string name = "Ann" + Guid.NewGuid().ToString("N");
            Employee ann = DALContext.EmployeeRepository.Insert(new Employee { Name = name, LoginPwd = CryptUtil.Encrypt("pw1", "ENCRYPTION_KEY_PLACEHOLDER") });
            string msg;
            Assert.Equal(ann.Id, pos.Login(name, "pw1", out msg, true).Id);
            Assert.Null(pos.Login(name, "pw2", out msg, true));
            Assert.Equal("用户不存在,或密码错误", msg);
        }

        [Fact]
        public void TableOpen_BillReadsBack_SecondOpenRefused()
        {
            Table table = DALContext.TableRepository.Insert(new Table { Name = "J08" });
            Bill bill = pos.TableOpen(table.Id, "J08", 1, "Ann", 4, "", 1, 0, "", 0m);
            Bill read = Assert.Single(pos.GetBillListByTableId(table.Id));
            Assert.Equal(bill.Id, read.Id);
            Assert.Equal(4, read.CustomerNumber);
            Assert.Throws<FaultException>(() => pos.TableOpen(table.Id, "J08", 1, "Ann", 2, "", 1, 0, "", 0m));
        }

        [Fact]
        public void GetUpdatedCacheKey_ReportsChangedTableList()
        {
            string fingerprint = MD5Helper.GetMD5(pos.GetTableList());
            DALContext.TableRepository.Insert(new Table { Name = "J01" });
            Assert.Equal(EnumCache.Table, Assert.Single(pos.GetUpdatedCacheKey(new Dictionary<EnumCache, string> { { EnumCache.Table, fingerprint } })));
            Assert.Contains(pos.GetTableList(), t => t.Name == "J01");
        }

        [Fact]
        public void ServerSearch_ConnectsBackWithThePosServicePort()
        {
            // as the till's ScanProgress: a broadcast "syveza" to UDP 8888, then the answer on TCP 6666
            TcpListener listener = new TcpListener(IPAddress.Loopback, 6666);
            listener.Start();
            try
            {
                System.Threading.Tasks.Task<TcpClient> accept = listener.AcceptTcpClientAsync();
                using (UdpClient udp = new UdpClient())
                {
                    udp.Send(System.Text.Encoding.UTF8.GetBytes("syveza"), 6, "127.0.0.1", 8888);
                }
                Assert.True(accept.Wait(10000));
                using (TcpClient answer = accept.Result)
                {
                    Assert.Equal(host.PosPort.ToString(), new System.IO.StreamReader(answer.GetStream()).ReadToEnd());
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void MobileService_GetAllTables_OverHttp()
        {
            Table table = DALContext.TableRepository.Insert(new Table { Name = "Pad" });
            string json = new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(string.Format("http://127.0.0.1:{0}/MobileService/GetAllTables", host.MobilePort));
            Assert.Contains(JArray.Parse(json), t => (int)t["id"] == table.Id && (string)t["title"] == "Pad");
        }
    }
}
