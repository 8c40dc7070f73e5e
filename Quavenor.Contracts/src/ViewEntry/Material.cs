using System;
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary> 物料
    /// 
    /// </summary>
    public class Material : INotifyPropertyChanged
    {
        /// <summary> 物料ID
        /// 
        /// </summary>
        public int Id { set; get; }

        /// <summary> 物料编号
        /// 
        /// </summary>
        public String No { set; get; }

        /// <summary> 物料名称
        /// 
        /// </summary>
        public string Name { set; get; }

        /// <summary> 物料成本价计价单位
        /// 
        /// </summary>
        public string CostUnit { set; get; }

        /// <summary> 物料规格
        /// 
        /// </summary>
        public string Spec { set; get; }
        /// <summary> 物料成本价
        /// 
        /// </summary>
        public decimal CostPrice { set; get; }

        /// <summary> 物料采购价格
        /// 
        /// </summary>
        public decimal PurchasePrice { set; get; }

        /// <summary> 物料销售价格
        /// 
        /// </summary>
        public decimal SalePrice { set; get; }

        /// <summary> 物料会员价格
        /// 
        /// </summary>
        public decimal MemberPrice { set; get; }
        /// <summary> 物料加盟价格
        /// 
        /// </summary>
        public decimal JoinPrice { set; get; }
        /// <summary> 库存
        /// 
        /// </summary>
        public decimal StockQuantity { set; get; }
        /// <summary> 类别ID
        /// 
        /// </summary>
        public int CategoryId { set; get; }

        /// <summary> 类别名称
        /// 
        /// </summary>
        public int CategoryName { set; get; }

        /// <summary> 物料条码
        /// 
        /// </summary>
        public string Code { set; get; }

        /// <summary> 物料库存单位
        /// 
        /// </summary>
        public string StockUnit { set; get; }

        /// <summary> 物料采购规格
        /// 
        /// </summary>
        public string PurchaseUnit { set; get; }

        #region 实现INotifyPropertyChanged接口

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
            // No setter of Material raises PropertyChanged. Views bound to it refresh only when a
            // caller invokes NotifyPropertyChanged with the property name. The prices and
            // StockQuantity are decimal, so base-ten arithmetic is exact: 3 × 0.1 gives 0.3. With
            // no subscribers the event is null, and this check prevents a NullReferenceException.
            if (PropertyChanged != null)
            {
                // A name that matches no property still raises the event but refreshes no binding.
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
