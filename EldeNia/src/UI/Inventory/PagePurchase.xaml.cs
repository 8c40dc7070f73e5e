/*
 * Gives the purchase page's UCTicketList three kinds for the current branch: purchase orders,
 * goods receipts and vendor returns. Each kind pairs column headers with property names and
 * supplies a paged Load call to PosService, filtered by dates, state and ticket number. It also
 * supplies the pages that create or edit a ticket and the service calls that delete, approve or
 * reverse one, each passing the logged-in employee and the current time. Orders set no approve or
 * reverse delegate here. Instead, their View dialog can return a new receipt page for the order's
 * vendor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Quavenor.Contracts.ViewEntry;
using static Quavenor.Contracts.QuavenorEnums;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// 采购: the branch's purchase orders, the goods received against them and the goods sent back
    /// to the vendor. An approved order can be taken over into a new goods receipt.
    /// </summary>
    public partial class PagePurchase : Page
    {
        public PagePurchase(PageInventory pageInventory)
        {
            InitializeComponent();
            ticketList.HostFrame = pageInventory.MainFrame;
            // Read once here and captured by every Load closure, so all three lists query this
            // branch.
            int branchId = PosClient.CurrentBranch.Id;
            ticketList.SetKinds(new List<UCTicketList.Kind>
            {
                new UCTicketList.Kind
                {
                    // Orders show Id as their number and are cast to PurchaseOrderHeader, while
                    // the other two kinds cast to InventoryTicketHeader; a delegate handed the
                    // wrong row type throws on the cast.
                    Title = "采购单",
                    Columns = new[] { "单号", "Id", "下单日期", "OrderDate", "到货日期", "RequestDate", "金额", "TotalAmount", "已审核", "IsApprove" },
                    Load = (DateTime? from, DateTime? to, int state, string number, int page, int rows, out int total) =>
                    {
                        string message;
                        // Unlike the receipt and return queries, the order query passes no pair of
                        // zeros before the number.
                        return PosClient.PosService.Inventory_GetPurchaseOrderList(out message, out total, from, to, page, rows, branchId, state, number);
                    },
                    IsApproved = t => ((PurchaseOrderHeader)t).IsApprove,
                    New = () => new PagePurchaseDetail(),
                    Edit = t => new PagePurchaseDetail((PurchaseOrderHeader)t),
                    View = t =>
                    {
                        // An order becomes a receipt only through this dialog: a true result gives
                        // PagePurchaseInDetail in add mode for the order's Id and VendorId, and
                        // cancel or close gives null.
                        var header = (PurchaseOrderHeader)t;
                        var dialog = new DialogPurchaseDetail(header) { Owner = Application.Current.MainWindow };
                        return dialog.ShowDialog() == true ? new PagePurchaseInDetail(header.Id, header.VendorId, ActionEnum.Add) : null;
                    },
                    Delete = (object t, out string message) => PosClient.PosService.Inventory_DeletePurchaseOrder(out message, ((PurchaseOrderHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now)
                },
                new UCTicketList.Kind
                {
                    Title = "采购入库",
                    Columns = new[] { "单号", "TicketNo", "日期", "TransactionDate", "供应商", "VendorName", "仓库", "WarehouseName", "金额", "TotalAmount", "已审核", "IsApprove", "备注", "Memo" },
                    Load = (DateTime? from, DateTime? to, int state, string number, int page, int rows, out int total) =>
                    {
                        string message;
                        // The two zeros go to the service as they are; message is not read.
                        return PosClient.PosService.Inventory_GetPurchaseInList(out message, out total, from, to, page, rows, branchId, state, 0, 0, number);
                    },
                    IsApproved = t => ((InventoryTicketHeader)t).IsApprove,
                    New = () => new PagePurchaseInDetail(),
                    Edit = t => new PagePurchaseInDetail((InventoryTicketHeader)t),
                    View = t =>
                    {
                        // Receipts are viewed in a modal dialog owned by the main window, and View
                        // returns no page.
                        new DialogPurchaseInDetail((InventoryTicketHeader)t) { Owner = Application.Current.MainWindow }.ShowDialog();
                        return null;
                    },
                    Delete = (object t, out string message) => PosClient.PosService.Inventory_DeletePurchaseIn(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now),
                    Approve = (object t, out string message) => PosClient.PosService.Inventory_ApprovePurchaseIn(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now),
                    Reverse = (object t, out string message) => PosClient.PosService.Inventory_ReversePurchaseIn(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now)
                },
                new UCTicketList.Kind
                {
                    Title = "采购退货",
                    Columns = new[] { "单号", "TicketNo", "日期", "TransactionDate", "供应商", "VendorName", "仓库", "WarehouseName", "金额", "TotalAmount", "已审核", "IsApprove", "备注", "Memo" },
                    Load = (DateTime? from, DateTime? to, int state, string number, int page, int rows, out int total) =>
                    {
                        string message;
                        // Returns are listed with Inventory_GetReturnGoodsList and reversed with
                        // Inventory_ReverseReturnGoods, while delete and approve use the
                        // PurchaseReturn calls.
                        return PosClient.PosService.Inventory_GetReturnGoodsList(out message, out total, from, to, page, rows, branchId, state, 0, 0, number);
                    },
                    IsApproved = t => ((InventoryTicketHeader)t).IsApprove,
                    New = () => new PagePurchaseReturnDetail(),
                    Edit = t => new PagePurchaseReturnDetail((InventoryTicketHeader)t),
                    View = t =>
                    {
                        // Returns, like receipts, open a modal dialog and return no page.
                        new DialogPurchaseReturnDetail((InventoryTicketHeader)t) { Owner = Application.Current.MainWindow }.ShowDialog();
                        return null;
                    },
                    Delete = (object t, out string message) => PosClient.PosService.Inventory_DeletePurchaseReturn(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now),
                    Approve = (object t, out string message) => PosClient.PosService.Inventory_ApprovePurchaseReturn(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now),
                    Reverse = (object t, out string message) => PosClient.PosService.Inventory_ReverseReturnGoods(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now)
                }
            });
        }
    }
}
