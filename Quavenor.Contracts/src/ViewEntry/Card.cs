/*
 * View model for a prepaid card and its owner, combining member, branch and balance data for
 * display. Properties whose setters call NotifyPropertyChanged raise PropertyChanged so bound
 * views refresh; auto-properties raise nothing. RemainTotal is derived on read from RechargeAmount
 * plus ExtraAmount, so the setters of those two also announce a RemainTotal change.
 * NotifyPropertyChanged is the single private point that fires the event.
 */
using System;
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 卷资料
    /// </summary>
    public class Card : INotifyPropertyChanged
    {
        /// <summary>
        /// The attribute targets the compiler-generated delegate field, so event subscribers are
        /// skipped when the object is binary serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Auto-properties such as this one, BranchName or PayMoney raise no PropertyChanged, so a
        /// view bound to them will not update if they change after binding.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 卷类别名称
        /// </summary>
        public string CardCategoryName { get; set; }
        /// <summary>
        /// 会员名称
        /// </summary>
        private string memberName;
        /// <summary>
        /// 会员名称
        /// </summary>
        public string MemberName
        {
            get { return memberName; }
            set 
            {
                memberName = value;
                // The string passed must match the property name exactly; a mismatch leaves
                // bindings on that property stale without any error.
                this.NotifyPropertyChanged("MemberName");
            }
        }
        /// <summary>
        /// 开卡门市名称
        /// </summary>
        public string BranchName { get; set; }
        /// <summary>
        /// 实付金额
        /// </summary>
        public double PayMoney { get; set; }
        /// <summary>
        /// 卷开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// 卷结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }
        /// <summary>
        /// 会员ID
        /// </summary>
        public int MemberId { get; set; }
        /// <summary>
        /// 卷类别
        /// </summary>
        public int CardCategoryId { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 卷号
        /// </summary>
        public string CardNumber { get; set; }
        /// <summary>
        /// 卷状态
        /// </summary>
        private string status;
        /// <summary>
        /// 卷状态
        /// </summary>
        public string Status 
        {
            get { return status; }
            set {
                status = value;
                // Status is a free string with change notification; no allowed values are defined
                // here.
                this.NotifyPropertyChanged("Status");
            }
        }
        /// <summary>
        /// 会员可用积分
        /// </summary>
        private double score;
        /// <summary>
        /// 会员可用积分
        /// </summary>
        public double Score
        {
            get { return score; }
            set 
            {
                score = value;
                this.NotifyPropertyChanged("Score");
            }
        }
        /// <summary>
        /// 累计充值金额
        /// </summary>
        private double rechargeAmount;
        /// <summary>
        /// 累计充值金额
        /// </summary>
        public double RechargeAmount
        {
            get { return rechargeAmount; }
            set 
            {
                rechargeAmount = value;
                this.NotifyPropertyChanged("RechargeAmount");
                // RemainTotal reads this value, so it is announced too; without it a bound balance
                // keeps its old sum after a recharge change.
                this.NotifyPropertyChanged("RemainTotal");
            }
        }

        /// <summary>
        /// 累计充值金额
        /// </summary>
        private double rechargeTotal;
        /// <summary>
        /// 累计充值金额
        /// </summary>
        public double RechargeTotal
        {
            get
            {
                return rechargeTotal;
            }
            // Unlike RechargeAmount, changing this running total does not affect or announce
            // RemainTotal.
            set
            {
                rechargeTotal = value;
                this.NotifyPropertyChanged("RechargeTotal");
            }
        }

        /// <summary>
        /// 赠送金额
        /// </summary>
        private double extraAmount;
        /// <summary>
        /// 赠送金额
        /// </summary>
        public double ExtraAmount
        {
            get { return extraAmount; }
            set 
            {
                extraAmount = value;
                this.NotifyPropertyChanged("ExtraAmount");
                // Raises RemainTotal for the same reason as RechargeAmount: the sum changes with
                // this value, e.g. 100 + 20 = 120 becomes 100 + 50 = 150.
                this.NotifyPropertyChanged("RemainTotal");
            }
        }

        /// <summary>
        /// 累计赠送金额
        /// </summary>
        private double extraTotal;
        /// <summary>
        /// 累计赠送金额
        /// </summary>
        public double ExtraTotal
        {
            get
            {
                return extraTotal;
            }
            set
            {
                extraTotal = value;
                this.NotifyPropertyChanged("ExtraTotal");
            }
        }

        /// <summary>
        /// 累计消费金额
        /// </summary>
        private double invoiceTotal;
        /// <summary>
        /// 累计消费金额
        /// </summary>
        public double InvoiceToal
        {
            get { return invoiceTotal; }
            set 
            {
                invoiceTotal = value;
                // The event carries the property's own spelling, InvoiceToal, which is what a
                // binding path must use.
                this.NotifyPropertyChanged("InvoiceToal");
            }
        }
        /// <summary>
        /// 营业门市ID
        /// </summary>
        public int BranchId { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        ///是否充时消费验卷自动生增加的卡
        /// </summary>
        public bool IsExtra { get; set; }
        /// <summary>
        /// 赠送资金类型
        /// </summary>
        public int ExtraType { get; set; }
        /// <summary>
        /// 会员电话
        /// </summary>
        private string memberPhone;
        /// <summary>
        /// 会员电话
        /// </summary>
        public string MemberPhone 
        {
            get { return memberPhone; }
            set 
            {
                memberPhone = value;
                this.NotifyPropertyChanged("MemberPhone");
            }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ModifyTime { get; set; }
        /// <summary>
        /// 激活次数
        /// </summary>
        public int ArouseCout { get; set; }
        /// <summary>
        /// 上次激活时间
        /// </summary>
        public DateTime LastArouseDate { get; set; }
        /// <summary>
        /// 折扣率(临时字段，暂用于续充折扣)
        /// </summary>
        public double DiscountRate { get; set; }
        /// <summary>
        /// 剩余金额
        /// </summary>
        public double RemainTotal
        {
            // Reading always returns RechargeAmount plus ExtraAmount, e.g. 80 + 20 = 100; the
            // stored remainTotal field is not consulted.
            get { return RechargeAmount + ExtraAmount; }
            set
            {
                // Assigning stores into the remainTotal field and raises the event, but the value
                // read back is still the computed sum.
                remainTotal = value;
                this.NotifyPropertyChanged("RemainTotal");
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// Public field written only by the RemainTotal setter in this class.
        /// </summary>
        public double remainTotal;
        void NotifyPropertyChanged(string info)
        {
            // The event is null when nobody has subscribed, in which case nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
