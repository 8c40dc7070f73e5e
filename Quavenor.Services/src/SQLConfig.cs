/*
 * Holds the SQL text that the services run against a local SQLite database: printer log, dining
 * tables, bills, dishes, business reports and AUTOINCREMENT counters, plus the connection string
 * and a shared lock. Each statement uses @-named parameters that the caller must bind. Many report
 * queries come in sets: one filters on StartTime and a _VIA_ENDTIME twin filters on EndTime, and
 * the _ONLY forms add a CashierEmployeeId filter. Several BUSINESSREPORT and TRANSFER strings end
 * after FROM or a partial WHERE, so the caller appends the join conditions, filters and grouping
 * before running them.
 */
using System;

namespace Quavenor.Services
{
	public static class SQLConfig
	{
		/// <summary>
		/// Sets the State of every log row that has the given PrinterQueueId, so more than one row
		/// can change in one call.
		/// </summary>
		public const string PRINTER_LOG_UPDATE_STATE_BY_QUEUE_ID = "UPDATE t_printer_log SET `State`=@State WHERE `PrinterQueueId`=@PrinterQueueId";

		/// <summary>
		/// COUNT(*) yields 0, not NULL, when no row has the given State.
		/// </summary>
		public const string PRINTER_LOG_GET_COUNT_BY_STATE = "SELECT COUNT(*) FROM t_printer_log WHERE `State`=@State";

		public const string PRINTER_LOG_DELETE_BY_TIME = "DELETE FROM t_printer_log WHERE `CreateTime` BETWEEN @From AND @To";

		/// <summary>
		/// The caller appends the table, bill and employee conditions it has and the ORDER BY.
		/// </summary>
		public const string PRINTER_LOG_GET_LIST_BY_TIME = "SELECT * FROM t_printer_log WHERE `CreateTime` BETWEEN @From AND @To";

		/// <summary>
		/// Same column list as TABLE_GET_ALL, narrowed to one Id; it returns no row if the Id is
		/// absent.
		/// </summary>
		public const string TABLE_GET = "SELECT `Id`,`CategoryId`,`Name`,`Seats`,`MaxSeats`,`State`,`IsPaying`,`Pos`,`MinimumConsumption`,`MinimumType`,`IsChargeByTime`,`ChargeServiceFee`,`CBTMinute`,`CBTFee`,`CBTGoonMinute`,`CBTGoonFee`,`CBTOverMinute`,`TableZoneId` FROM t_table WHERE Id=@Id";

		public const string TABLE_GET_LIST = "SELECT `Id`,`Name` FROM t_table";

		public const string TABLE_GET_ALL = "SELECT `Id`,`CategoryId`,`Name`,`Seats`,`MaxSeats`,`State`,`IsPaying`,`Pos`,`MinimumConsumption`,`MinimumType`,`IsChargeByTime`,`ChargeServiceFee`,`CBTMinute`,`CBTFee`,`CBTGoonMinute`,`CBTGoonFee`,`CBTOverMinute`,`TableZoneId` FROM t_table";

		public const string TABLE_DELETE = "DELETE  FROM t_table WHERE Id=@Id";

		/// <summary>
		/// Only Name is written; every other column takes its database default.
		/// </summary>
		public const string TABLE_INSERT = "INSERT INTO t_table(Name) VALUES(@Name)";

		public const string TABLE_UPDATE = "UPDATE t_table SET Name=@Name WHERE Id=@Id";

		/// <summary>
		/// SUM returns NULL rather than 0 when no bill in the given State has an EndTime in the
		/// range, so the reader must handle a null result.
		/// </summary>
		public const string BILL_GET_PAIDMONEY = "SELECT SUM(`Payment`) FROM t_bill WHERE `State`=@State AND `EndTime` BETWEEN @StartTime AND @EndTime";

