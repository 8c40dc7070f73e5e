/*
 * Holds one line of an inventory ticket, mostly as auto-properties. Only Quantity and Price raise
 * PropertyChanged when assigned, so listeners learn of changes to those two alone. Amount and the
 * other properties change silently, and the class never recomputes Amount from Quantity and Price.
 */
using System;
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    public class InventoryTicketLine : INotifyPropertyChanged
    {
        #region Property

        public int Id { get; set; }

        public int HeaderId { get; set; }

        public int WarehouseId { get; set; }

        public string WarehouseName { get; set; }

        public string WarehouseNo { get; set; }

        public int MaterialId { get; set; }

        public string MaterialName { get; set; }

        public string MaterialNo { get; set; }

        public string Unit { get; set; }

        public string CostUnit { get; set; }

        public decimal PurchasePrice { get; set; }

        public decimal StockQuantity { get; set; }

        private decimal quantity;
        public decimal Quantity 
        { 
            get
            {
                return this.quantity;
            }
            set
            {
                this.quantity = value;
                // The event fires on every assignment, even when the new value equals the old one.
                NotifyPropertyChanged("Quantity");
            }
        }

        public decimal CostPrice { get; set; }

        private decimal price;
        public decimal Price 
        { 
            get
            {
                return this.price;
            }
            set
            {
                this.price = value;
                NotifyPropertyChanged("Price");
            }
        }

        public int DpcId { get; set; }

        public string DpcName { get; set; }

        public short AdjustmentType { get; set; }

        public decimal FixedAmount { get; set; }

        public decimal AdjustmentRatio { get; set; }

        public decimal FreeQuantity { get; set; }

        public DateTime ValidDate { get; set; }

        public string Memo { get; set; }

        public decimal Amount { get; set; }

        public string StockUnit { get; set; }

        public decimal Stock2PurchaseFactor { get; set; }

        public DateTime CreateTime { get; set; }

        public int CreateUser { get; set; }

        public DateTime ModifyTime { get; set; }

        public int ModifyUser { get; set; }

        /// <summary>
        /// field:NonSerialized applies to the event's backing delegate field, so binary
        /// serialization of this object does not carry its subscribers along.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        public void NotifyPropertyChanged(string info)
        {
            // With no subscribers the method does nothing. Otherwise every handler receives this
            // object and the given property name.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
