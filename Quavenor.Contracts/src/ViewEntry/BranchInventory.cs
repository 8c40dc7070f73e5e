/*
 * Presents one stock row for display: a material in a branch warehouse, with its quantity, cost
 * and names, as auto-properties. It also offers a change notification that code raises by naming a
 * property.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    public class BranchInventory : INotifyPropertyChanged
    {
        public int BranchId {get; set;}
        public string BranchName {get; set;}
        public int WarehouseId { get; set; }
        public string WarehouseNo { get; set; }
        public string WarehouseName { get; set; }
        public int MaterialId { get; set; }
        public string MaterialName { get; set; }
        public string MaterialNo { get; set; }
        public string Unit { get; set; }
        public decimal Quantity { get; set; }
        public decimal CostPrice { get; set; }
        public string CategoryName { get; set; }
        public string VendorName { get; set; }

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
        /// event, so field-based serialization skips the subscriber list.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The auto-properties never call this, so a binding learns of a change only when code
        /// passes the property name here. A null or empty name means all properties changed.
        /// </summary>
        public void NotifyPropertyChanged(String info)
        {
            // With no subscribers the event is null, and invoking it would throw
            // NullReferenceException.
            if (PropertyChanged != null)
            {

                PropertyChanged(this, new PropertyChangedEventArgs(info));

            }

        } 
    }
}