		public const string BILL_GET_UNFINISHED = "SELECT IsFromCashRegister,CanDiscountTimingCharge,CashierEmployeeId,DiscountPayment,ReverseCount,ServiceFee,State,MinimumConsumption,TableId,RestTime,ShouldPayment,CashierEmployeeName,EndTime,CustomerNumber,TableZoneName,IsPrivileged,CanDiscountMinimumConsumption,TableCategoryId,RestBillEmployeeId,Memo,BillType,TableName,CustomBillEmployeeName,InvoiceAmount,TableZoneId,TableCategoryName,Payment,EmployeeTitle,DiscountEmployeeId,SerialNumber,EmployeeId,IsFromPad,StrategyGuid,RoundType,SendDishState,RestBillEmployeeName,IsPaying,ModifyTime,IsFromPDA,ConnectBill,CBTFee,PromotionId,Sync,CustomBillEmployeeId,StartTime,RoundAmount,LackMinimumConsumption,DiscountEmployeeName,IsFromMobile,InvoiceNumber,Id,PaymentMemo,PayState,PaySource,PayAmount FROM t_bill WHERE `State`<>@State1 AND `State`<>@State2";

		/// <summary>
		/// Each MAX(Id) query below returns NULL on an empty table rather than 0.
		/// </summary>
		public const string BILL_GET_MAX_ID = "SELECT MAX(Id) FROM t_bill";

		public const string BILL_DISH_GET_MAX_ID = "SELECT MAX(Id) FROM t_bill_dish";

		public const string BILL_PAYMENT_GET_MAX_ID = "SELECT MAX(Id) FROM t_bill_payment";

		public const string BILL_RE_GET_MAX_ID = "SELECT MAX(Id) FROM t_bill_re";

		public const string BILL_RE_PAYMENT_GET_MAX_ID = "SELECT MAX(Id) FROM t_bill_re_payment";

		public const string BILL_COOPERATION_GET_MAX_ID = "SELECT MAX(Id) FROM t_bill_cooperation";

		public const string BILL_FREE_GET_MAX_ID = "SELECT MAX(Id) FROM t_bill_free";

		public const string BILL_PACKAGE_DISH_GET_MAX_ID = "SELECT MAX(Id) FROM t_bill_package_dish";

		public const string DISH_CATEGORY_UPDATE_OLD_ID = "update t_dish_category set Id=@newId ,searchPath=@searchPath where id=@id";

		/// <summary>
		/// No join condition or WHERE is present, so the appended text must tie p.BillId to b.Id;
		/// otherwise every bill pairs with every payment row.
		/// </summary>
		public const string BUSINESSREPORT_PAYMENT = "SELECT p.`PaymentTypeName`,p.`Payment`,b.`StartTime`FROM `t_bill` b ,t_bill_payment p ";

		public const string BUSINESSREPORT_PAYMENT_VIAENDTIME = "SELECT p.`PaymentTypeName`,p.`Payment`,b.`EndTime`FROM `t_bill` b ,t_bill_payment p ";

		/// <summary>
		/// ItemValue is quantity times unit price, e.g. Number 3 at Price 12.50 gives 37.50; fc and
		/// fc2 have no condition here, so the appended text must relate them to f.CategoryId.
		/// </summary>
		public const string BUSINESSREPORT_PAYMENT_BYCATE = "SELECT fc.`Name` AS 'ItemName',f.`Number`*f.`Price` AS 'ItemValue',b.`StartTime`, f.`CategoryId`, fc2.`Name` AS 'ParentName' FROM  t_bill b , t_bill_dish f, t_dish_category fc,t_dish_category fc2 WHERE b.`Id`=f.`BillId` ";

		public const string BUSINESSREPORT_PAYMENT_BYCATE_VIAENDTIME = "SELECT fc.`Name` AS 'ItemName',f.`Number`*f.`Price` AS 'ItemValue',b.`EndTime`, f.`CategoryId`, fc2.`Name` AS 'ParentName' FROM  t_bill b , t_bill_dish f, t_dish_category fc,t_dish_category fc2 WHERE b.`Id`=f.`BillId` ";

