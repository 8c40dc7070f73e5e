/*
 * Holds one row of the BillReDishPromotion table as a plain data object. Each property is a getter
 * and setter over its own private field, with no validation, defaults or cross-field rules, so
 * whatever a caller or deserializer assigns is stored as is. [Serializable] lets field-based
 * serializers write the private fields. [DataContract] with [DataMember] on each property makes
 * DataContractSerializer read and write through the properties instead.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// <span style="color:red">[自动生成]</span> 
    /// 表:<em>[BillReDishPromotion]</em> 
    ///     账单退菜 的实体映射对象。
    /// </summary>
    [Serializable]
    [DataContract]
    public class BillReDishPromotion
    {
        /// <summary>
        /// Null until assigned, since the field has no initializer. Nothing ties it to
        /// ReverseEmployeeId, so the name and the id can disagree if only one of them is set.
        /// </summary>
        private string reverseEmployeeName;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[ReverseEmployeeName]</em> 
        ///     员工姓名
        /// </summary>
        [DataMember]
        public string ReverseEmployeeName
        {
            get
            {
                return reverseEmployeeName;
            }
            set
            {
                reverseEmployeeName = value;
            }
        }

        /// <summary>
        /// Stored as a bool, so the 0 and 1 described above arrive as false and true; a new
        /// instance starts as false.
        /// </summary>
        private bool isPrivileged;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[IsPrivileged]</em> 
        ///     退菜是否为优惠退菜  <br />
        ///    0：退菜是否计入连接式优惠 1：退菜计入连接式优惠
        /// </summary>
        [DataMember]
        public bool IsPrivileged
        {
            get
            {
                return isPrivileged;
            }
            set
            {
                isPrivileged = value;
            }
        }

        /// <summary>
        /// Defaults to 0 when never set. The setter accepts every int, so zero or a negative value
        /// is stored like any other id.
        /// </summary>
        private int reverseEmployeeId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[ReverseEmployeeId]</em> 
        ///     员工识别号
        /// </summary>
        [DataMember]
        public int ReverseEmployeeId
        {
            get
            {
                return reverseEmployeeId;
            }
            set
            {
                reverseEmployeeId = value;
            }
        }

        /// <summary>
        /// Kept as a string rather than System.Guid, so no format is checked; it may be null, empty
        /// or any text.
        /// </summary>
        private string strategyGuid;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[StrategyGuid]</em> 
        ///     推荐方案的Guid
        /// </summary>
        [DataMember]
        public string StrategyGuid
        {
            get
            {
                return strategyGuid;
            }
            set
            {
                strategyGuid = value;
            }
        }

        /// <summary>
        /// Free text with a null default; the setter keeps whatever string it is given, including
        /// an empty one.
        /// </summary>
        private string promotionTitle;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[PromotionTitle]</em> 
        ///     促销单标题  <br />
        ///    退菜是否由促销单引发  <br />
        ///    0:发起在后，仅过录时考虑 1:发起在前，过录时考虑推荐方案价
        /// </summary>
        [DataMember]
        public string PromotionTitle
        {
            get
            {
                return promotionTitle;
            }
            set
            {
                promotionTitle = value;
            }
        }

        /// <summary>
        /// Refers to a bill only by its integer value; nothing here checks that such a bill exists,
        /// and 0 is what an unset instance reads.
        /// </summary>
        private int billId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[BillId]</em> 
        ///     账单Id
        /// </summary>
        [DataMember]
        public int BillId
        {
            get
            {
                return billId;
            }
            set
            {
                billId = value;
            }
        }

        /// <summary>
        /// An unset DateTime reads as DateTime.MinValue, not null, so code that needs to know
        /// whether an end time was given must test for that value.
        /// </summary>
        private DateTime billEndTime;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[BillEndTime]</em> 
        ///     账单结束时间
        /// </summary>
        [DataMember]
        public DateTime BillEndTime
        {
            get
            {
                return billEndTime;
            }
            set
            {
                billEndTime = value;
            }
        }

        /// <summary>
        /// Plain int with no range check, so zero, negative counts or counts larger than the dishes
        /// involved are all stored unchanged.
        /// </summary>
        private int privilegeNumber;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[PrivilegeNumber]</em> 
        ///     优惠份数
        /// </summary>
        [DataMember]
        public int PrivilegeNumber
        {
            get
            {
                return privilegeNumber;
            }
            set
            {
                privilegeNumber = value;
            }
        }

        /// <summary>
        /// Like BillId, a bare integer reference with 0 as the unset value.
        /// </summary>
        private int billDishId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[BillDishId]</em> 
        ///     账单菜式Id
        /// </summary>
        [DataMember]
        public int BillDishId
        {
            get
            {
                return billDishId;
            }
            set
            {
                billDishId = value;
            }
        }

        /// <summary>
        /// DateTime is a value type, so this holds a copy; it does not follow later changes to any
        /// bill's own start time.
        /// </summary>
        private DateTime billStartTime;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[BillStartTime]</em> 
        ///     账单开始时间
        /// </summary>
        [DataMember]
        public DateTime BillStartTime
        {
            get
            {
                return billStartTime;
            }
            set
            {
                billStartTime = value;
            }
        }

        /// <summary>
        /// Row identity; left at 0 on new instances until assigned.
        /// </summary>
        private int id;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[Id]</em> 
        ///     识别号
        /// </summary>
        [DataMember]
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// The DateTime Kind is kept as given; the property does no conversion between local and
        /// UTC time.
        /// </summary>
        private DateTime reverseTime;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[ReverseTime]</em> 
        ///     退菜时间
        /// </summary>
        [DataMember]
        public DateTime ReverseTime
        {
            get
            {
                return reverseTime;
            }
            set
            {
                reverseTime = value;
            }
        }

        /// <summary>
        /// 0 when unset. It is stored apart from PromotionTitle, and the id and the title are never
        /// checked against each other.
        /// </summary>
        private int promotionId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 
        /// 表:<em>[BillReDishPromotion]</em> 
        /// 列:<em>[PromotionId]</em> 
        ///     促销Id
        /// </summary>
        [DataMember]
        public int PromotionId
        {
            get
            {
                return promotionId;
            }
            set
            {
                promotionId = value;
            }
        }
    }
}
