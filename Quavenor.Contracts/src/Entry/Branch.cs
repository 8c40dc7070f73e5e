/*
 * Carries one branch's settings to the client as a WCF data contract. It holds feature switches,
 * defaults for payment, discount and serial numbers, and second-display, visual-card and printer
 * settings. Every member is a plain [DataMember] auto-property with no checks. Each bool switch
 * therefore reads false, and each int reads 0, when unset or missing from the message.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// The branch this till belongs to, with its switches and printer settings.
    /// </summary>
    [DataContract]
    [Serializable]
    public class Branch
    {
        [DataMember]
        public string Address
        {
            get;
            set;
        }

        /// <summary>
        /// This is a string, so nothing here parses or checks it as a Guid.
        /// </summary>
        [DataMember]
        public string BranchGUID
        {
            get;
            set;
        }

        [DataMember]
        public bool CanAutoAuth
        {
            get;
            set;
        }

        [DataMember]
        public bool CanCalcBillingViaEndTime
        {
            get;
            set;
        }

        [DataMember]
        public bool CanCallFood
        {
            get;
            set;
        }

        [DataMember]
        public bool CanClearTable
        {
            get;
            set;
        }

        [DataMember]
        public bool CanConfineChange
        {
            get;
            set;
        }

        [DataMember]
        public bool CanDayReverse
        {
            get;
            set;
        }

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
        public bool CanMemberAuth
        {
            get;
            set;
        }

        [DataMember]
        public bool CanNoticeFood
        {
            get;
            set;
        }

        [DataMember]
        public bool CanPrePay
        {
            get;
            set;
        }

        [DataMember]
        public bool CanPurchase
        {
            get;
            set;
        }

        [DataMember]
        public bool CanSecondDisplay
        {
            get;
            set;
        }

        [DataMember]
        public bool CanSendedAuth
        {
            get;
            set;
        }

        [DataMember]
        public bool CanShowMemberPrice
        {
            get;
            set;
        }

        [DataMember]
        public bool CanVisualCard
        {
            get;
            set;
        }

        [DataMember]
        public bool CanWxProcess
        {
            get;
            set;
        }

        [DataMember]
        public int CardCategoryId
        {
            get;
            set;
        }

        /// <summary>
        /// This is 0 when unset, and this class names none of its values.
        /// </summary>
        [DataMember]
        public int DefaultDiscountType
        {
            get;
            set;
        }

        /// <summary>
        /// There is no range check here. A negative value, or one above 28 (the most decimal places
        /// Math.Round accepts), would throw if passed straight to Math.Round.
        /// </summary>
        [DataMember]
        public int DefaultPaymentDecimals
        {
            get;
            set;
        }

        /// <summary>
        /// This is 0 when unset, and this class names none of its values.
        /// </summary>
        [DataMember]
        public int GenerateSerialNumberWay
        {
            get;
            set;
        }

        [DataMember]
        public int GroupId
        {
            get;
            set;
        }

        /// <summary>
        /// These are plain strings; nothing here checks that they hold a valid URL.
        /// </summary>
        [DataMember]
        public string GroupImageUrl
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
        public string ImgUrl
        {
            get;
            set;
        }

        /// <summary>
        /// This stands apart from CanSecondDisplay, and nothing here keeps the two consistent.
        /// </summary>
        [DataMember]
        public bool IsDoubleScreen
        {
            get;
            set;
        }

        [DataMember]
        public bool IsMBill
        {
            get;
            set;
        }

        [DataMember]
        public bool IsMBook
        {
            get;
            set;
        }

        [DataMember]
        public bool IsMQueue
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
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// This is 0 when unset, and nothing here rejects a negative value.
        /// </summary>
        [DataMember]
        public int NoticeMins
        {
            get;
            set;
        }

        /// <summary>
        /// TextFormatHelper.IsPhoneText accepts "13812345678" and "010-12345678" but rejects
        /// "12345", which has fewer than 7 digits.
        /// </summary>
        [DataMember]
        public string Phone
        {
            get;
            set;
        }

        [DataMember]
        public string Principal
        {
            get;
            set;
        }

        /// <summary>
        /// Both settings are plain strings. POSUtil.AscIIToString turns a code into its character,
        /// for example 27 into ESC, for writing printer commands as text.
        /// </summary>
        [DataMember]
        public string PrintSetting
        {
            get;
            set;
        }

        [DataMember]
        public string PrintTemplate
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

        /// <summary>
        /// The port is a string while SecondDisplayRate is an int; nothing here checks either.
        /// </summary>
        [DataMember]
        public string SecondDisplayPort
        {
            get;
            set;
        }

        [DataMember]
        public int SecondDisplayRate
        {
            get;
            set;
        }

        [DataMember]
        public bool ShowPackageDetail
        {
            get;
            set;
        }

        [DataMember]
        public int VisualCardFlow
        {
            get;
            set;
        }

        /// <summary>
        /// This is an int, unlike SecondDisplayPort, which is a string.
        /// </summary>
        [DataMember]
        public int VisualCardPort
        {
            get;
            set;
        }

        [DataMember]
        public int VisualCardRate
        {
            get;
            set;
        }

        [DataMember]
        public int VisualCardType
        {
            get;
            set;
        }

        /// <summary>
        /// This is 0 when unset, like VisualCardY.
        /// </summary>
        [DataMember]
        public int VisualCardX
        {
            get;
            set;
        }

        [DataMember]
        public int VisualCardY
        {
            get;
            set;
        }
    }
}
