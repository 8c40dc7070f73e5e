using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services;
using Xunit;

namespace Quavenor.Tests
{
    /// <summary>
    /// Ordering and kitchen, called as the till calls them: a WCF client of IPosService.
    /// Kitchen tickets go to a printer on 127.0.0.1 (the ESC/POS stand-in) saved in the print template.
    /// </summary>
    [Collection(RunningService.Collection)]
    public class JobsOrderTests
    {
        /// <summary>
        /// Guards the static setup so it runs once per process, with a null category as the sign
        /// that it has not run yet.
        /// </summary>
        private static readonly object setup = new object();
        /// <summary>
        /// The category that holds this class's dishes; its id is also the printer filter and part
        /// of the printer title.
        /// </summary>
        private static DishCategory category;
        private static string printerTitle;
        private readonly RunningService host;
        private readonly IPosService pos;

        public JobsOrderTests(RunningService host)
        {
            this.host = host;
            pos = host.Pos();
            lock (setup)
            {
                if (category == null)
                {
                    int id = NewId();
                    category = new DishCategory { Id = id, Name = "Cat" + id, Code = "C" + id, SearchPath = "," + id + "," };
                    DALContext.DishRepository.Insert(new Dish { Id = NewId(), CategoryId = id, Name = "Seed" + id, Unit = "份", Price = 1, RemainNumber = -1, Sync = true }, category, null, null);
                    SaveKitchenPrinter();
                }
            }
        }

        /// <summary>
        /// Seeds ids from the current time: seconds modulo 100,000,000 plus 300,000,000 gives
        /// 300,000,000 to 399,999,999, well below int.MaxValue, so each run starts ids at a
        /// different point.
        /// </summary>
        private static int lastId = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerSecond % 100000000) + 300000000;

        private static int NewId()
        {
            // Interlocked.Increment returns the raised value, so the first id is the seed plus
            // one, and concurrent callers never get the same id.
            return Interlocked.Increment(ref lastId);
        }

        /// <summary>
        /// As the till's printer dialogs do: a network printer on 127.0.0.1 linked to the kitchen tickets for
        /// this class's dish category, saved with Printer_SaveTemplate.
        /// </summary>
        private void SaveKitchenPrinter()
        {
            // The category id in the title keeps this run's printer apart, and Logs filters on
            // this title.
            printerTitle = "厨房" + category.Id;
            // the print template is kept on the branch: registered and downloaded as the till's first start does
            if (pos.GetBranch() == null)
            {
                bool noGroupVersion;
                int version;
                // Registration must give a non-empty result before the branch data, which carries
                // the template, is downloaded.
                Assert.NotEqual("", pos.Cloud_RegisterBranch("KEY1"));
                if (pos.Cloud_GetUpdatedVersionControlList(out noGroupVersion).TryGetValue("Branch", out version))
                    pos.Cloud_Download("Branch", version);
            }
            PrinterDispatcher pd = pos.Printer_GetTemplate();
            // The printer is added to the template read from the host, so printers and templates
            // already there are kept.
            pd.PhysicalPrinters.Add(new PhysicalPrinter { Title = printerTitle, Ip = "127.0.0.1", Model = 1, IsEnabled = true, ComputerIp = "" });
            foreach (Template t in pd.Template.Where(t => new[] { "传菜单", "备菜单", "起菜单", "起菜通知单", "厨房起菜通知单", "催菜单", "备菜加菜单", "传菜加菜单", "起菜加菜单", "退菜单", "传菜退菜单" }.Contains(t.Title)))
            {
                // Each listed ticket gains a link to this printer that matches only dishes of this
                // category.
                t.PrinterLinkers.Add(new PrinterLinker { PrinterTitle = printerTitle, Filters = new List<Filter> { new Filter { Expression = "Cat[" + category.Id + "]" } } });
            }
            Assert.True(pos.Printer_SaveTemplate(pd));
        }

        private Dish NewDish(float price)
        {
            int id = NewId();
            // tickets print large text in full-width characters: the name holds none that change; a menu dish is head
            // office's (synced), or the host would upload it as a temporary dish and give it a new id
            string name = "菜" + string.Concat(id.ToString().Select(c => "零一二三四五六七八九"[c - '0']));
            return DALContext.DishRepository.Insert(new Dish { Id = id, CategoryId = category.Id, Name = name, Unit = "份", Price = price, RemainNumber = -1, Sync = true }, null, null, null);
        }

