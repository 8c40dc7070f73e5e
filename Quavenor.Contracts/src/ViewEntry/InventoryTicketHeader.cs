/*
 * Header of an inventory ticket for display and editing, holding ticket identity, source and
 * destination branch and warehouse, amounts, approval, reversal and audit fields, plus its Lines.
 * All properties are auto-properties, so none raises PropertyChanged by itself; code that changes
 * a bound value must call the public NotifyPropertyChanged with the exact property name to refresh
 * views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    public class InventoryTicketHeader : INotifyPropertyChanged
    {
        /// <summary>
        /// Ids and their display names are separate properties; nothing here keeps a pair such as
        /// BranchId and BranchName in step.
        /// </summary>
        public int Id { get; set; }
        public string TicketNo { get; set; }
        public int TicketTypeId { get; set; }
        public string TicketTypeName { get; set; }
        public string TransactionCode { get; set; }
        public DateTime TransactionDate { get; set; }
        public int TargetId { get; set; }
        public string TargetName { get; set; }
        public int Operator { get; set; }
        public string OperatorName { get; set; }
        public int OperatorBranchId { get; set; }
        public string OperatorBranchName { get; set; }
        public string SourceTicketNo { get; set; }
        public int VendorId { get; set; }
        public string VendorName { get; set; }
        public int BranchId { get; set; }
        public string BranchName { get; set; }
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
        public int DestinationBranchId { get; set; }
        public string DestinationBranchName { get; set; }
        public int DestinationWarehouseId { get; set; }
        public string DestinationWarehouseName { get; set; }
        /// <summary>
        /// Amounts use decimal, so sums of money values avoid binary floating-point rounding.
        /// </summary>
        public decimal TotalAmount { get; set; }
        public decimal DestinationAmount { get; set; }
        public int PrintTimes { get; set; }
        /// <summary>
        /// ApproveDate and ReverseDate are non-nullable, so an unset one reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime ApproveDate { get; set; }
        public int ApproveUser { get; set; }
        public string ApproveUserName { get; set; }
        public bool IsApprove { get; set; }
        public string Memo { get; set; }
        /// <summary>
        /// Not initialized here, so Lines is null until assigned; callers must check before
        /// iterating.
        /// </summary>
        public List<InventoryTicketLine> Lines { get; set; }
        /// <summary>
        /// Targets the event's backing field so handlers are left out of binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        public string CreateUserName { get; set; }
        public string ModifyUserName { get; set; }
        public bool IsClosed { get; set; }
        public decimal OverdueAmount { get; set; }
        public decimal PaidAmount { get; set; }
        public int ReverseUser { get; set; }
        public string ReverseName { get; set; }
        public DateTime ReverseDate { get; set; }
        public string TransactionCodeName { get; set; }
        public DateTime CreateTime { get; set; }
        public int CreateUser { get; set; }
        public DateTime ModifyTime { get; set; }
        public int ModifyUser { get; set; }
        /// <summary>
        /// 查看类型;仓库进出列表查询方式区分
        /// </summary>
        public string SearchType { get; set; }

        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
