using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Services;
using Quavenor.Services.DAL.Dao;
using Xunit;
using static Quavenor.Contracts.QuavenorEnums;

namespace Quavenor.Tests
{
    /// <summary>
    /// The ordering tablets, as the tablet app calls MobileService and MobileService2 over HTTP.
    /// </summary>
    [Collection(RunningService.Collection)]
    public class JobsMobileTests
    {
        /// <summary>
        /// The shared host from the collection fixture; it gives the mobile ports, the printed text
        /// and the service client used by every test here.
        /// </summary>
        private readonly RunningService host;
        private readonly IPosService pos;

        public JobsMobileTests(RunningService host)
        {
            this.host = host;
            // One IPosService client per test instance, used to check the host's state after each
            // tablet request.
            pos = host.Pos();
        }

        private string Get(string operation)
        {
            // The URL is built from the host's MobilePort; UTF-8 is set so Chinese titles in the
            // JSON compare as written, and DownloadString throws a WebException on an error
            // status, which fails the test.
            return new WebClient { Encoding = Encoding.UTF8 }.DownloadString(string.Format("http://127.0.0.1:{0}/MobileService/{1}", host.MobilePort, operation));
        }

        private string Post(string operation, string form = "")
        {
            WebClient client = new WebClient { Encoding = Encoding.UTF8 };
            // The form content type lets the service read named fields such as bill and uid; the
            // form defaults to empty for operations whose arguments are all in the path.
            client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            return client.UploadString(string.Format("http://127.0.0.1:{0}/MobileService/{1}", host.MobilePort, operation), form);
        }

        /// <summary>A bill as the tablet sends it to CreateBill, under a session of its own.</summary>
        private JObject CreateBill(int sessionId, object bill)
        {
            // The JSON is escaped with Uri.EscapeDataString because it contains characters such as
            // & and = that would otherwise split the form; uid carries the session, and the reply
            // is a JSON object whose responseCode is 0 on success.
            return JObject.Parse(Post("CreateBill", "bill=" + Uri.EscapeDataString(JsonConvert.SerializeObject(bill)) + "&uid=" + sessionId));
        }

        private int SessionId()
        {
            // GetSessionId answers with a bare integer; the id goes with a bill as uid, and the
            // resend test shows a session marked finished once its bill is created.
            return int.Parse(Get("GetSessionId"));
        }

        /// <summary>A free table: the cloud's table download deletes the tables added here, and a new one may get the id of an old one with bills.</summary>
        private Table NewTable()
        {
            Table table;
            // Each try inserts a table with a random six-character suffix; the loop repeats only
            // while the new id already has bills.
            do
                table = DALContext.TableRepository.Insert(new Table { Name = "Pad" + Guid.NewGuid().ToString("N").Substring(0, 6) });
            while (pos.GetBillListByTableId(table.Id).Any());
            return table;
        }

        /// <summary>The master data of one kind from the cloud stand-in, downloaded as the till's update does.</summary>
        private void Download(string versionType)
        {
            bool noGroupVersion;
            int version;
            // The version list maps a version type to its current version; a type not in the list
            // downloads nothing and asserts nothing, while a download whose result contains 失败
            // fails the test.
            if (pos.Cloud_GetUpdatedVersionControlList(out noGroupVersion).TryGetValue(versionType, out version))
                Assert.DoesNotContain("失败", pos.Cloud_Download(versionType, version));
        }

        /// <summary>Opens a new table from the tablet with two of dish 101; the bill opened.</summary>
        private Bill OpenFromPad(Table table)
        {
            // The dish data must be downloaded first so dish 101 exists on the host.
            Download("Dish");
            // id 0 asks for a new bill; spaceId and spaceTitle name the table, and the bill and
            // its one line carry the state 开台 as the tablet sends it.
            var bill = new { id = 0, spaceId = table.Id, spaceTitle = table.Name, employeeId = 1, employeeTitle = "Ann", customerNumber = 2, state = "开台",
                billFoods = new[] { new { foodId = 101, billFoodCount = 2f, state = "开台" } }, billPackageDishs = new object[0] };
            Assert.Equal(0, (int)CreateBill(SessionId(), bill)["responseCode"]);
            // Assert.Single both checks there is exactly one bill on the table and returns it,
            // which holds because NewTable gives a table without bills.
            return Assert.Single(pos.GetBillListByTableId(table.Id));
        }