        private Bill Open()
        {
            // A table with a random eight-character name gives each test a bill of its own.
            Table table = DALContext.TableRepository.Insert(new Table { Name = "T" + Guid.NewGuid().ToString("N").Substring(0, 8) });
            return pos.TableOpen(table.Id, table.Name, 1, "Ann", 2, "", 1, 0, "", 0m);
        }

        private static BillDish Line(Dish dish, float number)
        {
            // Price and OriginalPrice both start at the dish price, and IsPrint is set so the line
            // is meant for the kitchen tickets.
            return new BillDish { DishId = dish.Id, DishName = dish.Name, CategoryId = dish.CategoryId, Number = number, Price = dish.Price, OriginalPrice = dish.Price, Unit = dish.Unit, IsPrint = true };
        }

        private void Order(Bill bill, params BillDish[] lines)
        {
            // Orders the lines with no set-meal parts or materials and fails the test unless the
            // host returns true.
            Assert.True(pos.OrderBillDish(bill.Id, 1, "Ann", lines, new List<BillPackageDish>(), new List<BillDishMaterial>(), true));
        }

        /// <summary>
        /// The bill's log rows of a ticket once they leave waiting and printing: 3 printed, 0 error.
        /// </summary>
        private IList<PrinterLog> Logs(Bill bill, string ticketType, int count)
        {
            IList<PrinterLog> logs = null;
            // The result of WaitFor is ignored: on a timeout the last read is returned, so the
            // caller's count or state assertion fails with the actual rows.
            RunningService.WaitFor(() =>
            {
                // Filters today's log of this bill to the given ticket type and this class's
                // printer.
                logs = pos.Printer_GetPrinterLogList(DateTime.Today, null, bill.Id, null).Where(l => l.TicketType == ticketType && l.PrinterTitle == printerTitle).ToList();
                return logs.Count >= count && logs.All(l => l.State == 0 || l.State == 3);
            });
            return logs;
        }

        [Fact]
        public void OrderSetMealAndTaste_KitchenTicketsPrinted_ErrorWhenPrinterDown()
        {
            Dish first = NewDish(9), dish = NewDish(12), package = NewDish(30), part = NewDish(0);
            Bill bill = Open();
            Order(bill, Line(first, 1));
            // Preparing the bill after the first order means the next order goes out as an add-on
            // ticket (传菜加菜单).
            pos.TablePrepare(bill.Id);
            // the till sends again every line it reads back in state 0
            Assert.DoesNotContain(pos.GetBillDishListByBillId(bill.Id), l => l.State == 0);
            BillDish tasted = Line(dish, 2);
            tasted.Taste = "少辣";
            BillDish meal = Line(package, 1);
            meal.IsPackage = true;
            // The shared CopyCode ties the set-meal part below to this set-meal line.
            meal.CopyCode = Guid.NewGuid().ToString();
            // Two of the part dish belong to the set meal named by PackageId.
            BillPackageDish mealPart = new BillPackageDish { DishId = part.Id, DishName = part.Name, PackageId = package.Id, Amount = 2, DishUnit = "份", CopyCode = meal.CopyCode };
            Assert.True(pos.OrderBillDish(bill.Id, 1, "Ann", new[] { tasted, meal }, new[] { mealPart }, new List<BillDishMaterial>(), true));

            IList<BillDish> lines = pos.GetBillDishListByBillId(bill.Id);
            Assert.Equal("少辣", lines.Single(l => l.DishId == dish.Id).Taste);
            Assert.Equal(part.Id, pos.GetBillPackageDishList(bill.Id, -1, null).Single().DishId);
            // Exactly one add-on ticket is expected for this order, and it must have printed.
            IList<PrinterLog> logs = Logs(bill, "传菜加菜单", 1);
            Assert.Equal(3, logs.Single().State);
            Assert.Contains(dish.Name, host.Printed());
            Assert.Contains("少辣", logs.Single().Text);
            // The add-on ticket lists only the new order, not the dish ordered before preparing.
            Assert.DoesNotContain(first.Name, logs.Single().Text);

            // With the printer stopped, the newest add-on ticket must end in the error state 0.
            host.Printer.Stop();
            try
            {
                Order(bill, Line(dish, 1));
                Assert.Equal(0, Logs(bill, "传菜加菜单", 2).OrderBy(l => l.Id).Last().State);
            }
            finally
            {
                // The printer is restarted in finally, since the other tests rely on it.
                host.Printer.Start();
            }
        }

        [Fact]
        public void OrderOnUnknownBill_Refused()
        {
            // An unknown bill id is refused with a fault instead of ordering.
            Assert.ThrowsAny<FaultException>(() => pos.OrderBillDish(-1, 1, "Ann", new[] { Line(NewDish(1), 1) }, new List<BillPackageDish>(), new List<BillDishMaterial>(), true));
        }

