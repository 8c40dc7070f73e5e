/*
 * Flattens one membership-card operation into a report row. The row holds the card and its member,
 * the branch, who operated and when, the amounts of that operation (consume, recharge, extra,
 * invoice, royalty, score) and the card's totals. All members are auto-properties with no
 * attributes, so unlike the Entry types this class declares no data contract. DetailUrl carries a
 * link string for a printed detail view, and the payment type and card status are free text.
 */
using System;

namespace Quavenor.Contracts.ViewEntry
{
    public class CardRecordReport
    { 
        public int CardId
        {
            get;set;
        }

        public string CardNumber
        {
            get;set;
        }

        public string Operation
        {
            get;set;
        }

        public DateTime OperateTime
        {
            get;set;
        }

        /// <summary>
        /// Amounts here are double, so a value such as 0.1 is held as the nearest binary fraction,
        /// and sums can differ slightly from decimal arithmetic.
        /// </summary>
        public double OperateConsume
        {
            get;set;
        }

        public double ConsumeScore
        {
            get;set;
        }

        public double ExtraTotal
        {
            get;set;
        }

        /// <summary> 充值金额
        /// 
        /// </summary>
        public double OperateRechargeMoney
        {
            get;set;
        }

        /// <summary> 附加金额
        /// 
        /// </summary>
        public double OperateExtraMoney
        {
            get;set;
        }

        public double OperateScore
        {
            get;set;
        }

        /// <summary> 操作者
        /// 
        /// </summary>
        public int OpreateId
        {
            get;set;
        }

        public double OperateInvoiceMoney
        {
            get;set;
        }

        /// <summary>
        /// BranchId and BranchName are separate values, and nothing here keeps the name matching
        /// the id.
        /// </summary>
        public int BranchId
        {
            get;set;
        }

        /// <summary> 卡的状态
        /// 
        /// </summary>
        public string CardStatus
        {
            get;set;
        }

        /// <summary> 储蓄余额(充值总额)
        /// 
        /// </summary>
        public double RechargeTotal
        {
            get;set;
        }

        public double RemainTotal
        {
            get;set;
        }

        public double InvoiceTotal
        {
            get;set;
        }

        public double Score
        {
            get;set;
        }
        /// <summary> 支付类型
        /// 
        /// </summary>
        public string PayMentType
        {
            get;set;
        }

        public string Memo
        {
            get;set;
        }

        /// <summary> 单据编号
        /// 
        /// </summary>
        public int OperateBillId
        {
            get;set;
        }

        public double OperateRoyaltyMoney
        {
            get;set;
        }

        /// <summary>
        /// OperateName sits beside the int OpreateId, but the two are not linked in this class.
        /// </summary>
        public string OperateName
        {
            get;set;
        }

        /// <summary>
        /// BranchName, DetailUrl, MemberName and MemberPhone stay null until a caller fills them.
        /// </summary>
        public string BranchName
        {
            get;set;
        }

        /// <summary> 打印报表详情地址
        /// 
        /// </summary>
        public string DetailUrl
        {
            get; set;
        }

        /// <summary> 卡对应的会员名称
        /// 
        /// </summary>
        public String MemberName
        {
            get;set;
        }

        /// <summary> 卡对应的会员手机
        /// 
        /// </summary>
        public string MemberPhone
        {
            get; set;
        }
    }
}