        [Fact]
        public void DownloadMenuAndImage_MissingImageIsEmpty()
        {
            Download("Dish");
            // The menu the tablet reads must include dish 101 once the dish data is downloaded.
            Assert.Contains(JArray.Parse(Get("GetAllDish")), d => (int)d["id"] == 101);
            string images = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images");
            Directory.CreateDirectory(images);
            // The three bytes written into the Images folder under the base directory must come
            // back unchanged through GetImage.
            File.WriteAllBytes(Path.Combine(images, "pad61.jpg"), new byte[] { 1, 2, 3 });
            WebClient client = new WebClient();
            Assert.Equal(new byte[] { 1, 2, 3 }, client.DownloadData(string.Format("http://127.0.0.1:{0}/MobileService/GetImage/pad61.jpg", host.MobilePort)));
            // no such file: a null stream (Mono's web host writes it as a nil element)
            Assert.Contains("nil=\"true\"", client.DownloadString(string.Format("http://127.0.0.1:{0}/MobileService/GetImage/none61.jpg", host.MobilePort)));

            // head office's version numbers, skin and cookbook, as the till downloads them, reach the tablet
            foreach (string type in new[] { "RecommandedDish", "DishCategoryInfo", "MenuList", "Package", "Space", "AndroidSkin70", "AndroidSkin97", "TabletDeployment", "PosterIndex" })
                Download(type);
            JObject versions = JObject.Parse(Get("GetUpdateVersion"));
            // foodPageVersion reads 3 while the other versions read 1.
            Assert.Equal(new[] { 1, 1, 3, 1, 1, 1 }, new[] { "foodVersion", "foodCategoryVersion", "foodPageVersion", "spaceVersion", "androidSkin70Version", "androidSkin97Version" }.Select(v => (int)versions[v]));
            // no set-meal version yet: it counts as -1, as every missing version does
            VersionControl package = DALContext.VersionControlRepository.GetByVersionType("Package");
            // The Package version row is removed to see how a missing version is counted.
            Assert.True(DALContext.VersionControlRepository.Delete(package));
            try
            {
                // foodPageVersion drops by two, from 3 to 1, which matches the Package version of
                // 1 being counted as -1.
                Assert.Equal(1, (int)JObject.Parse(Get("GetUpdateVersion"))["foodPageVersion"]);
            }
            finally
            {
                // The row is put back in finally, so the shared host keeps its Package version
                // even if the check above fails.
                DALContext.VersionControlRepository.Insert(package);
            }
            // The skin package served to the tablet must match, byte for byte, the file under
            // files in the base directory.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "files", "skin70.apk")),
                client.DownloadData(string.Format("http://127.0.0.1:{0}/MobileService/DownloadAndroidSkin/skin70.apk", host.MobilePort)));
            // The page 热菜 lists its dishes as ids joined by '|'.
            Assert.Contains(JArray.Parse(Get("GetAllDishPage")), p => (string)p["title"] == "热菜" && (string)p["foodIds"] == "102|103");
        }

        [Fact]
        public void OpenTableShowsBusyWithItsDishes()
        {
            Download("BusinessHours");
            Table table = NewTable();
            Bill bill = OpenFromPad(table);
            // The table's state entry names the bill just opened on it.
            Assert.Contains(JArray.Parse(Get("GetTableStates")), s => (int)s["spaceId"] == table.Id && (int)s["billId"] == bill.Id);
            JObject shown = (JObject)Assert.Single(JArray.Parse(Get("GetBillsInTable?tableId=" + table.Id)));
            // The count is summed over every line of dish 101, since the bill's dishes may be
            // split across lines: 2 in all.
            Assert.Equal(2f, shown["billFoods"].Where(d => (int)d["foodId"] == 101).Sum(d => (float)d["billFoodCount"]));

            // the till's sold-out setting (PageSoldOutSetting) raises the version the tablet watches
            int version = int.Parse(Get("GetRealTimeDishVersion"));
            Dish dish = pos.GetDish(101);
            // The dish is written back with its own sold-out flag and remaining count; raising the
            // version is what the tablet sees.
            Assert.True(pos.SetSoldOut(new[] { new Dish { Id = dish.Id, IsSoldout = dish.IsSoldout, RemainNumber = dish.RemainNumber } }));
            Assert.True(pos.UpdateVersion(EnumVersionType.SoldOut.ToString()));
            // A version below zero counts as 0, so the first raise gives 1; a version of 4 would
            // give 5.
            Assert.Equal(Math.Max(version, 0) + 1, int.Parse(Get("GetRealTimeDishVersion")));
        }