		/// <summary>
		/// Ends at the alias b so the caller can add its own WHERE on the bill columns.
		/// </summary>
		public const string BUSINESSREPORT_PAYMENTTOTAL = "SELECT StartTime,ShouldPayment,Payment,TableId,TableName,CustomerNumber,ConnectBill FROM  `t_bill` b ";

		public const string BUSINESSREPORT_PAYMENTTOTAL_VIAENDTIME = "SELECT EndTime,ShouldPayment,Payment,TableId,TableName,CustomerNumber,ConnectBill FROM  `t_bill` b ";

		/// <summary>
		/// Every row carries the constant 'day' in the shift column.
		/// </summary>
		public const string BUSINESSREPORT_CUSTOMERORTABLE = "SELECT CustomerNumber AS 'cnum',StartTime AS Time, TableName, 'day' AS 'shift' FROM  `t_bill` b ";

		public const string BUSINESSREPORT_CUSTOMERORTABLE_VIAENDTIME = "SELECT CustomerNumber AS 'cnum',EndTime AS Time, TableName, 'day' AS 'shift' FROM  `t_bill` b ";

		/// <summary>
		/// The inner subquery keeps, for each BillId, only the t_bill_cooperation row with the
		/// highest Id, so a bill with cooperation rows 4 and 9 joins only row 9 and each payment
		/// appears once.
		/// </summary>
		public const string BUSINESSREPORT_PAYMENT_BYSIGN = "SELECT b.`StartTime`,cop.`Name`,p.`Payment`,bcop.CooperationId  FROM `t_bill` b  JOIN t_bill_payment p ON b.`Id`=p.`BillId`  JOIN (SELECT Id,BillId,CooperationId,CustomerName,PayStyle,IsPaid,PaidDate,Memo,  CreateTime,CreateUser,CreateTime,CreateUser,sync  FROM t_bill_cooperation sbc1 ,(SELECT MAX(id) nid FROM t_bill_cooperation bc GROUP BY bc.BillId  ) sbnbc  WHERE sbc1.Id =sbnbc.nid) bcop ON b.`Id`=bcop.`BillId`  JOIN t_Cooperation cop ON cop.`Id`=bcop.`CooperationId`  ";

		public const string BUSINESSREPORT_PAYMENT_BYSIGN_VIAENDTIME = "SELECT b.`EndTime`,cop.`Name`,p.`Payment`,bcop.CooperationId  FROM `t_bill` b  JOIN t_bill_payment p ON b.`Id`=p.`BillId`  JOIN (SELECT Id,BillId,CooperationId,CustomerName,PayStyle,IsPaid,PaidDate,Memo,  CreateTime,CreateUser,CreateTime,CreateUser,sync  FROM t_bill_cooperation sbc1 ,(SELECT MAX(id) nid FROM t_bill_cooperation bc GROUP BY bc.BillId  ) sbnbc  WHERE sbc1.Id =sbnbc.nid) bcop ON b.`Id`=bcop.`BillId`  JOIN t_Cooperation cop ON cop.`Id`=bcop.`CooperationId`  ";

		/// <summary>
		/// Same columns as BILL_GET_UNFINISHED except PayState, PaySource and PayAmount, with no
		/// WHERE so the caller adds the filter.
		/// </summary>
		public const string BUSINESSFLOWREPORT_BILLS = "select IsFromCashRegister,CanDiscountTimingCharge,CashierEmployeeId,DiscountPayment,ReverseCount,ServiceFee,State,MinimumConsumption,TableId,RestTime,ShouldPayment,CashierEmployeeName,EndTime,CustomerNumber,TableZoneName,IsPrivileged,CanDiscountMinimumConsumption,TableCategoryId,RestBillEmployeeId,Memo,BillType,TableName,CustomBillEmployeeName,InvoiceAmount,TableZoneId,TableCategoryName,Payment,EmployeeTitle,DiscountEmployeeId,SerialNumber,EmployeeId,IsFromPad,StrategyGuid,RoundType,SendDishState,RestBillEmployeeName,IsPaying,ModifyTime,IsFromPDA,ConnectBill,CBTFee,PromotionId,Sync,CustomBillEmployeeId,StartTime,RoundAmount,LackMinimumConsumption,DiscountEmployeeName,IsFromMobile,InvoiceNumber,Id,PaymentMemo from t_bill ";

