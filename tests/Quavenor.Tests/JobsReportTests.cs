/*
 * Exercises the service's report and shift-handover calls through the shared running host, reading
 * every figure back from bills settled in the test itself. The database is shared with the other
 * test classes, so each test either takes a baseline first and asserts only the increase, or picks
 * out rows by the ids of a fresh employee, dish, table or bill it made. Settle is the one path
 * that creates data: it opens a table, orders through the service without printing, and pays the
 * full amount in one cash payment. Print checks wait for expected text to show up in the host's
 * printed output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services;
using Xunit;
using static Quavenor.Contracts.QuavenorEnums;

namespace Quavenor.Tests
{
    /// <summary>
    /// Reports and shift, as the till's report and handover pages call them; the figures are
    /// checked against bills settled here.
    /// </summary>
    [Collection(RunningService.Collection)]
    public class JobsReportTests
    {
        private readonly RunningService host;
        private readonly IPosService pos;
        /// <summary>
        /// Both dates are fixed when the test instance is built; every report below uses today as
        /// the period start and tomorrow as its end, so bills settled during the test fall inside.
        /// </summary>
        private readonly DateTime today = DateTime.Today;
        private readonly DateTime tomorrow = DateTime.Today.AddDays(1);

        public JobsReportTests(RunningService host)
        {
            this.host = host;
            pos = host.Pos();
        }

        /// <summary>
        /// Opens a table of its own, orders count of a dish of its own at price and settles it in cash
        /// by cashier, as the till's order and payment pages do.
        /// </summary>
        private Bill Settle(Employee cashier, Dish dish, int count, decimal price, int guests)
        {
            // Eight hex characters of a new Guid give each call its own table, so the flow-report
            // search by table name can only find this bill.
            string name = "R" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Table table = DALContext.TableRepository.Insert(new Table { Name = name });
            // The guests count becomes the bill's customer number, which the business-day test
            // sums.
            Bill bill = pos.TableOpen(table.Id, name, cashier.Id, cashier.Name, guests, "", 1, 0, "", 0m);
            pos.OrderBillDishNoPrint(bill.Id, cashier.Id, cashier.Name,
                new List<BillDish> { new BillDish { DishId = dish.Id, DishName = dish.Name, Number = count, Price = (float)price, OriginalPrice = (float)price, CategoryId = dish.CategoryId } },
                new List<BillPackageDish>(), new List<BillDishMaterial>());
            // For example, count 2 at price 2m gives 4m, which is also the only cash payment, so
            // the bill is paid exactly.
            decimal total = count * price;
            Assert.True(pos.FinishingBill(new List<Bill> { bill }, bill.Id, cashier.Id, cashier.Name, total, 0m, total, "", 0m, "",
                0m, 0m, pos.GetBillDishListByBillId(bill.Id).ToList(),
                new List<BillPayment> { new BillPayment { BillId = bill.Id, PaymentTypeId = 1, PaymentTypeName = "现金", Payment = total } },
                0, "", 0, "", true));
            // The bill is read again after settling so the caller sees the stored state, such as
            // the TableName the history test searches by.
            return pos.GetBillById(bill.Id);
        }

        private static Employee NewEmployee()
        {
            return DALContext.EmployeeRepository.Insert(new Employee { Name = "E" + Guid.NewGuid().ToString("N").Substring(0, 8) });
        }

        private static Dish NewDish()
        {
            return DALContext.DishRepository.Insert(new Dish { Name = "D" + Guid.NewGuid().ToString("N").Substring(0, 8), Price = 2f, Sync = true }, null, null, null);
        }

        [Fact]
        public void BusinessDayReport_CountsTheSettledBills()
        {
            // Both report calls take this list type, so both count only bills of the same kind.
            int settled = (int)OrderFormListType.Business;
            // The baseline is needed because other tests settle cash bills today in the same
            // database; only the difference is asserted.
            float cashBefore = pos.GetPaymentList(today, tomorrow, settled).Where(p => p.ItemName == "现金").Sum(p => p.ItemValue);
            List<BusinessReportBill> totalBefore = pos.GetPaymentTotal(today, tomorrow, settled);
            Employee ann = NewEmployee();
            Dish rice = NewDish();
            Settle(ann, rice, 2, 2m, 4);
            Settle(ann, rice, 3, 2m, 2);

            // The two bills add 2×2 + 3×2 = 10 in cash; the float sums are compared to two decimal
            // places.
            Assert.Equal(cashBefore + 10f, pos.GetPaymentList(today, tomorrow, settled).Where(p => p.ItemName == "现金").Sum(p => p.ItemValue), 2);
            List<BusinessReportBill> totalAfter = pos.GetPaymentTotal(today, tomorrow, settled);
            // Each settled bill adds one row, so two rows, and their customer numbers add 4 + 2 =
            // 6.
            Assert.Equal(totalBefore.Count + 2, totalAfter.Count);
            Assert.Equal(totalBefore.Sum(b => b.CustomerNumber) + 6, totalAfter.Sum(b => b.CustomerNumber));
            Assert.Equal(totalBefore.Sum(b => b.Payment) + 10f, totalAfter.Sum(b => b.Payment), 2);
            // a wrong state (no bill is ever in state 99) counts nothing
            Assert.Empty(pos.GetPaymentTotal(today, tomorrow, 99));
        }

        [Fact]
        public void DishSalesReport_SumsTheDishOverSettledBills()
        {
            Employee ann = NewEmployee();
            Dish rice = NewDish();
            // The dish's row should then show volume 2 + 1 = 3 and amount 3 × 2 = 6; Single with
            // the new dish's id ignores every other test's dishes.
            Settle(ann, rice, 2, 2m, 1);
            Settle(ann, rice, 1, 2m, 1);

            ViewBillDishReport row = Assert.Single(pos.GetBillDishsReport(today, tomorrow), r => r.DishId == rice.Id);
            Assert.Equal(3f, row.SalesVolume);
            Assert.Equal(6f, row.SalesAmount);
            // an earlier period does not have it
            Assert.DoesNotContain(pos.GetBillDishsReport(today.AddDays(-2), today.AddDays(-1)), r => r.DishId == rice.Id);
        }

        [Fact]
        public void BillHistory_FindDetailInvoiceAndReprint()
        {
            // Links the template titled 结账单 to a new printer, so the reprint below has a printer
            // to reach.
            JobsPrinterTests.AddPrinter(pos, "结账单");
            Bill bill = Settle(NewEmployee(), NewDish(), 2, 2m, 4);
            int pages;
            Assert.Contains(pos.GetBillFlowReport(today, tomorrow, 2, bill.TableName, 20, 1, out pages), b => b.Id == bill.Id);
            // One cash payment of 2 × 2m = 4m, as Settle makes it.
            Assert.Equal(4m, Assert.Single(pos.GetBillPaymentList(bill.Id)).Payment);

            bill.InvoiceNumber = "F" + bill.Id;
            bill.InvoiceAmount = 4m;
            string msg;
            Assert.True(pos.AddBillInvoice(bill, out msg));
            Assert.Equal("F" + bill.Id, pos.GetBillById(bill.Id).InvoiceNumber);

            pos.Printer_PrintBill(bill, pos.GetBillDishListByBillId(bill.Id).ToList(), pos.GetBillPaymentList(bill.Id),
                pos.GetBillPackageDishList(bill.Id, -1, null).ToList(), pos.GetBranch(), "127.0.0.1");
            // The reprint is checked by waiting for the bill's unique table name in the host's
            // printed text.
            Assert.True(RunningService.WaitFor(() => host.Printed().Contains(bill.TableName)));
            // a table nobody used finds no bill
            Assert.Empty(pos.GetBillFlowReport(today, tomorrow, 2, "no-such-table", 20, 1, out pages));
        }

        [Fact]
        public void MemberCardReports_ShowTheRechargeAndTheConsume()
        {
            pos.Cloud_RegisterBranch("KEY1");
            // Single fails unless card 8002 is found exactly once after registering.
            Card card = pos.Member_GetCardListByNumber("8002").Single();
            // The remainder of the clock's ticks divided by 1,000,000,000 fits in an int and
            // changes from run to run, so the consume row can be picked out by this bill id; for
            // example, ticks ending in …123456789 give 123456789.
            int billId = (int)(DateTime.Now.Ticks % 1000000000);
            string msg;
            // The baseline is needed because earlier runs may already have recharged this card
            // today.
            int recharges = pos.Report_GetCardRechargeReport(today, tomorrow).Count(r => r.CardId == card.Id);
            Assert.True(pos.Member_RechargeCard(card, 100f, 100f, "现金", true, 1, out msg), msg);
            List<SCardRecord> records;
            Assert.True(pos.Member_CardConsumeBatch(new List<ShortCard> { new ShortCard { Id = card.Id, CardNumber = "8002", PayMoney = 3 } },
                "", 1, billId, out msg, out records), msg);

            Assert.Equal(recharges + 1, pos.Report_GetCardRechargeReport(today, tomorrow).Count(r => r.CardId == card.Id));
            // The consume row carries the 3 paid with the card in the batch above.
            CardRecordReport consume = Assert.Single(pos.Report_GetCardConsumeReport(today, tomorrow), r => r.OperateBillId == billId);
            Assert.Equal(3d, consume.OperateConsume);
            // a period before any record is empty
            Assert.Empty(pos.Report_GetCardConsumeReport(today.AddYears(-5), today.AddYears(-5).AddDays(1)));
        }

        [Fact]
        public void ShiftHandover_TotalsTheCashierAndPrints()
        {
            string ip = "127.0.0.1";
            string printer = JobsPrinterTests.AddPrinter(pos);
            // Sets the loopback terminal's counter printer to the new printer; the print below
            // reads it back for the same address.
            Assert.True(pos.Printer_SaveTransferPrintSetting("PrintSettingCounter", ip, printer));
            Employee ann = NewEmployee();
            Dish rice = NewDish();
            Settle(ann, rice, 2, 2m, 4);
            Settle(ann, rice, 1, 2m, 1);
            DateTime start, end;
            string msg;
            // The window runs over this new cashier's bills that are not yet handed over: 2×2 +
            // 1×2 = 6, all in cash, so the cash and total figures are equal.
            Assert.True(pos.GetTransferDate(ann.Id, true, false, out start, out end, out msg));
            ViewTransfer detail = pos.GetTransferDetail(ann.Id, start, end, true, false);
            Assert.Equal(6f, detail.CashMoney);
            Assert.Equal(6f, detail.TotalMoney);

            string text = string.Concat(pos.GetTransferPrintString(start, end, pos.GetBranch(), ann.Id, true, false, ann.Name));
            pos.Printer_PrintTranfer(pos.Printer_GetTransferPrintSetting("PrintSettingCounter", ip), text, ip);
            // The print is matched on its third line (index 2 after splitting on '\n'), so the
            // handover text needs at least three lines.
            Assert.True(RunningService.WaitFor(() => host.Printed().Contains(text.Split('\n')[2])));

            // Saving the handover with the same window closes it; the next window must start after
            // it.
            Transfer done = pos.AddTransfer(new Transfer { CashierId = ann.Id, CashierName = ann.Name, StartTime = start, EndTime = end, CreateTime = DateTime.Now }, out msg);
            Assert.True(done.Id > 0, msg);
            Assert.Contains(pos.GetTransferList(ann.Id, true, false), t => t.Id == done.Id);
            // the next handover starts where this one ended, with nothing taken yet
            Assert.True(pos.GetTransferDate(ann.Id, true, false, out start, out end, out msg));
            Assert.Equal(0f, pos.GetTransferDetail(ann.Id, start, end, true, false).TotalMoney);
        }
    }
}
