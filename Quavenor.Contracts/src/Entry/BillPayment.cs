/*
 * Holds one payment made on a bill and is sent over WCF. All members are plain [DataMember]
 * auto-properties with no checks, so the sign and size of Payment, and whether PaymentTypeId
 * matches PaymentTypeName, are left to the code that fills it.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// One payment on a bill (table t_bill_payment).
    /// </summary>
    [DataContract]
    [Serializable]
    public class BillPayment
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
        public DateTime CreateTime
        {
            get;
            set;
        }

        [DataMember]
        public int CreateUser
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

        /// <summary>
        /// This is a decimal, unlike the float prices of BillDish, so amounts such as 0.1 are held
        /// exactly.
        /// </summary>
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

        [DataMember]
        public int PaymentTypeId
        {
            get;
            set;
        }

        [DataMember]
        public string PaymentTypeName
        {
            get;
            set;
        }
    }
}