		/// <summary>
		/// Returns the count alongside a constant 1 column.
		/// </summary>
		public const string BUSINESSFLOWREPORT_BILLS_TOTAL = "select COUNT(*),1 as column from t_bill ";

		/// <summary>
		/// Null CategoryId and CategoryName become 0 and ''; SalesAmount and OriginalAmount differ
		/// when a dish sold below its original price, e.g. 2 units at 8 with original 10 give 16
		/// and 20. No GROUP BY is included, so the caller appends it.
		/// </summary>
		public const string BUSINESSREPORT_BILLDISHS_TOTAL = "select bd.[DishId],bd.[DishName],bd.[Unit],bd.[Price],ifnull(bd.[CategoryId],0) as CategoryId ,ifnull(bd.[CategoryName],'') as CategoryName, sum(bd.[Number]) as SalesVolume,sum(bd.[Number]*bd.[Price]) as SalesAmount,sum(bd.[Number]*bd.[OriginalPrice]) as OriginalAmount FROM t_bill_dish bd ";

		/// <summary>
		/// Sums payments per PaymentTypeName for one cashier's bills; a null Payment counts as 0,
		/// so rows of 30 and NULL total 30.
		/// </summary>
		public const string BILL_PAYMENT_SQL_TEMPLETE_ONLY = "SELECT bp.PaymentTypeName, SUM(IFNULL(bp.Payment,0)) FROM t_bill_payment bp \r\ninner join t_bill b on b.[Id]=bp.[BillId] and b.[State]=@State and b.[StartTime] between @StartTime and @EndTime and b.`CashierEmployeeId`=@CashierId \r\nGROUP BY bp.PaymentTypeName;";

		public const string BILL_PAYMENT_SQL_TEMPLETE_ONLY_VIA_ENDTIME = "SELECT bp.PaymentTypeName, SUM(IFNULL(bp.Payment,0)) FROM t_bill_payment bp \r\ninner join t_bill b on b.[Id]=bp.[BillId] and b.[State]=@State and b.[EndTime] between @StartTime and @EndTime and b.`CashierEmployeeId`=@CashierId \r\nGROUP BY bp.PaymentTypeName;";

		public const string BILL_PAYMENT_SQL_TEMPLETE = "SELECT bp.PaymentTypeName, SUM(IFNULL(bp.Payment,0)) FROM t_bill_payment bp \r\ninner join t_bill b on b.[Id]=bp.[BillId] and b.[State]=@State and b.[StartTime] between @StartTime and @EndTime \r\nGROUP BY bp.PaymentTypeName;";

		public const string BILL_PAYMENT_SQL_TEMPLETE_VIA_ENDTIME = "SELECT bp.PaymentTypeName, SUM(IFNULL(bp.Payment,0)) FROM t_bill_payment bp \r\ninner join t_bill b on b.[Id]=bp.[BillId] and b.[State]=@State and b.[EndTime] between @StartTime and @EndTime \r\nGROUP BY bp.PaymentTypeName;";

		/// <summary>
		/// Returns three sums that are never NULL because the outer IFNULL turns an empty set into
		/// 0. A bill with Payment 0 and a non-empty ConnectBill is excluded unless its Id appears
		/// in t_bill_free with BillStartTime inside the same range; an ordinary paid bill is always
		/// counted.
		/// </summary>
		public const string BILL_SQL_TEMPLETE = "SELECT IFNULL(SUM(IFNULL(b.ShouldPayment,0)),0),IFNULL(SUM(IFNULL(b.DiscountPayment,0)),0),IFNULL(SUM(IFNULL(b.Payment,0)),0) FROM t_bill b WHERE b.StartTime>=@StartTime AND b.StartTime<=@EndTime AND  b.State=@State AND (NOT (b.`Payment`=0 AND IFNULL(b.`ConnectBill`,'')<>'') OR (b.Id IN (SELECT BillId FROM t_bill_free WHERE BillStartTime>=@StartTime AND BillStartTime<=@EndTime) AND IFNULL(b.`ConnectBill`,'')<>''))";

