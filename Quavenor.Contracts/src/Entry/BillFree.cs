/*
 * Records that a customer is exempted from paying a bill, as a WCF data contract of plain
 * [DataMember] auto-properties. Contract names equal property names, so renaming a property breaks
 * clients that use the old name.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// A customer exempted from paying a bill (table t_bill_free).
    /// </summary>
    [DataContract]
    [Serializable]
    public class BillFree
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
        public int CustomerId
        {
            get;
            set;
        }

        [DataMember]
        public string CustomerName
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
        public string Memo
        {
            get;
            set;
        }

        /// <summary>
        /// This is a plain flag that reads false when unset or absent from the message; nothing
        /// here changes it.
        /// </summary>
        [DataMember]
        public bool Sync
        {
            get;
            set;
        }
    }
}
