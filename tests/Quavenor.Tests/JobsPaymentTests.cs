/*
 * Drives payment, settlement, reversal and cash-drawer flows through the same IPosService client
 * the till uses, against one running service shared by the whole test collection. Each test builds
 * its own tables and bills through the Open and AddDish helpers, so tests never share a bill. They
 * settle through Finish or FinishingBill and then read state back through the service. Member-card
 * tests take the balance on the cloud side before the bill is settled, and later reversals are
 * expected to give it back. Printing tests set up a printer in the template, print, and then poll
 * what the host captured until the expected text or bytes appear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services;
using Quavenor.Services.DAL.Dao;
using Xunit;

namespace Quavenor.Tests
{
    /// <summary>
    /// Payment and settlement, called as the till calls them: a WCF client of IPosService.
    /// </summary>
    [Collection(RunningService.Collection)]
    public class JobsPaymentTests
    {
        /// <summary>
        /// The shared running service, which gives the client and lets tests read what was printed
        /// and where the printer output is kept.
        /// </summary>
        private readonly RunningService host;
        private readonly IPosService pos;

        public JobsPaymentTests(RunningService host)
        {
            this.host = host;
            // One client per test class instance, so every test method works through its own
            // proxy.
            pos = host.Pos();
        }

        private static string Unique(string prefix)
        {
            // Builds the prefix plus the first 8 of the Guid's 32 hex digits, for example "P" +
            // "3f9a0c1e". Tables made by different tests on the shared service therefore get
            // different names.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private Bill Open(Table table = null)
        {
            // With no table given, a new one is inserted straight into the repository under a
            // unique name, so each call opens a bill on a fresh table.
            table = table ?? DALContext.TableRepository.Insert(new Table { Name = Unique("P") });
            return pos.TableOpen(table.Id, table.Name, 1, "Ann", 4, "", 1, 0, "", 0m);
        }

        private BillDish AddDish(Bill bill, string name, float price, int category = 1)
        {
            // Writes the dish row directly through the repository, skipping the ordering call.
            // Number is 1, so Price is also the line total that settlement sees.
            return DALContext.BillDishRepository.Insert(new BillDish
            {
                BillId = bill.Id, DishId = 101, DishName = name, CategoryId = category, Price = price, OriginalPrice = price,
                Number = 1, Unit = "份", IsPrint = true, CopyCode = Guid.NewGuid().ToString(), BillStartTime = DateTime.Now
            });
        }

        private static BillPayment Pay(Bill bill, string name, decimal amount, int typeId = 1)
        {
            // Builds an unsaved payment row; saving happens inside FinishedBill or FinishingBill.
            // In these tests the 折扣 rows (type 100) carry a rate, where 1m means no discount and
            // 0.9m means 90%.
            return new BillPayment { BillId = bill.Id, PaymentTypeId = typeId, PaymentTypeName = name, Payment = amount };
        }

        /// <summary>As PagePayment.btnOK: FinishedBill with the page's bills (state 6 kept by the till), dishes and payment rows.</summary>
        private bool Finish(List<Bill> bills, Bill current, decimal should, List<BillPayment> payments, int cooperationId = 0, string cooperationName = "", int customerId = 0, string customerName = "")
        {
            // Passes `should` as both the amount due and the amount paid. It takes the fee and
            // minimum from the current bill, and it re-reads every bill's dishes from the service,
            // so dishes added after the bills were fetched are still sent.
            return pos.FinishedBill(bills, current.Id, 1, "Ann", should, 0m, should, "", 0m, "", current.CBTFee, current.MinimumConsumption,
                bills.SelectMany(b => pos.GetBillDishListByBillId(b.Id)).ToList(), payments, cooperationId, cooperationName, customerId, customerName);
        }

        /// <summary>As the till's print settings: a printer on 127.0.0.1 (the printer stand-in), linked to the template if one is named for the dishes of a category.</summary>
        private void LinkPrinter(string templateTitle, string printerTitle, int category = 0)
        {
            // the print template is kept on the branch: registered and downloaded as the till's first start does
            if (pos.GetBranch() == null)
            {
                bool noGroupVersion;
                int version;
                // Registration must give back a non-empty value before the version list can be
                // asked for.
                Assert.NotEqual("", pos.Cloud_RegisterBranch("KEY1"));
                // Downloads the Branch data only when the version list has a Branch entry.
                if (pos.Cloud_GetUpdatedVersionControlList(out noGroupVersion).TryGetValue("Branch", out version))
                    pos.Cloud_Download("Branch", version);
            }
            PrinterDispatcher pd = pos.Printer_GetTemplate();
            if (templateTitle != null)
            {
                // First throws if the template title is absent, which fails the test early.
                Template template = pd.Template.First(t => t.Title == templateTitle);
                // Removing any earlier linker for this printer keeps repeated calls from stacking
                // duplicates on the template.
                template.PrinterLinkers.RemoveAll(l => l.PrinterTitle == printerTitle);
                // The filter limits the linker to dishes of the given category. With category 0
                // the filter reads "Cat[0]".
                template.PrinterLinkers.Add(new PrinterLinker { PrinterTitle = printerTitle, Filters = new List<Filter> { new Filter { Expression = "Cat[" + category + "]" } } });
            }
            // Same replace-then-add rule for the physical printer, so the title stays unique in
            // the list.
            pd.PhysicalPrinters.RemoveAll(p => p.Title == printerTitle);
            pd.PhysicalPrinters.Add(new PhysicalPrinter { Title = printerTitle, Ip = "127.0.0.1", Model = 1, IsEnabled = true, ComputerIp = "" });
            Assert.True(pos.Printer_SaveTemplate(pd));
        }

        [Fact]
        public void PreBill_ReachesThePrinter()
        {
            // Next's upper bound is exclusive, so the category falls in 100000–899999. The dish
            // added below uses this category, so only this test's dish matches the linker filter.
            int category = new Random().Next(100000, 900000);
            LinkPrinter("预结账单", "PreBill", category);
            Bill bill = Open();
            AddDish(bill, "鱼", 12f, category);
            // The bill, its dishes and a no-discount 折扣 row go to the printer call as the pre-bill
            // screen would send them.
            pos.Printer_PrintPreBill(pos.GetBillById(bill.Id), pos.GetBillDishListByBillId(bill.Id).ToList(), new List<BillPayment> { Pay(bill, "折扣", 1m, 100) },
                new List<BillPackageDish>(), pos.GetBranch(), HostHelper.GetComputerIp());
            // the ticket carries the table's name (dish names print in full-width letters)
            Assert.True(RunningService.WaitFor(() => host.Printed().Contains("结账单(预打印)") && host.Printed().Contains(bill.TableName)));
        }

        [Fact]
        public void SettleLinkedBills_SeveralTenders_FeeAndMinimum_PayingAndSettledRefused()
        {
            // IsChargeByTime 2 with fee 10 and minimum 100. GetTableServiceChargePrice is expected
            // to return these same two values for a bill on this table.
            Table table = DALContext.TableRepository.Insert(new Table { Name = Unique("P"), IsChargeByTime = 2, CBTFee = 10, MinimumConsumption = 100 });
            Bill bill = Open(table);
            Table other = DALContext.TableRepository.Insert(new Table { Name = Unique("P") });
            string message;
            // Opens a second bill on another table linked to the first. The message output is not
            // checked here.
            Bill linked = pos.TableConnectNewBill(bill.Id, other.Id, other.Name, 1, "Ann", 2, "", 1, false, out message);
            AddDish(bill, "Rice", 40f);
            AddDish(linked, "Tea", 20f);

            Assert.True(pos.CheckAllowedPay(bill.Id, out message));
            float fee, minimum;
            Assert.True(pos.GetTableServiceChargePrice(bill.Id, out fee, out minimum));
            Assert.Equal(10f, fee);
            Assert.Equal(100f, minimum);
            // Setting both bills to state 7 is what makes CheckAllowedPay refuse the next call
            // with the message asserted below.
            Assert.True(pos.UpdateBillsState(new List<int> { bill.Id, linked.Id }, 7));
            Assert.False(pos.CheckAllowedPay(bill.Id, out message));
            Assert.Equal("此桌台正在结账!", message);

            // 90% off the dishes (54), the minimum's shortfall (46) and the fee (10): 110, paid in cash and by bank card, 0.5 rounded off
            List<Bill> bills = new List<Bill> { pos.GetBillById(bill.Id), pos.GetBillById(linked.Id) };
            // These values are set on the client copy, as the till computes them, so FinishedBill
            // receives the fee, minimum and shortfall with the bill. Worked check: 40 + 20 = 60,
            // times 0.9 gives 54, and 100 − 54 = 46.
            bills[0].CBTFee = 10m;
            bills[0].MinimumConsumption = 100m;
            bills[0].LackMinimumConsumption = 46m;
            // The tender rows sum to 60 + 49.5 = 109.5. With the 0.5 rounding row this matches the
            // 110 passed as due.
            List<BillPayment> payments = new List<BillPayment>
            {
                Pay(bill, "折扣", 0.9m, 100), Pay(bill, "抹零", 0.5m, 0), Pay(bill, "现金", 60m, 1), Pay(bill, "银行卡", 49.5m, 2)
            };
            // Both bills go in one call; bills[0] acts as the current bill that carries the fee
            // and minimum.
            Assert.True(Finish(bills, bills[0], 110m, payments));

            Bill settled = pos.GetBillById(bill.Id);
            Assert.Equal((int)BillState.End, settled.State);
            Assert.Equal(110m, settled.Payment);
            Assert.Equal(10m, settled.CBTFee);
            Assert.Equal((int)BillState.End, pos.GetBillById(linked.Id).State);
            // Both sides are sorted so the check ignores the order the rows come back in.
            Assert.Equal(new[] { "抹零", "折扣", "现金", "银行卡" }.OrderBy(n => n), pos.GetBillPaymentList(bill.Id).Select(p => p.PaymentTypeName).OrderBy(n => n));
            // The linked bill gets only a copy of the discount row. Its memo names the main bill's
            // id, and all tenders stay on the main bill.
            BillPayment linkedDiscount = Assert.Single(pos.GetBillPaymentList(linked.Id));
            Assert.Equal("折扣", linkedDiscount.PaymentTypeName);
            Assert.Equal(string.Format("联台结账，结账单号[{0}]", bill.Id), linkedDiscount.PaymentMemo);

            // Finishing the same, already ended bills a second time comes back as a WCF fault.
            Assert.ThrowsAny<FaultException>(() => Finish(bills, bills[0], 110m, payments));
            // A fresh bill finished against the settled current bill also faults.
            Assert.ThrowsAny<FaultException>(() => Finish(new List<Bill> { pos.GetBillById(Open().Id) }, bills[0], 1m, new List<BillPayment>()));
        }

        /// <summary>
        /// Assert.Single fails unless the number matches exactly one card.
        /// </summary>
        private ShortCard Card(string number)
        {
            string message;
            return Assert.Single(pos.Member_GetShortCardList(number, out message));
        }

        /// <summary>As PagePayment: the cards are charged on the cloud first, then the bill is settled with a 会员卡 row.</summary>
        private Bill SettleByCard(string number, double amount)
        {
            Bill bill = Open();
            AddDish(bill, "Rice", (float)amount);
            ShortCard card = Card(number);
            // PayMoney is the amount this consume call takes from the card.
            card.PayMoney = amount;
            string message;
            List<SCardRecord> records;
            // The card is charged on the cloud before the bill exists as settled. The returned
            // record gives the balance after the charge, for example 50 − 7 = 43.
            Assert.True(pos.Member_CardConsumeBatch(new List<ShortCard> { card }, "", 1, bill.Id, out message, out records), message);
            Assert.Equal(card.RemainTotal - amount, Assert.Single(records).RemainTotal);
            // The 会员卡 row records the amount already taken; it does not charge the card again.
            Assert.True(Finish(new List<Bill> { pos.GetBillById(bill.Id) }, bill, (decimal)amount,
                new List<BillPayment> { Pay(bill, "折扣", 1m, 100), Pay(bill, "会员卡", (decimal)amount, 0) }));
            return bill;
        }

        [Fact]
        public void SettleByMemberCard_BalanceTakenOnTheCloud_ShortBalanceRefused()
        {
            double before = Card("8002").RemainTotal;
            // Card 8002's balance is read before and after, because other tests also spend from
            // it.
            Bill bill = SettleByCard("8002", 7);
            Assert.Equal(before - 7, Card("8002").RemainTotal);
            Assert.Equal(7m, pos.GetBillPaymentList(bill.Id).Single(p => p.PaymentTypeName == "会员卡").Payment);

            ShortCard card = Card("8002");
            // One more than the current balance, so the charge must be refused.
            card.PayMoney = card.RemainTotal + 1;
            string message;
            List<SCardRecord> records;
            // The refusal returns false with the message below rather than a fault.
            Assert.False(pos.Member_CardConsumeBatch(new List<ShortCard> { card }, "", 1, Open().Id, out message, out records));
            Assert.Equal("会员卡余额不足，不能消费！", message);
        }

        [Fact]
        public void OnAccountAndComp_RecordedWithTheBill()
        {
            // head office's contracted company with its customer, its comp customer and the two payment types
            bool noGroupVersion;
            // Downloads only these three version types, and each result must not contain the
            // failure marker 失败.
            foreach (KeyValuePair<string, int> v in pos.Cloud_GetUpdatedVersionControlList(out noGroupVersion).Where(v => v.Key == "Cooperation" || v.Key == "Customer" || v.Key == "PaymentType"))
                Assert.DoesNotContain("失败", pos.Cloud_Download(v.Key, v.Value));
            // ToDictionary throws if two payment types share a name, so names must be unique.
            Dictionary<string, int> types = pos.GetAllPaymentTypelist().ToDictionary(t => t.Name, t => t.Id);
            Cooperation found = Assert.Single(pos.GetCooperationByName("示例科技公司"));
            // The signer is the cooperation's only linked customer, looked up among all customers.
            Customer signer = pos.GetAllCustomer().Single(c => c.Id == Assert.Single(pos.GetCooperationCustomerByCooperationId(found.Id)).CustomerId);
            // Sums today's on-account amounts for this cooperation over ended bills. A before and
            // after delta is used because earlier runs may already have added to the total.
            Func<float> onAccount = () => pos.GetPaymentListBySign(DateTime.Today, DateTime.Today.AddDays(1), (int)BillState.End).Where(p => p.ItemName == found.Name).Sum(p => p.ItemValue);
            float before = onAccount();

            Bill signed = Open();
            AddDish(signed, "Rice", 30f);
            Assert.True(Finish(new List<Bill> { pos.GetBillById(signed.Id) }, signed, 30m,
                new List<BillPayment> { Pay(signed, "折扣", 1m, 100), Pay(signed, "签单", 30m, types["签单"]) }, found.Id, found.Name, signer.Id, signer.Name));
            // A 30 on-account row raises the total by exactly 30.
            Assert.Equal(before + 30f, onAccount());

            Customer comp = Assert.Single(pos.GetFreeCustomerList("吴董事"));
            Bill free = Open();
            AddDish(free, "Rice", 25f);
            Assert.True(Finish(new List<Bill> { pos.GetBillById(free.Id) }, free, 25m,
                new List<BillPayment> { Pay(free, "折扣", 1m, 100), Pay(free, "免单", 25m, types["免单"]) }, 0, "", comp.Id, comp.Name));
            // The free-bill record ties this bill to the comp customer passed into Finish.
            Assert.Contains(DALContext.BillFreeRepository.GetList(false, int.MaxValue), f => f.BillId == free.Id && f.CustomerId == comp.Id);
        }

        [Fact]
        public void PrePayThenSettle_PaymentsAddUp_JoinedOnTheMainBill_EmptyPrePayRefused()
        {
            Bill bill = Open();
            AddDish(bill, "Rice", 5f);
            List<BillDish> dishes = pos.GetBillDishListByBillId(bill.Id).ToList();
            // Each stage passes `cash` as the amount due and paid. `complete` decides whether the
            // bill is ended or left open for more payments.
            Func<decimal, bool, bool> stage = (cash, complete) => pos.FinishingBill(new List<Bill> { pos.GetBillById(bill.Id) }, bill.Id, 1, "Ann", cash, 0m, cash, "", 0m, "", 0m, 0m,
                dishes, new List<BillPayment> { Pay(bill, "折扣", 1m, 100), Pay(bill, "现金", cash, 1) }, 0, "", 0, "", complete);

            // First stage of 2 with complete false: the bill stays open and keeps a 2 cash row.
            Assert.True(stage(2m, false));
            Assert.NotEqual((int)BillState.End, pos.GetBillById(bill.Id).State);
            Assert.Equal(2m, pos.GetBillPaymentList(bill.Id).Single(p => p.PaymentTypeName == "现金").Payment);
            // The second stage adds 3 and completes. The cash rows merge into one row of 2 + 3 =
            // 5, and the bill's payment is 5.
            Assert.True(stage(3m, true));
            Bill settled = pos.GetBillById(bill.Id);
            Assert.Equal((int)BillState.End, settled.State);
            Assert.Equal(5m, settled.Payment);
            Assert.Equal(5m, pos.GetBillPaymentList(bill.Id).Single(p => p.PaymentTypeName == "现金").Payment);

            // joined tables: 30 in cash first, one more dish, then 28 by bank card; the totals stay on the main bill
            Bill main = Open();
            Table second = DALContext.TableRepository.Insert(new Table { Name = Unique("P") });
            string message;
            Bill joined = pos.TableConnectNewBill(main.Id, second.Id, second.Name, 1, "Ann", 2, "", 1, false, out message);
            AddDish(main, "Rice", 30f);
            AddDish(joined, "Tea", 20f);
            // Dishes of both bills are re-read on each call, so the 8 added between stages is
            // included.
            Func<BillPayment, bool, bool> joinedStage = (tender, complete) => pos.FinishingBill(new List<Bill> { pos.GetBillById(main.Id), pos.GetBillById(joined.Id) }, main.Id, 1, "Ann",
                tender.Payment, 0m, tender.Payment, "", 0m, "", 0m, 0m, pos.GetBillDishListByBillId(main.Id).Concat(pos.GetBillDishListByBillId(joined.Id)).ToList(),
                new List<BillPayment> { Pay(main, "折扣", 1m, 100), tender }, 0, "", 0, "", complete);
            // 30 cash covers the first 30 + 20 = 50 only in part, because complete is false.
            Assert.True(joinedStage(Pay(main, "现金", 30m, 1), false));
            AddDish(main, "Egg", 8f);
            // After the 8 dish, 30 + 28 = 58 equals 30 + 20 + 8. The totals land on the main bill
            // and the joined bill keeps 0.
            Assert.True(joinedStage(Pay(main, "银行卡", 28m, 2), true));
            Assert.Equal(58m, pos.GetBillById(main.Id).Payment);
            Assert.Equal(0m, pos.GetBillById(joined.Id).Payment);

            Bill other = Open();
            // Staging a bill with no dishes and no payment rows faults.
            Assert.ThrowsAny<FaultException>(() => pos.FinishingBill(new List<Bill> { pos.GetBillById(other.Id) }, other.Id, 1, "Ann", 0m, 0m, 0m, "", 0m, "", 0m, 0m,
                new List<BillDish>(), new List<BillPayment>(), 0, "", 0, "", false));
        }

        [Fact]
        public void ReverseCardPaidBill_CardGivenBack_UnknownBillRefused()
        {
            double before = Card("8002").RemainTotal;
            Bill bill = SettleByCard("8002", 3);
            // The card lookup by bill must succeed before the reversal, since that is how the card
            // payment is found.
            Assert.NotNull(pos.Member_GetCardByBill(bill.Id));
            string message;
            // Reversal sets ReverseCount to 1, zeroes the payment, removes the rows and returns
            // the 3 to card 8002.
            Assert.True(pos.BillRevert(bill.Id, 1, "Ann", out message), message);
            Bill reversed = pos.GetBillById(bill.Id);
            Assert.Equal(1, reversed.ReverseCount);
            Assert.Equal(0m, reversed.Payment);
            Assert.Empty(pos.GetBillPaymentList(bill.Id));
            Assert.Equal(before, Card("8002").RemainTotal);

            // An id of −1 gives false with a message, not a fault.
            Assert.False(pos.BillRevert(-1, 1, "Ann", out message));
            Assert.Equal("传入账单有误", message);

            // linked bills: each bill's dishes are archived under that bill's own reversal row
            Bill first = Open();
            Table other = DALContext.TableRepository.Insert(new Table { Name = Unique("P") });
            Bill linked = pos.TableConnectNewBill(first.Id, other.Id, other.Name, 1, "Ann", 2, "", 1, false, out message);
            // Unique dish names let the SQL below find exactly this test's tea row by name.
            AddDish(first, Unique("Rice"), 40f);
            BillDish tea = AddDish(linked, Unique("Tea"), 20f);
            List<Bill> bills = new List<Bill> { pos.GetBillById(first.Id), pos.GetBillById(linked.Id) };
            Assert.True(Finish(bills, bills[0], 60m, new List<BillPayment> { Pay(first, "折扣", 1m, 100), Pay(first, "现金", 60m) }));
            Assert.True(pos.BillsRevert(new List<Bill> { pos.GetBillById(first.Id), pos.GetBillById(linked.Id) }, 1, "Ann", out message), message);
            // read on a thread of its own, away from the ambient transaction of this thread's channel
            object[] ids = Task.Run(() =>
            {
                using (DatabaseHelper db = new DatabaseHelper())
                {
                    db.AddParameter("@BillId", linked.Id);
                    db.AddParameter("@DishName", tea.DishName);
                    // MAX(Id) picks the newest reversal row of the linked bill; the second query
                    // reads which reversal row the tea dish was archived under.
                    return new[] { db.ExecuteScalar("SELECT MAX(Id) FROM t_bill_re WHERE BillId = @BillId"), db.ExecuteScalar("SELECT BillId FROM t_bill_re_dish WHERE DishName = @DishName") };
                }
            }).Result;
            // Assert.Equal on the two boxed objects needs both value and type to match.
            Assert.Equal(ids[0], ids[1]);

            // linked bills settled by card from the second bill: the reversal gives the card back
            before = Card("8002").RemainTotal;
            Bill main = Open();
            Table third = DALContext.TableRepository.Insert(new Table { Name = Unique("P") });
            Bill paidOn = pos.TableConnectNewBill(main.Id, third.Id, third.Name, 1, "Ann", 2, "", 1, false, out message);
            AddDish(paidOn, Unique("Rice"), 4f);
            ShortCard card = Card("8002");
            card.PayMoney = 4;
            List<SCardRecord> records;
            // The card is charged against the second bill, not the main one.
            Assert.True(pos.Member_CardConsumeBatch(new List<ShortCard> { card }, "", 1, paidOn.Id, out message, out records), message);
            bills = new List<Bill> { pos.GetBillById(main.Id), pos.GetBillById(paidOn.Id) };
            // bills[1] is passed as current, so the card-paid bill is the one that carries the
            // payment.
            Assert.True(Finish(bills, bills[1], 4m, new List<BillPayment> { Pay(paidOn, "折扣", 1m, 100), Pay(paidOn, "会员卡", 4m, 0) }));
            // Reversing both bills must give back the 4 charged on the second bill.
            Assert.True(pos.BillsRevert(bills, 1, "Ann", out message), message);
            Assert.Equal(before, Card("8002").RemainTotal);
        }

        [Fact]
        public void CashDrawer_KickReachesTheCounterPrinter()
        {
            // as CashDrawer.KickOut: this terminal's counter printer, its IP from the template, then ESC p 0 60 255 to it
            LinkPrinter(null, "CashDrawer");
            string ip = HostHelper.GetComputerIp();
            // The counter printer is saved for this terminal's IP and then read back by the same
            // key, so the lookup goes through the stored setting.
            Assert.True(pos.Printer_SaveTransferPrintSetting("PrintSettingCounter", ip, "CashDrawer"));
            string title = pos.Printer_GetTransferPrintSetting("PrintSettingCounter", ip);
            // First throws if the saved title no longer names a physical printer.
            PhysicalPrinter printer = pos.Printer_GetTemplate().PhysicalPrinters.First(p => title.Equals(p.Title));
            EsponCommandHelper helper = new EsponCommandHelper();
            try
            {
                helper.Open(printer.Ip);
                helper.PopupMoneyBox();
                helper.Buzzer();
            }
            finally
            {
                // Close runs even if Open or a command throws.
                helper.Close();
            }
            byte[] kick = { 0x1B, 0x70, 0x00, 0x3C, 0xFF };
            // Each file in the printer directory is scanned at every offset i for the kick bytes,
            // and polling continues until a file holds them.
            Assert.True(RunningService.WaitFor(() => Directory.GetFiles(host.PrinterDir).Select(File.ReadAllBytes)
                .Any(b => Enumerable.Range(0, b.Length - kick.Length + 1).Any(i => b.Skip(i).Take(kick.Length).SequenceEqual(kick)))));
        }
    }
}
