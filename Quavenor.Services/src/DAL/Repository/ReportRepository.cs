/*
 * Reads bill, payment and dish data for reports and maps each result row, by column position, into
 * Bill, BusinessReportItemPayment, BusinessReportBill or ViewBillDishReport objects, or into plain
 * lists of column values. Each public method creates and disposes its own DatabaseHelper. It binds
 * its filter values as named parameters, builds the SQL text in a StringBuilder and reads rows
 * with a DbDataReader. Every method except GetObjectListBySql takes canCalcBillingViaEndTime,
 * which decides whether a bill's end time or its start time must fall inside the requested range.
 * The four paged bill listings first run a count query and then a page query on the same helper,
 * and return the page count through an out parameter. Failures reach callers as a new plain
 * Exception, except in the serial-number listing, which returns null instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.ViewEntry;
using System.Data.Common;
using System.Collections;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// Each call creates and disposes its own DatabaseHelper, so no helper, reader or bound
    /// parameter carries over from one call to the next.
    /// </summary>
    public class ReportRepository
    {
        private BusinessHoursDao businessHoursDao;
        private BillDao billDao;
       
        /// <summary>
        /// Fills the two DAO fields. The report queries below go through DatabaseHelper directly,
        /// and the bill listing reaches bill dishes through DALContext.BillDishRepository.
        /// </summary>
        public ReportRepository()
        {
            businessHoursDao = new BusinessHoursDao();
            billDao = new BillDao();
        }

        /// <summary>
        /// 通过sql获取列表
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public List<List<Object>> GetObjectListBySql(string sql)
        {
            // Runs the caller's SQL text exactly as given, with no parameters bound. It returns
            // one inner list per row, holding the column values in select-list order.
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    List<List<Object>> result = new List<List<Object>>();
                    using (DbDataReader reader = dbHelper.ExecuteReader(sql))
                    {
                        while (reader.Read())
                        {
                            // Values are stored as the reader returns them, so a NULL column
                            // arrives as DBNull.Value rather than null, and the caller must know
                            // each column's position and type.
                            List<Object> rowList = new List<Object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                rowList.Add(reader[i]);
                            }
                            result.Add(rowList);
                        }   
                        // Returning inside both using blocks still disposes the reader and then
                        // the helper before control leaves. An empty result set gives an empty
                        // outer list, not null.
                        return result;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, whether from SQL or reading, reaches the caller as a new plain
                // Exception carrying only the original message; the original exception type and
                // stack trace are not passed on.
                throw new Exception(e.Message);
            }
        }

        #region 账单报表
        /// <summary>
        /// 获得账单报表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="number"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="totalPage"></param>
        /// <returns></returns>
        public IList<Bill> GetBusinessFlowReportByBill(DateTime startTime, DateTime endTime, string number, int pageSize, int pageIndex, out int totalPage, bool canCalcBillingViaEndTime = false)
        {
            // totalPage stays 0 when nothing matches or pageSize is 0 or less. Because it is an
            // out parameter, a caller that catches an exception still sees whatever value was
            // written before the failure.
            totalPage = 0;
            int totalRecord = 0;
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // Only bills whose State equals 6 are listed. The count and the page query
                    // share this filter, so the page count matches the rows that can be paged.
                    dbHelper.AddParameter("@State", 6);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);
                    StringBuilder pageSql = new StringBuilder();
                    // The count uses the same WHERE clause that the page query builds below; only
                    // the first column, the row count, is read.
                    pageSql.Append("select COUNT(*),1 as column from t_bill ");
                    pageSql.Append(" WHERE State=@State");
                    // canCalcBillingViaEndTime chooses which bill timestamp must fall in the
                    // range, and BETWEEN includes rows equal to startTime or endTime themselves.
                    if (canCalcBillingViaEndTime)
                    {
                        pageSql.Append(" AND EndTime BETWEEN @StartTime AND @EndTime");
                    }
                    else
                    {
                        pageSql.Append(" AND StartTime BETWEEN @StartTime AND @EndTime");
                    }
                    // A null or empty number adds no filter. Otherwise the text is wrapped in %
                    // for a contains match on Id, and any % or _ in the caller's text also act as
                    // wildcards.
                    if (!String.IsNullOrEmpty(number))
                    {
                        dbHelper.AddParameter("@Number", "%" + number + "%");
                        pageSql.Append(" AND Id LIKE @Number");
                    }
                    using (DbDataReader reader = dbHelper.ExecuteReader(pageSql.ToString()))
                    {
                        List<Bill> rtnList = new List<Bill>();
                        if (reader.Read())
                        {
                            // COUNT(*) yields exactly one row, so a single Read is enough. The
                            // value goes through ToString before parsing, so the numeric type the
                            // driver returns doesn't matter.
                            totalRecord = Convert.ToInt32(reader[0].ToString());
                        }
                    }
                    if ((totalRecord > 0) && (pageSize > 0))
                    {
                        // Ceiling division: 45 records with pageSize 20 gives (45 + 19) / 20 = 3
                        // pages, while 40 records gives 59 / 20 = 2 pages.
                        totalPage = (totalRecord + pageSize - 1) / pageSize;
                    }
                    // The filter values are added again with the same values as for the count, so
                    // the page query selects from the same set of bills.
                    dbHelper.AddParameter("@State", 6);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);

                    pageSql.Clear();
                    // The order of this select list defines the reader indexes used below, 0 for
                    // IsFromCashRegister through 51 for PaymentMemo. Adding, removing or moving a
                    // column here shifts every later index in the mapping.
                    pageSql.Append("select IsFromCashRegister,CanDiscountTimingCharge,CashierEmployeeId,DiscountPayment,ReverseCount,ServiceFee,State,MinimumConsumption,TableId,RestTime,ShouldPayment,CashierEmployeeName,EndTime,CustomerNumber,TableZoneName,IsPrivileged,CanDiscountMinimumConsumption,TableCategoryId,RestBillEmployeeId,Memo,BillType,TableName,CustomBillEmployeeName,InvoiceAmount,TableZoneId,TableCategoryName,Payment,EmployeeTitle,DiscountEmployeeId,SerialNumber,EmployeeId,IsFromPad,StrategyGuid,RoundType,SendDishState,RestBillEmployeeName,IsPaying,ModifyTime,IsFromPDA,ConnectBill,CBTFee,PromotionId,Sync,CustomBillEmployeeId,StartTime,RoundAmount,LackMinimumConsumption,DiscountEmployeeName,IsFromMobile,InvoiceNumber,Id,PaymentMemo from t_bill ");
                    pageSql.Append(" WHERE State=@State");
                    if (canCalcBillingViaEndTime)
                    {
                        pageSql.Append(" AND EndTime BETWEEN @StartTime AND @EndTime");
                    }
                    else
                    {
                        pageSql.Append(" AND StartTime BETWEEN @StartTime AND @EndTime");
                    }

                    if (!String.IsNullOrEmpty(number))
                    {
                        // This is the same contains filter on Id as in the count, so the page rows
                        // and the page count agree.
                        dbHelper.AddParameter("@Number", "%" + number + "%");
                        pageSql.Append(" AND Id LIKE @Number");
                    }
                    // Rows come newest first, sorted by the same timestamp column the range filter
                    // uses. The column name is picked from two fixed literals and never from
                    // caller input.
                    pageSql.AppendFormat(" ORDER BY {0} DESC", canCalcBillingViaEndTime ? "EndTime" : "StartTime");
                    if (pageSize > 0)//分页
                    {
                        // pageIndex is 1-based and the offset is (pageIndex - 1) * pageSize. For
                        // example, pageIndex 3 with pageSize 20 skips 40 rows and returns rows 41
                        // to 60.
                        dbHelper.AddParameter("@StartIndex", pageSize * pageIndex - pageSize);
                        dbHelper.AddParameter("@EndIndex", pageSize);
                        // In the LIMIT offset, count form the second value is a row count, so
                        // @EndIndex holds pageSize despite its name. With pageSize 0 or less no
                        // LIMIT is added and every matching bill is returned.
                        pageSql.Append(" LIMIT @StartIndex, @EndIndex");
                    }
                    using (DbDataReader reader = dbHelper.ExecuteReader(pageSql.ToString()))
                    {
                        List<Bill> rtnList = new List<Bill>();
                        while (reader.Read())
                        {
                            Bill _bill = new Bill();
                            // Each Convert call throws if its column is NULL or can't be
                            // converted, except Convert.ToString, which turns DBNull into an empty
                            // string. Any such throw ends the whole call through the catch below.
                            _bill.IsFromCashRegister = Convert.ToBoolean(reader[0]);
                            _bill.CanDiscountTimingCharge = Convert.ToBoolean(reader[1]);
                            _bill.CashierEmployeeId = Convert.ToInt32(reader[2]);
                            _bill.DiscountPayment = Convert.ToDecimal(reader[3]);
                            _bill.ReverseCount = Convert.ToInt32(reader[4]);
                            _bill.ServiceFee = Convert.ToDecimal(reader[5]);
                            _bill.State = Convert.ToInt32(reader[6]);
                            _bill.MinimumConsumption = Convert.ToDecimal(reader[7]);
                            _bill.TableId = Convert.ToInt32(reader[8]);
                            _bill.RestTime = Convert.ToDateTime(reader[9]);
                            // The stored ShouldPayment is read here but is overwritten further
                            // down, after the dish totals are computed.
                            _bill.ShouldPayment = Convert.ToDecimal(reader[10]);
                            _bill.CashierEmployeeName = Convert.ToString(reader[11]);
                            _bill.EndTime = Convert.ToDateTime(reader[12]);
                            _bill.CustomerNumber = Convert.ToInt32(reader[13]);
                            _bill.TableZoneName = Convert.ToString(reader[14]);
                            _bill.IsPrivileged = Convert.ToBoolean(reader[15]);
                            _bill.CanDiscountMinimumConsumption = Convert.ToBoolean(reader[16]);
                            _bill.TableCategoryId = Convert.ToInt32(reader[17]);
                            _bill.RestBillEmployeeId = Convert.ToInt32(reader[18]);
                            _bill.Memo = Convert.ToString(reader[19]);
                            _bill.BillType = Convert.ToInt32(reader[20]);
                            _bill.TableName = Convert.ToString(reader[21]);
                            _bill.CustomBillEmployeeName = Convert.ToString(reader[22]);
                            _bill.InvoiceAmount = Convert.ToDecimal(reader[23]);
                            _bill.TableZoneId = Convert.ToInt32(reader[24]);
                            _bill.TableCategoryName = Convert.ToString(reader[25]);
                            _bill.Payment = Convert.ToDecimal(reader[26]);
                            _bill.EmployeeTitle = Convert.ToString(reader[27]);
                            _bill.DiscountEmployeeId = Convert.ToInt32(reader[28]);
                            _bill.SerialNumber = Convert.ToString(reader[29]);
                            _bill.EmployeeId = Convert.ToInt32(reader[30]);
                            _bill.IsFromPad = Convert.ToBoolean(reader[31]);
                            _bill.StrategyGuid = Convert.ToString(reader[32]);
                            _bill.RoundType = Convert.ToInt32(reader[33]);
                            _bill.SendDishState = Convert.ToBoolean(reader[34]);
                            _bill.RestBillEmployeeName = Convert.ToString(reader[35]);
                            _bill.IsPaying = Convert.ToBoolean(reader[36]);
                            _bill.ModifyTime = Convert.ToDateTime(reader[37]);
                            _bill.IsFromPDA = Convert.ToBoolean(reader[38]);
                            _bill.ConnectBill = Convert.ToString(reader[39]);
                            _bill.CBTFee = Convert.ToDecimal(reader[40]);
                            _bill.PromotionId = Convert.ToInt32(reader[41]);
                            _bill.Sync = Convert.ToBoolean(reader[42]);
                            _bill.CustomBillEmployeeId = Convert.ToInt32(reader[43]);
                            _bill.StartTime = Convert.ToDateTime(reader[44]);
                            _bill.RoundAmount = Convert.ToDecimal(reader[45]);
                            // LackMinimumConsumption keeps this stored value unless the check
                            // below finds the minimum unmet.
                            _bill.LackMinimumConsumption = Convert.ToDecimal(reader[46]);
                            _bill.DiscountEmployeeName = Convert.ToString(reader[47]);
                            _bill.IsFromMobile = Convert.ToBoolean(reader[48]);
                            _bill.InvoiceNumber = Convert.ToString(reader[49]);
                            _bill.Id = Convert.ToInt32(reader[50]);
                            _bill.PaymentMemo = Convert.ToString(reader[51]);
                            // A bill with MinimumConsumption above 0 is subject to the
                            // minimum-spend check below. At 0 or less, the dish totals are used as
                            // they are.
                            bool isByTimeCalc = _bill.MinimumConsumption > 0;
                            // This makes one extra lookup per returned bill, issued while this
                            // reader is still open, to fetch the bill's dish lines by its Id.
                            IEnumerable<BillDish> billDishes = DALContext.BillDishRepository.GetListByBillId(_bill.Id);
                            decimal totalMin = (decimal)0.00;
                            decimal totalUnMin = (decimal)0.00;
                            // Each dish line adds Price * Number, converted to decimal, to one of
                            // two totals depending on IsMinimumConsumption. A bill with no dish
                            // lines leaves both totals at 0.
                            foreach (BillDish billDish in billDishes)
                            {
                                if (billDish.IsMinimumConsumption)
                                {
                                    totalMin += (decimal)(billDish.Price * billDish.Number);
                                }
                                else
                                {
                                    totalUnMin += (decimal)(billDish.Price * billDish.Number);
                                }
                            }
                            // Example: MinimumConsumption 500 with 320 of qualifying dishes sets
                            // LackMinimumConsumption to 180 and raises totalMin to 500. With 560
                            // of qualifying dishes, nothing changes here.
                            if (isByTimeCalc && totalMin < _bill.MinimumConsumption)
                            {
                                _bill.LackMinimumConsumption = _bill.MinimumConsumption - totalMin;
                                totalMin = _bill.MinimumConsumption;
                            }
                            // ShouldPayment becomes the qualifying total plus the other dishes
                            // plus CBTFee; continuing the example with 80 of other dishes and
                            // CBTFee 50 gives 500 + 80 + 50 = 630. ServiceFee, DiscountPayment and
                            // RoundAmount read above do not enter this sum.
                            _bill.ShouldPayment = totalMin + totalUnMin + _bill.CBTFee;
                            rtnList.Add(_bill);
                        }
                        return rtnList;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures reach the caller as a plain Exception carrying only the message.
                // totalPage already holds the computed count if the failure happened in the page
                // query.
                throw new Exception(e.Message);
            }
        }
        #endregion
        #region 包厢统计报表
        /// <summary>
        /// 获得账单-包厢报表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="number"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="totalPage"></param>
        /// <returns></returns>
        public IList<Bill> GetBusinessFlowReportByTable(DateTime startTime, DateTime endTime, string number, int pageSize, int pageIndex, out int totalPage, bool canCalcBillingViaEndTime = false)
        {
            // Uses the same two-query paging scheme as the bill listing. Here the optional text is
            // matched against TableName, and the stored bill values are returned without
            // recomputation.
            totalPage = 0;
            int totalRecord = 0;
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // Only bills with State 6 are counted and listed, the same filter as the bill
                    // listing.
                    dbHelper.AddParameter("@State", 6);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);
                    StringBuilder pageSql = new StringBuilder();
                    pageSql.Append("select COUNT(*),1 as column from t_bill ");
                    pageSql.Append(" WHERE State=@State");
                    if (canCalcBillingViaEndTime)
                    {
                        pageSql.Append(" AND EndTime BETWEEN @StartTime AND @EndTime");
                    }
                    else
                    {
                        pageSql.Append(" AND StartTime BETWEEN @StartTime AND @EndTime");
                    }
                    if (!String.IsNullOrEmpty(number))
                    {
                        dbHelper.AddParameter("@Number", "%" + number + "%");
                        // Contains match on TableName: the text "A" matches every table whose name
                        // holds an A anywhere, and an empty text matches all tables.
                        pageSql.Append(" AND TableName LIKE @Number");
                    }
                    using (DbDataReader reader = dbHelper.ExecuteReader(pageSql.ToString()))
                    {
                        List<Bill> rtnList = new List<Bill>();
                        // The count query yields one row, so this loop runs once.
                        while (reader.Read())
                        {
                            totalRecord = Convert.ToInt32(reader[0].ToString());
                        }
                    }
                    if ((totalRecord > 0) && (pageSize > 0))
                    {
                        // Ceiling division: 7 records with pageSize 5 gives (7 + 4) / 5 = 2 pages.
                        totalPage = (totalRecord + pageSize - 1) / pageSize;
                    }
                    // Added again with the same values, so the page query filters on the same
                    // bills as the count.
                    dbHelper.AddParameter("@State", 6);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);

                    pageSql.Clear();
                    // This is the same 52-column select list, in the same order, as the bill
                    // listing; the index mapping below depends on that order.
                    pageSql.Append("select IsFromCashRegister,CanDiscountTimingCharge,CashierEmployeeId,DiscountPayment,ReverseCount,ServiceFee,State,MinimumConsumption,TableId,RestTime,ShouldPayment,CashierEmployeeName,EndTime,CustomerNumber,TableZoneName,IsPrivileged,CanDiscountMinimumConsumption,TableCategoryId,RestBillEmployeeId,Memo,BillType,TableName,CustomBillEmployeeName,InvoiceAmount,TableZoneId,TableCategoryName,Payment,EmployeeTitle,DiscountEmployeeId,SerialNumber,EmployeeId,IsFromPad,StrategyGuid,RoundType,SendDishState,RestBillEmployeeName,IsPaying,ModifyTime,IsFromPDA,ConnectBill,CBTFee,PromotionId,Sync,CustomBillEmployeeId,StartTime,RoundAmount,LackMinimumConsumption,DiscountEmployeeName,IsFromMobile,InvoiceNumber,Id,PaymentMemo from t_bill ");
                    pageSql.Append(" WHERE State=@State");
                    if (canCalcBillingViaEndTime)
                    {
                        pageSql.Append(" AND EndTime BETWEEN @StartTime AND @EndTime");
                    }
                    else
                    {
                        pageSql.Append(" AND StartTime BETWEEN @StartTime AND @EndTime");
                    }

                    if (!String.IsNullOrEmpty(number))
                    {
                        dbHelper.AddParameter("@Number", "%" + number + "%");
                        // Repeats the TableName filter from the count so that paging and page
                        // count cover the same rows.
                        pageSql.Append(" AND TableName LIKE @Number");
                    }

                    if (pageSize > 0)//分页
                    {
                        // The offset is (pageIndex - 1) * pageSize, so pageIndex 2 with pageSize
                        // 10 skips 10 rows and returns up to 10 more.
                        dbHelper.AddParameter("@StartIndex", pageSize * pageIndex - pageSize);
                        dbHelper.AddParameter("@EndIndex", pageSize);
                        // @EndIndex is the row count of LIMIT offset, count, not an end position.
                        // Unless pageSize is greater than 0, every matching bill is returned.
                        pageSql.Append(" LIMIT @StartIndex, @EndIndex");
                    }
                    using (DbDataReader reader = dbHelper.ExecuteReader(pageSql.ToString()))
                    {
                        List<Bill> rtnList = new List<Bill>();
                        while (reader.Read())
                        {
                            Bill _bill = new Bill();
                            _bill.IsFromCashRegister = Convert.ToBoolean(reader[0]);
                            _bill.CanDiscountTimingCharge = Convert.ToBoolean(reader[1]);
                            _bill.CashierEmployeeId = Convert.ToInt32(reader[2]);
                            _bill.DiscountPayment = Convert.ToDecimal(reader[3]);
                            _bill.ReverseCount = Convert.ToInt32(reader[4]);
                            _bill.ServiceFee = Convert.ToDecimal(reader[5]);
                            _bill.State = Convert.ToInt32(reader[6]);
                            _bill.MinimumConsumption = Convert.ToDecimal(reader[7]);
                            _bill.TableId = Convert.ToInt32(reader[8]);
                            _bill.RestTime = Convert.ToDateTime(reader[9]);
                            // ShouldPayment and LackMinimumConsumption stay as stored in the
                            // table; only the bill listing recomputes them from dish lines.
                            _bill.ShouldPayment = Convert.ToDecimal(reader[10]);
                            _bill.CashierEmployeeName = Convert.ToString(reader[11]);
                            _bill.EndTime = Convert.ToDateTime(reader[12]);
                            _bill.CustomerNumber = Convert.ToInt32(reader[13]);
                            _bill.TableZoneName = Convert.ToString(reader[14]);
                            _bill.IsPrivileged = Convert.ToBoolean(reader[15]);
                            _bill.CanDiscountMinimumConsumption = Convert.ToBoolean(reader[16]);
                            _bill.TableCategoryId = Convert.ToInt32(reader[17]);
                            _bill.RestBillEmployeeId = Convert.ToInt32(reader[18]);
                            _bill.Memo = Convert.ToString(reader[19]);
                            _bill.BillType = Convert.ToInt32(reader[20]);
                            _bill.TableName = Convert.ToString(reader[21]);
                            _bill.CustomBillEmployeeName = Convert.ToString(reader[22]);
                            _bill.InvoiceAmount = Convert.ToDecimal(reader[23]);
                            _bill.TableZoneId = Convert.ToInt32(reader[24]);
                            _bill.TableCategoryName = Convert.ToString(reader[25]);
                            _bill.Payment = Convert.ToDecimal(reader[26]);
                            _bill.EmployeeTitle = Convert.ToString(reader[27]);
                            _bill.DiscountEmployeeId = Convert.ToInt32(reader[28]);
                            _bill.SerialNumber = Convert.ToString(reader[29]);
                            _bill.EmployeeId = Convert.ToInt32(reader[30]);
                            _bill.IsFromPad = Convert.ToBoolean(reader[31]);
                            _bill.StrategyGuid = Convert.ToString(reader[32]);
                            _bill.RoundType = Convert.ToInt32(reader[33]);
                            _bill.SendDishState = Convert.ToBoolean(reader[34]);
                            _bill.RestBillEmployeeName = Convert.ToString(reader[35]);
                            _bill.IsPaying = Convert.ToBoolean(reader[36]);
                            _bill.ModifyTime = Convert.ToDateTime(reader[37]);
                            _bill.IsFromPDA = Convert.ToBoolean(reader[38]);
                            _bill.ConnectBill = Convert.ToString(reader[39]);
                            _bill.CBTFee = Convert.ToDecimal(reader[40]);
                            _bill.PromotionId = Convert.ToInt32(reader[41]);
                            _bill.Sync = Convert.ToBoolean(reader[42]);
                            _bill.CustomBillEmployeeId = Convert.ToInt32(reader[43]);
                            _bill.StartTime = Convert.ToDateTime(reader[44]);
                            _bill.RoundAmount = Convert.ToDecimal(reader[45]);
                            _bill.LackMinimumConsumption = Convert.ToDecimal(reader[46]);
                            _bill.DiscountEmployeeName = Convert.ToString(reader[47]);
                            _bill.IsFromMobile = Convert.ToBoolean(reader[48]);
                            _bill.InvoiceNumber = Convert.ToString(reader[49]);
                            _bill.Id = Convert.ToInt32(reader[50]);
                            _bill.PaymentMemo = Convert.ToString(reader[51]);
                            rtnList.Add(_bill);
                        }
                        // An empty list, not null, is returned when no bill matches.
                        return rtnList;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures reach the caller as a plain Exception carrying only the original
                // message.
                throw new Exception(e.Message);
            }
        }
        #endregion
        #region 收银员统计报表
        /// <summary>
        /// 获得账单-收银员报表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="name"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="totalPage"></param>
        /// <returns></returns>
        public IList<Bill> GetBusinessFlowReportByCasher(DateTime startTime, DateTime endTime, string name, int pageSize, int pageIndex, out int totalPage, bool canCalcBillingViaEndTime = false)
        {
            // Uses the same count-then-page scheme, matching the optional text against
            // CashierEmployeeName. The bound parameter keeps the name @Number.
            totalPage = 0;
            int totalRecord = 0;
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // Only bills with State 6, as in the other paged listings.
                    dbHelper.AddParameter("@State", 6);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);
                    StringBuilder pageSql = new StringBuilder();
                    pageSql.Append("select COUNT(*),1 as column from t_bill ");
                    pageSql.Append(" WHERE State=@State");
                    if (canCalcBillingViaEndTime)
                    {
                        pageSql.Append(" AND EndTime BETWEEN @StartTime AND @EndTime");
                    }
                    else
                    {
                        pageSql.Append(" AND StartTime BETWEEN @StartTime AND @EndTime");
                    }
                    if (!String.IsNullOrEmpty(name))
                    {
                        // A null or empty name lists every cashier. Otherwise it is a contains
                        // match, so "an" matches any cashier name that holds "an".
                        dbHelper.AddParameter("@Number", "%" + name + "%");
                        pageSql.Append(" AND CashierEmployeeName LIKE @Number");
                    }
                    using (DbDataReader reader = dbHelper.ExecuteReader(pageSql.ToString()))
                    {
                        List<Bill> rtnList = new List<Bill>();
                        while (reader.Read())
                        {
                            totalRecord = Convert.ToInt32(reader[0].ToString());
                        }
                    }
                    if ((totalRecord > 0) && (pageSize > 0))
                    {
                        // Ceiling division: 21 records with pageSize 10 gives 30 / 10 = 3 pages.
                        totalPage = (totalRecord + pageSize - 1) / pageSize;
                    }
                    // Added again with the same values, so the page query covers the same bills
                    // that were counted.
                    dbHelper.AddParameter("@State", 6);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);

                    pageSql.Clear();
                    // The reader indexes below rely on this select list keeping the same 52
                    // columns in the same order.
                    pageSql.Append("select IsFromCashRegister,CanDiscountTimingCharge,CashierEmployeeId,DiscountPayment,ReverseCount,ServiceFee,State,MinimumConsumption,TableId,RestTime,ShouldPayment,CashierEmployeeName,EndTime,CustomerNumber,TableZoneName,IsPrivileged,CanDiscountMinimumConsumption,TableCategoryId,RestBillEmployeeId,Memo,BillType,TableName,CustomBillEmployeeName,InvoiceAmount,TableZoneId,TableCategoryName,Payment,EmployeeTitle,DiscountEmployeeId,SerialNumber,EmployeeId,IsFromPad,StrategyGuid,RoundType,SendDishState,RestBillEmployeeName,IsPaying,ModifyTime,IsFromPDA,ConnectBill,CBTFee,PromotionId,Sync,CustomBillEmployeeId,StartTime,RoundAmount,LackMinimumConsumption,DiscountEmployeeName,IsFromMobile,InvoiceNumber,Id,PaymentMemo from t_bill ");
                    pageSql.Append(" WHERE State=@State");
                    if (canCalcBillingViaEndTime)
                    {
                        // The trailing space after @EndTime has no effect on the query, because
                        // the next fragment starts with its own space.
                        pageSql.Append(" AND EndTime BETWEEN @StartTime AND @EndTime ");
                    }
                    else
                    {
                        pageSql.Append(" AND StartTime BETWEEN @StartTime AND @EndTime ");
                    }

                    if (!String.IsNullOrEmpty(name))
                    {
                        dbHelper.AddParameter("@Number", "%" + name + "%");
                        // This is the same cashier-name filter as in the count, so the pages and
                        // the page count agree.
                        pageSql.Append(" AND CashierEmployeeName LIKE @Number");
                    }

                    if (pageSize > 0)//分页
                    {
                        // pageIndex 1 gives offset 0, the first page. pageIndex 4 with pageSize 25
                        // skips 75 rows.
                        dbHelper.AddParameter("@StartIndex", pageSize * pageIndex - pageSize);
                        dbHelper.AddParameter("@EndIndex", pageSize);

                        pageSql.Append(" LIMIT @StartIndex, @EndIndex");
                    }

                    using (DbDataReader reader = dbHelper.ExecuteReader(pageSql.ToString()))
                    {
                        List<Bill> rtnList = new List<Bill>();
                        while (reader.Read())
                        {
                            Bill _bill = new Bill();
                            // Mapping by position matches the select list above; a NULL in any
                            // non-string column makes Convert throw and fails the whole call.
                            _bill.IsFromCashRegister = Convert.ToBoolean(reader[0]);
                            _bill.CanDiscountTimingCharge = Convert.ToBoolean(reader[1]);
                            _bill.CashierEmployeeId = Convert.ToInt32(reader[2]);
                            _bill.DiscountPayment = Convert.ToDecimal(reader[3]);
                            _bill.ReverseCount = Convert.ToInt32(reader[4]);
                            _bill.ServiceFee = Convert.ToDecimal(reader[5]);
                            _bill.State = Convert.ToInt32(reader[6]);
                            _bill.MinimumConsumption = Convert.ToDecimal(reader[7]);
                            _bill.TableId = Convert.ToInt32(reader[8]);
                            _bill.RestTime = Convert.ToDateTime(reader[9]);
                            _bill.ShouldPayment = Convert.ToDecimal(reader[10]);
                            _bill.CashierEmployeeName = Convert.ToString(reader[11]);
                            _bill.EndTime = Convert.ToDateTime(reader[12]);
                            _bill.CustomerNumber = Convert.ToInt32(reader[13]);
                            _bill.TableZoneName = Convert.ToString(reader[14]);
                            _bill.IsPrivileged = Convert.ToBoolean(reader[15]);
                            _bill.CanDiscountMinimumConsumption = Convert.ToBoolean(reader[16]);
                            _bill.TableCategoryId = Convert.ToInt32(reader[17]);
                            _bill.RestBillEmployeeId = Convert.ToInt32(reader[18]);
                            _bill.Memo = Convert.ToString(reader[19]);
                            _bill.BillType = Convert.ToInt32(reader[20]);
                            _bill.TableName = Convert.ToString(reader[21]);
                            _bill.CustomBillEmployeeName = Convert.ToString(reader[22]);
                            _bill.InvoiceAmount = Convert.ToDecimal(reader[23]);
                            _bill.TableZoneId = Convert.ToInt32(reader[24]);
                            _bill.TableCategoryName = Convert.ToString(reader[25]);
                            _bill.Payment = Convert.ToDecimal(reader[26]);
                            _bill.EmployeeTitle = Convert.ToString(reader[27]);
                            _bill.DiscountEmployeeId = Convert.ToInt32(reader[28]);
                            _bill.SerialNumber = Convert.ToString(reader[29]);
                            _bill.EmployeeId = Convert.ToInt32(reader[30]);
                            _bill.IsFromPad = Convert.ToBoolean(reader[31]);
                            _bill.StrategyGuid = Convert.ToString(reader[32]);
                            _bill.RoundType = Convert.ToInt32(reader[33]);
                            _bill.SendDishState = Convert.ToBoolean(reader[34]);
                            _bill.RestBillEmployeeName = Convert.ToString(reader[35]);
                            _bill.IsPaying = Convert.ToBoolean(reader[36]);
                            _bill.ModifyTime = Convert.ToDateTime(reader[37]);
                            _bill.IsFromPDA = Convert.ToBoolean(reader[38]);
                            _bill.ConnectBill = Convert.ToString(reader[39]);
                            _bill.CBTFee = Convert.ToDecimal(reader[40]);
                            _bill.PromotionId = Convert.ToInt32(reader[41]);
                            _bill.Sync = Convert.ToBoolean(reader[42]);
                            _bill.CustomBillEmployeeId = Convert.ToInt32(reader[43]);
                            _bill.StartTime = Convert.ToDateTime(reader[44]);
                            _bill.RoundAmount = Convert.ToDecimal(reader[45]);
                            _bill.LackMinimumConsumption = Convert.ToDecimal(reader[46]);
                            _bill.DiscountEmployeeName = Convert.ToString(reader[47]);
                            _bill.IsFromMobile = Convert.ToBoolean(reader[48]);
                            _bill.InvoiceNumber = Convert.ToString(reader[49]);
                            _bill.Id = Convert.ToInt32(reader[50]);
                            _bill.PaymentMemo = Convert.ToString(reader[51]);
                            rtnList.Add(_bill);
                        }
                        // An empty list, not null, is returned when nothing matches.
                        return rtnList;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures reach the caller as a plain Exception carrying only the original
                // message.
                throw new Exception(e.Message);
            }
        }
        #endregion
        #region 打折报表
        /// <summary>
        /// 获得账单-打折报表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="number"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="totalPage"></param>
        /// <returns></returns>
        public IList<Bill> GetBusinessFlowReportBySerialNumber(DateTime startTime, DateTime endTime, string number, int pageSize, int pageIndex, out int totalPage, bool canCalcBillingViaEndTime = false)
        {
            // Uses the same count-then-page scheme, matching the optional text against
            // SerialNumber. Unlike the other listings, a failure returns null rather than
            // throwing.
            totalPage = 0;
            int totalRecord = 0;
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // Only bills with State 6, shared by both queries below.
                    dbHelper.AddParameter("@State", 6);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);
                    StringBuilder pageSql = new StringBuilder();
                    pageSql.Append("select COUNT(*),1 as column from t_bill ");
                    pageSql.Append(" WHERE State=@State");
                    if (canCalcBillingViaEndTime)
                    {
                        pageSql.Append(" AND EndTime BETWEEN @StartTime AND @EndTime");
                    }
                    else
                    {
                        pageSql.Append(" AND StartTime BETWEEN @StartTime AND @EndTime");
                    }
                    if (!String.IsNullOrEmpty(number))
                    {
                        // Contains match on SerialNumber; a null or empty number adds no filter.
                        dbHelper.AddParameter("@Number", "%" + number + "%");
                        pageSql.Append(" AND SerialNumber LIKE @Number");
                    }
                    using (DbDataReader reader = dbHelper.ExecuteReader(pageSql.ToString()))
                    {
                        List<Bill> rtnList = new List<Bill>();
                        while (reader.Read())
                        {
                            totalRecord = Convert.ToInt32(reader[0].ToString());
                        }
                    }
                    if ((totalRecord > 0) && (pageSize > 0))
                    {
                        // Ceiling division: 1 record with pageSize 50 gives 50 / 50 = 1 page.
                        totalPage = (totalRecord + pageSize - 1) / pageSize;
                    }
                    // Added again with the same values, so the page query covers the counted
                    // bills.
                    dbHelper.AddParameter("@State", 6);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);

                    pageSql.Clear();
                    pageSql.Append("select IsFromCashRegister,CanDiscountTimingCharge,CashierEmployeeId,DiscountPayment,ReverseCount,ServiceFee,State,MinimumConsumption,TableId,RestTime,ShouldPayment,CashierEmployeeName,EndTime,CustomerNumber,TableZoneName,IsPrivileged,CanDiscountMinimumConsumption,TableCategoryId,RestBillEmployeeId,Memo,BillType,TableName,CustomBillEmployeeName,InvoiceAmount,TableZoneId,TableCategoryName,Payment,EmployeeTitle,DiscountEmployeeId,SerialNumber,EmployeeId,IsFromPad,StrategyGuid,RoundType,SendDishState,RestBillEmployeeName,IsPaying,ModifyTime,IsFromPDA,ConnectBill,CBTFee,PromotionId,Sync,CustomBillEmployeeId,StartTime,RoundAmount,LackMinimumConsumption,DiscountEmployeeName,IsFromMobile,InvoiceNumber,Id,PaymentMemo from t_bill ");
                    pageSql.Append(" WHERE State=@State");
                    if (canCalcBillingViaEndTime)
                    {
                        pageSql.Append(" AND EndTime BETWEEN @StartTime AND @EndTime ");
                    }
                    else
                    {
                        pageSql.Append(" AND StartTime BETWEEN @StartTime AND @EndTime ");
                    }
                    if (!String.IsNullOrEmpty(number))
                    {
                        dbHelper.AddParameter("@Number", "%" + number + "%");
                        // Repeats the SerialNumber filter from the count so the page and the page
                        // count agree.
                        pageSql.Append(" AND SerialNumber LIKE @Number");
                    }

                    if (pageSize > 0)//分页
                    {
                        // The offset is (pageIndex - 1) * pageSize, and pageSize rows are taken
                        // from there.
                        dbHelper.AddParameter("@StartIndex", pageSize * pageIndex - pageSize);
                        dbHelper.AddParameter("@EndIndex", pageSize);

                        pageSql.Append(" LIMIT @StartIndex, @EndIndex");
                    }
                    using (DbDataReader reader = dbHelper.ExecuteReader(pageSql.ToString()))
                    {
                        List<Bill> rtnList = new List<Bill>();
                        while (reader.Read())
                        {
                            Bill _bill = new Bill();
                            // Columns are read by position, following the select list above; the
                            // order must stay in step with it.
                            _bill.IsFromCashRegister = Convert.ToBoolean(reader[0]);
                            _bill.CanDiscountTimingCharge = Convert.ToBoolean(reader[1]);
                            _bill.CashierEmployeeId = Convert.ToInt32(reader[2]);
                            _bill.DiscountPayment = Convert.ToDecimal(reader[3]);
                            _bill.ReverseCount = Convert.ToInt32(reader[4]);
                            _bill.ServiceFee = Convert.ToDecimal(reader[5]);
                            _bill.State = Convert.ToInt32(reader[6]);
                            _bill.MinimumConsumption = Convert.ToDecimal(reader[7]);
                            _bill.TableId = Convert.ToInt32(reader[8]);
                            _bill.RestTime = Convert.ToDateTime(reader[9]);
                            _bill.ShouldPayment = Convert.ToDecimal(reader[10]);
                            _bill.CashierEmployeeName = Convert.ToString(reader[11]);
                            _bill.EndTime = Convert.ToDateTime(reader[12]);
                            _bill.CustomerNumber = Convert.ToInt32(reader[13]);
                            _bill.TableZoneName = Convert.ToString(reader[14]);
                            _bill.IsPrivileged = Convert.ToBoolean(reader[15]);
                            _bill.CanDiscountMinimumConsumption = Convert.ToBoolean(reader[16]);
                            _bill.TableCategoryId = Convert.ToInt32(reader[17]);
                            _bill.RestBillEmployeeId = Convert.ToInt32(reader[18]);
                            _bill.Memo = Convert.ToString(reader[19]);
                            _bill.BillType = Convert.ToInt32(reader[20]);
                            _bill.TableName = Convert.ToString(reader[21]);
                            _bill.CustomBillEmployeeName = Convert.ToString(reader[22]);
                            _bill.InvoiceAmount = Convert.ToDecimal(reader[23]);
                            _bill.TableZoneId = Convert.ToInt32(reader[24]);
                            _bill.TableCategoryName = Convert.ToString(reader[25]);
                            _bill.Payment = Convert.ToDecimal(reader[26]);
                            _bill.EmployeeTitle = Convert.ToString(reader[27]);
                            _bill.DiscountEmployeeId = Convert.ToInt32(reader[28]);
                            _bill.SerialNumber = Convert.ToString(reader[29]);
                            _bill.EmployeeId = Convert.ToInt32(reader[30]);
                            _bill.IsFromPad = Convert.ToBoolean(reader[31]);
                            _bill.StrategyGuid = Convert.ToString(reader[32]);
                            _bill.RoundType = Convert.ToInt32(reader[33]);
                            _bill.SendDishState = Convert.ToBoolean(reader[34]);
                            _bill.RestBillEmployeeName = Convert.ToString(reader[35]);
                            _bill.IsPaying = Convert.ToBoolean(reader[36]);
                            _bill.ModifyTime = Convert.ToDateTime(reader[37]);
                            _bill.IsFromPDA = Convert.ToBoolean(reader[38]);
                            _bill.ConnectBill = Convert.ToString(reader[39]);
                            _bill.CBTFee = Convert.ToDecimal(reader[40]);
                            _bill.PromotionId = Convert.ToInt32(reader[41]);
                            _bill.Sync = Convert.ToBoolean(reader[42]);
                            _bill.CustomBillEmployeeId = Convert.ToInt32(reader[43]);
                            _bill.StartTime = Convert.ToDateTime(reader[44]);
                            _bill.RoundAmount = Convert.ToDecimal(reader[45]);
                            _bill.LackMinimumConsumption = Convert.ToDecimal(reader[46]);
                            _bill.DiscountEmployeeName = Convert.ToString(reader[47]);
                            _bill.IsFromMobile = Convert.ToBoolean(reader[48]);
                            _bill.InvoiceNumber = Convert.ToString(reader[49]);
                            _bill.Id = Convert.ToInt32(reader[50]);
                            _bill.PaymentMemo = Convert.ToString(reader[51]);
                            rtnList.Add(_bill);
                        }
                        // An empty list, not null, is returned when nothing matches, so null from
                        // this method always means a failure.
                        return rtnList;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, whether from SQL, conversion or paging, is swallowed and null is
                // returned, so callers must test for null. totalPage may still hold the count if
                // only the page query failed.
                return null;
            }
        }
        #endregion

        #region 支付方式报表
        /// <summary>
        /// 获得结账支付方式报表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public IList<BusinessReportItemPayment> GetPaymentList(DateTime startTime, DateTime endTime, int state, bool canCalcBillingViaEndTime = false)
        {
            // Returns one row per payment line of each matching bill, joining t_bill to
            // t_bill_payment on BillId. A bill paid in two ways yields two rows.
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // Unlike the paged listings, the bill state comes from the caller rather than
                    // being fixed at 6.
                    dbHelper.AddParameter("@State", state);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);
                    StringBuilder sql = new StringBuilder();
                    // The third column is EndTime or StartTime to match the range filter; either
                    // way it is stored in the StartTime property below.
                    if (canCalcBillingViaEndTime)
                    {
                        sql.Append("SELECT p.`PaymentTypeName`,p.`Payment`,b.`EndTime`");
                    }
                    else
                    {
                        sql.Append("SELECT p.`PaymentTypeName`,p.`Payment`,b.`StartTime`");
                    }
                    sql.Append("FROM `t_bill` b ,t_bill_payment p ");
                    // Payment lines whose type name is '折扣' are left out, and so are bills in
                    // another state. The comma join on b.Id = p.BillId keeps only bills that have
                    // payment lines.
                    sql.Append(" WHERE b.State=@State AND p.`PaymentTypeName`<>'折扣' AND b.`Id`=p.`BillId`");
                    if (canCalcBillingViaEndTime)
                    {
                        sql.Append(" AND b.EndTime BETWEEN @StartTime AND @EndTime ");
                    }
                    else
                    {
                        sql.Append(" AND b.StartTime BETWEEN @StartTime AND @EndTime ");
                    }

                    using (DbDataReader reader = dbHelper.ExecuteReader(sql.ToString()))
                    {
                        List<BusinessReportItemPayment> rtnList = new List<BusinessReportItemPayment>();
                        while (reader.Read())
                        {
                            BusinessReportItemPayment _payment = new BusinessReportItemPayment();
                            _payment.ItemName = Convert.ToString(reader[0]);
                            // Convert.ToSingle narrows the amount to single precision, so amounts
                            // with many significant digits can lose some.
                            _payment.ItemValue = Convert.ToSingle(reader[1]);
                            _payment.StartTime = Convert.ToDateTime(reader[2]);
                            rtnList.Add(_payment);
                        }
                        // An empty list, not null, is returned when nothing matches.
                        return rtnList;
                    }
                }
            }
            catch
            {
                // Any failure becomes a bare Exception with no message and no inner exception, so
                // the cause is not visible to the caller.
                throw new Exception();
            }
        }
        #endregion

        #region 菜品小类统计表
        /// <summary>
        /// 菜品小类
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="state"></param>
        /// <param name="isPackageDish">是否是套餐，菜品</param>
        /// <param name="canCalcBillingViaEndTime"></param>
        /// <returns></returns>
        public IList<BusinessReportItemPayment> GetPaymentListByCategory(DateTime startTime, DateTime endTime, int state, int isPackageDish, bool canCalcBillingViaEndTime = false)
        {
            // Returns one row per dish line of each matching bill, valued at Number * Price and
            // labelled with both a top-level category name and the line's own category name.
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    dbHelper.AddParameter("@State", state);
                    // isPackageDish is compared directly with f.IsPackage, so one call returns
                    // either package lines or non-package lines, never both.
                    dbHelper.AddParameter("@PackageDish", isPackageDish);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);
                    StringBuilder sql = new StringBuilder();
                    // Only the returned time column differs between the two branches; it follows
                    // the range filter chosen below.
                    if (canCalcBillingViaEndTime)
                    {
                        sql.Append("SELECT fc.`Name` AS 'ItemName',f.`Number`*f.`Price` AS 'ItemValue',b.`EndTime`, f.`CategoryId`, fc2.`Name` AS 'ParentName' FROM  t_bill b , t_bill_dish f, t_dish_category fc,t_dish_category fc2 WHERE b.`Id`=f.`BillId` ");
                    }
                    else
                    {
                        sql.Append("SELECT fc.`Name` AS 'ItemName',f.`Number`*f.`Price` AS 'ItemValue',b.`StartTime`, f.`CategoryId`, fc2.`Name` AS 'ParentName' FROM  t_bill b , t_bill_dish f, t_dish_category fc,t_dish_category fc2 WHERE b.`Id`=f.`BillId` ");
                    }
                    // The bill state comes from the caller, and the package flag is applied to
                    // each dish line.
                    sql.Append(" AND b.State=@State AND f.IsPackage=@PackageDish ");
                    if (canCalcBillingViaEndTime)
                    {
                        sql.Append(" AND b.EndTime BETWEEN @StartTime AND @EndTime ");
                    }
                    else
                    {
                        sql.Append(" AND b.StartTime BETWEEN @StartTime AND @EndTime ");
                    }
                    // fc.CategoryId = 0 marks a top-level category. A line whose own category is
                    // top-level matches the first branch, with fc and fc2 the same row. A line
                    // whose category's parent is top-level matches the second branch. Example: a
                    // dish in category 12 under top-level 3 gives ItemName = name of 3, ParentName
                    // = name of 12 and ItemId 12. A dish directly in 3 gives both names from 3 and
                    // ItemId 3. Deeper nesting matches neither branch and those lines drop out.
                    sql.Append(" AND ((f.`CategoryId`=fc.`Id` AND fc.`CategoryId`=0 AND fc2.`Id`=fc.Id) OR (f.`CategoryId`=fc2.`Id` AND fc2.`CategoryId`=fc.Id AND fc.`CategoryId`=0))");
                    using (DbDataReader reader = dbHelper.ExecuteReader(sql.ToString()))
                    {
                        List<BusinessReportItemPayment> rtnList = new List<BusinessReportItemPayment>();
                        while (reader.Read())
                        {
                            BusinessReportItemPayment _payment = new BusinessReportItemPayment();
                            _payment.ItemName = Convert.ToString(reader[0]);
                            // Convert.ToSingle narrows Number * Price to single precision.
                            _payment.ItemValue = Convert.ToSingle(reader[1]);
                            _payment.StartTime = Convert.ToDateTime(reader[2]);
                            // ItemId carries the dish line's own CategoryId, not the id of the
                            // top-level category in ItemName.
                            _payment.ItemId = Convert.ToInt32(reader[3]);
                            // ParentName holds fc2's name, which in the two-level case is the
                            // dish's own category and in the top-level case equals ItemName.
                            _payment.ParentName = Convert.ToString(reader[4]);
                            rtnList.Add(_payment);
                        }
                        return rtnList;
                    }
                }
            }
            catch
            {
                // Any failure becomes a bare Exception with no message and no inner exception.
                throw new Exception();
            }
        }
        #endregion
        #region 营业报表
        /// <summary>
        /// 获得营业统计报表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public IList<BusinessReportBill> GetPaymentTotal(DateTime startTime, DateTime endTime, int state, bool canCalcBillingViaEndTime = false)
        {
            // Returns one row per matching bill with its amounts, table and customer count,
            // without any grouping.
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // The bill state comes from the caller rather than being fixed.
                    dbHelper.AddParameter("@State", state);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);
                    StringBuilder sql = new StringBuilder();
                    // Column 0 follows the switch, holding EndTime or StartTime to match the range
                    // filter.
                    if (canCalcBillingViaEndTime)
                    {
                        sql.Append("SELECT EndTime,ShouldPayment,Payment,TableId,TableName,CustomerNumber,ConnectBill");
                    }
                    else
                    {
                        sql.Append("SELECT StartTime,ShouldPayment,Payment,TableId,TableName,CustomerNumber,ConnectBill");
                    }
                    sql.Append(" FROM  `t_bill` b ");
                    sql.Append(" WHERE b.State=@State ");
                    if (canCalcBillingViaEndTime)
                    {
                        sql.Append(" AND b.EndTime BETWEEN @StartTime AND @EndTime ");
                    }
                    else
                    {
                        sql.Append(" AND b.StartTime BETWEEN @StartTime AND @EndTime ");
                    }
                    // Drops bills that have Payment 0 and a non-empty ConnectBill; IFNULL makes a
                    // NULL ConnectBill count as empty. So Payment 0 with ConnectBill 'X' is
                    // dropped, Payment 0 with NULL is kept, and Payment 50 with 'X' is kept.
                    sql.Append(" AND (NOT (`Payment`=0 AND IFNULL(`ConnectBill`,'')<>''))");//不统计联单账单
                    using (DbDataReader reader = dbHelper.ExecuteReader(sql.ToString()))
                    {
                        List<BusinessReportBill> rtnList = new List<BusinessReportBill>();
                        while (reader.Read())
                        {
                            BusinessReportBill _bill = new BusinessReportBill();
                            // Holds EndTime instead when canCalcBillingViaEndTime is true, because
                            // column 0 follows that switch.
                            _bill.StartTime = Convert.ToDateTime(reader[0]);
                            // Both amounts are narrowed to single precision by Convert.ToSingle.
                            _bill.ShouldPayment = Convert.ToSingle(reader[1]);
                            _bill.Payment = Convert.ToSingle(reader[2]);
                            // TableId and TableName are stored in SpaceId and SpaceTitle.
                            _bill.SpaceId = Convert.ToInt32(reader[3]);
                            _bill.SpaceTitle = Convert.ToString(reader[4]);
                            _bill.CustomerNumber = Convert.ToInt32(reader[5]);
                            // A NULL ConnectBill comes back as an empty string, because
                            // Convert.ToString maps DBNull to empty.
                            _bill.ConnectBill = Convert.ToString(reader[6]);
                            rtnList.Add(_bill);
                        }
                        return rtnList;
                    }
                }
            }
            catch
            {
                // Any failure becomes a bare Exception with no message and no inner exception.
                throw new Exception();
            }
        }
        #endregion

        #region 签单统计
        /// <summary>
        /// 获得签单统计
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public IList<BusinessReportItemPayment> GetPaymentListBySign(DateTime startTime, DateTime endTime, int state, bool canCalcBillingViaEndTime = false)
        {
            // Returns one row per matching payment line whose type name is '签单', labelled with the
            // name of the t_Cooperation record linked to its bill.
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // The bill state comes from the caller.
                    dbHelper.AddParameter("@State", state);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);
                    StringBuilder sql = new StringBuilder();
                    if (canCalcBillingViaEndTime)
                    {
                        // The derived table bcop keeps, for each BillId, only the
                        // t_bill_cooperation row with the highest Id, so each payment line is
                        // reported once, under that link. The inner joins drop bills with no link,
                        // and links whose CooperationId has no t_Cooperation row.
                        sql.Append("SELECT b.`EndTime`,cop.`Name`,p.`Payment`,bcop.CooperationId " +
                                    " FROM `t_bill` b " +
                                    " JOIN t_bill_payment p ON b.`Id`=p.`BillId` " +
                                    " JOIN (SELECT Id,BillId,CooperationId,CustomerName,PayStyle,IsPaid,PaidDate,Memo, " +
                                    " CreateTime,CreateUser,CreateTime,CreateUser,sync " +
                                    " FROM t_bill_cooperation sbc1 ,(SELECT MAX(id) nid FROM t_bill_cooperation bc GROUP BY bc.BillId " +
                                    " ) sbnbc " +
                                    " WHERE sbc1.Id =sbnbc.nid) bcop ON b.`Id`=bcop.`BillId` " +
                                    " JOIN t_Cooperation cop ON cop.`Id`=bcop.`CooperationId` " +
                                    " ");
                    }
                    else
                    {
                        // These are the same joins as the branch above; only the returned time
                        // column differs.
                        sql.Append("SELECT b.`StartTime`,cop.`Name`,p.`Payment`,bcop.CooperationId " +
                                    " FROM `t_bill` b " +
                                    " JOIN t_bill_payment p ON b.`Id`=p.`BillId` " +
                                    " JOIN (SELECT Id,BillId,CooperationId,CustomerName,PayStyle,IsPaid,PaidDate,Memo, " +
                                    " CreateTime,CreateUser,CreateTime,CreateUser,sync " +
                                    " FROM t_bill_cooperation sbc1 ,(SELECT MAX(id) nid FROM t_bill_cooperation bc GROUP BY bc.BillId " +
                                    " ) sbnbc " +
                                    " WHERE sbc1.Id =sbnbc.nid) bcop ON b.`Id`=bcop.`BillId` " +
                                    " JOIN t_Cooperation cop ON cop.`Id`=bcop.`CooperationId` " +
                                    " ");
                    }
                    // This WHERE follows the joins, so it filters the joined rows, removing bills
                    // in another state or outside the range.
                    sql.Append(" WHERE b.State=@State ");
                    if (canCalcBillingViaEndTime)
                    {
                        sql.Append(" AND b.EndTime BETWEEN @StartTime AND @EndTime ");
                    }
                    else
                    {
                        sql.Append(" AND b.StartTime BETWEEN @StartTime AND @EndTime ");
                    }
                    // Only payment lines of type '签单' are kept; the bill's other payment lines
                    // don't appear.
                    sql.Append(" AND p.`PaymentTypeName`='签单' ");
                    using (DbDataReader reader = dbHelper.ExecuteReader(sql.ToString()))
                    {
                        List<BusinessReportItemPayment> rtnList = new List<BusinessReportItemPayment>();
                        while (reader.Read())
                        {
                            BusinessReportItemPayment _payment = new BusinessReportItemPayment();
                            // Column 0 is EndTime or StartTime, depending on the switch, and goes
                            // into StartTime either way.
                            _payment.StartTime = Convert.ToDateTime(reader[0]);
                            _payment.ItemName = Convert.ToString(reader[1]);
                            // The signed amount is narrowed to single precision.
                            _payment.ItemValue = Convert.ToSingle(reader[2]);
                            // ItemId is the CooperationId, which tells cooperations apart even
                            // when two share a name.
                            _payment.ItemId = Convert.ToInt32(reader[3]);
                            rtnList.Add(_payment);
                        }
                        return rtnList;
                    }
                }
            }
            catch
            {
                // Any failure becomes a bare Exception with no message and no inner exception.
                throw new Exception();
            }
        }


        #endregion

        /// <summary>
        /// 获得账单人数或包厢统计
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="state"></param>
        /// <param name="canCalcBillingViaEndTime"></param>
        /// <returns></returns>
        public List<List<Object>> GetBillCustomerOrTable(DateTime startTime, DateTime endTime, int state, bool canCalcBillingViaEndTime = false)
        {
            // Returns raw rows of four values per matching bill: [0] customer count, [1] the
            // chosen timestamp, [2] table name and [3] the text 'day'.
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // The bill state comes from the caller.
                    dbHelper.AddParameter("@State", state);
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);
                    StringBuilder sql = new StringBuilder();
                    if (canCalcBillingViaEndTime)
                    {
                        // The 'shift' column is the constant text 'day' for every row; this query
                        // assigns no other shift.
                        sql.Append("SELECT CustomerNumber AS 'cnum',EndTime AS Time, TableName, 'day' AS 'shift' FROM  `t_bill` b ");
                    }
                    else
                    {
                        sql.Append("SELECT CustomerNumber AS 'cnum',StartTime AS Time, TableName, 'day' AS 'shift' FROM  `t_bill` b ");
                    }
                    sql.Append(" WHERE b.State=@State ");
                    // The range column matches the timestamp returned in position 1.
                    if (canCalcBillingViaEndTime)
                    {
                        sql.Append(" AND b.EndTime BETWEEN @StartTime AND @EndTime ");
                    }
                    else
                    {
                        sql.Append(" AND b.StartTime BETWEEN @StartTime AND @EndTime ");
                    }

                    // Rows copy the reader's values as they are, so a NULL CustomerNumber or
                    // TableName arrives as DBNull.Value.
                    List<List<Object>> result = new List<List<Object>>();
                    using (DbDataReader reader = dbHelper.ExecuteReader(sql.ToString()))
                    {
                        while (reader.Read())
                        {
                            List<Object> rowList = new List<Object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                rowList.Add(reader[i]);
                            }
                            result.Add(rowList);
                        }
                        // An empty outer list, not null, is returned when no bill matches.
                        return result;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures reach the caller as a plain Exception carrying only the original
                // message.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 菜品销售情况
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="canCalcBillingViaEndTime"></param>
        /// <returns></returns>
        public List<ViewBillDishReport> GetBillDishReport(DateTime startTime, DateTime endTime, bool canCalcBillingViaEndTime = false)
        {
            // Aggregates sales per dish and price from t_bill_dish alone, filtering on its own
            // BillStartTime and BillEndTime columns instead of joining t_bill. No bill state is
            // checked.
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    dbHelper.AddParameter("@StartTime", startTime);
                    dbHelper.AddParameter("@EndTime", endTime);
                    StringBuilder sql = new StringBuilder();
                    // NULL category ids and names come back as 0 and '' through ifnull. Over each
                    // group, SalesVolume sums Number, SalesAmount sums Number * Price, and
                    // OriginalAmount sums Number * OriginalPrice.
                    sql.Append("select bd.[DishId],bd.[DishName],bd.[Unit],bd.[Price],ifnull(bd.[CategoryId],0) as CategoryId ,ifnull(bd.[CategoryName],'') as CategoryName, " +
                        "sum(bd.[Number]) as SalesVolume,sum(bd.[Number]*bd.[Price]) as SalesAmount,sum(bd.[Number]*bd.[OriginalPrice]) as OriginalAmount " + 
                        "FROM t_bill_dish bd ");
                    // 1=1 lets every later condition start with AND.
                    sql.Append(" WHERE 1=1");
                    // Assigned and bound only in start-time mode.
                    DateTime minEndTime;
                    if (canCalcBillingViaEndTime)
                    {
                        // End-time mode needs only BillEndTime inside the range, inclusive at both
                        // ends.
                        sql.Append(" AND [BillEndTime] BETWEEN @StartTime AND @EndTime ");
                    }
                    else
                    {
                        // new DateTime() is DateTime.MinValue, so start-time mode also needs
                        // BillEndTime later than that value. A NULL BillEndTime fails the
                        // comparison, and the line is left out.
                        minEndTime = new DateTime();
                        dbHelper.AddParameter("@EndMinTime", minEndTime);
                        sql.Append(" AND( [BillStartTime] BETWEEN @StartTime AND @EndTime AND [BillEndTime] > @EndMinTime) ");
                    }

                    // Grouping by DishId and Price gives one row per dish per price, so dish 7
                    // sold 3 at 12 and 2 at 10 gives two rows. If both sales are at 12 with
                    // OriginalPrice 15, there is one row with SalesVolume 5, SalesAmount 60 and
                    // OriginalAmount 75.
                    sql.Append(" group by bd.[DishId] ,bd.[Price] ");
                    // Rows come sorted by category id, with uncategorized dishes, whose NULL shows
                    // as 0, among the lowest ids.
                    sql.Append(" order by bd.[CategoryId] asc ");

                    List<ViewBillDishReport> list = new List<ViewBillDishReport>();

                    using (DbDataReader reader = dbHelper.ExecuteReader(sql.ToString()))
                    {
                        while (reader.Read())
                        {
                            // The row is first copied into a list and then converted by position,
                            // 0 for DishId through 8 for OriginalAmount, following the select
                            // list.
                            List<Object> rowList = new List<Object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                rowList.Add(reader[i]);
                            }

                            // Every numeric value except the ids is narrowed to float. DishName,
                            // Unit and CategoryId aren't in the GROUP BY, so each comes from one
                            // row of its group.
                            ViewBillDishReport viewDish = new ViewBillDishReport
                            {
                                DishId = Convert.ToInt32(rowList[0]),
                                DishName = Convert.ToString(rowList[1]),
                                Unit = Convert.ToString(rowList[2]),
                                Price = Convert.ToSingle(rowList[3]),
                                CategoryId = Convert.ToInt32(rowList[4]),
                                CategroyName = Convert.ToString(rowList[5]),
                                SalesVolume = Convert.ToSingle(rowList[6]),
                                SalesAmount = Convert.ToSingle(rowList[7]),
                                OriginalAmount = Convert.ToSingle(rowList[8])
                            };
                            list.Add(viewDish);
                        }

                        // An empty list, not null, is returned when no dish line matches.
                        return list;
                    }

                }
            }
            catch (Exception e)
            {
                // Failures reach the caller as a plain Exception carrying only the original
                // message.
                throw new Exception(e.Message);
            }
        }
    }
}
