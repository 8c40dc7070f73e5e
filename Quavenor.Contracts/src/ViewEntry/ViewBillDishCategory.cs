/*
 * Holds one dish category total for display. Only DishPrice raises PropertyChanged, so changes to
 * CategoryId or CategoryName do not reach a bound view.
 */
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    public class ViewBillDishCategory : INotifyPropertyChanged
    {
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }

        private float dishPrice;

        public float DishPrice
        {
            get { return dishPrice; }
            set
            {
                dishPrice = value;
                NotifyPropertyChanged("DishPrice");
                
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            // Copying the event into a local first means a handler removed on another thread
            // between the check and the call cannot lead to a call on null.
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