		public const string BILL_SQL_TEMPLETE_VIA_ENDTIME = "SELECT IFNULL(SUM(IFNULL(b.ShouldPayment,0)),0),IFNULL(SUM(IFNULL(b.DiscountPayment,0)),0),IFNULL(SUM(IFNULL(b.Payment,0)),0) FROM t_bill b WHERE b.EndTime>=@StartTime AND b.EndTime<=@EndTime AND  b.State=@State AND (NOT (b.`Payment`=0 AND IFNULL(b.`ConnectBill`,'')<>'') OR (b.Id IN (SELECT BillId FROM t_bill_free WHERE BillEndTime>=@StartTime AND BillEndTime<=@EndTime) AND IFNULL(b.`ConnectBill`,'')<>''))";

		/// <summary>
		/// Same rule as BILL_SQL_TEMPLETE with the cashier filter appended at the end.
		/// </summary>
		public const string BILL_SQL_TEMPLETE_ONLY = "SELECT IFNULL(SUM(IFNULL(b.ShouldPayment,0)),0),IFNULL(SUM(IFNULL(b.DiscountPayment,0)),0),IFNULL(SUM(IFNULL(b.Payment,0)),0) FROM t_bill b WHERE b.StartTime>=@StartTime AND b.StartTime<=@EndTime AND  b.State=@State AND (NOT (b.`Payment`=0 AND IFNULL(b.`ConnectBill`,'')<>'') OR (b.Id IN (SELECT BillId FROM t_bill_free WHERE BillStartTime>=@StartTime AND BillStartTime<=@EndTime) AND IFNULL(b.`ConnectBill`,'')<>''))  AND b.`CashierEmployeeId`=@CashierId";

		public const string BILL_SQL_TEMPLETE_ONLY_VIA_ENDTIME = "SELECT IFNULL(SUM(IFNULL(b.ShouldPayment,0)),0),IFNULL(SUM(IFNULL(b.DiscountPayment,0)),0),IFNULL(SUM(IFNULL(b.Payment,0)),0) FROM t_bill b WHERE b.EndTime>=@StartTime AND b.EndTime<=@EndTime AND  b.State=@State AND (NOT (b.`Payment`=0 AND IFNULL(b.`ConnectBill`,'')<>'') OR (b.Id IN (SELECT BillId FROM t_bill_free WHERE BillEndTime>=@StartTime AND BillEndTime<=@EndTime) AND IFNULL(b.`ConnectBill`,'')<>''))  AND b.`CashierEmployeeId`=@CashierId";

		/// <summary>
		/// Ends inside the join, so the caller adds the time filter and a GROUP BY for the SUM to
		/// be per dish.
		/// </summary>
		public const string TRANSFER_SALES_SQL = "SELECT bf.DishName,bf.Price ,SUM(IFNULL(bf.Number,0)),bf.[CategoryId] FROM t_bill_dish bf \r\ninner join t_bill b on b.[Id]=bf.[BillId] and b.[State]=@State ";

		/// <summary>
		/// Selects dish lines whose price rounds to 0.00 at two decimals, so 0.004 is included and
		/// 0.01 is not.
		/// </summary>
		public const string TRANSFER_PRESENT_SQL = "SELECT bf.DishName,bf.Price ,SUM(IFNULL(bf.Number,0)) FROM t_bill b,t_bill_dish bf WHERE b.`Id`=bf.`BillId` AND ROUND(bf.`Price`,2)=0.00";

