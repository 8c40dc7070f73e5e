/*
 * Extends the Dish entity with change notification for data binding. IsSoldout, RemainNumber and
 * Price hide the base properties with new and raise PropertyChanged after storing the value into
 * the base; ExchangeNumber does the same over its own field. Two static helpers convert between
 * Dish and ViewDish through ConvertClass.ToObject.
 */
namespace Quavenor.Contracts.ViewEntry
{
    using System.ComponentModel;
    using Quavenor.Contracts.Entry;

    /// <summary>
    /// 菜式视图实体
    /// </summary>
    public class ViewDish : Dish, INotifyPropertyChanged
    {
        /// <summary>
        /// 售罄
        /// </summary>
        public new bool IsSoldout
        {
            get { return base.IsSoldout; }
            set
            {
                // The value is stored into the base first, so handlers that read IsSoldout see the
                // new value. Because new hides rather than overrides, assignments made through a
                // Dish-typed reference skip this setter and raise nothing.
                base.IsSoldout = value;
                this.NotifyPropertyChanged("IsSoldout");
            }
        }

        /// <summary>
        /// 剩余数量
        /// </summary>
        public new int RemainNumber
        {
            get { return base.RemainNumber; }
            set
            {
                base.RemainNumber = value;
                this.NotifyPropertyChanged("RemainNumber");
            }
        }

        /// <summary>
        /// 分类名字
        /// </summary>
        public string CategoryName { get; set; }

        private decimal exchangeNumber;

        /// <summary>
        /// 兑换数量
        /// </summary>
        public decimal ExchangeNumber
        {
            get { return exchangeNumber; }
            set
            {
                exchangeNumber = value;
                this.NotifyPropertyChanged("ExchangeNumber");
            }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public new float Price
        {
            get
            {
                return base.Price;
            }
            set
            {
                base.Price = value;
                this.NotifyPropertyChanged("Price");
            }
        }

        /// <summary>
        /// 独立相关方法
        /// </summary>
        /// <param name="dish"></param>
        /// <param name="categoryName"></param>
        /// <returns></returns>
        public static ViewDish CopyToViewDish(Dish dish, string categoryName)
        {
            // The result's CategoryName comes only from the categoryName argument, and it is
            // assigned after the conversion.
            ViewDish viewDish = ConvertClass.ToObject<ViewDish>(dish);
            viewDish.CategoryName = categoryName;
            return viewDish;
        }

        /// <summary>
        /// 复制独立相关方法
        /// </summary>
        /// <param name="viewDish"></param>
        /// <returns></returns>
        public static Dish CopyToDish(ViewDish viewDish)
        {
            // The result is typed Dish, so later assignments made through it go to the base
            // properties and do not raise this class's notifications.
            Dish dish = ConvertClass.ToObject<Dish>(viewDish);
            return dish;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知PropertyChanged
        /// </summary>
        /// <param name="info"></param>
        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers there is nothing to do; the check avoids invoking a null
            // delegate.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
