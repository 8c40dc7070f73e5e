using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 账单 的实体映射对象。
    /// </summary>
    [Serializable]
    [DataContract]
    public class Bill
    {
        /// <summary>
        /// Bill travels through WCF, where the DataMember property names form the wire contract,
        /// and through [Serializable] formatters, which write these private fields by name.
        /// Renaming either side breaks clients built against the old names.
        /// </summary>
        private bool isFromCashRegister;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[IsFromCashRegister]</em> 账单是否来自收银端  <br />
        /// </summary>
        [DataMember]
        public bool IsFromCashRegister
        {
            get
            {
                return isFromCashRegister;
            }
            set
            {
                isFromCashRegister = value;
            }
        }

        /// <summary>
        /// Paired with CanDiscountMinimumConsumption. Each flag only records permission; this type
        /// applies no discount.
        /// </summary>
        private bool canDiscountTimingCharge;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[CanDiscountTimingCharge]</em> 是否允许折扣计时消费  <br />
        /// </summary>
        [DataMember]
        public bool CanDiscountTimingCharge
        {
            get
            {
                return canDiscountTimingCharge;
            }
            set
            {
                canDiscountTimingCharge = value;
            }
        }

        /// <summary>
        /// CashierEmployeeId and CashierEmployeeName are stored separately, and nothing here keeps
        /// the name in step with the Id.
        /// </summary>
        private int cashierEmployeeId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[CashierEmployeeId]</em> 收银员ID  <br />
        /// </summary>
        [DataMember]
        public int CashierEmployeeId
        {
            get
            {
                return cashierEmployeeId;
            }
            set
            {
                cashierEmployeeId = value;
            }
        }

        /// <summary>
        /// Decimal holds amounts like 12.35 exactly, so totals built from these members carry no
        /// binary rounding error.
        /// </summary>
        private decimal discountPayment;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[DiscountPayment]</em> 账单折扣金额  <br />
        /// </summary>
        [DataMember]
        public decimal DiscountPayment
        {
            get
            {
                return discountPayment;
            }
            set
            {
                discountPayment = value;
            }
        }

        /// <summary>
        /// Plain counter. It is zero on a fresh object and is never incremented by this type.
        /// </summary>
        private int reverseCount;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[ReverseCount]</em> 反结账次数  <br />
        /// </summary>
        [DataMember]
        public int ReverseCount
        {
            get
            {
                return reverseCount;
            }
            set
            {
                reverseCount = value;
            }
        }

        /// <summary>
        /// Stored amount, not computed from other members here.
        /// </summary>
        private decimal serviceFee;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[ServiceFee]</em> 服务费  <br />
        /// </summary>
        [DataMember]
        public decimal ServiceFee
        {
            get
            {
                return serviceFee;
            }
            set
            {
                serviceFee = value;
            }
        }

        /// <summary>
        /// Plain int. The codes 0 to 5 listed below are a convention the setter does not check, so
        /// any int round-trips unchanged.
        /// </summary>
        private int state;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[State]</em> 账单状态：0小单，1预结单，2未结账，3部分结账，4完结，5关单  <br />
        /// </summary>
        [DataMember]
        public int State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }

        /// <summary>
        /// Read together with LackMinimumConsumption and CanDiscountMinimumConsumption.
        /// </summary>
        private decimal minimumConsumption;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[MinimumConsumption]</em> 最低消费  <br />
        /// </summary>
        [DataMember]
        public decimal MinimumConsumption
        {
            get
            {
                return minimumConsumption;
            }
            set
            {
                minimumConsumption = value;
            }
        }

        /// <summary>
        /// TableId, TableName, TableZoneId, TableZoneName, TableCategoryId and TableCategoryName
        /// are copies set by the caller. Changing the table record does not update them here.
        /// </summary>
        private int tableId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[TableId]</em> 餐台ID  <br />
        /// </summary>
        [DataMember]
        public int TableId
        {
            get
            {
                return tableId;
            }
            set
            {
                tableId = value;
            }
        }

        /// <summary>
        /// DateTime members are not nullable, so a value never assigned reaches clients as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime restTime;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[RestTime]</em> 休息时间  <br />
        /// </summary>
        [DataMember]
        public DateTime RestTime
        {
            get
            {
                return restTime;
            }
            set
            {
                restTime = value;
            }
        }

        /// <summary>
        /// Int code with no values listed, kept separate from State and from the IsPaying flag.
        /// </summary>
        private int payState;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[PayState]</em> 支付状态  <br />
        /// </summary>
        [DataMember]
        public int PayState
        {
            get
            {
                return payState;
            }
            set
            {
                payState = value;
            }
        }

        /// <summary>
        /// ShouldPayment, Payment and PayAmount are independent stored amounts. No member here
        /// derives one from another.
        /// </summary>
        private decimal shouldPayment;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[ShouldPayment]</em> 应付金额  <br />
        /// </summary>
        [DataMember]
        public decimal ShouldPayment
        {
            get
            {
                return shouldPayment;
            }
            set
            {
                shouldPayment = value;
            }
        }

        private string cashierEmployeeName;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[CashierEmployeeName]</em> 收银员姓名  <br />
        /// </summary>
        [DataMember]
        public string CashierEmployeeName
        {
            get
            {
                return cashierEmployeeName;
            }
            set
            {
                cashierEmployeeName = value;
            }
        }

        /// <summary>
        /// Like RestTime, this is DateTime.MinValue until assigned.
        /// </summary>
        private DateTime endTime;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[EndTime]</em> 结束时间  <br />
        /// </summary>
        [DataMember]
        public DateTime EndTime
        {
            get
            {
                return endTime;
            }
            set
            {
                endTime = value;
            }
        }

        /// <summary>
        /// Int count with no lower bound enforced.
        /// </summary>
        private int customerNumber;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[CustomerNumber]</em> 顾客数量  <br />
        /// </summary>
        [DataMember]
        public int CustomerNumber
        {
            get
            {
                return customerNumber;
            }
            set
            {
                customerNumber = value;
            }
        }

        private string tableZoneName;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[TableZoneName]</em> 餐桌区域的名称  <br />
        /// </summary>
        [DataMember]
        public string TableZoneName
        {
            get
            {
                return tableZoneName;
            }
            set
            {
                tableZoneName = value;
            }
        }

        /// <summary>
        /// Free-of-charge flag. Setting it does not zero any of the amounts.
        /// </summary>
        private bool isPrivileged;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[IsPrivileged]</em> 账单是否免单  <br />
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
        /// Permission flag only, like CanDiscountTimingCharge.
        /// </summary>
        private bool canDiscountMinimumConsumption;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[CanDiscountMinimumConsumption]</em> 是否允许折扣最低消费  <br />
        /// </summary>
        [DataMember]
        public bool CanDiscountMinimumConsumption
        {
            get
            {
                return canDiscountMinimumConsumption;
            }
            set
            {
                canDiscountMinimumConsumption = value;
            }
        }

        private int tableCategoryId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[TableCategoryId]</em> 餐桌种类编号  <br />
        /// </summary>
        [DataMember]
        public int TableCategoryId
        {
            get
            {
                return tableCategoryId;
            }
            set
            {
                tableCategoryId = value;
            }
        }

        /// <summary>
        /// A single Id and name pair covers both merging and undoing a merge, so it holds one
        /// operator whichever action was recorded.
        /// </summary>
        private int restBillEmployeeId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[RestBillEmployeeId]</em> 并台账单或取消并台账单的操作人员  <br />
        /// </summary>
        [DataMember]
        public int RestBillEmployeeId
        {
            get
            {
                return restBillEmployeeId;
            }
            set
            {
                restBillEmployeeId = value;
            }
        }

        private string memo;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[Memo]</em> 备注  <br />
        /// </summary>
        [DataMember]
        public string Memo
        {
            get
            {
                return memo;
            }
            set
            {
                memo = value;
            }
        }

        /// <summary>
        /// Per the codes below, -1 marks a custom bill, the case that CustomBillEmployeeId and
        /// CustomBillEmployeeName describe.
        /// </summary>
        private int billType;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[BillType]</em> 账单类型：0（正整数）常用账单，-1 自定义账单  <br />
        /// </summary>
        [DataMember]
        public int BillType
        {
            get
            {
                return billType;
            }
            set
            {
                billType = value;
            }
        }

        private string tableName;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[TableName]</em> 餐桌名称  <br />
        /// </summary>
        [DataMember]
        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
            }
        }

        private string customBillEmployeeName;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[CustomBillEmployeeName]</em> 生成自定义账单的员工姓名  <br />
        /// </summary>
        [DataMember]
        public string CustomBillEmployeeName
        {
            get
            {
                return customBillEmployeeName;
            }
            set
            {
                customBillEmployeeName = value;
            }
        }

        /// <summary>
        /// Stored independently of Payment and InvoiceNumber.
        /// </summary>
        private decimal invoiceAmount;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[InvoiceAmount]</em> 发票金额  <br />
        /// </summary>
        [DataMember]
        public decimal InvoiceAmount
        {
            get
            {
                return invoiceAmount;
            }
            set
            {
                invoiceAmount = value;
            }
        }

        private int tableZoneId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[TableZoneId]</em> 餐桌区域的识别编号  <br />
        /// </summary>
        [DataMember]
        public int TableZoneId
        {
            get
            {
                return tableZoneId;
            }
            set
            {
                tableZoneId = value;
            }
        }

        private string tableCategoryName;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[TableCategoryName]</em> 餐桌种类名称  <br />
        /// </summary>
        [DataMember]
        public string TableCategoryName
        {
            get
            {
                return tableCategoryName;
            }
            set
            {
                tableCategoryName = value;
            }
        }

        private decimal payment;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[Payment]</em> 实付金额  <br />
        /// </summary>
        [DataMember]
        public decimal Payment
        {
            get
            {
                return payment;
            }
            set
            {
                payment = value;
            }
        }

        private string employeeTitle;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[EmployeeTitle]</em> 餐厅员工的职务  <br />
        /// </summary>
        [DataMember]
        public string EmployeeTitle
        {
            get
            {
                return employeeTitle;
            }
            set
            {
                employeeTitle = value;
            }
        }

        /// <summary>
        /// Discount operator pair, written independently of DiscountPayment.
        /// </summary>
        private int discountEmployeeId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[DiscountEmployeeId]</em> 折扣操作员工  <br />
        /// </summary>
        [DataMember]
        public int DiscountEmployeeId
        {
            get
            {
                return discountEmployeeId;
            }
            set
            {
                discountEmployeeId = value;
            }
        }

        /// <summary>
        /// String serial, separate from the int Id. Uniqueness is not checked here.
        /// </summary>
        private string serialNumber;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[SerialNumber]</em> 账单流水号  <br />
        /// </summary>
        [DataMember]
        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }
            set
            {
                serialNumber = value;
            }
        }

        private int employeeId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[EmployeeId]</em> 账单开单员工Id  <br />
        /// </summary>
        [DataMember]
        public int EmployeeId
        {
            get
            {
                return employeeId;
            }
            set
            {
                employeeId = value;
            }
        }

        /// <summary>
        /// IsFromCashRegister, IsFromPad, IsFromPDA and IsFromMobile are four separate flags, and
        /// nothing here stops more than one being true.
        /// </summary>
        private bool isFromPad;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[IsFromPad]</em> 账单是否来自IPAD  <br />
        /// </summary>
        [DataMember]
        public bool IsFromPad
        {
            get
            {
                return isFromPad;
            }
            set
            {
                isFromPad = value;
            }
        }

        /// <summary>
        /// Kept as a string rather than System.Guid, so no format check happens on assignment. The
        /// same member appears on BillReDishPromotion.
        /// </summary>
        private string strategyGuid;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[StrategyGuid]</em> 推荐方案的Guid  <br />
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
        /// Codes 1 to 6 below choose how RoundAmount is reached. As with State, the int is not
        /// range-checked.
        /// </summary>
        private int roundType;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[RoundType]</em> 账单抹零方式 1：去圆角 2：去分 3：四舍五入 4：不抹零 5：自动 6：感情帐  <br />
        /// </summary>
        [DataMember]
        public int RoundType
        {
            get
            {
                return roundType;
            }
            set
            {
                roundType = value;
            }
        }

        private bool sendDishState;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[SendDishState]</em> 送菜状态  <br />
        /// </summary>
        [DataMember]
        public bool SendDishState
        {
            get
            {
                return sendDishState;
            }
            set
            {
                sendDishState = value;
            }
        }

        private string restBillEmployeeName;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[RestBillEmployeeName]</em> 并台或者取消并台账单的操作人员名字  <br />
        /// </summary>
        [DataMember]
        public string RestBillEmployeeName
        {
            get
            {
                return restBillEmployeeName;
            }
            set
            {
                restBillEmployeeName = value;
            }
        }

        /// <summary>
        /// Plain flag with no locking in this type. Any exclusivity depends on callers checking it.
        /// </summary>
        private bool isPaying;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[IsPaying]</em> 账单是否正在支付  <br />
        /// </summary>
        [DataMember]
        public bool IsPaying
        {
            get
            {
                return isPaying;
            }
            set
            {
                isPaying = value;
            }
        }

        /// <summary>
        /// Not updated automatically when other members change; callers assign it.
        /// </summary>
        private DateTime modifyTime;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[ModifyTime]</em> 修改时间  <br />
        /// </summary>
        [DataMember]
        public DateTime ModifyTime
        {
            get
            {
                return modifyTime;
            }
            set
            {
                modifyTime = value;
            }
        }

        private string paySource;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[PaySource]</em> 支付来源  <br />
        /// </summary>
        [DataMember]
        public string PaySource
        {
            get
            {
                return paySource;
            }
            set
            {
                paySource = value;
            }
        }

        private bool isFromPDA;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[IsFromPDA]</em> 账单是否来自PDA来源  <br />
        /// </summary>
        [DataMember]
        public bool IsFromPDA
        {
            get
            {
                return isFromPDA;
            }
            set
            {
                isFromPDA = value;
            }
        }

        /// <summary>
        /// String whose format is set by the code that writes it. This type only carries it.
        /// </summary>
        private string connectBill;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[ConnectBill]</em> 账单的并台分台关系  <br />
        /// </summary>
        [DataMember]
        public string ConnectBill
        {
            get
            {
                return connectBill;
            }
            set
            {
                connectBill = value;
            }
        }

        private decimal payAmount;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[PayAmount]</em> 已支付金额  <br />
        /// </summary>
        [DataMember]
        public decimal PayAmount
        {
            get
            {
                return payAmount;
            }
            set
            {
                payAmount = value;
            }
        }

        /// <summary>
        /// Stored amount, kept apart from ServiceFee.
        /// </summary>
        private decimal cBTFee;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[CBTFee]</em> 自助转台费  <br />
        /// </summary>
        [DataMember]
        public decimal CBTFee
        {
            get
            {
                return cBTFee;
            }
            set
            {
                cBTFee = value;
            }
        }

        /// <summary>
        /// Same name as BillReDishPromotion.PromotionId.
        /// </summary>
        private int promotionId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[PromotionId]</em> 促销Id  <br />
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

        /// <summary>
        /// Not cleared by this type when other members change.
        /// </summary>
        private bool sync;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[Sync]</em> 账单数据是否已经和HQ同步  <br />
        /// </summary>
        [DataMember]
        public bool Sync
        {
            get
            {
                return sync;
            }
            set
            {
                sync = value;
            }
        }

        private int customBillEmployeeId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[CustomBillEmployeeId]</em> 生成自定义账单的员工识别编号  <br />
        /// </summary>
        [DataMember]
        public int CustomBillEmployeeId
        {
            get
            {
                return customBillEmployeeId;
            }
            set
            {
                customBillEmployeeId = value;
            }
        }

        private DateTime startTime;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[StartTime]</em> 开始时间  <br />
        /// </summary>
        [DataMember]
        public DateTime StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
            }
        }

        /// <summary>
        /// Stored amount, written alongside RoundType.
        /// </summary>
        private decimal roundAmount;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[RoundAmount]</em> 抹零金额  <br />
        /// </summary>
        [DataMember]
        public decimal RoundAmount
        {
            get
            {
                return roundAmount;
            }
            set
            {
                roundAmount = value;
            }
        }

        /// <summary>
        /// Shortfall against MinimumConsumption. For a minimum of 500 and spending of 420 it would
        /// hold 80. It is stored, not recomputed here.
        /// </summary>
        private decimal lackMinimumConsumption;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[LackMinimumConsumption]</em> 最低消费不足部分的金额  <br />
        /// </summary>
        [DataMember]
        public decimal LackMinimumConsumption
        {
            get
            {
                return lackMinimumConsumption;
            }
            set
            {
                lackMinimumConsumption = value;
            }
        }

        private string discountEmployeeName;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[DiscountEmployeeName]</em> 折扣操作员工姓名  <br />
        /// </summary>
        [DataMember]
        public string DiscountEmployeeName
        {
            get
            {
                return discountEmployeeName;
            }
            set
            {
                discountEmployeeName = value;
            }
        }

        private bool isFromMobile;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[IsFromMobile]</em> 账单是否来自Mobile设备  <br />
        /// </summary>
        [DataMember]
        public bool IsFromMobile
        {
            get
            {
                return isFromMobile;
            }
            set
            {
                isFromMobile = value;
            }
        }

        private string invoiceNumber;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[InvoiceNumber]</em> 发票号码  <br />
        /// </summary>
        [DataMember]
        public string InvoiceNumber
        {
            get
            {
                return invoiceNumber;
            }
            set
            {
                invoiceNumber = value;
            }
        }

        /// <summary>
        /// Zero on a new object until an Id is assigned.
        /// </summary>
        private int id;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[Id]</em> 账单识别号  <br />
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

        private string paymentMemo;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Bill]</em> 列:<em>[PaymentMemo]</em> 账单支付的备注  <br />
        /// </summary>
        [DataMember]
        public string PaymentMemo
        {
            get
            {
                return paymentMemo;
            }
            set
            {
                paymentMemo = value;
            }
        }

    }
}
