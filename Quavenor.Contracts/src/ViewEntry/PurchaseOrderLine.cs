using System;
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// Purchase order line used for on-screen editing. Only Quantity, PurchasePrice and IsUrgent
    /// raise PropertyChanged. Changes to any other property reach a bound view only when
    /// NotifyPropertyChanged is called.
    /// </summary>
    public class PurchaseOrderLine : INotifyPropertyChanged
    {
        #region 定义特性
        /// <summary>
        /// 明细ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 主表ID
        /// </summary>
        public int HeaderId { get; set; }
        /// <summary>
        /// 物资ID
        /// </summary>
        public int MaterialId { get; set; }
        /// <summary>
        /// 物资代码
        /// </summary>
        public string MaterialNo { get; set; }
        /// <summary>
        /// 物资单位
        /// </summary>
        public string Unit { get; set; }
        private decimal quantity; 
        /// <summary>
        /// 物资数量
        /// </summary>
        public decimal Quantity
        {
            get { return quantity; }
            // The field is assigned before the event is raised, so handlers that read Quantity see
            // the new value. The event fires even when the value is unchanged.
            set { quantity = value; NotifyPropertyChanged("Quantity"); }
        }
        private decimal purchasePrice;
        /// <summary>
        /// 物资成本
        /// </summary>
        public decimal PurchasePrice
        {
            get { return purchasePrice; }
            set { purchasePrice = value; NotifyPropertyChanged("PurchasePrice"); }
        }
        private bool isUrgent;
        /// <summary>
        /// 是否紧急
        /// </summary>
        public bool IsUrgent
        {
            get { return isUrgent; }
            set { isUrgent = value; NotifyPropertyChanged("IsUrgent"); }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }
        /// <summary>
        /// 物资名称
        /// </summary>
        public string MaterialName { get; set; }
        /// <summary>
        /// 是否紧急
        /// </summary>
        public string Urgent { get; set; }
        #endregion

        /// <summary>
        /// 分配数量
        /// </summary>
        public decimal AssignQuantity { get; set; }

        /// <summary>
        /// 是否完成
        /// </summary>
        public bool IsFinish { get; set; }
        /// <summary>
        /// 申购单号
        /// </summary>
        public string PrNo { get; set; }
        /// <summary>
        /// 需求时间
        /// </summary>
        public DateTime RequirementDate { get; set; }
        //需求数量
        public decimal NeedQuantity { get; set; }
        #region 实现INotifyPropertyChanged接口
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 创建用户
        /// </summary>
        public int CreateUser { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ModifyTime { get; set; }
        /// <summary>
        /// 修改用户
        /// </summary>
        public int ModifyUser { get; set; }
        /// <summary>
        /// 属性发生改变
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 通知属性发生改变
        /// </summary>
        /// <param name="info"></param>
        public void NotifyPropertyChanged(String info)
        {
            // With no subscribers the event is null, and invoking it would throw
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                // The name passed in must match the property name exactly, because bindings match
                // on that string.
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