        [Fact]
        public void OpenAddAndQueue_ResentRequestOrdersOnce()
        {
            Table table = NewTable();
            Download("Dish");
            int sid = SessionId();
            var open = new { id = 0, spaceId = table.Id, spaceTitle = table.Name, employeeId = 1, employeeTitle = "Ann", customerNumber = 2, state = "开台",
                billFoods = new[] { new { foodId = 101, billFoodCount = 2f, state = "开台" } }, billPackageDishs = new object[0] };
            // The first request under this session creates the bill.
            Assert.Equal(0, (int)CreateBill(sid, open)["responseCode"]);
            Assert.True((bool)JObject.Parse(Get("GetSession?sessionId=" + sid))["isFinished"]);
            // The same bill sent again under the same session still answers 0, but the single bill
            // read next shows it was not created twice.
            Assert.Equal(0, (int)CreateBill(sid, open)["responseCode"]);
            Bill bill = Assert.Single(pos.GetBillListByTableId(table.Id));

            // Using the existing bill's id adds dishes to that bill instead of opening a new one.
            var add = new { id = bill.Id, spaceId = table.Id, spaceTitle = table.Name, employeeId = 1, employeeTitle = "Ann", customerNumber = 3, state = "开台",
                billFoods = new[] { new { foodId = 101, billFoodCount = 1f, state = "开台" } }, billPackageDishs = new object[0] };
            Assert.Equal(0, (int)CreateBill(SessionId(), add)["responseCode"]);
            // 2 from opening plus 1 added gives 3.
            Assert.Equal(3f, pos.GetBillDishListByBillId(bill.Id).Where(d => d.DishId == 101).Sum(d => d.Number));

            // two queue entries get the next numbers, and the 排队单 with its number reaches the printer
            JobsPrinterTests.AddPrinter(pos, "排队单");
            // The entry with id -1 joins the queue; state carries a name and phone as a quoted,
            // comma-separated pair, and the random phone lets the row be found again in t_queue.
            Func<int, long[]> queue = number =>
            {
                string phone = Guid.NewGuid().ToString("N").Substring(0, 11);
                var entry = new { id = -1, customerNumber = number, employeeId = 1, state = "\"Li\",\"" + phone + "\"", billFoods = new object[0], billPackageDishs = new object[0] };
                Assert.Equal(0, (int)CreateBill(SessionId(), entry)["responseCode"]);
                using (DatabaseHelper db = new DatabaseHelper())
                {
                    db.AddParameter("@Phone", phone);
                    // Returns the stored Number, which is the party size sent, and the QueueNumber
                    // given by the host; both columns come back as long.
                    return new[] { (long)db.ExecuteScalar("SELECT Number FROM t_queue WHERE Phone = @Phone"), (long)db.ExecuteScalar("SELECT QueueNumber FROM t_queue WHERE Phone = @Phone") };
                }
            };
            long[] first = queue(4), second = queue(5);
            Assert.Equal(4L, first[0]);
            // Queue numbers continue from earlier runs on the shared host, so only the step
            // between the two entries is checked exactly.
            Assert.True(first[1] >= 1);
            Assert.Equal(first[1] + 1, second[1]);
            // WaitFor polls until the printed text holds the second entry's number and its party
            // of 5.
            Assert.True(RunningService.WaitFor(() => host.Printed().Contains("排队号:" + second[1] + "   人数:5")));

            // the stand-in's booking 8: two guests at A2 tonight, seated from the tablet
            Download("BusinessHours");
            Download("TableInfo");
            // The host's cloud state is refreshed until it reports true before the bookings are
            // reloaded.
            Assert.True(RunningService.WaitFor(() => { pos.Cloud_UpdateCloudState(); return pos.Cloud_GetCloudState(); }));
            pos.ReloadBook();
            // id -2 seats a booking at table 2 (A2) instead of opening an ordinary bill.
            var seat = new { id = -2, spaceId = 2, spaceTitle = "A2", employeeId = 1, employeeTitle = "Ann", customerNumber = 2, state = "开台", billFoods = new object[0], billPackageDishs = new object[0] };
            Assert.Equal(0, (int)CreateBill(SessionId(), seat)["responseCode"]);
            pos.ReloadBook();
            // After reloading, booking 8 has state 2.
            Assert.Equal(2, pos.GetViewBook(8).State);

            // A food id the host does not know is refused as BillDishSoldOut.
            JObject unknown = CreateBill(SessionId(), new { id = 0, spaceId = table.Id, billFoods = new[] { new { foodId = 999999, billFoodCount = 1f } }, billPackageDishs = new object[0] });
            Assert.Equal((int)EnumResultCode.BillDishSoldOut, (int)unknown["responseCode"]);
            // The single error entry reports foodValue -2 for that dish.
            Assert.Equal(-2f, (float)unknown["errorList"].Single()["foodValue"]);
        }

