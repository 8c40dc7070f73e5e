/*
 * Gives the requisition page's UCTicketList three kinds for the current branch: requisitions,
 * deliveries received and deliveries sent back. Each kind pairs column headers with property names
 * and supplies a paged Load call to PosService, filtered by dates, state and ticket number. It
 * also supplies the pages that create or edit a ticket and the service calls that delete, approve
 * or reverse one, each passing the logged-in employee and the current time. Requisitions set no
 * approve or reverse delegate here. Instead, their View dialog can return a new delivery receipt
 * page.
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
    /// 要货: the branch's requisitions, the deliveries received against them and the deliveries
    /// sent back. An approved requisition can be taken over into a new delivery receipt.
    /// </summary>
    public partial class PageRequestion : Page
    {
        public PageRequestion(PageInventory pageInventory)
        {
            InitializeComponent();
            ticketList.HostFrame = pageInventory.MainFrame;
            // Read once here and captured by every Load closure, so all three lists query the
            // branch current when the page was made.
            int branchId = PosClient.CurrentBranch.Id;
            ticketList.SetKinds(new List<UCTicketList.Kind>
            {
                new UCTicketList.Kind
                {
                    // Requisitions show PrNo, applicant and urgency and are cast to
                    // PurchaseRequisitionHeader; both delivery kinds cast to
                    // InventoryTicketHeader.
                    Title = "要货单",
                    Columns = new[] { "单号", "PrNo", "要货日期", "RequirementDate", "申请人", "ApplicantName", "紧急", "IsUrgent", "已审核", "IsApprove", "备注", "Memo" },
                    Load = (DateTime? from, DateTime? to, int state, string number, int page, int rows, out int total) =>
                    {
                        string message;
                        // Unlike the delivery queries, the requisition query passes no pair of
                        // zeros before the number.
                        return PosClient.PosService.Inventory_GetPurchaseRequisitionList(out message, out total, from, to, page, rows, branchId, state, number);
                    },
                    IsApproved = t => ((PurchaseRequisitionHeader)t).IsApprove,
                    New = () => new PageFormDetail(),
                    Edit = t => new PageFormDetail((PurchaseRequisitionHeader)t),
                    View = t =>
                    {
                        // A requisition leads to a receipt only through this dialog: a true result
                        // gives PageRequestionInDetail in add mode for the requisition's Id, with
                        // no vendor, and anything else gives null.
                        var header = (PurchaseRequisitionHeader)t;
                        var dialog = new DialogRequestionDetail(header) { Owner = Application.Current.MainWindow };
                        return dialog.ShowDialog() == true ? new PageRequestionInDetail(header.Id, ActionEnum.Add) : null;
                    },
                    Delete = (object t, out string message) => PosClient.PosService.Inventory_DeletePurchaseRequisition(out message, ((PurchaseRequisitionHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now)
                },
                new UCTicketList.Kind
                {
                    Title = "配送入库",
                    Columns = new[] { "单号", "TicketNo", "日期", "TransactionDate", "仓库", "WarehouseName", "金额", "TotalAmount", "已审核", "IsApprove", "备注", "Memo" },
                    Load = (DateTime? from, DateTime? to, int state, string number, int page, int rows, out int total) =>
                    {
                        string message;
                        // The two zeros go to the service as they are; message is not read.
                        return PosClient.PosService.Inventory_GetDistributionInList(out message, out total, from, to, page, rows, branchId, state, 0, 0, number);
                    },
                    IsApproved = t => ((InventoryTicketHeader)t).IsApprove,
                    New = () => new PageRequestionInDetail(),
                    Edit = t => new PageRequestionInDetail((InventoryTicketHeader)t),
                    View = t =>
                    {
                        // Delivery receipts use DialogRequestionInDetail with the ticket alone,
                        // and View returns no page.
                        new DialogRequestionInDetail((InventoryTicketHeader)t) { Owner = Application.Current.MainWindow }.ShowDialog();
                        return null;
                    },
                    Delete = (object t, out string message) => PosClient.PosService.Inventory_DeleteDistributionIn(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now),
                    Approve = (object t, out string message) => PosClient.PosService.Inventory_ApproveDistributionIn(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now),
                    Reverse = (object t, out string message) => PosClient.PosService.Inventory_ReverseDistributionIn(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now)
                },
                new UCTicketList.Kind
                {
                    Title = "配送退货",
                    Columns = new[] { "单号", "TicketNo", "日期", "TransactionDate", "仓库", "WarehouseName", "金额", "TotalAmount", "已审核", "IsApprove", "备注", "Memo" },
                    Load = (DateTime? from, DateTime? to, int state, string number, int page, int rows, out int total) =>
                    {
                        string message;
                        // Same query shape as the receipts, with the zeros passed as they are and
                        // message not read.
                        return PosClient.PosService.Inventory_GetDistributionReturnList(out message, out total, from, to, page, rows, branchId, state, 0, 0, number);
                    },
                    IsApproved = t => ((InventoryTicketHeader)t).IsApprove,
                    New = () => new PageRequestionReturnDetail(),
                    Edit = t => new PageRequestionReturnDetail((InventoryTicketHeader)t),
                    View = t =>
                    {
                        // Returns reuse the same dialog with true as the second argument, where
                        // PageInventoryShow passes false and its spill flag.
                        new DialogRequestionInDetail((InventoryTicketHeader)t, true) { Owner = Application.Current.MainWindow }.ShowDialog();
                        return null;
                    },
                    Delete = (object t, out string message) => PosClient.PosService.Inventory_DeleteDistributionReturn(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now),
                    Approve = (object t, out string message) => PosClient.PosService.Inventory_ApproveDistributionReturn(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now),
                    Reverse = (object t, out string message) => PosClient.PosService.Inventory_ReverseDistributionReturn(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now)
                }
            });
        }
    }
}
