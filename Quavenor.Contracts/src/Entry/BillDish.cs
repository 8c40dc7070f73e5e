/*
 * Carries one dish line of a bill between the WCF service and its clients as a plain data
 * contract. Every property is an auto-property marked [DataMember], so the DataContractSerializer
 * writes each one under its property name. With no Order set, it sorts them alphabetically, which
 * is the order they are listed in. [Serializable] also lets the class go through the runtime's
 * field-based serializers. No member checks or derives a value, so every rule about prices, states
 * and counts is kept by the code that fills it.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// One dish line on an open bill (table t_bill_dish), sent over WCF. BillReDish is its reversed-bill twin.
    /// </summary>
    [DataContract]
    [Serializable]
    public class BillDish
    {
        /// <summary>
        /// An unset DateTime stays DateTime.MinValue. The DataContractSerializer does not run the
        /// constructor, so a member missing from an incoming message also keeps that default.
        /// </summary>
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
        public int CategoryId
        {
            get;
            set;
        }

        [DataMember]
        public string CategoryName
        {
            get;
            set;
        }

        [DataMember]
        public string CopyCode
        {
            get;
            set;
        }

        [DataMember]
        public string CountType
        {
            get;
            set;
        }

        /// <summary>
        /// This is a float, like Number, OriginalPrice and Price, whereas BillPayment.Payment is a
        /// decimal. C# needs an explicit cast from float to decimal, and a binary float holds most
        /// decimal fractions, such as 0.1, only approximately.
        /// </summary>
        [DataMember]
        public float DiscountRate
        {
            get;
            set;
        }

        [DataMember]
        public int DiscountRateType
        {
            get;
            set;
        }

        [DataMember]
        public int DishId
        {
            get;
            set;
        }

        [DataMember]
        public string DishName
        {
            get;
            set;
        }

        [DataMember]
        public int EmployeeId
        {
            get;
            set;
        }

        [DataMember]
        public string EmployeeName
        {
            get;
            set;
        }

        [DataMember]
        public int GiftEmployeeId
        {
            get;
            set;
        }

        [DataMember]
        public string GiftEmployeeName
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
        public bool IsCustom
        {
            get;
            set;
        }

        [DataMember]
        public bool IsCustomPrice
        {
            get;
            set;
        }

        [DataMember]
        public bool IsMaterial
        {
            get;
            set;
        }

        [DataMember]
        public bool IsMinimumConsumption
        {
            get;
            set;
        }

        [DataMember]
        public bool IsPackage
        {
            get;
            set;
        }

        [DataMember]
        public bool IsPaying
        {
            get;
            set;
        }

        [DataMember]
        public bool IsPrint
        {
            get;
            set;
        }

        [DataMember]
        public bool IsPrivileged
        {
            get;
            set;
        }

        [DataMember]
        public bool IsTempDish
        {
            get;
            set;
        }

        [DataMember]
        public string MaterialMemo
        {
            get;
            set;
        }

        /// <summary>
        /// Being a float, a line can carry a fractional quantity such as 0.5.
        /// </summary>
        [DataMember]
        public float Number
        {
            get;
            set;
        }

        [DataMember]
        public int OrderModel
        {
            get;
            set;
        }

        [DataMember]
        public float OriginalPrice
        {
            get;
            set;
        }

        [DataMember]
        public string PaySource
        {
            get;
            set;
        }

        /// <summary>
        /// BillDishPayState.AllPayed in Quavenor.Common gives 1 a name; no other value is named
        /// there.
        /// </summary>
        [DataMember]
        public int PayState
        {
            get;
            set;
        }

        [DataMember]
        public string Practice
        {
            get;
            set;
        }

        [DataMember]
        public float Price
        {
            get;
            set;
        }

        [DataMember]
        public int PrintSequence
        {
            get;
            set;
        }

        [DataMember]
        public int PrivilegeNumber
        {
            get;
            set;
        }

        /// <summary>
        /// This is a string here but an int in BillRe, so matching the two needs a conversion.
        /// </summary>
        [DataMember]
        public string PromotionId
        {
            get;
            set;
        }

        [DataMember]
        public int RetreatEmployeeId
        {
            get;
            set;
        }

        [DataMember]
        public string RetreatEmployeeName
        {
            get;
            set;
        }

        [DataMember]
        public string RetreatMemo
        {
            get;
            set;
        }

        [DataMember]
        public DateTime RetreatTime
        {
            get;
            set;
        }

        /// <summary>
        /// SearchPathBuilder.Build("[3]", 12) gives "[3].[12]". SearchPathBuilder.CheckSearchPath
        /// looks for the whole bracketed id, so the id "1" does not match "[12]".
        /// </summary>
        [DataMember]
        public string SearchPath
        {
            get;
            set;
        }

        [DataMember]
        public int SendEmployeeId
        {
            get;
            set;
        }

        [DataMember]
        public string SendEmployeeName
        {
            get;
            set;
        }

        [DataMember]
        public int Source
        {
            get;
            set;
        }

        /// <summary>
        /// BillDishState names these numbers, and some names share one value: 退菜 and Cancel are
        /// both -1. Converting a stored number back to the enum and printing it may therefore show
        /// either name.
        /// </summary>
        [DataMember]
        public int State
        {
            get;
            set;
        }

        [DataMember]
        public string StrategyGuid
        {
            get;
            set;
        }

        [DataMember]
        public string Taste
        {
            get;
            set;
        }

        [DataMember]
        public string Unit
        {
            get;
            set;
        }
    }
}