        [Fact]
        public void AddOffMenuDish_Orderable()
        {
            string name = "临时" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The off-menu dish is created in this class's category; the empty list adds no other
            // dishes with it.
            Dish temp = pos.OrderAddTempDish(name, "盘", 30, category.Id, false, new List<Dish>());
            Bill bill = Open();
            Order(bill, Line(temp, 1));
            // the host uploads it soon after, which moves the dish and its lines to head office's id: a line read just
            // before the move names an id that is gone, so the line is read again
            Assert.True(RunningService.WaitFor(() => pos.GetDish(pos.GetBillDishListByBillId(bill.Id).Single().DishId)?.Name == name));
            // The same call with category -1 is refused.
            Assert.ThrowsAny<FaultException>(() => pos.OrderAddTempDish(name + "x", "盘", 30, -1, false, new List<Dish>()));
        }

        [Fact]
        public void PrepareRequireRush_TicketsPrinted()
        {
            Dish dish = NewDish(8);
            Bill bill = Open();
            Order(bill, Line(dish, 1));
            // Prepare moves the bill to state 2 and Require to state 3; preparing twice is
            // refused.
            Assert.Equal(2, pos.TablePrepare(bill.Id).State);
            Assert.ThrowsAny<FaultException>(() => pos.TablePrepare(bill.Id));
            Bill required = pos.TableRequire(bill.Id, true);
            Assert.Equal(3, required.State);
            // The reminder ticket is printed by hand here, as after a rush request.
            pos.Printer_PrintKitchenTicketForReminder(required, pos.GetBillDishListByBillId(bill.Id).ToList(), null, new List<BillPackageDish>(), null, null);
            foreach (string ticket in new[] { "备菜单", "起菜通知单", "催菜单" })
            {
                // Each of the three tickets must appear once and have printed.
                Assert.Equal(3, Logs(bill, ticket, 1).Single().State);
            }
            Assert.Contains("催菜单", host.Printed());
        }

        [Fact]
        public void ReturnDish_TicketPrinted_TooManyRefused()
        {
            Dish dish = NewDish(5);
            Bill bill = Open();
            Order(bill, Line(dish, 2));
            pos.TablePrepare(bill.Id);
            // as the till's print settings page: returned dishes are printed
            Assert.True(pos.Printer_SavePrintSetting("PrintSettingIsPrintReturn", "1"));
            BillDish line = pos.GetBillDishListByBillId(bill.Id).Single();
            // Returning 5 of the 2 ordered is refused.
            Assert.ThrowsAny<FaultException>(() => pos.OrderReturnBillDish(line, 1, "Ann", 5, "wrong", true));
            BillDish returned = pos.OrderReturnBillDish(line, 1, "Ann", 1, "wrong", true);
            // A return is stored as a line of -1, so the bill's lines sum to 2 - 1 = 1.
            Assert.Equal(-1, returned.Number);
            Assert.Equal(1, pos.GetBillDishListByBillId(bill.Id).Sum(l => l.Number));
            PrinterLog log = Logs(bill, "退菜单", 1).Single();
            Assert.Equal(3, log.State);
            Assert.Contains(dish.Name, log.Text);
        }

        [Fact]
        public void GiftAndDiscountDish_TooManyRefused()
        {
            Dish dish = NewDish(2);
            Bill bill = Open();
            Order(bill, Line(dish, 3));
            pos.TablePrepare(bill.Id);
            BillDish line = pos.GetBillDishListByBillId(bill.Id).Single();
            // Giving away 1 of the 3 splits the line: one row of 1 at price 0 and the rest of 2 at
            // the dish price.
            pos.OrderGivenBillDish(line, 1, 1, true);
            IList<BillDish> lines = pos.GetBillDishListByBillId(bill.Id);
            Assert.Contains(lines, l => l.Number == 1 && l.Price == 0);
            BillDish rest = lines.Single(l => l.Price != 0);
            Assert.Equal(2, rest.Number);
            IList<BillDish> discounted = pos.OrderDiscountBillDish(rest, 1, 1, 0.8f, true);
            // Discounting 1 of the 2 at 0.8 gives a row of 1 at 2 × 0.8 = 1.6.
            Assert.Contains(discounted, l => l.Number == 1 && Math.Abs(l.Price - 1.6f) < 0.001);
            // Discounting 5 from a row of 2 is refused.
            Assert.ThrowsAny<FaultException>(() => pos.OrderDiscountBillDish(rest, 5, 1, 0.8f, true));
            // a dish stored as two rows of one: both rows are discounted
            Bill twoRows = Open();
            Order(twoRows, Line(dish, 1), Line(dish, 1));
            pos.TablePrepare(twoRows.Id);
            // Discounting 2 from the first row of 1 reaches the second row too: both end at 2 ×
            // 0.5 = 1.
            pos.OrderDiscountBillDish(pos.GetBillDishListByBillId(twoRows.Id).First(), 2, 1, 0.5f, true);
            Assert.All(pos.GetBillDishListByBillId(twoRows.Id), l => Assert.Equal(1f, l.Price));
        }

