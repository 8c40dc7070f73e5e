/*
 * Extends the PaymentType contract with an amount to pay, a memo and a list of custom fields for a
 * view, raising PropertyChanged when Payment changes; PaymentCustomField pairs an item id with a
 * type string.
 */
using Quavenor.Contracts.Entry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Quavenor.Contracts.ViewEntry
{
    public class ViewPaymentType : PaymentType, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 付款金额
        /// </summary>
        decimal payment;
        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal Payment
        {
            get
            {
                return payment;
            }
            set
            {
                // Only Payment notifies; PaymentMemo, CustomFieldList and the inherited
                // PaymentType properties change silently for bindings.
                payment = value;
                NotifyPropertyChanged("Payment");
            }
        }
        /// <summary>
        /// 付款备注
        /// </summary>
        public string PaymentMemo { get; set; }

        /// <summary>
        /// 自定义字段列表
        /// </summary>
        public IList<PaymentCustomField> CustomFieldList { get; set; }


        void NotifyPropertyChanged(string info)
        {
            // No subscribers means a null event, and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
    /// <summary>
    /// 付款方式自定义参数列表
    /// </summary>
    public class PaymentCustomField
    {
        /// <summary>
        /// 消费项ID
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string Type { get; set; }
    }
}
