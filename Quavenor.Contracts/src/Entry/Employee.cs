/*
 * Carries one employee of the branch as a data contract with no logic and no constructor. Every
 * property is a public get/set marked DataMember, so DataContractSerializer writes each one under
 * its own property name, and [Serializable] lets the runtime formatters copy the object as well. A
 * new instance starts with null strings, false flags, zero numbers and DateTime.MinValue for Birth
 * until a caller fills it in.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// An employee of the branch. The Can* flags follow QuavenorEnums.EnumAuthorization one to one.
    /// </summary>
    [DataContract]
    [Serializable]
    public class Employee
    {
        /// <summary>
        /// Birth is a non-nullable DateTime, so a missing birth date arrives as DateTime.MinValue
        /// rather than null.
        /// </summary>
        [DataMember]
        public DateTime Birth
        {
            get;
            set;
        }

        /// <summary>
        /// Each Can* flag is an independent bool, and nothing in this type ties one permission to
        /// another.
        /// </summary>
        [DataMember]
        public bool CanCancelBill
        {
            get;
            set;
        }

        [DataMember]
        public bool CanChangeFood
        {
            get;
            set;
        }

        [DataMember]
        public bool CanCRAuth
        {
            get;
            set;
        }

        [DataMember]
        public bool CanCustomBill
        {
            get;
            set;
        }

        [DataMember]
        public bool CanDiscount
        {
            get;
            set;
        }

        [DataMember]
        public bool CanMemberDo
        {
            get;
            set;
        }

        [DataMember]
        public bool CanPresent
        {
            get;
            set;
        }

        [DataMember]
        public bool CanQueryRevenues
        {
            get;
            set;
        }

        [DataMember]
        public bool CanRetreatDish
        {
            get;
            set;
        }

        [DataMember]
        public bool CanSystemSettings
        {
            get;
            set;
        }

        [DataMember]
        public bool CanTranfer
        {
            get;
            set;
        }

        /// <summary>
        /// Every string member is null until set; because EmitDefaultValue stays true,
        /// DataContractSerializer writes a null string as a nil element rather than leaving it out.
        /// </summary>
        [DataMember]
        public string CardId
        {
            get;
            set;
        }

        [DataMember]
        public bool Gender
        {
            get;
            set;
        }

        /// <summary>
        /// No DataMember here sets Name, so renaming a property renames its element on the wire and
        /// both ends must agree on it.
        /// </summary>
        [DataMember]
        public int Id
        {
            get;
            set;
        }

        [DataMember]
        public bool IsCashRegister
        {
            get;
            set;
        }

        [DataMember]
        public bool IsOrder
        {
            get;
            set;
        }

        [DataMember]
        public bool IsSender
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
        public string JobNumber
        {
            get;
            set;
        }

        [DataMember]
        public string LoginName
        {
            get;
            set;
        }

        [DataMember]
        public string LoginPwd
        {
            get;
            set;
        }

        /// <summary>
        /// MolingAmount and TopDiscountRate are float, so values such as 0.1 are held only
        /// approximately and should be compared with a tolerance.
        /// </summary>
        [DataMember]
        public float MolingAmount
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

        [DataMember]
        public string OrderCode
        {
            get;
            set;
        }

        [DataMember]
        public string Phone
        {
            get;
            set;
        }

        [DataMember]
        public string SendCode
        {
            get;
            set;
        }

        [DataMember]
        public float TopDiscountRate
        {
            get;
            set;
        }
    }
}
