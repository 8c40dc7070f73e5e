-- EldeNiaDB schema: one table per entity, t_ + snake_case(entity name), one column per entity property.
-- Applied by DatabaseHelper when the database file does not exist yet.
-- Value columns are NOT NULL with a default (rows are read by position with Convert.ToXxx); text columns take NULL.
-- The bill tables use AUTOINCREMENT: their repositories write sqlite_sequence.
-- t_printer_queue too: a print log keeps its queue row's Id after the row is deleted (reprint, give up), so an Id is never reused.

CREATE TABLE [t_bill] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
    [IsFromCashRegister] BOOLEAN NOT NULL DEFAULT 0,
    [CanDiscountTimingCharge] BOOLEAN NOT NULL DEFAULT 0,
    [CashierEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [DiscountPayment] NUMERIC NOT NULL DEFAULT 0,
    [ReverseCount] INTEGER NOT NULL DEFAULT 0,
    [ServiceFee] NUMERIC NOT NULL DEFAULT 0,
    [State] INTEGER NOT NULL DEFAULT 0,
    [MinimumConsumption] NUMERIC NOT NULL DEFAULT 0,
    [TableId] INTEGER NOT NULL DEFAULT 0,
    [RestTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [PayState] INTEGER NOT NULL DEFAULT 0,
    [ShouldPayment] NUMERIC NOT NULL DEFAULT 0,
    [CashierEmployeeName] TEXT,
    [EndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CustomerNumber] INTEGER NOT NULL DEFAULT 0,
    [TableZoneName] TEXT,
    [IsPrivileged] BOOLEAN NOT NULL DEFAULT 0,
    [CanDiscountMinimumConsumption] BOOLEAN NOT NULL DEFAULT 0,
    [TableCategoryId] INTEGER NOT NULL DEFAULT 0,
    [RestBillEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [Memo] TEXT,
    [BillType] INTEGER NOT NULL DEFAULT 0,
    [TableName] TEXT,
    [CustomBillEmployeeName] TEXT,
    [InvoiceAmount] NUMERIC NOT NULL DEFAULT 0,
    [TableZoneId] INTEGER NOT NULL DEFAULT 0,
    [TableCategoryName] TEXT,
    [Payment] NUMERIC NOT NULL DEFAULT 0,
    [EmployeeTitle] TEXT,
    [DiscountEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [SerialNumber] TEXT,
    [EmployeeId] INTEGER NOT NULL DEFAULT 0,
    [IsFromPad] BOOLEAN NOT NULL DEFAULT 0,
    [StrategyGuid] TEXT,
    [RoundType] INTEGER NOT NULL DEFAULT 0,
    [SendDishState] BOOLEAN NOT NULL DEFAULT 0,
    [RestBillEmployeeName] TEXT,
    [IsPaying] BOOLEAN NOT NULL DEFAULT 0,
    [ModifyTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [PaySource] TEXT,
    [IsFromPDA] BOOLEAN NOT NULL DEFAULT 0,
    [ConnectBill] TEXT,
    [PayAmount] NUMERIC NOT NULL DEFAULT 0,
    [CBTFee] NUMERIC NOT NULL DEFAULT 0,
    [PromotionId] INTEGER NOT NULL DEFAULT 0,
    [Sync] BOOLEAN NOT NULL DEFAULT 0,
    [CustomBillEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [StartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [RoundAmount] NUMERIC NOT NULL DEFAULT 0,
    [LackMinimumConsumption] NUMERIC NOT NULL DEFAULT 0,
    [DiscountEmployeeName] TEXT,
    [IsFromMobile] BOOLEAN NOT NULL DEFAULT 0,
    [InvoiceNumber] TEXT,
    [PaymentMemo] TEXT
);

CREATE TABLE [t_bill_dish] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CategoryId] INTEGER NOT NULL DEFAULT 0,
    [CategoryName] TEXT,
    [CopyCode] TEXT,
    [CountType] TEXT,
    [DiscountRate] REAL NOT NULL DEFAULT 0,
    [DiscountRateType] INTEGER NOT NULL DEFAULT 0,
    [DishId] INTEGER NOT NULL DEFAULT 0,
    [DishName] TEXT,
    [EmployeeId] INTEGER NOT NULL DEFAULT 0,
    [EmployeeName] TEXT,
    [GiftEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [GiftEmployeeName] TEXT,
    [IsCustom] BOOLEAN NOT NULL DEFAULT 0,
    [IsCustomPrice] BOOLEAN NOT NULL DEFAULT 0,
    [IsMaterial] BOOLEAN NOT NULL DEFAULT 0,
    [IsMinimumConsumption] BOOLEAN NOT NULL DEFAULT 0,
    [IsPackage] BOOLEAN NOT NULL DEFAULT 0,
    [IsPaying] BOOLEAN NOT NULL DEFAULT 0,
    [IsPrint] BOOLEAN NOT NULL DEFAULT 0,
    [IsPrivileged] BOOLEAN NOT NULL DEFAULT 0,
    [IsTempDish] BOOLEAN NOT NULL DEFAULT 0,
    [MaterialMemo] TEXT,
    [Number] REAL NOT NULL DEFAULT 0,
    [OrderModel] INTEGER NOT NULL DEFAULT 0,
    [OriginalPrice] REAL NOT NULL DEFAULT 0,
    [PaySource] TEXT,
    [PayState] INTEGER NOT NULL DEFAULT 0,
    [Practice] TEXT,
    [Price] REAL NOT NULL DEFAULT 0,
    [PrintSequence] INTEGER NOT NULL DEFAULT 0,
    [PrivilegeNumber] INTEGER NOT NULL DEFAULT 0,
    [PromotionId] TEXT,
    [RetreatEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [RetreatEmployeeName] TEXT,
    [RetreatMemo] TEXT,
    [RetreatTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [SearchPath] TEXT,
    [SendEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [SendEmployeeName] TEXT,
    [Source] INTEGER NOT NULL DEFAULT 0,
    [State] INTEGER NOT NULL DEFAULT 0,
    [StrategyGuid] TEXT,
    [Taste] TEXT,
    [Unit] TEXT
);

CREATE TABLE [t_bill_payment] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CreateUser] INTEGER NOT NULL DEFAULT 0,
    [Payment] NUMERIC NOT NULL DEFAULT 0,
    [PaymentMemo] TEXT,
    [PaymentTypeId] INTEGER NOT NULL DEFAULT 0,
    [PaymentTypeName] TEXT
);

CREATE TABLE [t_bill_package_dish] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
    [DishTaste] TEXT,
    [DishPrice] REAL NOT NULL DEFAULT 0,
    [DishPractice] TEXT,
    [DishUnit] TEXT,
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [DishName] TEXT,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [ComponentId] INTEGER NOT NULL DEFAULT 0,
    [Amount] INTEGER NOT NULL DEFAULT 0,
    [DishId] INTEGER NOT NULL DEFAULT 0,
    [PackageId] INTEGER NOT NULL DEFAULT 0,
    [CreateUser] INTEGER NOT NULL DEFAULT 0,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [DishSearchPath] TEXT,
    [CopyCode] TEXT,
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00'
);

CREATE TABLE [t_bill_dish_material] (
    [Id] INTEGER PRIMARY KEY,
    [DishPrice] REAL NOT NULL DEFAULT 0,
    [DishName] TEXT,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [DishNumber] REAL NOT NULL DEFAULT 0,
    [DishId] INTEGER NOT NULL DEFAULT 0,
    [CreateUser] INTEGER NOT NULL DEFAULT 0,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CopyCode] TEXT,
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00'
);

CREATE TABLE [t_bill_cooperation] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
    [IsPaid] BOOLEAN NOT NULL DEFAULT 0,
    [CustomerName] TEXT,
    [PaidDate] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [PayStyle] TEXT,
    [Memo] TEXT,
    [Sync] BOOLEAN NOT NULL DEFAULT 0,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [CustomerId] INTEGER NOT NULL DEFAULT 0,
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CooperationName] TEXT,
    [CreateUser] INTEGER NOT NULL DEFAULT 0,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CooperationId] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_bill_free] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CreateUser] INTEGER NOT NULL DEFAULT 0,
    [CustomerId] INTEGER NOT NULL DEFAULT 0,
    [CustomerName] TEXT,
    [Memo] TEXT,
    [Sync] BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE [t_bill_dish_promotion] (
    [Id] INTEGER PRIMARY KEY,
    [IsPrivileged] BOOLEAN NOT NULL DEFAULT 0,
    [StrategyGuid] TEXT,
    [PromotionTitle] TEXT,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CreateUser] INTEGER NOT NULL DEFAULT 0,
    [PrivilegeNumber] INTEGER NOT NULL DEFAULT 0,
    [BillDishId] INTEGER NOT NULL DEFAULT 0,
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [PromotionId] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_bill_re] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [BillType] INTEGER NOT NULL DEFAULT 0,
    [CanDiscountMinimumConsumption] BOOLEAN NOT NULL DEFAULT 0,
    [CanDiscountTimingCharge] BOOLEAN NOT NULL DEFAULT 0,
    [CashierEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [CashierEmployeeName] TEXT,
    [CBTFee] NUMERIC NOT NULL DEFAULT 0,
    [ConnectBill] TEXT,
    [CustomBillEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [CustomBillEmployeeName] TEXT,
    [CustomerNumber] INTEGER NOT NULL DEFAULT 0,
    [DiscountEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [DiscountEmployeeName] TEXT,
    [DiscountPayment] NUMERIC NOT NULL DEFAULT 0,
    [EmployeeId] INTEGER NOT NULL DEFAULT 0,
    [EmployeeTitle] TEXT,
    [EndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [InvoiceAmount] NUMERIC NOT NULL DEFAULT 0,
    [InvoiceNumber] TEXT,
    [IsFromCashRegister] BOOLEAN NOT NULL DEFAULT 0,
    [IsFromMobile] BOOLEAN NOT NULL DEFAULT 0,
    [IsFromPad] BOOLEAN NOT NULL DEFAULT 0,
    [IsFromPDA] BOOLEAN NOT NULL DEFAULT 0,
    [IsPaying] BOOLEAN NOT NULL DEFAULT 0,
    [IsPrivileged] BOOLEAN NOT NULL DEFAULT 0,
    [LackMinimumConsumption] NUMERIC NOT NULL DEFAULT 0,
    [Memo] TEXT,
    [MinimumConsumption] NUMERIC NOT NULL DEFAULT 0,
    [ModifyTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [Payment] NUMERIC NOT NULL DEFAULT 0,
    [PaymentMemo] TEXT,
    [PromotionId] INTEGER NOT NULL DEFAULT 0,
    [RestBillEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [RestBillEmployeeName] TEXT,
    [RestTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [ReverseCount] INTEGER NOT NULL DEFAULT 0,
    [ReverseEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [ReverseEmployeeName] TEXT,
    [ReverseTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [RoundAmount] NUMERIC NOT NULL DEFAULT 0,
    [RoundType] INTEGER NOT NULL DEFAULT 0,
    [SendDishState] BOOLEAN NOT NULL DEFAULT 0,
    [SerialNumber] TEXT,
    [ShouldPayment] NUMERIC NOT NULL DEFAULT 0,
    [StartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [State] INTEGER NOT NULL DEFAULT 0,
    [StrategyGuid] TEXT,
    [Sync] BOOLEAN NOT NULL DEFAULT 0,
    [TableCategoryId] INTEGER NOT NULL DEFAULT 0,
    [TableCategoryName] TEXT,
    [TableId] INTEGER NOT NULL DEFAULT 0,
    [TableName] TEXT,
    [TableZoneId] INTEGER NOT NULL DEFAULT 0,
    [TableZoneName] TEXT
);

CREATE TABLE [t_bill_re_payment] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [Payment] NUMERIC NOT NULL DEFAULT 0,
    [PaymentMemo] TEXT,
    [PaymentTypeName] TEXT,
    [ReverseEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [ReverseEmployeeName] TEXT,
    [ReverseTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00'
);

CREATE TABLE [t_bill_re_dish] (
    [Id] INTEGER PRIMARY KEY,
    [MaterialMemo] TEXT,
    [DiscountRateType] INTEGER NOT NULL DEFAULT 0,
    [SendEmployeeName] TEXT,
    [Source] INTEGER NOT NULL DEFAULT 0,
    [State] INTEGER NOT NULL DEFAULT 0,
    [RetreatEmployeeName] TEXT,
    [DishId] INTEGER NOT NULL DEFAULT 0,
    [EmployeeName] TEXT,
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [IsPrivileged] BOOLEAN NOT NULL DEFAULT 0,
    [IsPackage] BOOLEAN NOT NULL DEFAULT 0,
    [IsPrint] BOOLEAN NOT NULL DEFAULT 0,
    [SearchPath] TEXT,
    [Price] REAL NOT NULL DEFAULT 0,
    [Practice] TEXT,
    [DishName] TEXT,
    [RetreatTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [ReverseTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CopyCode] TEXT,
    [PromotionId] TEXT,
    [ReverseEmployeeName] TEXT,
    [RetreatEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [EmployeeId] INTEGER NOT NULL DEFAULT 0,
    [StrategyGuid] TEXT,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [IsMaterial] BOOLEAN NOT NULL DEFAULT 0,
    [GiftEmployeeName] TEXT,
    [IsPaying] BOOLEAN NOT NULL DEFAULT 0,
    [DiscountRate] REAL NOT NULL DEFAULT 0,
    [PrivilegeNumber] INTEGER NOT NULL DEFAULT 0,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [RetreatMemo] TEXT,
    [CategoryId] INTEGER NOT NULL DEFAULT 0,
    [IsTempDish] BOOLEAN NOT NULL DEFAULT 0,
    [SendEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [ReverseEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [CategoryName] TEXT,
    [Taste] TEXT,
    [IsCustomPrice] BOOLEAN NOT NULL DEFAULT 0,
    [Number] REAL NOT NULL DEFAULT 0,
    [IsMinimumConsumption] BOOLEAN NOT NULL DEFAULT 0,
    [OriginalPrice] REAL NOT NULL DEFAULT 0,
    [GiftEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [Unit] TEXT
);

CREATE TABLE [t_bill_re_dish_material] (
    [Id] INTEGER PRIMARY KEY,
    [ReverseEmployeeName] TEXT,
    [DishPrice] REAL NOT NULL DEFAULT 0,
    [ReverseEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [DishName] TEXT,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [DishNumber] REAL NOT NULL DEFAULT 0,
    [DishId] INTEGER NOT NULL DEFAULT 0,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CopyCode] TEXT,
    [ReverseTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00'
);

CREATE TABLE [t_bill_re_dish_promotion] (
    [Id] INTEGER PRIMARY KEY,
    [ReverseEmployeeName] TEXT,
    [IsPrivileged] BOOLEAN NOT NULL DEFAULT 0,
    [ReverseEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [StrategyGuid] TEXT,
    [PromotionTitle] TEXT,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [PrivilegeNumber] INTEGER NOT NULL DEFAULT 0,
    [BillDishId] INTEGER NOT NULL DEFAULT 0,
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [ReverseTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [PromotionId] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_bill_re_free] (
    [Id] INTEGER PRIMARY KEY,
    [ReverseEmployeeName] TEXT,
    [ReverseEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [CustomerName] TEXT,
    [Memo] TEXT,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CustomerId] INTEGER NOT NULL DEFAULT 0,
    [ReverseTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00'
);

CREATE TABLE [t_bill_re_cooperation] (
    [Id] INTEGER PRIMARY KEY,
    [ReverseEmployeeName] TEXT,
    [IsPaid] BOOLEAN NOT NULL DEFAULT 0,
    [CustomerName] TEXT,
    [PaidDate] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [PayStyle] TEXT,
    [Memo] TEXT,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [CustomerId] INTEGER NOT NULL DEFAULT 0,
    [CooperationName] TEXT,
    [ReverseEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [ReverseTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CooperationId] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_bill_re_package_dish] (
    [Id] INTEGER PRIMARY KEY,
    [Amount] INTEGER NOT NULL DEFAULT 0,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [ComponentId] INTEGER NOT NULL DEFAULT 0,
    [CopyCode] TEXT,
    [DishId] INTEGER NOT NULL DEFAULT 0,
    [DishName] TEXT,
    [DishPractice] TEXT,
    [DishPrice] REAL NOT NULL DEFAULT 0,
    [DishSearchPath] TEXT,
    [DishTaste] TEXT,
    [DishUnit] TEXT,
    [PackageId] INTEGER NOT NULL DEFAULT 0,
    [ReverseEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [ReverseEmployeeName] TEXT,
    [ReverseTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00'
);

CREATE TABLE [t_dish] (
    [Id] INTEGER PRIMARY KEY,
    [No] TEXT,
    [DiscountRate] REAL NOT NULL DEFAULT 0,
    [IsScore] BOOLEAN NOT NULL DEFAULT 0,
    [IsDiscount] BOOLEAN NOT NULL DEFAULT 0,
    [Approach] TEXT,
    [IsPackage] BOOLEAN NOT NULL DEFAULT 0,
    [ModifyTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [SearchPath] TEXT,
    [IsNew] BOOLEAN NOT NULL DEFAULT 0,
    [Pinyin] TEXT,
    [Price] REAL NOT NULL DEFAULT 0,
    [RemainNumber] INTEGER NOT NULL DEFAULT 0,
    [Name2] TEXT,
    [Name3] TEXT,
    [Name1] TEXT,
    [Name] TEXT,
    [ShowedMemberPrice] REAL NOT NULL DEFAULT 0,
    [IsMaterial] BOOLEAN NOT NULL DEFAULT 0,
    [ImageName] TEXT,
    [Memo] TEXT,
    [IsRecommended] BOOLEAN NOT NULL DEFAULT 0,
    [CategoryId] INTEGER NOT NULL DEFAULT 0,
    [Code] TEXT,
    [Weight] INTEGER NOT NULL DEFAULT 0,
    [Taste] TEXT,
    [IsCustomPrice] BOOLEAN NOT NULL DEFAULT 0,
    [IsSoldout] BOOLEAN NOT NULL DEFAULT 0,
    [Sync] BOOLEAN NOT NULL DEFAULT 0,
    [ScoreRate] REAL NOT NULL DEFAULT 0,
    [IsMinimumConsumption] BOOLEAN NOT NULL DEFAULT 0,
    [Unit] TEXT
);

CREATE TABLE [t_dish_category] (
    [Id] INTEGER PRIMARY KEY,
    [IsPackage] BOOLEAN NOT NULL DEFAULT 0,
    [Code] TEXT,
    [Name] TEXT,
    [PrintSequence] INTEGER NOT NULL DEFAULT 0,
    [Name1] TEXT,
    [Name2] TEXT,
    [Title] TEXT,
    [CategoryId] INTEGER NOT NULL DEFAULT 0,
    [SearchPath] TEXT,
    [ScoreRate] REAL NOT NULL DEFAULT 0,
    [CountType] TEXT,
    [Name3] TEXT,
    [DiscountRate] REAL NOT NULL DEFAULT 0,
    [IsScore] BOOLEAN NOT NULL DEFAULT 0,
    [IsDiscount] BOOLEAN NOT NULL DEFAULT 0,
    [IsMinimumConsumption] BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE [t_package_component] (
    [Id] INTEGER PRIMARY KEY,
    [MaxNumber] INTEGER NOT NULL DEFAULT 0,
    [Code] TEXT,
    [Name] TEXT,
    [Pinyin] TEXT,
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [PackageId] INTEGER NOT NULL DEFAULT 0,
    [IsCustom] BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE [t_package_dish] (
    [Id] INTEGER PRIMARY KEY,
    [ComponentId] INTEGER NOT NULL DEFAULT 0,
    [DishAmount] INTEGER NOT NULL DEFAULT 0,
    [DishId] INTEGER NOT NULL DEFAULT 0,
    [PackageId] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_cooperation] (
    [Id] INTEGER PRIMARY KEY,
    [ContactPhone] TEXT,
    [Name] TEXT,
    [Memo] TEXT,
    [Discount] REAL NOT NULL DEFAULT 0,
    [Contact] TEXT,
    [FullName] TEXT,
    [ShortName] TEXT
);

CREATE TABLE [t_cooperation_customer] (
    [Id] INTEGER PRIMARY KEY,
    [CooperationId] INTEGER NOT NULL DEFAULT 0,
    [CustomerId] INTEGER NOT NULL DEFAULT 0,
    [Memo] TEXT
);

CREATE TABLE [t_customer] (
    [Id] INTEGER PRIMARY KEY,
    [Address] TEXT,
    [Birthday] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [Email] TEXT,
    [FullBirthday] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [Gender] BOOLEAN NOT NULL DEFAULT 0,
    [IsCooperation] BOOLEAN NOT NULL DEFAULT 0,
    [IsFree] BOOLEAN NOT NULL DEFAULT 0,
    [IsMember] BOOLEAN NOT NULL DEFAULT 0,
    [Job] TEXT,
    [Name] TEXT,
    [Phone] TEXT,
    [QQ] TEXT
);

CREATE TABLE [t_free_customer] (
    [Id] INTEGER PRIMARY KEY,
    [Memo] TEXT,
    [CustomerId] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_dictionary] (
    [Id] INTEGER PRIMARY KEY,
    [DictType] TEXT,
    [DictKey] TEXT,
    [DictValue] TEXT
);

CREATE TABLE [t_custom_bill_print_record] (
    [Id] INTEGER PRIMARY KEY,
    [PrintByEmployeeName] TEXT,
    [CashierEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [TableName] TEXT,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [PrintByEmployeeId] INTEGER NOT NULL DEFAULT 0,
    [TableId] INTEGER NOT NULL DEFAULT 0,
    [CashierEmployeeName] TEXT,
    [BillEndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [PrintContent] TEXT,
    [BillStartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00'
);

CREATE TABLE [t_table] (
    [Id] INTEGER PRIMARY KEY,
    [CategoryId] INTEGER NOT NULL DEFAULT 0,
    [CBTFee] REAL NOT NULL DEFAULT 0,
    [CBTGoonFee] REAL NOT NULL DEFAULT 0,
    [CBTGoonMinute] INTEGER NOT NULL DEFAULT 0,
    [CBTMinute] INTEGER NOT NULL DEFAULT 0,
    [CBTOverMinute] INTEGER NOT NULL DEFAULT 0,
    [ChargeServiceFee] BOOLEAN NOT NULL DEFAULT 0,
    [IsChargeByTime] INTEGER NOT NULL DEFAULT 0,
    [IsPaying] BOOLEAN NOT NULL DEFAULT 0,
    [MaxSeats] INTEGER NOT NULL DEFAULT 0,
    [MinimumConsumption] REAL NOT NULL DEFAULT 0,
    [MinimumType] BOOLEAN NOT NULL DEFAULT 0,
    [Name] TEXT,
    [Pos] INTEGER NOT NULL DEFAULT 0,
    [Seats] INTEGER NOT NULL DEFAULT 0,
    [State] INTEGER NOT NULL DEFAULT 0,
    [TableZoneId] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_table_zone] (
    [Id] INTEGER PRIMARY KEY,
    [Name] TEXT
);

CREATE TABLE [t_table_category] (
    [Id] INTEGER PRIMARY KEY,
    [Name] TEXT,
    [IsChargeByTime] INTEGER NOT NULL DEFAULT 0,
    [CBTFee] REAL NOT NULL DEFAULT 0,
    [CBTGoonFee] REAL NOT NULL DEFAULT 0,
    [Seats] INTEGER NOT NULL DEFAULT 0,
    [Pos] INTEGER NOT NULL DEFAULT 0,
    [MinimumConsumption] REAL NOT NULL DEFAULT 0,
    [CBTGoonMinute] INTEGER NOT NULL DEFAULT 0,
    [MinimumType] BOOLEAN NOT NULL DEFAULT 0,
    [MaxSeats] INTEGER NOT NULL DEFAULT 0,
    [CBTMinute] INTEGER NOT NULL DEFAULT 0,
    [CBTOverMinute] INTEGER NOT NULL DEFAULT 0,
    [ChargeServiceFee] BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE [t_employee] (
    [Id] INTEGER PRIMARY KEY,
    [Birth] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CanCancelBill] BOOLEAN NOT NULL DEFAULT 0,
    [CanChangeFood] BOOLEAN NOT NULL DEFAULT 0,
    [CanCRAuth] BOOLEAN NOT NULL DEFAULT 0,
    [CanCustomBill] BOOLEAN NOT NULL DEFAULT 0,
    [CanDiscount] BOOLEAN NOT NULL DEFAULT 0,
    [CanMemberDo] BOOLEAN NOT NULL DEFAULT 0,
    [CanPresent] BOOLEAN NOT NULL DEFAULT 0,
    [CanQueryRevenues] BOOLEAN NOT NULL DEFAULT 0,
    [CanRetreatDish] BOOLEAN NOT NULL DEFAULT 0,
    [CanSystemSettings] BOOLEAN NOT NULL DEFAULT 0,
    [CanTranfer] BOOLEAN NOT NULL DEFAULT 0,
    [CardId] TEXT,
    [Gender] BOOLEAN NOT NULL DEFAULT 0,
    [IsCashRegister] BOOLEAN NOT NULL DEFAULT 0,
    [IsOrder] BOOLEAN NOT NULL DEFAULT 0,
    [IsSender] BOOLEAN NOT NULL DEFAULT 0,
    [Job] TEXT,
    [JobNumber] TEXT,
    [LoginName] TEXT,
    [LoginPwd] TEXT,
    [MolingAmount] REAL NOT NULL DEFAULT 0,
    [Name] TEXT,
    [OrderCode] TEXT,
    [Phone] TEXT,
    [SendCode] TEXT,
    [TopDiscountRate] REAL NOT NULL DEFAULT 0
);

CREATE TABLE [t_assistant] (
    [Id] INTEGER PRIMARY KEY,
    [AssistantGroup] INTEGER NOT NULL DEFAULT 0,
    [AssistantType] INTEGER NOT NULL DEFAULT 0,
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [Ip] TEXT,
    [Sn] TEXT,
    [State] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_assistant_group] (
    [Id] INTEGER PRIMARY KEY,
    [ComType] TEXT,
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [Title] TEXT
);

CREATE TABLE [t_assistant_map] (
    [Id] INTEGER PRIMARY KEY,
    [ResourceId] INTEGER NOT NULL DEFAULT 0,
    [MapType] TEXT,
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [MapingId] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_discount_rule] (
    [Id] INTEGER PRIMARY KEY,
    [Name] TEXT,
    [CardCategoryId] INTEGER NOT NULL DEFAULT 0,
    [StartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [DiscountRate] REAL NOT NULL DEFAULT 0,
    [EndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [DiscountType] INTEGER NOT NULL DEFAULT 0,
    [ApplyToAll] BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE [t_discount_item] (
    [Id] INTEGER PRIMARY KEY,
    [ItemId] INTEGER NOT NULL DEFAULT 0,
    [DiscountPrice] REAL NOT NULL DEFAULT 0,
    [DiscountRate] REAL NOT NULL DEFAULT 0,
    [Type] TEXT,
    [DiscountRuleId] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_payment_type] (
    [Id] INTEGER PRIMARY KEY,
    [IsCustom] BOOLEAN NOT NULL DEFAULT 0,
    [CustomField] TEXT,
    [IsDefault] BOOLEAN NOT NULL DEFAULT 0,
    [Name] TEXT
);

CREATE TABLE [t_poster] (
    [Id] INTEGER PRIMARY KEY,
    [PageSite] TEXT,
    [PageIndex] INTEGER NOT NULL DEFAULT 0,
    [Name] TEXT
);

CREATE TABLE [t_promotion] (
    [Id] INTEGER PRIMARY KEY,
    [Title] TEXT,
    [CanPrivilegeNumber] INTEGER NOT NULL DEFAULT 0,
    [StartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [Remarks] TEXT,
    [Strategies] TEXT,
    [EndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CanStrategyNumber] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_business_hours] (
    [Id] INTEGER PRIMARY KEY,
    [Name] TEXT,
    [StartTime] TEXT,
    [DaysAfter] INTEGER NOT NULL DEFAULT 0,
    [EndTime] TEXT,
    [IsTimeSlice] BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE [t_practice] (
    [Id] INTEGER PRIMARY KEY,
    [Code] TEXT,
    [Name] TEXT
);

CREATE TABLE [t_taste] (
    [Id] INTEGER PRIMARY KEY,
    [Code] TEXT,
    [Name] TEXT
);

CREATE TABLE [t_branch] (
    [Id] INTEGER PRIMARY KEY,
    [Address] TEXT,
    [BranchGUID] TEXT,
    [CanAutoAuth] BOOLEAN NOT NULL DEFAULT 0,
    [CanCalcBillingViaEndTime] BOOLEAN NOT NULL DEFAULT 0,
    [CanCallFood] BOOLEAN NOT NULL DEFAULT 0,
    [CanClearTable] BOOLEAN NOT NULL DEFAULT 0,
    [CanConfineChange] BOOLEAN NOT NULL DEFAULT 0,
    [CanDayReverse] BOOLEAN NOT NULL DEFAULT 0,
    [CanDiscountMinimumConsumption] BOOLEAN NOT NULL DEFAULT 0,
    [CanDiscountTimingCharge] BOOLEAN NOT NULL DEFAULT 0,
    [CanMemberAuth] BOOLEAN NOT NULL DEFAULT 0,
    [CanNoticeFood] BOOLEAN NOT NULL DEFAULT 0,
    [CanPrePay] BOOLEAN NOT NULL DEFAULT 0,
    [CanPurchase] BOOLEAN NOT NULL DEFAULT 0,
    [CanSecondDisplay] BOOLEAN NOT NULL DEFAULT 0,
    [CanSendedAuth] BOOLEAN NOT NULL DEFAULT 0,
    [CanShowMemberPrice] BOOLEAN NOT NULL DEFAULT 0,
    [CanVisualCard] BOOLEAN NOT NULL DEFAULT 0,
    [CanWxProcess] BOOLEAN NOT NULL DEFAULT 0,
    [CardCategoryId] INTEGER NOT NULL DEFAULT 0,
    [DefaultDiscountType] INTEGER NOT NULL DEFAULT 0,
    [DefaultPaymentDecimals] INTEGER NOT NULL DEFAULT 0,
    [GenerateSerialNumberWay] INTEGER NOT NULL DEFAULT 0,
    [GroupId] INTEGER NOT NULL DEFAULT 0,
    [GroupImageUrl] TEXT,
    [ImgUrl] TEXT,
    [IsDoubleScreen] BOOLEAN NOT NULL DEFAULT 0,
    [IsMBill] BOOLEAN NOT NULL DEFAULT 0,
    [IsMBook] BOOLEAN NOT NULL DEFAULT 0,
    [IsMQueue] BOOLEAN NOT NULL DEFAULT 0,
    [Memo] TEXT,
    [Name] TEXT,
    [NoticeMins] INTEGER NOT NULL DEFAULT 0,
    [Phone] TEXT,
    [Principal] TEXT,
    [PrintSetting] TEXT,
    [PrintTemplate] TEXT,
    [QQ] TEXT,
    [SecondDisplayPort] TEXT,
    [SecondDisplayRate] INTEGER NOT NULL DEFAULT 0,
    [ShowPackageDetail] BOOLEAN NOT NULL DEFAULT 0,
    [VisualCardFlow] INTEGER NOT NULL DEFAULT 0,
    [VisualCardPort] INTEGER NOT NULL DEFAULT 0,
    [VisualCardRate] INTEGER NOT NULL DEFAULT 0,
    [VisualCardType] INTEGER NOT NULL DEFAULT 0,
    [VisualCardX] INTEGER NOT NULL DEFAULT 0,
    [VisualCardY] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_version_control] (
    [Id] INTEGER PRIMARY KEY,
    [Memo] TEXT,
    [VersionNumber] INTEGER NOT NULL DEFAULT 0,
    [VersionType] TEXT
);

CREATE TABLE [t_printer_log] (
    [Id] INTEGER PRIMARY KEY,
    [PrinterQueueId] INTEGER NOT NULL DEFAULT 0,
    [Text] TEXT,
    [TableTitle] TEXT,
    [State] INTEGER NOT NULL DEFAULT 0,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [EmployeeName] TEXT,
    [PrinterTitle] TEXT,
    [ComputerIp] TEXT,
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [TicketType] TEXT
);

CREATE TABLE [t_printer_queue] (
    [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Text] TEXT,
    [PrinterTitle] TEXT,
    [ComputerIp] TEXT,
    [State] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_transfer] (
    [Id] INTEGER PRIMARY KEY,
    [CashierName] TEXT,
    [StartTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [EndTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    [CashierId] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_transfer_print_record] (
    [Id] INTEGER PRIMARY KEY,
    [Sync] BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE [t_session_id] (
    [Id] INTEGER PRIMARY KEY,
    [IsFinished] BOOLEAN NOT NULL DEFAULT 0,
    [Result] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [t_queue] (
    [Id] INTEGER PRIMARY KEY,
    [BillId] INTEGER NOT NULL DEFAULT 0,
    [Number] INTEGER NOT NULL DEFAULT 0,
    [QueueNumber] INTEGER NOT NULL DEFAULT 0,
    [State] INTEGER NOT NULL DEFAULT 0,
    [Name] TEXT,
    [Phone] TEXT,
    [CreateTime] DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00'
);