        [Fact]
        public void WeighDishAndMarketPrice_UnknownLineRefused()
        {
            Dish dish = NewDish(40);
            Bill bill = Open();
            Order(bill, Line(dish, 1));
            BillDish line = pos.GetBillDishListByBillId(bill.Id).Single();
            // A weighed dish keeps a fractional count such as 1.35, and the stored line reads it
            // back.
            Assert.Equal(1.35f, pos.OrderModifyBillDishNumber(line.Id, 1, 1.35f).Number);
            Assert.Equal(1.35f, pos.GetBillDishListByBillId(bill.Id).Single().Number);
            Assert.ThrowsAny<FaultException>(() => pos.OrderModifyBillDishNumber(-1, 1, 1.35f));
            // A market price of 58 replaces the dish's price of 40.
            Assert.True(pos.UpdateRealTimePrice(new Dictionary<int, float> { { dish.Id, 58 } }));
            Assert.Equal(58, pos.GetDish(dish.Id).Price);
        }

        [Fact]
        public void MarkServed_UnknownLineRefused()
        {
            Dish dish = NewDish(3);
            Bill bill = Open();
            Order(bill, Line(dish, 1));
            BillDish line = pos.GetBillDishListByBillId(bill.Id).Single();
            pos.OrderBeenOnBillDish(line.Id, 1, "Ann");
            // The line's state becomes 已上桌 after it is marked served.
            Assert.Equal((int)QuavenorEnums.EnumServiceProcessing.已上桌, pos.GetBillDishListByBillId(bill.Id).Single().State);
            Assert.ThrowsAny<FaultException>(() => pos.OrderBeenOnBillDish(-1, 1, "Ann"));
        }

        [Fact]
        public void LimitedDish_CountGoesDownAsOrdered()
        {
            Dish dish = NewDish(6);
            // Five portions are left of the limited dish.
            Assert.True(pos.SetSoldOut(new List<Dish> { new Dish { Id = dish.Id, IsSoldout = true, RemainNumber = 5 } }));
            Assert.Equal(5, pos.GetDishSoldList().Single(d => d.Id == dish.Id).RemainNumber);
            Bill bill = Open();
            Order(bill, Line(dish, 2));
            // The till sends what it ordered of each limited dish after the order.
            Assert.True(pos.UpdateSoldOutList(new Dictionary<int, float> { { dish.Id, 2 } }));
            // The remaining count drops by the amount sent: 5 - 2 = 3.
            Assert.Equal(3, pos.GetDishSoldList().Single(d => d.Id == dish.Id).RemainNumber);
        }

        [Fact]
        public void QuickService_SerialNumber_ParkAndRecall()
        {
            int first = pos.GetAutoSerialNumber();
            // Each call hands out the next serial number, one above the last.
            Assert.Equal(first + 1, pos.GetAutoSerialNumber());
            Dish dish = NewDish(9);
            // The parked bill is named after the serial number and opened with its lines in one
            // call.
            Bill parked = pos.TablePosOpen(new Bill { TableName = first.ToString(), SerialNumber = first + " (堂食)", EmployeeId = 1, EmployeeTitle = "Ann" }, 1,
                new List<BillDish> { Line(dish, 1) }, new List<BillPackageDish>(), new List<BillDishMaterial>());
            Assert.True(parked.Id > 0);
            Assert.Contains(pos.GetUnFinishedBillList(), b => b.Id == parked.Id);
            // Recalled as DialogChooseBillRest/PageOrderDefault do: the parked bill is cleared, its lines loaded by id.
            Assert.NotNull(pos.TableClear(parked.Id));
            Assert.ThrowsAny<FaultException>(() => pos.TableClear(-1));
            Assert.DoesNotContain(pos.GetUnFinishedBillList(), b => b.Id == parked.Id);
            // After clearing, the bill is no longer unfinished, but its lines can still be loaded
            // by its id.
            Assert.Equal(dish.Id, pos.GetBillDishListByBillId(parked.Id).Single().DishId);
        }
    }
}
