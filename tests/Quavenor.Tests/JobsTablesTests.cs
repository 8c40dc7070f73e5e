/*
 * Runs table and bill operations as a client of the service against the shared host, and each test
 * makes its own tables so no two tests share a row. AddDish writes dish rows straight into the
 * bill through the repository, so no order goes through the service and nothing is sent to a
 * printer. An operation the service refuses is expected to come back as a FaultException. The move
 * test first makes sure a branch exists, replaces the transfer-notice template and the Kitchen
 * printer, and then checks the host's printed text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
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
    /// Tables and bills, called as the till calls them: a WCF client of IPosService.
    /// </summary>
    [Collection(RunningService.Collection)]
    public class JobsTablesTests
    {
        private readonly RunningService host;
        private readonly IPosService pos;

        public JobsTablesTests(RunningService host)
        {
            this.host = host;
            pos = host.Pos();
        }

        private Table NewTable()
        {
            // tickets print large text in full-width characters: the name holds none that change
            string name = "桌" + string.Concat(Guid.NewGuid().GetHashCode().ToString("D10").Substring(1).Select(c => "零一二三四五六七八九"[c - '0']));
            return DALContext.TableRepository.Insert(new Table { Name = name });
        }

        private Bill Open(Table table)
        {
            // Every bill in this class is opened by operator 1, "Ann", for 4 guests.
            return pos.TableOpen(table.Id, table.Name, 1, "Ann", 4, "", 1, 0, "", 0m);
        }

        private BillDish AddDish(Bill bill, int dishId, float price, int categoryId = 1)
        {
            // The row goes in through the repository, not the service. categoryId lets the move
            // test put its dish in the category that its notice filter names.
            return DALContext.BillDishRepository.Insert(new BillDish
            {
                BillId = bill.Id, DishId = dishId, DishName = "Dish" + dishId, CategoryId = categoryId, Price = price, OriginalPrice = price,
                Number = 1, Unit = "份", IsPrint = true, CopyCode = Guid.NewGuid().ToString(), BillStartTime = DateTime.Now
            });
        }

        [Fact]
        public void AddBillToBusyTable()
        {
            Table table = NewTable();
            Bill first = Open(table);
            Bill second = pos.TableAddNewBill(table.Id, table.Name, 1, "Ann", 2, "", 1);
            Assert.NotEqual(first.Id, second.Id);
            // Both bills stay on the busy table, compared in id order.
            Assert.Equal(new[] { first.Id, second.Id }, pos.GetBillListByTableId(table.Id).Select(b => b.Id).OrderBy(i => i));
        }

        [Fact]
        public void EditBillHeader_NothingToChangeRefused()
        {
            Bill bill = Open(NewTable());
            Assert.Contains(pos.GetUnFinishedBillList(), b => b.Id == bill.Id);
            // The header is changed to 6 guests and memo "VIP". The later call with 0 and null
            // asks for no change and must fault.
            Assert.True(pos.TableModifyBillInfo(bill.Id, 0, null, 6, "VIP"));
            Bill read = pos.GetBillById(bill.Id);
            Assert.Equal(6, read.CustomerNumber);
            Assert.Equal("VIP", read.Memo);
            // the till's list of open bills shows the change too
            Assert.Equal(6, pos.GetUnFinishedBillList().Single(b => b.Id == bill.Id).CustomerNumber);
            Assert.ThrowsAny<FaultException>(() => pos.TableModifyBillInfo(bill.Id, 0, null, 0, null));
        }

        [Fact]
        public void LinkNewTable_Unlink_AgainRefused()
        {
            Bill bill = Open(NewTable());
            Table other = NewTable();
            string message;
            Bill linked = pos.TableConnectNewBill(bill.Id, other.Id, other.Name, 1, "Ann", 2, "", 1, true, out message);
            Assert.Equal(other.Id, linked.TableId);
            // Each bill's ConnectBill lists its own id and then its partner's; for bills 10 and 11
            // that gives "10,11" and "11,10".
            Assert.Equal(bill.Id + "," + linked.Id, pos.GetBillById(bill.Id).ConnectBill);
            Assert.Equal(linked.Id + "," + bill.Id, pos.GetBillById(linked.Id).ConnectBill);
            pos.TableDelConnectBill(bill.Id, linked.Id);
            Assert.True(string.IsNullOrEmpty(pos.GetBillById(bill.Id).ConnectBill));
            Assert.True(string.IsNullOrEmpty(pos.GetBillById(linked.Id).ConnectBill));
            // With the link already gone, a second unlink is refused.
            Assert.ThrowsAny<FaultException>(() => pos.TableDelConnectBill(bill.Id, linked.Id));
        }

        [Fact]
        public void SplitBill_NoDishRefused()
        {
            Table table = NewTable();
            Bill bill = Open(table);
            BillDish moved = AddDish(bill, 101, 2f);
            BillDish kept = AddDish(bill, 102, 3f);
            // Only the listed dish moves: the new bill gets dish 101, the source keeps 102, and an
            // empty list is refused.
            Bill split = pos.TableBreakNewBill(bill.Id, table.Id, table.Name, 1, "Ann", 1, "", 1, new List<BillDish> { moved });
            Assert.NotEqual(bill.Id, split.Id);
            Assert.Equal(102, Assert.Single(pos.GetBillDishListByBillId(bill.Id)).DishId);
            Assert.Equal(101, Assert.Single(pos.GetBillDishListByBillId(split.Id)).DishId);
            Assert.ThrowsAny<FaultException>(() => pos.TableBreakNewBill(bill.Id, table.Id, table.Name, 1, "Ann", 1, "", 1, new List<BillDish>()));
        }

        [Fact]
        public void MoveBill_NoticePrinted_BusyTableRefused()
        {
            // the print template is kept on the branch: registered and downloaded as the till's first start does
            if (pos.GetBranch() == null)
            {
                bool noGroupVersion;
                int version;
                // Registration must return a non-empty reply; the branch is downloaded only when
                // the version list has a "Branch" entry.
                Assert.NotEqual("", pos.Cloud_RegisterBranch("KEY1"));
                if (pos.Cloud_GetUpdatedVersionControlList(out noGroupVersion).TryGetValue("Branch", out version))
                    pos.Cloud_Download("Branch", version);
            }
            // as the till's print settings: the transfer notice linked to a printer on 127.0.0.1 for the dish's category
            int category = new Random().Next(100000, 900000);
            PrinterDispatcher pd = pos.Printer_GetTemplate();
            // The template and the Kitchen printer are removed before they are added, so reruns
            // don't pile up entries with the same title. The random category in the filter matches
            // only this test's dish.
            pd.Template.RemoveAll(t => t.Title == "转台通知单");
            pd.Template.Add(new Template
            {
                Title = "转台通知单", ID = Guid.NewGuid().ToString(), PrintFormat = "[{1} 转台至 {9}(@Arial,11,@)]\n时间:{0}\n|[{0}{2}{4}(@Arial,11,Bold@)]",
                PrinterLinkers = new List<PrinterLinker> { new PrinterLinker { PrinterTitle = "Kitchen", Filters = new List<Filter> { new Filter { Expression = "Cat[" + category + "]" } } } }
            });
            pd.PhysicalPrinters.RemoveAll(p => p.Title == "Kitchen");
            pd.PhysicalPrinters.Add(new PhysicalPrinter { Title = "Kitchen", Ip = "127.0.0.1", Model = 1, IsEnabled = true, ComputerIp = "" });
            Assert.True(pos.Printer_SaveTemplate(pd));

            Table from = NewTable();
            Table to = NewTable();
            Bill bill = Open(from);
            AddDish(bill, 103, 5f, category);
            // The moved bill reports the target table, and the source table is left with no bill.
            Assert.Equal(to.Id, pos.TableTransfer(bill.Id, to.Id, to.Name, false).TableId);
            Assert.Empty(pos.GetBillListByTableId(from.Id));
            Assert.True(RunningService.WaitFor(() => host.Printed().Contains(to.Name)));
            Assert.Contains("转台至", host.Printed());
            // the till shows the service's own reason (exp.Message)
            Assert.Equal("此桌台已有账单", Assert.ThrowsAny<FaultException>(() => pos.TableTransfer(Open(from).Id, to.Id, to.Name, false)).Message);
        }

        [Fact]
        public void ClearTable_UnknownBillRefused()
        {
            Bill bill = Open(NewTable());
            // A cleared bill is stored as Discard and drops off the open list; an id no bill has
            // is refused.
            Assert.Equal((int)BillState.Discard, pos.TableClear(bill.Id).State);
            Assert.DoesNotContain(pos.GetUnFinishedBillList(), b => b.Id == bill.Id);
            Assert.ThrowsAny<FaultException>(() => pos.TableClear(int.MaxValue));
        }

        [Fact]
        public void BanquetPricesOnAndOff()
        {
            Bill bill = Open(NewTable());
            BillDish dish = AddDish(bill, 101, 2f);
            bill = pos.GetBillById(bill.Id);
            // BillType 1 with a custom price of 1.5 on a dish whose price and original price were
            // both 2.
            bill.BillType = 1;
            dish.Price = 1.5f;
            dish.IsCustom = true;
            Assert.True(pos.CustomBills(new List<Bill> { bill }, new List<BillDish> { dish }));
            Assert.Equal(1, pos.GetBillById(bill.Id).BillType);
            Assert.Equal(1.5f, Assert.Single(pos.GetBillDishListByBillId(bill.Id)).Price);
            Assert.True(pos.CancelCustomBills(new List<Bill> { pos.GetBillById(bill.Id) }));
            // Cancelling puts BillType back to 0, the price back to 2 (the value AddDish gave as
            // both Price and OriginalPrice), and IsCustom back to false.
            Assert.Equal(0, pos.GetBillById(bill.Id).BillType);
            BillDish back = Assert.Single(pos.GetBillDishListByBillId(bill.Id));
            Assert.Equal(2f, back.Price);
            Assert.False(back.IsCustom);
        }
    }
}
