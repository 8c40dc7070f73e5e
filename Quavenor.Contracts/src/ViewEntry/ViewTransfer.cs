/*
 * Extends the Transfer shift-change record with float totals for each payment type, for display.
 * Every property is a plain getter and setter over its own field. TotalMoney and TotalCashMoney
 * are stored values, not computed from the others, so whoever fills this object must set them to
 * match the parts. A float keeps only about seven significant digits, so amounts in the hundreds
 * of thousands can lose their cents.
 */
using Quavenor.Contracts.Entry;

namespace Quavenor.Contracts.ViewEntry
{
    public class ViewTransfer : Transfer
    {
        private float cashMoney;
        /// <summary>
        /// 现金
        /// </summary>
        public float CashMoney
        {
            get { return cashMoney; }
            set { cashMoney = value; }
        }

        private float bandCardMoney;
        /// <summary>
        /// 银行卡
        /// </summary>
        public float BandCardMoney
        {
            get { return bandCardMoney; }
            set { bandCardMoney = value; }
        }

        private float creditCardMoney;
        /// <summary>
        /// 信用卡
        /// </summary>
        public float CreditCardMoney
        {
            get { return creditCardMoney; }
            set { creditCardMoney = value; }
        }
        private float rechargeCardMoney;
        /// <summary>
        /// 储值卡
        /// </summary>
        public float RechargeCardMoney
        {
            get { return rechargeCardMoney; }
            set { rechargeCardMoney = value; }
        }

        private float memberRechargeMoney;
        /// <summary>
        /// 会员卡充值
        /// </summary>
        public float MemberRechargeMoney
        {
            get { return memberRechargeMoney; }
            set { memberRechargeMoney = value; }
        }
        /// <summary>
        /// 合计
        /// </summary>
        private float totalMoney;

        /// <summary>
        /// Set independently of CashMoney, BandCardMoney and the other parts; no code here keeps it
        /// equal to their sum.
        /// </summary>
        public float TotalMoney
        {
            get { return totalMoney; }
            set { totalMoney = value; }
        }
        /// <summary>
        /// 合计现金
        /// </summary>
        private float totalCashMoney;

        /// <summary>
        /// Also a stored value; nothing here derives it from CashMoney or MemberRechargeMoney.
        /// </summary>
        public float TotalCashMoney
        {
            get { return totalCashMoney; }
            set { totalCashMoney = value; }
        }

        private float otherMoney;
        /// <summary>
        /// 其他
        /// </summary>
        public float OtherMoney
        {
            get { return otherMoney; }
            set { otherMoney = value; }
        }
    }
}
