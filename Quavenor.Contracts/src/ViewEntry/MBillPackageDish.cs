/*
 * Bindable package dish line: each setter stores its value and raises PropertyChanged with the
 * property's name, so views bound to DishId, Amount, Unit or Name refresh. It parallels
 * PackageDishJson, which carries the same four values without notification.
 */
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    public class MBillPackageDish : INotifyPropertyChanged
    {
        private int dishId;
        private double amount;
        private string unit;
        private string name;

        public int DishId
        {
            get { return this.dishId; }
            set
            {
                this.dishId = value;
                this.NotifyPropertyChanged("DishId");
            }
        }

        public double Amount
        {
            get { return this.amount; }
            set
            {
                this.amount = value;
                this.NotifyPropertyChanged("Amount");
            }
        }
        public string Unit
        {
            get { return this.unit; }
            set
            {
                this.unit = value;
                this.NotifyPropertyChanged("Unit");
            }
        }
        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;
                this.NotifyPropertyChanged("Name");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises on every set, even when the value is unchanged, and does nothing without
        /// subscribers. Names are string literals, so renaming a property means updating its
        /// literal too.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
