/*
 * Holds one payment of a reversed bill as a WCF data contract. All members are plain [DataMember]
 * auto-properties, serialized by property name in alphabetical order.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// A payment of a reversed bill (table t_bill_re_payment): BillPayment plus who reversed it and when.
    /// </summary>
    [DataContract]
    [Serializable]
    public class BillRePayment
    {
        [DataMember]
        public DateTime BillEndTime
        {
            get;
            set;
        }

        [DataMember]
        public int BillId
        {
            get;
            set;
        }

        [DataMember]
        public DateTime BillStartTime
        {
            get;
            set;
        }

        [DataMember]
        public int Id
        {
            get;
            set;
        }

        [DataMember]
        public decimal Payment
        {
            get;
            set;
        }

        [DataMember]
        public string PaymentMemo
        {
            get;
            set;
        }

        /// <summary>
        /// Only the name is kept. Unlike BillPayment, there is no PaymentTypeId, CreateTime or
        /// CreateUser, so the payment type can be matched only by text.
        /// </summary>
        [DataMember]
        public string PaymentTypeName
        {
            get;
            set;
        }

        [DataMember]
        public int ReverseEmployeeId
        {
            get;
            set;
        }

        [DataMember]
        public string ReverseEmployeeName
        {
            get;
            set;
        }

        /// <summary>
        /// This is DateTime.MinValue when never set.
        /// </summary>
        [DataMember]
        public DateTime ReverseTime
        {
            get;
            set;
        }
    }
}
