/*
 * Holds one bill-dish record (ids, names, prices, flags and times) as private fields, each exposed
 * through a get/set property with no logic between members. The class is marked both
 * [Serializable] and [DataContract]. Binary serialization walks the private fields, while
 * DataContractSerializer writes only the [DataMember] properties, so both paths carry the same
 * values. No setter validates or derives anything. Keeping related members consistent, such as
 * Price with OriginalPrice or each employee id with its name, is left to whoever fills the object.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// Because of this attribute pair, a new member needs a backing field for binary formatting and
    /// a [DataMember] on its property for the data contract. A property without [DataMember] is
    /// dropped by DataContractSerializer.
    /// </summary>
    [Serializable, DataContract]
    public class BillReDish
    {
        /// <summary>
        /// The fields carry no [DataMember], so the data contract is defined by the properties
        /// below. With no Order set, DataContractSerializer lists those members alphabetically, so
        /// the order of these declarations does not affect the contract.
        /// </summary>
        string materialMemo;
        int discountRateType;
        string sendEmployeeName;
        int source;
        int state;
        string retreatEmployeeName;
        int dishId;
        string employeeName;
        /// <summary>
        /// DateTime fields hold DateTime.MinValue until set, and every DateTime member here is
        /// non-nullable, so an unset time cannot be told apart from MinValue.
        /// </summary>
        DateTime billStartTime;
        /// <summary>
        /// The bool flags have no initializers, so each reads false unless a setter or the
        /// serialized payload assigns it.
        /// </summary>
        bool isPrivileged;
        bool isPackage;
        bool isPrint;
        string searchPath;
        /// <summary>
        /// price, discountRate, number and originalPrice are single-precision floats, so decimal
        /// fractions such as 0.1 are stored approximately and arithmetic on them is not exact.
        /// </summary>
        float price;
        string practice;
        string dishName;
        DateTime retreatTime;
        DateTime reverseTime;
        string copyCode;
        string promotionId;
        string reverseEmployeeName;
        int retreatEmployeeId;
        /// <summary>
        /// Each employee id and its matching name are separate fields, and setting one never
        /// updates the other.
        /// </summary>
        int employeeId;
        string strategyGuid;
        int billId;
        bool isMaterial;
        string giftEmployeeName;
        bool isPaying;
        float discountRate;
        int privilegeNumber;
        DateTime billEndTime;
        string retreatMemo;
        int categoryId;
        bool isTempDish;
        int sendEmployeeId;
        int reverseEmployeeId;
        string categoryName;
        string taste;
        bool isCustomPrice;
        float number;
        bool isMinimumConsumption;
        float originalPrice;
        int giftEmployeeId;
        int id;
        string unit;

        /// <summary>
        /// Each property only reads or writes its backing field. String members are null on a new
        /// instance until assigned.
        /// </summary>
        [DataMember]
        public string MaterialMemo
        {
            get { return materialMemo; }
            set { materialMemo = value; }
        }

        [DataMember]
        public int DiscountRateType
        {
            get { return discountRateType; }
            set { discountRateType = value; }
        }

        [DataMember]
        public string SendEmployeeName
        {
            get { return sendEmployeeName; }
            set { sendEmployeeName = value; }
        }

        [DataMember]
        public int Source
        {
            get { return source; }
            set { source = value; }
        }

        [DataMember]
        public int State
        {
            get { return state; }
            set { state = value; }
        }

        [DataMember]
        public string RetreatEmployeeName
        {
            get { return retreatEmployeeName; }
            set { retreatEmployeeName = value; }
        }

        [DataMember]
        public int DishId
        {
            get { return dishId; }
            set { dishId = value; }
        }

        [DataMember]
        public string EmployeeName
        {
            get { return employeeName; }
            set { employeeName = value; }
        }

        [DataMember]
        public DateTime BillStartTime
        {
            get { return billStartTime; }
            set { billStartTime = value; }
        }

        [DataMember]
        public bool IsPrivileged
        {
            get { return isPrivileged; }
            set { isPrivileged = value; }
        }

        [DataMember]
        public bool IsPackage
        {
            get { return isPackage; }
            set { isPackage = value; }
        }

        [DataMember]
        public bool IsPrint
        {
            get { return isPrint; }
            set { isPrint = value; }
        }

        [DataMember]
        public string SearchPath
        {
            get { return searchPath; }
            set { searchPath = value; }
        }

        /// <summary>
        /// Any float is accepted, including negative, NaN or infinity, and no rounding is applied.
        /// </summary>
        [DataMember]
        public float Price
        {
            get { return price; }
            set { price = value; }
        }

        [DataMember]
        public string Practice
        {
            get { return practice; }
            set { practice = value; }
        }

        [DataMember]
        public string DishName
        {
            get { return dishName; }
            set { dishName = value; }
        }

        [DataMember]
        public DateTime RetreatTime
        {
            get { return retreatTime; }
            set { retreatTime = value; }
        }

        [DataMember]
        public DateTime ReverseTime
        {
            get { return reverseTime; }
            set { reverseTime = value; }
        }

        [DataMember]
        public string CopyCode
        {
            get { return copyCode; }
            set { copyCode = value; }
        }

        /// <summary>
        /// PromotionId is a string, unlike the int ids in this class, so its format is not checked
        /// here.
        /// </summary>
        [DataMember]
        public string PromotionId
        {
            get { return promotionId; }
            set { promotionId = value; }
        }

        [DataMember]
        public string ReverseEmployeeName
        {
            get { return reverseEmployeeName; }
            set { reverseEmployeeName = value; }
        }

        [DataMember]
        public int RetreatEmployeeId
        {
            get { return retreatEmployeeId; }
            set { retreatEmployeeId = value; }
        }

        [DataMember]
        public int EmployeeId
        {
            get { return employeeId; }
            set { employeeId = value; }
        }

        /// <summary>
        /// StrategyGuid is kept as a string rather than a Guid, so nothing parses or validates it.
        /// </summary>
        [DataMember]
        public string StrategyGuid
        {
            get { return strategyGuid; }
            set { strategyGuid = value; }
        }

        [DataMember]
        public int BillId
        {
            get { return billId; }
            set { billId = value; }
        }

        [DataMember]
        public bool IsMaterial
        {
            get { return isMaterial; }
            set { isMaterial = value; }
        }

        [DataMember]
        public string GiftEmployeeName
        {
            get { return giftEmployeeName; }
            set { giftEmployeeName = value; }
        }

        [DataMember]
        public bool IsPaying
        {
            get { return isPaying; }
            set { isPaying = value; }
        }

        /// <summary>
        /// The rate is stored as given; the class does not relate it to DiscountRateType, Price or
        /// OriginalPrice.
        /// </summary>
        [DataMember]
        public float DiscountRate
        {
            get { return discountRate; }
            set { discountRate = value; }
        }

        [DataMember]
        public int PrivilegeNumber
        {
            get { return privilegeNumber; }
            set { privilegeNumber = value; }
        }

        [DataMember]
        public DateTime BillEndTime
        {
            get { return billEndTime; }
            set { billEndTime = value; }
        }

        [DataMember]
        public string RetreatMemo
        {
            get { return retreatMemo; }
            set { retreatMemo = value; }
        }

        [DataMember]
        public int CategoryId
        {
            get { return categoryId; }
            set { categoryId = value; }
        }

        [DataMember]
        public bool IsTempDish
        {
            get { return isTempDish; }
            set { isTempDish = value; }
        }

        [DataMember]
        public int SendEmployeeId
        {
            get { return sendEmployeeId; }
            set { sendEmployeeId = value; }
        }

        [DataMember]
        public int ReverseEmployeeId
        {
            get { return reverseEmployeeId; }
            set { reverseEmployeeId = value; }
        }

        [DataMember]
        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }

        [DataMember]
        public string Taste
        {
            get { return taste; }
            set { taste = value; }
        }

        [DataMember]
        public bool IsCustomPrice
        {
            get { return isCustomPrice; }
            set { isCustomPrice = value; }
        }

        /// <summary>
        /// Number is a float, so non-integer values are representable and are stored approximately.
        /// </summary>
        [DataMember]
        public float Number
        {
            get { return number; }
            set { number = value; }
        }

        [DataMember]
        public bool IsMinimumConsumption
        {
            get { return isMinimumConsumption; }
            set { isMinimumConsumption = value; }
        }

        [DataMember]
        public float OriginalPrice
        {
            get { return originalPrice; }
            set { originalPrice = value; }
        }

        [DataMember]
        public int GiftEmployeeId
        {
            get { return giftEmployeeId; }
            set { giftEmployeeId = value; }
        }

        /// <summary>
        /// An int defaults to 0, so a fresh, unfilled instance reads Id as 0.
        /// </summary>
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        
    }
}
