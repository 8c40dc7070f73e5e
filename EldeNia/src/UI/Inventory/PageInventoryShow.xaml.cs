/*
 * Gives the page's UCTicketList three kinds: a stock list and two adjustment-ticket kinds built by
 * one helper, which differ only in title and the isSpill flag. Each kind supplies column pairs and
 * a paged Load delegate. The ticket kinds add the pages or dialogs to open and the service calls
 * that delete, approve or reverse a ticket, each stamped with the logged-in employee and the
 * current time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Quavenor.Contracts.ViewEntry;

namespace EldeNia.UIL.UI.Inventory
{
    /// <summary>
    /// 盘点: the stock of every warehouse (searched by material name) and the branch's loss (报损)
    /// and overflow (报溢) tickets.
    /// </summary>
    public partial class PageInventoryShow : Page
    {
        public PageInventoryShow(PageInventory pageInventory)
        {
            InitializeComponent();
            ticketList.HostFrame = pageInventory.MainFrame;
            // Columns are header/property pairs, so each array has even length: 仓库 shows
            // WarehouseName, and so on.
            ticketList.SetKinds(new List<UCTicketList.Kind>
            {
                new UCTicketList.Kind
                {
                    // The stock kind sets only Title, Columns and Load, with no IsApproved, New,
                    // Edit, View or action delegates.
                    Title = "库存",
                    Columns = new[] { "仓库", "WarehouseName", "物料编号", "MaterialNo", "物料", "MaterialName", "类别", "CategoryName", "单位", "Unit", "数量", "Quantity", "成本价", "CostPrice" },
                    Load = (DateTime? from, DateTime? to, int state, string number, int page, int rows, out int total) =>
                    {
                        string message;
                        // From, to and state are not passed on, so only the search text and paging
                        // reach the stock query; the zeros are passed as they are, and message is
                        // not read.
                        return PosClient.PosService.Inventory_GetMaterialStock(out message, out total, 0, 0, number, page, rows);
                    }
                },
                AdjustmentKind("报损", false),
                AdjustmentKind("报溢", true)
            });
        }

        private static UCTicketList.Kind AdjustmentKind(string title, bool isSpill)
        {
            // The branch is read once when the kind is built, and its Load closure keeps that id.
            int branchId = PosClient.CurrentBranch.Id;
            return new UCTicketList.Kind
            {
                Title = title,
                Columns = new[] { "单号", "TicketNo", "日期", "TransactionDate", "仓库", "WarehouseName", "金额", "TotalAmount", "已审核", "IsApprove", "备注", "Memo" },
                Load = (DateTime? from, DateTime? to, int state, string number, int page, int rows, out int total) =>
                {
                    string message;
                    // isSpill selects loss (false) or overflow (true) tickets from the same
                    // service call; state carries the list's filter through.
                    return PosClient.PosService.Inventory_GetAdjustmentList(out message, out total, from, to, page, rows, branchId, state, 0, 0, number, isSpill);
                },
                IsApproved = t => ((InventoryTicketHeader)t).IsApprove,
                New = () => new PageSpillDetail(isSpill),
                Edit = t => new PageSpillDetail((InventoryTicketHeader)t, isSpill),
                View = t =>
                {
                    // A modal detail dialog with false second and the spill flag third; View
                    // returns null, unlike the order kinds, which can return a new receipt page.
                    new DialogRequestionInDetail((InventoryTicketHeader)t, false, isSpill) { Owner = Application.Current.MainWindow }.ShowDialog();
                    return null;
                },
                Delete = (object t, out string message) => PosClient.PosService.Inventory_DeleteAdjustment(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now),
                Approve = (object t, out string message) => PosClient.PosService.Inventory_ApproveAdjustment(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now),
                Reverse = (object t, out string message) => PosClient.PosService.Inventory_ReverseAdjustment(out message, ((InventoryTicketHeader)t).Id, PosClient.LoginedEmployee.Id, DateTime.Now)
            };
        }
    }
}
