using System.Collections.Generic;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 2017-2-8说明：支付宝 微信支付 需要格外添加3个属性：
    ///  1.PayState
    ///  2.PaySource
    ///  3.IsExchange
    /// 
    /// </summary>
    public class MBillDish
    {
        // 菜式ID
        public virtual int DishId { get; set; }
        // 份数
        public virtual double Count { get; set; }
        // 备注
	    public virtual string Memo { get; set; }
	    // 单价
        public virtual double Price { get; set; }
	    // 名称
        public virtual string Name { get; set; }
	    // 是否是包
        public virtual bool IsPackage { get; set; }
	    // 如果是包，记录包内容
        public virtual List<MBillPackageComponent> PackageObj { get; set; }
	    // 单位
        public virtual string Unit { get; set; }
        /// <summary>
        /// State is a bool here, while Mbill.State and ViewBillDish.State are ints, so values do
        /// not carry across without a conversion.
        /// </summary>
        public virtual bool State { get; set; }

        /// <summary>
        /// 公用属性：是否已退菜，True,已退菜 false,没退
        /// </summary>
        public virtual bool IsExchange { get; set; }

        /// <summary>
        /// 公用属性：是否已经付款：true,已付款，false,未付款
        /// 拉取时转化为具体值
        /// </summary>
        public virtual int PayState { get; set; }

        /// <summary>
        /// 微信 支付宝 支付来源：wxpay:微信	alipay:支付宝
        /// </summary>
        public virtual string PaySource { get; set; }
    }
}
