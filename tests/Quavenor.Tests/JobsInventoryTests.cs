/*
 * Each test drives one kind of inventory document through the shared IPosService: it adds a
 * document, finds it again in the service's list, edits it, reads it back and, for tickets,
 * approves it and checks how the stock of material 2 moved and which refusal text later calls get.
 * The service and its data are shared by every test in the collection, so a test never assumes an
 * empty list. It marks what it sends with a fresh GUID memo and measures stock as a difference
 * from a reading taken before it starts. The fields msg and total only receive out values and are
 * overwritten by each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Contracts;
using Quavenor.Contracts.ViewEntry;
using Xunit;

namespace Quavenor.Tests
{
    /// <summary>
    /// The inventory documents the till keeps with the head-office cloud, through the running
    /// service and the cloud stand-in (warehouse 1, materials 1 大米 and 2 花生油, vendor 1).
    /// </summary>
    [Collection(RunningService.Collection)]
    public class JobsInventoryTests
    {
        private readonly IPosService pos;
        /// <summary>
        /// Passed as the failure text of the asserts that follow a call, so a failing call shows
        /// the service's own message.
        /// </summary>
        private string msg;
        private int total;

        public JobsInventoryTests(RunningService host)
        {
            pos = host.Pos();
        }

        /// <summary>
        /// Single throws unless exactly one row for the material comes back on the first page of
        /// 100 rows; the tests compare the result only with an earlier reading.
        /// </summary>
        private decimal Stock(int materialId)
        {
            return pos.Inventory_GetMaterialStock(1, 0, "", 1, 100, out msg, out total).Single(s => s.MaterialId == materialId).Quantity;
        }

        /// <summary>
        /// One line of material 2 at price 12; the random memo is what Added later matches on. The
        /// tests use code "I" for tickets that add stock and "O" for tickets that remove it.
        /// </summary>
        private static InventoryTicketHeader Ticket(string code, decimal quantity)
        {
            return new InventoryTicketHeader
            {
                TransactionCode = code, TransactionDate = DateTime.Now, VendorId = 1, BranchId = 1, WarehouseId = 1, Memo = Guid.NewGuid().ToString("N"),
                Lines = new List<InventoryTicketLine> { new InventoryTicketLine { MaterialId = 2, WarehouseId = 1, Quantity = quantity, Price = 12m } }
            };
        }

        /// <summary>The ticket just added, found in its list by its memo.</summary>
        private static InventoryTicketHeader Added(IEnumerable<InventoryTicketHeader> list, InventoryTicketHeader sent)
        {
            // Throws if the memo is missing or appears twice. The tests then use the returned
            // header's Lines, so list entries are expected to carry their lines.
            return list.Single(t => t.Memo == sent.Memo);
        }

        [Fact]
        public void Requisition_AddReadEditList_DeletedIsNotEdited()
        {
            Material rice = pos.Inventory_GetAllMaterial(0, out msg, true).Single(m => m.Id == 1);
            PurchaseRequisitionHeader pr = new PurchaseRequisitionHeader
            {
                RequirementDate = DateTime.Today.AddDays(1), BranchId = 1, Applicant = 1, Memo = Guid.NewGuid().ToString("N"),
                Lines = new List<PurchaseRequisitionLine> { new PurchaseRequisitionLine { MaterialId = rice.Id, MaterialName = rice.Name, Quantity = 5m } }
            };
            // A second header with two lines, read from the same list, checks that lines are not
            // mixed between headers.
            PurchaseRequisitionHeader two = new PurchaseRequisitionHeader
            {
                RequirementDate = DateTime.Today.AddDays(1), BranchId = 1, Applicant = 1, Memo = Guid.NewGuid().ToString("N"),
                Lines = new List<PurchaseRequisitionLine> { new PurchaseRequisitionLine { MaterialId = 1, Quantity = 1m }, new PurchaseRequisitionLine { MaterialId = 2, Quantity = 2m } }
            };
            Assert.True(pos.Inventory_AddPurchaseRequisition(pr, out msg), msg);
            Assert.True(pos.Inventory_AddPurchaseRequisition(two, out msg), msg);
            List<PurchaseRequisitionHeader> list = pos.Inventory_GetPurchaseRequisitionList(null, null, out msg, out total, 1, 1000);
            // each header in the list carries its own lines only
            Assert.Equal(2, list.Single(h => h.Memo == two.Memo).Lines.Count);
            PurchaseRequisitionHeader added = list.Single(h => h.Memo == pr.Memo);
            Assert.Equal(5m, Assert.Single(added.Lines).Quantity);
            // The lines are reloaded by header id before the edit, because the edit is sent as the
            // header together with its lines.
            added.Lines = pos.Inventory_GetPurchaseRequisitionLineByHeaderId(added.Id, out msg);
            added.Lines[0].Quantity = 8m;
            Assert.True(pos.Inventory_EditPurchaseRequisition(added, out msg), msg);
            Assert.Equal(8m, Assert.Single(pos.Inventory_GetPurchaseRequisition(added.Id, out msg).Lines).Quantity);

            Assert.True(pos.Inventory_DeletePurchaseRequisition(added.Id, 1, DateTime.Now, out msg), msg);
            // After the delete, the same header object is sent again and must be refused with the
            // exact text asserted below.
            Assert.False(pos.Inventory_EditPurchaseRequisition(added, out msg));
            Assert.Equal("已删除,不能编辑，请刷新页面!", msg);
        }

        [Fact]
        public void PurchaseOrder_AddReadEditList()
        {
            Vendor vendor = pos.Inventory_GetVendorList(out msg).First();
            PurchaseOrderHeader po = new PurchaseOrderHeader
            {
                VendorId = vendor.Id, BranchId = 1, OrderDate = DateTime.Now, RequestDate = DateTime.Today.AddDays(1), PurchaseUser = 1,
                Lines = new List<PurchaseOrderLine> { new PurchaseOrderLine { MaterialId = 2, Quantity = 3m, PurchasePrice = 12m, Memo = Guid.NewGuid().ToString("N") } }
            };
            Assert.True(pos.Inventory_AddPurchase(po, out msg), msg);
            // A purchase order header has no memo set here, so it is found through its line memo;
            // this calls the line getter once for every header in the list.
            PurchaseOrderHeader added = pos.Inventory_GetPurchaseOrderList(null, null, out msg, out total, 1, 1000)
                .Single(h => pos.Inventory_GetPurchaseOrderLineByHeaderId(h.Id, out msg).Any(l => l.Memo == po.Lines[0].Memo));
            added.Lines = pos.Inventory_GetPurchaseOrderLineByHeaderId(added.Id, out msg);
            added.Lines[0].Quantity = 4m;
            Assert.True(pos.Inventory_EditPurchaseOrder(added, out msg), msg);
            PurchaseOrderHeader read = pos.Inventory_GePurchaseOrder(added.Id, out msg);
            Assert.Equal(vendor.Id, read.VendorId);
            Assert.Equal(4m, Assert.Single(read.Lines).Quantity);
        }

        [Fact]
        public void ReceiveAndReturn_ApprovedMoveTheStock_ApprovedIsNotEditedTwice()
        {
            // Trace: the receipt is edited from 6 to 7 and approved, giving before + 7; the
            // approved return of 2 then gives before + 7 − 2 = before + 5.
            decimal before = Stock(2);
            InventoryTicketHeader receipt = Ticket("I", 6m);
            Assert.True(pos.Inventory_AddPurchaseIn(receipt, out msg), msg);
            InventoryTicketHeader added = Added(pos.Inventory_GetPurchaseInList(null, null, out msg, out total, 1, 1000), receipt);
            added.Lines[0].Quantity = 7m;
            Assert.True(pos.Inventory_EditPurchaseIn(added, out msg), msg);
            // PagePurchaseInDetail reloads a receipt's lines through the distribution-return getter: tickets share one table
            Assert.Equal(7m, Assert.Single(pos.Inventory_GetDistributionReturn(added.Id, out msg).Lines).Quantity);
            Assert.True(pos.Inventory_ApprovePurchaseIn(added.Id, 1, DateTime.Now, out msg), msg);
            Assert.Equal(before + 7m, Stock(2));
            // A second approval of the same receipt must fail with the exact text asserted below.
            Assert.False(pos.Inventory_ApprovePurchaseIn(added.Id, 1, DateTime.Now, out msg));
            Assert.Equal("已经审核，不能重复审核。以刷新页面!", msg);

            InventoryTicketHeader back = Ticket("O", 2m);
            Assert.True(pos.Inventory_AddPurchaseReturn(back, out msg), msg);
            InventoryTicketHeader returned = Added(pos.Inventory_GetReturnGoodsList(null, null, out msg, out total, 1, 1000), back);
            Assert.True(pos.Inventory_ApprovePurchaseReturn(returned.Id, 1, DateTime.Now, out msg), msg);
            Assert.Equal(before + 5m, Stock(2));
            // Once the return is approved, editing it must fail.
            Assert.False(pos.Inventory_EditPurchaseReturn(returned, out msg));
            Assert.Equal("已审核,不能编辑，请刷新页面!", msg);
        }

        [Fact]
        public void TransferInAndBack_ApprovedMoveTheStock_ApprovedIsNotEdited()
        {
            // Trace: the transfer-in of 10 is approved, giving before + 10; the send-back is
            // edited from 4 to 3 and approved, giving before + 10 − 3 = before + 7.
            decimal before = Stock(2);
            InventoryTicketHeader transferIn = Ticket("I", 10m);
            Assert.True(pos.Inventory_AddDistributionIn(transferIn, out msg), msg);
            InventoryTicketHeader added = Added(pos.Inventory_GetDistributionInList(null, null, out msg, out total, 1, 1000), transferIn);
            Assert.Equal(transferIn.Memo, pos.Inventory_GetDistributionIn(added.Id, out msg).Memo);
            Assert.True(pos.Inventory_ApproveDistributionIn(added.Id, 1, DateTime.Now, out msg), msg);

            // PageRequestionReturnDetail names the warehouse on the send-back's lines only
            InventoryTicketHeader back = Ticket("O", 4m);
            // The header carries no warehouse; the add must still succeed with the warehouse given
            // only on the line.
            back.WarehouseId = 0;
            Assert.True(pos.Inventory_AddDistributionReturn(back, out msg), msg);
            InventoryTicketHeader returned = Added(pos.Inventory_GetDistributionReturnList(null, null, out msg, out total, 1, 1000), back);
            returned.Lines[0].Quantity = 3m;
            Assert.True(pos.Inventory_EditDistributionReturn(returned, out msg), msg);
            Assert.True(pos.Inventory_ApproveDistributionReturn(returned.Id, 1, DateTime.Now, out msg), msg);
            Assert.Equal(before + 7m, Stock(2));
            Assert.False(pos.Inventory_EditDistributionReturn(returned, out msg));
            Assert.Equal("已审核,不能编辑，请刷新页面!", msg);
        }

        [Fact]
        public void Loss_ApprovedLowersTheStock_ApprovedIsNotEdited()
        {
            decimal before = Stock(2);
            // This "I" adjustment is never approved, so it leaves the stock alone. It only puts a
            // non-loss ticket in the list, which the loss-only count below has to skip.
            Assert.True(pos.Inventory_AddAdjustment(Ticket("I", 1m), out msg), msg);
            InventoryTicketHeader loss = Ticket("O", 1.5m);
            Assert.True(pos.Inventory_AddAdjustment(loss, out msg), msg);
            InventoryTicketHeader added = Added(pos.Inventory_GetAdjustmentList(null, null, out msg, out total, 1, 1000), loss);
            // a search by number finds the ticket past the first page, and counts what it found
            Assert.Equal(added.Id, Assert.Single(pos.Inventory_GetAdjustmentList(null, null, out msg, out total, 1, 1, -1, -1, 0, 0, added.TicketNo, false)).Id);
            Assert.Equal(1, total);
            // the loss list pages and counts loss tickets only, as PageInventoryShow asks for it
            int losses = pos.Inventory_GetAdjustmentList(null, null, out msg, out total, 1, 1000).Count(t => t.TransactionCode == "O");
            Assert.Equal("O", Assert.Single(pos.Inventory_GetAdjustmentList(null, null, out msg, out total, 1, 1, -1, -1, 0, 0, "", false)).TransactionCode);
            Assert.Equal(losses, total);
            Assert.Equal("O", pos.Inventory_GetAdjustment(added.Id, out msg).TransactionCode);
            Assert.True(pos.Inventory_ApproveAdjustment(added.Id, 1, DateTime.Now, out msg), msg);
            // Only the approved loss of 1.5 moves the stock: before − 1.5.
            Assert.Equal(before - 1.5m, Stock(2));
            Assert.False(pos.Inventory_EditAdjustment(added, out msg));
            Assert.Equal("已审核,不能编辑，请刷新页面!", msg);
            // An approved adjustment can no longer be deleted; the refusal text differs from the
            // edit refusal above.
            Assert.False(pos.Inventory_DeleteAdjustment(added.Id, 1, DateTime.Now, out msg));
            Assert.Equal("已经审核，不能删除。请刷新页面!", msg);
        }

        [Fact]
        public void MaterialsByCategory_AndStockByName()
        {
            // Takes the first category the service returns and expects 大米 to be in it.
            MaterialCategory category = pos.Inventory_GetAllMaterialCategory(out msg).First();
            Assert.Contains(pos.Inventory_GetAllMaterial(category.Id, out msg), m => m.Name == "大米");
            // The name search must match exactly one stock row, with the total reporting 1 and the
            // row carrying its warehouse name.
            BranchInventory rice = Assert.Single(pos.Inventory_GetMaterialStock(1, category.Id, "大米", 1, 20, out msg, out total));
            Assert.Equal(1, total);
            Assert.Equal(1, rice.MaterialId);
            Assert.Equal("一号店仓库", rice.WarehouseName);
        }
    }
}
