using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A line of a purchase requisition; it carries the same columns as a purchase order line.
    /// </summary>
    public class PurchaseRequisitionLine : PurchaseOrderLine
    {
    }
}
