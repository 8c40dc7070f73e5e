/*
 * Carries a reversed bill between the WCF service and its clients: the columns of the original
 * bill plus who reversed it and when. All members are [DataMember] auto-properties with no logic.
 * With no Order set, the DataContractSerializer writes them alphabetically, as they are listed.
 * The class has no methods, so copying a bill into it and setting ReverseEmployeeId,
 * ReverseEmployeeName and ReverseTime are done by the code that builds it.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// A reversed bill (table t_bill_re): the columns of Bill, BillId of the bill it copies, and who reversed it and when.
    /// </summary>
    [DataContract]
    [Serializable]
    public class BillRe
    {
        [DataMember]
        public int BillId
        {
            get;
            set;
        }

        [DataMember]
        public int BillType
        {
            get;
            set;
        }

        /// <summary>
        /// Branch has a switch with the same name; nothing here keeps the two in step.
        /// </summary>
        [DataMember]
        public bool CanDiscountMinimumConsumption
        {
            get;
            set;
        }

        [DataMember]
        public bool CanDiscountTimingCharge
        {
            get;
            set;
        }

        [DataMember]
        public int CashierEmployeeId
        {
            get;
            set;
        }

        [DataMember]
        public string CashierEmployeeName
        {
            get;
            set;
        }

        [DataMember]
        public decimal CBTFee
        {
            get;
            set;
        }

        [DataMember]
        public string ConnectBill
        {
            get;
            set;
        }

        [DataMember]
        public int CustomBillEmployeeId
        {
            get;
            set;
        }

        [DataMember]
        public string CustomBillEmployeeName
        {
            get;
            set;
        }

        /// <summary>
        /// This reads 0 when not given, and nothing here rejects a negative count.
        /// </summary>
        [DataMember]
        public int CustomerNumber
        {
            get;
            set;
        }

        [DataMember]
        public int DiscountEmployeeId
        {
            get;
            set;
        }

        [DataMember]
        public string DiscountEmployeeName
        {
            get;
            set;
        }

        [DataMember]
        public decimal DiscountPayment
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
        public string EmployeeTitle
        {
            get;
            set;
        }

        [DataMember]
        public DateTime EndTime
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
        public decimal InvoiceAmount
        {
            get;
            set;
        }

        [DataMember]
        public string InvoiceNumber
        {
            get;
            set;
        }

        /// <summary>
        /// These are four separate source flags. Nothing here keeps them exclusive, so more than
        /// one can be true.
        /// </summary>
        [DataMember]
        public bool IsFromCashRegister
        {
            get;
            set;
        }

        [DataMember]
        public bool IsFromMobile
        {
            get;
            set;
        }

        [DataMember]
        public bool IsFromPad
        {
            get;
            set;
        }

        [DataMember]
        public bool IsFromPDA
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
        public bool IsPrivileged
        {
            get;
            set;
        }

        [DataMember]
        public decimal LackMinimumConsumption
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

        [DataMember]
        public decimal MinimumConsumption
        {
            get;
            set;
        }

        [DataMember]
        public DateTime ModifyTime
        {
            get;
            set;
        }

        /// <summary>
        /// This is a decimal, like the other money members here, so it compares with
        /// BillPayment.Payment without a cast.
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

        /// <summary>
        /// This is an int here but a string in BillDish, so matching the two needs a conversion.
        /// </summary>
        [DataMember]
        public int PromotionId
        {
            get;
            set;
        }

        [DataMember]
        public int RestBillEmployeeId
        {
            get;
            set;
        }

        [DataMember]
        public string RestBillEmployeeName
        {
            get;
            set;
        }

        [DataMember]
        public DateTime RestTime
        {
            get;
            set;
        }

        /// <summary>
        /// This is 0 when unset; nothing in this class increments it.
        /// </summary>
        [DataMember]
        public int ReverseCount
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
        /// An unset value is DateTime.MinValue. A message without this member leaves the same
        /// value, because the DataContractSerializer skips the constructor.
        /// </summary>
        [DataMember]
        public DateTime ReverseTime
        {
            get;
            set;
        }

        [DataMember]
        public decimal RoundAmount
        {
            get;
            set;
        }

        [DataMember]
        public int RoundType
        {
            get;
            set;
        }

        [DataMember]
        public bool SendDishState
        {
            get;
            set;
        }

        [DataMember]
        public string SerialNumber
        {
            get;
            set;
        }

        [DataMember]
        public decimal ShouldPayment
        {
            get;
            set;
        }

        [DataMember]
        public DateTime StartTime
        {
            get;
            set;
        }

        /// <summary>
        /// Read against BillState in Quavenor.Common, some numbers carry several names: End,
        /// Finished and Settle are all 6. Enum.ToString on a stored 6 may give any of them, so
        /// compare numbers, not names. OrderFormListType.Business is also 6.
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
        public bool Sync
        {
            get;
            set;
        }

        [DataMember]
        public int TableCategoryId
        {
            get;
            set;
        }

        [DataMember]
        public string TableCategoryName
        {
            get;
            set;
        }

        [DataMember]
        public int TableId
        {
            get;
            set;
        }

        /// <summary>
        /// Names are stored beside their ids (TableId, TableZoneId, TableCategoryId), and nothing
        /// here keeps a name in step with its id.
        /// </summary>
        [DataMember]
        public string TableName
        {
            get;
            set;
        }

        [DataMember]
        public int TableZoneId
        {
            get;
            set;
        }

        [DataMember]
        public string TableZoneName
        {
            get;
            set;
        }
    }
}
