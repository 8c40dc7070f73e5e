using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// Validity bounds are nullable DateTime, so callers must handle a missing start or end. Each
    /// Is flag and its rate, rule id or rule string are independent properties. Nothing here clears
    /// DiscountRate when IsDiscount is false, and no rate is range-checked. ExtraType codes and the
    /// ExtraRule text format are not defined in this type.
    /// </summary>
    public class CardCategory
    {
        //基础信息
        /// <summary>
        /// 识别号
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 卡种名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 有效期-开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// 有效期-结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        //积分
        /// <summary>
        /// 是否有积分
        /// </summary>
        public bool IsScore { get; set; }
        /// <summary>
        /// 积分兑换比
        /// </summary>
        public double ScoreRate { get; set; }
        /// <summary>
        /// 自身积分规则
        /// </summary>
        public int ScoreRuleId { get; set; }

        //充值规则
        /// <summary>
        /// 是否可充值
        /// </summary>
        public bool IsInvoice { get; set; }
        /// <summary>
        /// 是否有金额充值
        /// </summary>
        public bool IsRecharge { get; set; }
        /// <summary>
        /// 是否有赠送充值
        /// </summary>
        public bool IsSendingRecharge { get; set; }
        /// <summary>
        /// 最小充值额
        /// </summary>
        public double MinRecharge { get; set; }
        /// <summary>
        /// 最低消费额
        /// </summary>
        public double MinConsume { get; set; }
        /// <summary>
        /// 最大金额额度
        /// </summary>
        public double MaxAmount { get; set; }

        //折扣
        /// <summary>
        /// 是否有折扣
        /// </summary>
        public bool IsDiscount { get; set; }
        /// <summary>
        /// 折扣率
        /// </summary>
        public double DiscountRate { get; set; }
        /// <summary>
        /// 自身折扣规则
        /// </summary>
        public int DiscountRuleId { get; set; }

        //购菜
        /// <summary>
        /// 购菜比值
        /// </summary>
        public double ConvertRate { get; set; }

        //兑换
        /// <summary>
        /// 是否有兑换
        /// </summary>
        public bool IsExtra { get; set; }
        /// <summary>
        /// 兑换菜式或者优惠的标识
        /// </summary>
        public int ExtraType { get; set; }
        /// <summary>
        /// 兑换规则
        /// </summary>
        public string ExtraRule { get; set; }

    }
}
