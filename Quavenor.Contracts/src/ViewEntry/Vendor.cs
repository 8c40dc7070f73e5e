/*
 * Holds vendor fields as auto-properties. PropertyChanged is raised only when
 * NotifyPropertyChanged is called, since none of the setters call it themselves.
 */
namespace Quavenor.Contracts.ViewEntry
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    public class Vendor : INotifyPropertyChanged
    {
        /// <summary>
        /// [NonSerialized] keeps subscribed handlers out of field-based serialization, so a
        /// deserialized copy starts with no subscribers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedHander = null;

        public int Id { get; set; }

        public int BranchId { get; set; }

        public int VendorCategoryId { get; set; }

        public string No { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public string ContactName { get; set; }


        /// <summary>
        /// The custom add and remove accessors combine handlers into the single private delegate.
        /// Removing a handler that was never added leaves the list unchanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedHander = (PropertyChangedEventHandler)Delegate.Combine(PropertyChangedHander, value);
            }
            remove
            {
                PropertyChangedHander = (PropertyChangedEventHandler)Delegate.Remove(PropertyChangedHander, value);
            }
        }

        /// <summary>
        /// 通知属性已经变化。
        /// </summary>
        /// <param name="info">The info.</param>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChangedHander != null)
            {
                PropertyChangedHander(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