        [Fact]
        public void ReturnPrepareRequireAndMove_WrongCodeRefused()
        {
            // The code that authorizes removing dishes is set to 1234.
            DALContext.DictionaryRepository.InsertOrUpdate("AUTHORITY_CODE_ABORT_FOOD", "1234");
            Bill bill = OpenFromPad(NewTable());
            BillDish line = pos.GetBillDishListByBillId(bill.Id).First(d => d.DishId == 101);
            string remove = string.Format("RemoveFood/{0}/{1}/1/cold/{{0}}/{{1}}?employeeId=1", bill.Id, line.Id);
            Assert.Equal((int)EnumResultCode.AuthorityCodeError, int.Parse(Post(string.Format(remove, "9999", SessionId()))));
            Assert.Equal(0, int.Parse(Post(string.Format(remove, "1234", SessionId()))));
            // One of the two dishes is removed, leaving 1.
            Assert.Equal(1f, pos.GetBillDishListByBillId(bill.Id).Where(d => d.DishId == 101).Sum(d => d.Number));

            // Prepare and Require each answer 0 and move the bill to the matching state.
            Assert.Equal(0, int.Parse(Post(string.Format("PrepareBill/{0}/{1}", bill.Id, SessionId()))));
            Assert.Equal((int)EnumBillState.Prepared, pos.GetBillById(bill.Id).State);
            Assert.Equal(0, int.Parse(Post(string.Format("RequireBill/{0}/{1}", bill.Id, SessionId()))));
            Assert.Equal((int)EnumBillState.Required, pos.GetBillById(bill.Id).State);

            Table busy = NewTable();
            OpenFromPad(busy);
            // Moving the bill onto a table that already has a bill is refused with TableNotFree.
            Assert.Equal((int)EnumResultCode.TableNotFree, int.Parse(Post(string.Format("ExchangeBillTable/{0}/{1}", bill.Id, busy.Id))));
            Table free = NewTable();
            // A table without bills accepts the move, and the bill's TableId follows it.
            Assert.Equal(0, int.Parse(Post(string.Format("ExchangeBillTable/{0}/{1}", bill.Id, free.Id))));
            Assert.Equal(free.Id, pos.GetBillById(bill.Id).TableId);
        }

