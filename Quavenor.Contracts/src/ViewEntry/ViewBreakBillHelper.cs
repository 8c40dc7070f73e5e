/*
 * Holds the quantity and amount selected while a bill is split. Setting either one raises
 * PropertyChanged under its own name, so bound views refresh. The setters raise the event even
 * when the new value equals the old one, and neither property updates the other.
 */
using System.ComponentModel;
using Quavenor.Common;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 拆分账单辅助类
    /// </summary>
    public class ViewBreakBillHelper : INotifyPropertyChanged
    {
        /// <summary>
        /// Both backing fields start at 0 and change only through their virtual setters, which
        /// derived classes may override.
        /// </summary>
        private float selectCount;

        private float selectPrice;


        /// <summary>
        /// 选中数量
        /// </summary>
        public virtual float SelectCount
        {
            get { return selectCount; }
            set
            {
                selectCount = value;

                NotifyPropertyChanged("SelectCount");
            }
        }

        /// <summary>
        /// 选中金额
        /// </summary>
        public virtual float SelectPrice
        {
            get { return selectPrice; }
            set
            {
                selectPrice = value;

                NotifyPropertyChanged("SelectPrice");
            }
        }
        #region INotifyPropertyChanged接口实现
        /// <summary>
        /// 属性变化事件触发。
        /// </summary>
        /// <param name="info">属性名称</param>
        private void NotifyPropertyChanged(string info)
        {
            // The event is null until something subscribes; this check avoids invoking a null
            // delegate in that case.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// 属性变化事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