		/// <summary>
		/// Same zero-price filter, but reports OriginalPrice so the given-away dishes show their
		/// normal price.
		/// </summary>
		public const string TRANSFER_PRESENT_SQL_SHOWORIGINALPRICE = "SELECT bf.DishName,bf.OriginalPrice ,SUM(IFNULL(bf.Number,0)) FROM t_bill b,t_bill_dish bf WHERE b.`Id`=bf.`BillId` AND ROUND(bf.`Price`,2)=0.00";

		/// <summary>
		/// Counts bills and sums guests with a null CustomerNumber as 0; unlike BILL_SQL_TEMPLETE
		/// there is no t_bill_free exception, so zero-payment bills with a ConnectBill are never
		/// counted.
		/// </summary>
		public const string TABLE_COUNT_SQL_TEMPLETE = "SELECT COUNT(1),IFNULL(SUM(IFNULL(b.`CustomerNumber`,0)),0) FROM t_bill b WHERE b.StartTime>=@StartTime AND b.StartTime<=@EndTime AND b.State=@State AND (NOT (b.`Payment`=0 AND IFNULL(b.`ConnectBill`,'')<>''))";

		public const string TABLE_COUNT_SQL_TEMPLETE_VIA_ENDTIME = "SELECT count(1),IFNULL(SUM(IFNULL(b.`CustomerNumber`,0)),0) FROM t_bill b WHERE b.EndTime>=@StartTime AND b.EndTime<=@EndTime AND b.State=@State AND (NOT (b.`Payment`=0 AND IFNULL(b.`ConnectBill`,'')<>''))";

		public const string TABLE_COUNT_SQL_TEMPLETE_ONLY = "SELECT COUNT(1),IFNULL(SUM(IFNULL(b.`CustomerNumber`,0)),0) FROM t_bill b WHERE b.StartTime>=@StartTime AND b.StartTime<=@EndTime AND b.State=@State AND (NOT (b.`Payment`=0 AND IFNULL(b.`ConnectBill`,'')<>''))  AND b.`CashierEmployeeId`=@CashierId";

		public const string TABLE_COUNT_SQL_TEMPLETE_ONLY_VIA_ENDTIME = "SELECT count(1),IFNULL(SUM(IFNULL(b.`CustomerNumber`,0)),0) FROM t_bill b WHERE b.EndTime>=@StartTime AND b.EndTime<=@EndTime AND b.State=@State AND (NOT (b.`Payment`=0 AND IFNULL(b.`ConnectBill`,'')<>''))  AND b.`CashierEmployeeId`=@CashierId";

		/// <summary>
		/// An existence check on StartTime: LIMIT 1 stops at the first match, and an empty result
		/// means the cashier has no bill in that state and range.
		/// </summary>
		public const string TRANSFER_ANYBILL_SQL_FINISHTIME = "select 1 from t_bill b where b.[State]=@State and b.[StartTime] between @StartTime and @EndTime and b.[CashierEmployeeId]=@CashierId limit 1;";

		public const string TRANSFER_ANYBILL_SQL_FINISHTIME_ONLY_VIA_ENDTIME = "select 1 from t_bill b where b.[State]=@State and b.[EndTime] between @StartTime and @EndTime and b.[CashierEmployeeId]=@CashierId limit 1;";

