using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services;
using Xunit;

namespace Quavenor.Tests
{
    /// <summary>
    /// Handheld terminals and the PDA, the cloud-fed front of house (online orders, bookings,
    /// notices, service orders) and the customer-facing devices, through the running service and the cloud stand-in.
    /// </summary>
    [Collection(RunningService.Collection)]
    public class JobsFrontOfHouseTests
    {
        private readonly IPosService pos;

        public JobsFrontOfHouseTests(RunningService host)
        {
            pos = host.Pos();
        }

        private static string Unique(string prefix)
        {
            // Eight hex digits of a fresh GUID after the prefix keep names distinct between tests
            // and runs; an empty prefix gives a bare 8-character serial.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>The master data of one kind, downloaded as the till's update does when head office has a newer version.</summary>
        private void Download(string versionType)
        {
            bool noGroupVersion;
            int version;
            // Nothing is downloaded when head office lists no version for the type, and the out
            // flag is ignored.
            if (pos.Cloud_GetUpdatedVersionControlList(out noGroupVersion).TryGetValue(versionType, out version))
                Assert.DoesNotContain("失败", pos.Cloud_Download(versionType, version));
        }

        [Fact]
        public void RegisterBaseStationAndHandheld_TakenSnIsRefused()
        {
            // as DialogEditAssistantGroup and DialogEditAssistant save
            string title = Unique("Base");
            Assert.False(pos.ExistsAssistantGroupName(title));
            AssistantGroup group = pos.InsertAssistantGroup(new AssistantGroup { Title = title, ComType = "COM1", CreateTime = DateTime.Now });
            Assert.True(pos.ExistsAssistantGroupName(title));
            // Other groups on COM1 may remain from earlier runs, so only membership is checked.
            Assert.Contains(pos.GetAssistantGroupByComType("COM1"), g => g.Id == group.Id);

            string sn = Unique("");
            Assert.False(pos.CheckAssistantBySn(sn));
            Assistant pda = pos.InsertAssistant(new Assistant { Sn = sn, AssistantGroup = group.Id, AssistantType = 3, State = 1, CreateTime = DateTime.Now });
            Assert.True(pos.CheckAssistantBySn(sn));
            // Looking the handheld up by its type 3 must still show the group it was saved with.
            Assert.Equal(group.Id, pos.GetAssistantByType(3).Single(a => a.Id == pda.Id).AssistantGroup);

            Assert.True(pos.DeleteAssistant(pda.Id));
            Assert.DoesNotContain(pos.GetAllAssistant(), a => a.Id == pda.Id);
            Assert.True(pos.DeleteAssistantGroup(group.Id));
            // Deleting the group frees its title again.
            Assert.False(pos.ExistsAssistantGroupName(title));
        }

        [Fact]
        public void IdMaps_NumberedAfterTheSavedOnes_AndRemapped()
        {
            // as WxProcessHelper.SaveAssistantMaps: new maps numbered after the count of the type, a given number updated
            string type = Unique("T");
            Assert.Equal(0, pos.GetTotalAssistantMaps(type));
            Assert.True(pos.InsertAssistantMapList(new List<AssistantMap>
            {
                new AssistantMap { ResourceId = 101, MapingId = 1, MapType = type, CreateTime = DateTime.Now },
                new AssistantMap { ResourceId = 102, MapingId = 2, MapType = type, CreateTime = DateTime.Now }
            }));
            // After mapping ids 1 and 2 are inserted for a fresh type, both the count and the max
            // are 2.
            Assert.Equal(2, pos.GetTotalAssistantMaps(type));
            Assert.Equal(2, pos.GetAssistantMapsMaxId(type));

            AssistantMap saved = pos.GetAllAssistantMap().Single(m => m.MapType == type && m.ResourceId == 102);
            Assert.True(pos.UpdateAssistantMapList(new List<AssistantMap> { new AssistantMap { Id = saved.Id, ResourceId = 102, MapingId = 9, MapType = type, CreateTime = DateTime.Now } }));
            // Once the update sets MapingId to 9, the max follows it, so the max is taken over
            // mapping ids rather than being a row count.
            Assert.Equal(9, pos.GetAssistantMapsMaxId(type));
        }

        [Fact]
        public void PdaLoginByJobNumber_AndPasswordChange()
        {
            // PdaDL finds the waiter by job number and order code; PdaXGMM reads, sets OrderCode and saves
            string number = Unique("");
            // The waiter is written directly through DALContext, bypassing the service, and then
            // read back through the service.
            Employee waiter = DALContext.EmployeeRepository.Insert(new Employee { Name = Unique("W"), JobNumber = number, OrderCode = "1234", IsOrder = true });
            Assert.Equal("1234", pos.GetEmployeeListByNumber(number).Single(e => e.JobNumber == number).OrderCode);

            Employee read = pos.GetEmployee(waiter.Id);
            read.OrderCode = "5678";
            pos.InsertOrUpdateEmployee(read);
            // Assert.Single also shows the update changed the row instead of adding a second
            // employee with the same number.
            Assert.Equal("5678", Assert.Single(pos.GetEmployeeListByNumber(number)).OrderCode);
            Assert.Empty(pos.GetEmployeeListByNumber(Unique("none")));
        }

        [Fact]
        public void OnlineOrderOnATable_OrderedOnce()
        {
            // the stand-in's online order 1 (two of dish 101), moved to a table of this test as DialogMbillExchage does
            Download("Dish");
            // WaitFor repeats the refresh and read until the cloud state is true or it gives up.
            Assert.True(RunningService.WaitFor(() => { pos.Cloud_UpdateCloudState(); return pos.Cloud_GetCloudState(); }));
            Table table = DALContext.TableRepository.Insert(new Table { Name = Unique("M") });
            pos.MBill_ReloadMBill();
            Assert.True(pos.NetBill_GetWaitCount() >= 1);
            Mbill mbill = pos.MBill_GetMBill(1);
            mbill.TableId = table.Id;
            mbill.TableName = table.Name;
            int billId;
            // Ordering with a table set opens a bill on that table and returns its id.
            Assert.True(pos.MBill_OrderMBill(mbill, 1, out billId));
            Assert.Equal(billId, Assert.Single(pos.GetBillListByTableId(table.Id)).Id);
            Assert.Equal(2f, pos.GetBillDishListByBillId(billId).Single(d => d.DishId == 101).Number);

            pos.MBill_ReloadMBill();
            Assert.Equal((int)EnumMBillState.Order, pos.MBill_GetMBill(1).State);
            int again;
            // Ordering the already ordered online bill again still returns true, but the dish
            // total stays at 2, so its dishes are not added twice.
            Assert.True(pos.MBill_OrderMBill(pos.MBill_GetMBill(1), 1, out again));
            Assert.Equal(2f, pos.GetBillDishListByBillId(billId).Where(d => d.DishId == 101).Sum(d => d.Number));
        }

        [Fact]
        public void SeatTheBooking_UnknownBookingRefused()
        {
            // the stand-in's booking 7: 4 guests at table 1 tonight, in the period 2 (all day)
            Download("BusinessHours");
            Download("TableInfo");
            Assert.True(RunningService.WaitFor(() => { pos.Cloud_UpdateCloudState(); return pos.Cloud_GetCloudState(); }));
            pos.ReloadBook();
            Assert.Contains(pos.GetViewBookTableList(), t => t.BookId == 7 && t.TableId == 1);
            Bill bill;
            // Seating returns the opened bill, which must be on table 1 and appear in that table's
            // bill list.
            Assert.True(pos.OrderBook(7, 1, 1, "Ann", "", 4, out bill));
            Assert.Equal(1, bill.TableId);
            Assert.Contains(pos.GetBillListByTableId(1), b => b.Id == bill.Id);
            pos.ReloadBook();
            // After a reload, the seated booking reads State 2.
            Assert.Equal(2, pos.GetViewBook(7).State);
            // The refusal reaches the client as a SOAP fault rather than as a false return.
            Assert.ThrowsAny<FaultException>(() => pos.OrderBook(70000, 1, 1, "Ann", "", 4, out bill));
        }

        [Fact]
        public void NoticesListedMarkedReadAndPrinted()
        {
            Assert.True(pos.Cloud_FreshNoticeCache());
            int unread = pos.Cloud_GetNoticeUnReadCount();
            int total;
            Notice notice = pos.Cloud_GetNoticeListByPage(null, DateTime.Today.AddDays(-7), DateTime.Today.AddDays(1), 1, 10, -1, out total).Single(n => n.NoticeId == 2);
            Assert.True(total >= 2);
            // Notice 2 may already be read from an earlier run, so the unread count is checked
            // only when this test marks it.
            if (!notice.IsRead)
            {
                Assert.True(pos.Cloud_UpdateNoticeRead(notice.NoticeId));
                Assert.True(pos.Cloud_FreshNoticeCache());
                Assert.Equal(unread - 1, pos.Cloud_GetNoticeUnReadCount());
            }
            // PageNoticeCenter prints the joined parts to the counter's printer
            string printer = Unique("Counter");
            // The printer title is new on each run, which lets Single pick out the log line of
            // this one print.
            pos.Printer_PrintTranfer(printer, string.Concat(pos.GetNoticePrintString(notice)), "127.0.0.1");
            Assert.Contains("鱼香肉丝即日起上市。", pos.Printer_GetPrinterLogList(DateTime.Today, "", 0, "").Single(l => l.PrinterTitle == printer).Text);
            Assert.False(pos.Cloud_UpdateNoticeRead(999));
        }

        [Fact]
        public void ServiceOrdersListedAndRated()
        {
            int total;
            string msg;
            ServiceOrder order = pos.Cloud_GetServiceOrderList(DateTime.Today.AddDays(-7), DateTime.Today.AddDays(1), "", 0, 1, out total, out msg, 1, 10).Single(s => s.Id == 5);
            Assert.Equal("打印机安装", order.Content);
            Assert.True(pos.EvaluateService(5, 3, 1, out msg), msg);
            // The rating of 3 is read back from a freshly fetched list, not from the order object
            // held here.
            Assert.Equal(3, pos.Cloud_GetServiceOrderList(DateTime.Today.AddDays(-7), DateTime.Today.AddDays(1), "", 0, 1, out total, out msg, 1, 10).Single(s => s.Id == 5).Evaluate);
            Assert.False(pos.EvaluateService(999, 3, 1, out msg));
        }

        [Fact]
        public void SecondScreenPosters_DownloadedFromHeadOffice()
        {
            // DialogSecondScreen shows the images of GetAllPoster
            Download("PosterIndex");
            Poster poster = Assert.Single(pos.GetAllPoster());
            Assert.Equal("poster-1.jpg", poster.PageSite);
        }
    }
}
