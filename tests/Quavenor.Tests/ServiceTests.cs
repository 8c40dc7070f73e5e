/*
 * Drives the running program end to end through the shared RunningService fixture: WCF calls on
 * IPosService for login, table opening and cache checks, a UDP server search answered over TCP,
 * and the mobile HTTP endpoint. Tests insert rows straight through the DALContext repositories and
 * then read them back through the service, so both sides work on one database.
 */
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

namespace Quavenor.Tests
{
    /// <summary>
    /// The program's start, called as the till calls it: a WCF client of IPosService.
    /// </summary>
    [Collection(RunningService.Collection)]
    public class ServiceTests
    {
        private readonly RunningService host;
        private readonly IPosService pos;

        public ServiceTests(RunningService host)
        {
            this.host = host;
            // xUnit builds a new instance for each test, so each test gets a channel of its own
            // from the fixture's shared factory.
            pos = host.Pos();
        }

        [Fact]
        public void Login_RightAndWrongPassword()
        {
            // a name of its own: the database file outlives the run
            string name = "Ann" + Guid.NewGuid().ToString("N");
            Employee ann = DALContext.EmployeeRepository.Insert(new Employee { Name = name, LoginPwd = CryptUtil.Encrypt("pw1", "ENCRYPTION_KEY_PLACEHOLDER") });
            string msg;
            // The right password returns the inserted employee, matched by Id.
            Assert.Equal(ann.Id, pos.Login(name, "pw1", out msg, true).Id);
            // A wrong password returns null and fills msg with the error text checked below.
            Assert.Null(pos.Login(name, "pw2", out msg, true));
            Assert.Equal("用户不存在,或密码错误", msg);
        }

        [Fact]
        public void TableOpen_BillReadsBack_SecondOpenRefused()
        {
            Table table = DALContext.TableRepository.Insert(new Table { Name = "Open" });
            Bill bill = pos.TableOpen(table.Id, "Open", 1, "Ann", 4, "", 1, 0, "", 0m);
            Bill read = Assert.Single(pos.GetBillListByTableId(table.Id));
            Assert.Equal(bill.Id, read.Id);
            Assert.Equal(4, read.CustomerNumber);
            // A second open of a table that already has a bill fails. ThrowsAny also accepts the
            // typed FaultException<T> that a service fault may arrive as.
            Assert.ThrowsAny<FaultException>(() => pos.TableOpen(table.Id, "Open", 1, "Ann", 2, "", 1, 0, "", 0m));
        }

        [Fact]
        public void GetUpdatedCacheKey_ReportsChangedTableList()
        {
            // The MD5 of the current table list stands for the till's cached copy; after the
            // insert it no longer matches.
            string fingerprint = MD5Helper.GetMD5(pos.GetTableList());
            DALContext.TableRepository.Insert(new Table { Name = "Listed" });
            // Only the Table key was sent, so it is the single stale key expected back.
            Assert.Equal(EnumCache.Table, Assert.Single(pos.GetUpdatedCacheKey(new Dictionary<EnumCache, string> { { EnumCache.Table, fingerprint } })));
            Assert.Contains(pos.GetTableList(), t => t.Name == "Listed");
        }

        [Fact]
        public void ServerSearch_ConnectsBackWithThePosServicePort()
        {
            // as the till's ScanProgress: a broadcast "syveza" to UDP 8888, then the answer on TCP 6666
            TcpListener listener = new TcpListener(IPAddress.Loopback, 6666);
            listener.Start();
            try
            {
                // The accept is started before the broadcast, so the ten-second wait below covers
                // the whole round trip.
                System.Threading.Tasks.Task<TcpClient> accept = listener.AcceptTcpClientAsync();
                using (UdpClient udp = new UdpClient())
                {
                    udp.Send(System.Text.Encoding.UTF8.GetBytes("syveza"), 6, "127.0.0.1", 8888);
                }
                Assert.True(accept.Wait(10000));
                using (TcpClient answer = accept.Result)
                {
                    // ReadToEnd returns once the service closes the connection; the whole answer
                    // is the POS port as text.
                    Assert.Equal(host.PosPort.ToString(), new System.IO.StreamReader(answer.GetStream()).ReadToEnd());
                }
            }
            finally
            {
                // Stopping in finally frees port 6666 even when an assertion fails.
                listener.Stop();
            }
        }

        [Fact]
        public void MobileService_GetAllTables_OverHttp()
        {
            Table table = DALContext.TableRepository.Insert(new Table { Name = "Pad" });
            // The mobile endpoint answers with a JSON array whose tables carry "id" and "title".
            string json = new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(string.Format("http://127.0.0.1:{0}/MobileService/GetAllTables", host.MobilePort));
            Assert.Contains(JArray.Parse(json), t => (int)t["id"] == table.Id && (string)t["title"] == "Pad");
        }
    }
}