		/// <summary>
		/// For one package line on a bill (matched by BillId, DishId and CopyCode with
		/// IsPackage=1), lists its components with Amount above 0, adding the component name and
		/// the dish name; DISTINCT removes repeated rows.
		/// </summary>
		public const string PACKAGEDISH_GET_PICK = "\r\n            SELECT DISTINCT rf.`Name`,d2.`DishPrice`,d2.`DishUnit`,\r\n\t            d2.`Amount`,d2.`DishId`,d2.`ComponentId`,d2.`CopyCode`,d2.`Name`,d2.`DishTaste`\r\n             FROM (\r\n\t            SELECT d.`Amount`,d.`DishId`,d.`ComponentId`,d.`CopyCode`,pc.`Name`,d.`DishUnit`,d.`DishPrice`,d.`DishTaste`\r\n\t             FROM (\r\n\t\t            SELECT pf.`Amount`,pf.`DishId`,pf.`ComponentId`,pf.`CopyCode`,pf.`PackageId`,pf.`DishUnit`,pf.`DishPrice`,pf.`DishTaste`\r\n\t\t            FROM `t_bill_dish` bf,t_bill_package_dish pf\r\n\t\t            WHERE bf.`BillId`=@BillId\r\n                    AND Amount>0\r\n\t\t            AND bf.`IsPackage`=1\r\n\t\t            AND bf.`DishId`=@DishId\r\n\t\t            AND bf.`Copycode`=@CopyCode\r\n\t\t            AND bf.`BillId`=pf.`BillId`\r\n\t\t            AND bf.`DishId`=pf.`PackageId`\r\n\t\t            AND bf.`Copycode`=pf.`Copycode`) d,`t_package_component` pc\r\n\t            WHERE d.PackageId=pc.`PackageId`\r\n\t            AND d.ComponentId=pc.`Id` ) d2, t_dish rf\r\n            WHERE d2.DishId=rf.`Id`\r\n            ";

		/// <summary>
		/// Has no WHERE, so it returns every dish unless the caller appends a filter.
		/// </summary>
		public const string DISH_GET_LIMIT = "\r\n            SELECT No,DiscountRate,IsScore,IsDiscount,Approach,IsPackage,ModifyTime,SearchPath,IsNew,Pinyin,Price,RemainNumber,\r\n                Name2,Name3,Name1,Name, ShowedMemberPrice,IsMaterial,ImageName,Memo,IsRecommended,CategoryId,Code,Weight,\r\n                Taste,IsCustomPrice,IsSoldout,Sync,Id,ScoreRate,IsMinimumConsumption,Unit FROM t_dish";

		/// <summary>
		/// Two lines of 1 and 2 for the same dish give 3 and 2; with no lines the sum is NULL and
		/// the count is 0.
		/// </summary>
		public const string BILLDISH_GET_NUMBER = "select sum(Number), Count(Number) from t_bill_dish where BillId=@BillId and DishId=@DishId";

		/// <summary>
		/// Has no WHERE, so any name match must be appended by the caller.
		/// </summary>
		public const string COOPERATION_GET_BYNAME = "select ContactPhone,Name,Memo,Id,Discount,Contact,FullName,ShortName from t_cooperation";

		/// <summary>
		/// Lists only customers with IsFree=1 that also have a t_free_customer row.
		/// </summary>
		public const string CUSTOMERFREE_GET_BYNAME = "SELECT QQ,Name,IsCooperation,Gender,Email,Phone,Job,Birthday,IsFree,IsMember,Address,FullBirthday,c.Id  FROM t_customer c,t_free_customer f  WHERE IsFree=1 AND c.Id=f.CustomerId";

		public const string UPDATE_TABLE_ID = "update sqlite_sequence set seq = @seq where name = @name";

		public const string INSERT_TABLE_ID = "insert into sqlite_sequence(name,seq) values(@name,@seq)";

		/// <summary>
		/// Rebuilt on every read from the application base directory and the fixed database file
		/// name; the Password key makes the SQLite provider open the file with that password.
		/// </summary>
		public static string ConnectionString
		{
			get
			{
				string text = AppDomain.CurrentDomain.BaseDirectory + "\\EldeNiaDB.db";
				return string.Format("Data Source={0};Password=YOUR_DB_PASSWORD;", text);
			}
		}

		/// <summary>
		/// One Mutex shared by every caller in the process, created unowned when the class is first
		/// used. A Mutex is owned by the thread that acquires it, so ReleaseMutex must run on that
		/// same thread, once for each successful wait.
		/// </summary>
		public static System.Threading.Mutex SQLiteLock = new System.Threading.Mutex();
	}
}
