using System;
using System.Collections.Generic;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A purchase order and its lines. The column names are those of the cloud's SyncPurchaseOrderHeader, which it is copied to and from by name.
    /// </summary>
    public class PurchaseOrderHeader
    {
        public DateTime ApproveDate { get; set; }

        public int ApproveUser { get; set; }

        public int BranchId { get; set; }

        public DateTime CreateTime { get; set; }

        public int CreateUser { get; set; }

        public int Id { get; set; }

        public bool IsApprove { get; set; }

        public List<PurchaseOrderLine> Lines { get; set; }

        public DateTime ModifyTime { get; set; }

        public int ModifyUser { get; set; }

        public DateTime OrderDate { get; set; }

        public int PurchaseUser { get; set; }

        public DateTime RequestDate { get; set; }

        public DateTime ReverseDate { get; set; }

        public string SearchType { get; set; }

        public decimal TotalAmount { get; set; }

        public int VendorId { get; set; }
    }
}
