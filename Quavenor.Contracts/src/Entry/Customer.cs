/*
 * Holds a customer record as a WCF data contract of plain [DataMember] auto-properties with no
 * checks.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// A customer (table t_customer); IsFree and IsCooperation mark those who may sign or be exempted.
    /// </summary>
    [DataContract]
    [Serializable]
    public class Customer
    {
        [DataMember]
        public string Address
        {
            get;
            set;
        }

        [DataMember]
        public DateTime Birthday
        {
            get;
            set;
        }

        [DataMember]
        public string Email
        {
            get;
            set;
        }

        /// <summary>
        /// Birthday and FullBirthday are separate DateTime members, each DateTime.MinValue when
        /// unset, and nothing here keeps them in step.
        /// </summary>
        [DataMember]
        public DateTime FullBirthday
        {
            get;
            set;
        }

        /// <summary>
        /// This is a bool, so it holds only two values and reads false when unset.
        /// </summary>
        [DataMember]
        public bool Gender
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
        public bool IsCooperation
        {
            get;
            set;
        }

        [DataMember]
        public bool IsFree
        {
            get;
            set;
        }

        [DataMember]
        public bool IsMember
        {
            get;
            set;
        }

        [DataMember]
        public string Job
        {
            get;
            set;
        }

        [DataMember]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// TextFormatHelper.IsPhoneText trims before matching, so " 13812345678 " passes even
        /// though the stored value keeps its spaces.
        /// </summary>
        [DataMember]
        public string Phone
        {
            get;
            set;
        }

        [DataMember]
        public string QQ
        {
            get;
            set;
        }
    }
}