        [Fact]
        public void AcceptOnlineOrder_UnknownOrderRefused()
        {
            // the stand-in's online order 2: three of dish 101 at table 3 (A3)
            Download("Dish");
            Download("TableInfo");
            // The cloud state must be up before the online orders are reloaded from it.
            Assert.True(RunningService.WaitFor(() => { pos.Cloud_UpdateCloudState(); return pos.Cloud_GetCloudState(); }));
            pos.MBill_ReloadMBill();
            // Lists the ids of waiting orders (state 1) in all zones (tableZoneId 0), with the
            // paging given as the query tail.
            Func<string, IEnumerable<int>> waiting = page => JArray.Parse(Get("GetMBillListByState?tableZoneId=0&state=1&" + page)).Select(m => (int)m["id"]);
            Assert.Contains(2, waiting("page=1&size=40"));
            // one order a page: page 2 holds the next order, not page 1's again
            Assert.Equal(waiting("page=1&size=40").Take(2), waiting("page=1&size=1").Concat(waiting("page=2&size=1")));
            // and in the list of A3's zone (1, 大厅)
            Assert.Contains(JArray.Parse(Get("GetMBillList?tableZoneId=1&page=1&size=40")), m => (int)m["id"] == 2);
            // a zone's waiting list holds the orders of that zone only
            Assert.Contains(JArray.Parse(Get("GetMBillListByState?tableZoneId=1&state=1&page=1&size=40")), m => (int)m["id"] == 2);
            // Zone 2 must not list the order of A3's zone.
            Assert.DoesNotContain(JArray.Parse(Get("GetMBillListByState?tableZoneId=2&state=1&page=1&size=40")), m => (int)m["id"] == 2);
            // an open bill at A3, which the online order joins
            if (!pos.GetBillListByTableId(3).Any())
                OpenFromPad(DALContext.TableRepository.Get(3));
            // Sums dish 101 over every bill at table 3, so the check does not depend on which bill
            // the order joins.
            Func<float> onTable = () => pos.GetBillListByTableId(3).Sum(b => pos.GetBillDishListByBillId(b.Id).Where(d => d.DishId == 101).Sum(d => d.Number));
            float before = onTable();
            JObject result = JObject.Parse(Post("OrderMBill?id=2&employeeId=1"));
            // The service's msg is shown as the failure message if ret is not 0.
            Assert.True(0 == (int)result["ret"], (string)result["msg"]);
            Assert.Equal(before + 3, onTable());
            // An unknown order id answers ret 1.
            Assert.Equal(1, (int)JObject.Parse(Post("OrderMBill?id=999999&employeeId=1"))["ret"]);
        }

        [Fact]
        public void SurveyAndLogUpload_BadInputRefused()
        {
            string survey = JsonConvert.SerializeObject(new { surveyId = 1, personName = "Li", personPhone = "13900000000", result = "5" });
            // A well-formed survey answers 0 and one that is not JSON answers 1.
            Assert.Equal(0, int.Parse(Post("CreateSurveyResult", "surveyResult=" + Uri.EscapeDataString(survey))));
            Assert.Equal(1, int.Parse(Post("CreateSurveyResult", "surveyResult=" + Uri.EscapeDataString("{bad"))));
            // WriteLogBatch answers true when the log field is present and false without it.
            Assert.True(bool.Parse(Post("WriteLogBatch", "log=" + Uri.EscapeDataString("pad66 hi"))));
            Assert.False(bool.Parse(Post("WriteLogBatch", "nolog=1")));
        }

        [Fact]
        public void AppVersionAndPackage_FromTheDownloadHost()
        {
            // the download host of App.config's AndroidDownloadUrl
            HttpListener listener = new HttpListener();
            // The listener serves the download host's path on port 19180 for the length of the
            // test.
            listener.Prefixes.Add("http://127.0.0.1:19180/QuavenorMenu/");
            listener.Start();
            Thread serve = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws HttpListenerException once the listener is stopped, which
                    // ends the serving thread.
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; }
                    string file = context.Request.Url.AbsolutePath;
                    // The update XML names version 2.6.7 and the package pad67, so the package is
                    // requested as /pad67.apk; any other path gets a 404 with no body.
                    byte[] body = file.EndsWith("/QuavenorMenu.xml") ? Encoding.UTF8.GetBytes("<update><version>2.6.7</version><apkname>pad67</apkname></update>")
                        : file.EndsWith("/pad67.apk") ? new byte[] { 80, 75, 3, 4 } : null;
                    context.Response.StatusCode = body == null ? 404 : 200;
                    if (body != null)
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            serve.Start();
            try
            {
                WebClient client = new WebClient();
                string mobile2 = string.Format("http://127.0.0.1:{0}/MobileService2/", host.Mobile2Port);
                // The path segments after the operation name are passed through unchanged by both
                // requests.
                Assert.Equal("2.6.7", client.DownloadString(mobile2 + "GetAndroidVersion/7.0/10/1"));
                Assert.Equal(new byte[] { 80, 75, 3, 4 }, client.DownloadData(mobile2 + "GetAndroidApp/7.0/10/1"));
            }
            finally
            {
                // The listener is stopped in finally so the port is freed even when an assertion
                // fails.
                listener.Stop();
            }
            // the version is kept for 2 minutes; the package can't be fetched with the host gone
            Assert.Contains("nil=\"true\"", new WebClient().DownloadString(string.Format("http://127.0.0.1:{0}/MobileService2/GetAndroidApp/7.0/10/1", host.Mobile2Port)));
        }
    }
}
