/*
 * Stores cashier handover records through a TransferDao and totals the finished bills in a
 * handover window. GetTransferDate picks the window start. GetTransferDetail and the GetFormated
 * methods then query finished bills in that window. These queries filter by bill end time or start
 * time, depending on canCalcBillingViaEndTime, and optionally by one cashier. All summary queries
 * go through GetRows, which binds the shared parameters and returns each result row as a list of
 * column values in select order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services.DAL.Dao;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 交接班仓储：交接记录和交接时段内已结账账单的统计
    /// </summary>
    public class TransferRepository
    {
        /// <summary>
        /// Used only by Insert and GetList; the summary queries use DatabaseHelper directly.
        /// </summary>
        private TransferDao transferDao;
        public TransferRepository()
        {
            transferDao = new TransferDao();
        }

        public Transfer Insert(Transfer transfer)
        {
            return transferDao.Insert(transfer);
        }

        /// <summary>
        /// 交接记录，isOnlyCurrent时只取该收银员的
        /// </summary>
        public IList<Transfer> GetList(int cashierId, bool isOnlyCurrent)
        {
            // When isOnlyCurrent is false the dictionary stays empty, and no cashier condition is
            // passed to the DAO.
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dbCondition = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            if (isOnlyCurrent)
            {
                dbCondition.Add("CashierId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, cashierId));
            }
            return transferDao.GetList(dbCondition);
        }

        /// <summary>
        /// 本次交接的时段：从上次交接结束（没有交接过时从第一张已结账账单）到现在
        /// </summary>
        public bool GetTransferDate(int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime, out DateTime startDate, out DateTime endDate)
        {
            // Both bounds start at now. If neither query below finds a time, the window runs from
            // now to now.
            endDate = DateTime.Now;
            startDate = endDate;
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                // Always bound, but the SQL refers to it only when isOnlyCurrent adds the cashier
                // condition.
                dbHelper.AddParameter("@CashierId", cashierId);
                // The latest handover end time is taken; with isOnlyCurrent, only that cashier's
                // handovers count.
                object last = dbHelper.ExecuteScalar("SELECT MAX(EndTime) FROM t_transfer" + (isOnlyCurrent ? " WHERE CashierId=@CashierId" : ""));
                if (last != null && !Convert.IsDBNull(last))
                {
                    startDate = Convert.ToDateTime(last);
                    // A previous handover fixes the start, so the bill fallback below is skipped.
                    return true;
                }
                // Finished is the only bill state counted, and this parameter is bound only on the
                // fallback path.
                dbHelper.AddParameter("@State", (int)QuavenorEnums.EnumBillState.Finished);
                string timeColumn = canCalcBillingViaEndTime ? "EndTime" : "StartTime";
                // The column name comes from the flag and is concatenated into the SQL. The
                // earliest finished bill time becomes the start. For example, with no handovers
                // and the first finished bill at 09:00, the window runs from 09:00 to now.
                object first = dbHelper.ExecuteScalar("SELECT MIN(" + timeColumn + ") FROM t_bill WHERE State=@State" + (isOnlyCurrent ? " AND CashierEmployeeId=@CashierId" : ""));
                if (first != null && !Convert.IsDBNull(first))
                {
                    startDate = Convert.ToDateTime(first);
                }
            }
            // Returns true on every path, including when no start was found and the window is
            // empty.
            return true;
        }

        /// <summary>
        /// 交接时段内的收款：现金、银行卡、会员卡按结账方式汇总，其他为总营业额减去这三项
        /// </summary>
        public ViewTransfer GetTransferDetail(int cashierId, DateTime startTime, DateTime endTime, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
        {
            ViewTransfer transfer = new ViewTransfer
            {
                CashierId = cashierId,
                StartTime = startTime,
                EndTime = endTime
            };
            // Each payment row is (payment method name, amount), and amounts for the same name are
            // added up.
            foreach (List<object> row in GetFormatedBillPayment(startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime))
            {
                float payment = Convert.ToSingle(row[1]);
                switch (Convert.ToString(row[0]))
                {
                    // Only these three names match exactly. Any other method ends up in OtherMoney
                    // through the subtraction below.
                    case "现金":
                        transfer.CashMoney += payment;
                        break;
                    case "银行卡":
                        transfer.BandCardMoney += payment;
                        break;
                    case "会员卡":
                        transfer.RechargeCardMoney += payment;
                        break;
                }
            }
            // The bill summary is one row of (receivable, discount, received). Column 2, the
            // received total, becomes TotalMoney; with no row, TotalMoney stays 0.
            List<List<object>> bill = GetFormatedBill(startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime);
            if (bill.Count > 0)
            {
                transfer.TotalMoney = Convert.ToSingle(bill[0][2]);
            }
            transfer.TotalCashMoney = transfer.CashMoney + transfer.MemberRechargeMoney;
            // For example, TotalMoney 500 with cash 200, bank card 100 and member card 50 gives
            // OtherMoney 150.
            transfer.OtherMoney = transfer.TotalMoney - transfer.CashMoney - transfer.BandCardMoney - transfer.RechargeCardMoney;
            return transfer;
        }

        /// <summary>
        /// 时段内（该收银员）是否有state状态的账单
        /// </summary>
        public bool GetTansferBillAny(DateTime startTime, DateTime endTime, int cashierId, int state, bool canCalcBillingViaEndTime)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@State", state);
                dbHelper.AddParameter("@StartTime", startTime);
                dbHelper.AddParameter("@EndTime", endTime);
                dbHelper.AddParameter("@CashierId", cashierId);
                // The flag picks the statement variant that filters by end time rather than the
                // default one.
                using (var reader = dbHelper.ExecuteReader(canCalcBillingViaEndTime ? SQLConfig.TRANSFER_ANYBILL_SQL_FINISHTIME_ONLY_VIA_ENDTIME : SQLConfig.TRANSFER_ANYBILL_SQL_FINISHTIME))
                {
                    // Returns true as soon as one row exists; nothing beyond the first row is
                    // read.
                    return reader.Read();
                }
            }
        }

        /// <summary>
        /// 应收、优惠、实收合计（一行三列）
        /// </summary>
        public List<List<object>> GetFormatedBill(DateTime startTime, DateTime endTime, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
        {
            // There are four variants: one flag picks the cashier-only or all-cashier statement,
            // and the other picks its end-time or default time form.
            string sql = isOnlyCurrent
                ? (canCalcBillingViaEndTime ? SQLConfig.BILL_SQL_TEMPLETE_ONLY_VIA_ENDTIME : SQLConfig.BILL_SQL_TEMPLETE_ONLY)
                : (canCalcBillingViaEndTime ? SQLConfig.BILL_SQL_TEMPLETE_VIA_ENDTIME : SQLConfig.BILL_SQL_TEMPLETE);
            // Passing null category ids means no @CategoryId parameters are bound.
            return GetRows(sql, startTime, endTime, cashierId, null);
        }

        /// <summary>
        /// 按结账方式汇总的收款（结账方式名称，金额）
        /// </summary>
        public List<List<object>> GetFormatedBillPayment(DateTime startTime, DateTime endTime, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
        {
            string sql = isOnlyCurrent
                ? (canCalcBillingViaEndTime ? SQLConfig.BILL_PAYMENT_SQL_TEMPLETE_ONLY_VIA_ENDTIME : SQLConfig.BILL_PAYMENT_SQL_TEMPLETE_ONLY)
                : (canCalcBillingViaEndTime ? SQLConfig.BILL_PAYMENT_SQL_TEMPLETE_VIA_ENDTIME : SQLConfig.BILL_PAYMENT_SQL_TEMPLETE);
            return GetRows(sql, startTime, endTime, cashierId, null);
        }

        /// <summary>
        /// 台数和人数（一行两列）
        /// </summary>
        public List<List<object>> GetFormatedTableCount(DateTime startTime, DateTime endTime, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
        {
            string sql = isOnlyCurrent
                ? (canCalcBillingViaEndTime ? SQLConfig.TABLE_COUNT_SQL_TEMPLETE_ONLY_VIA_ENDTIME : SQLConfig.TABLE_COUNT_SQL_TEMPLETE_ONLY)
                : (canCalcBillingViaEndTime ? SQLConfig.TABLE_COUNT_SQL_TEMPLETE_VIA_ENDTIME : SQLConfig.TABLE_COUNT_SQL_TEMPLETE);
            return GetRows(sql, startTime, endTime, cashierId, null);
        }

        /// <summary>
        /// 所选分类（逗号分隔的Id）菜品的销售（菜名，价格，数量，分类Id），同一分类的行相连
        /// </summary>
        public List<List<object>> GetFormatedDishCategory(string categoryIds, DateTime startTime, DateTime endTime, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
        {
            // Blank entries are dropped, so "3,,7" gives [3, 7]. A non-numeric entry makes
            // Convert.ToInt32 throw a FormatException.
            List<int> ids = categoryIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => Convert.ToInt32(s)).ToList();
            if (ids.Count == 0)
            {
                // With no ids there is nothing to match, so no query runs and an empty result is
                // returned.
                return new List<List<object>>();
            }
            // Each id becomes its own parameter: [3, 7] gives IN (@CategoryId0,@CategoryId1).
            // GetRows then binds @CategoryId0=3 and @CategoryId1=7 by the same index.
            string sql = SQLConfig.TRANSFER_SALES_SQL + TimeFilter(canCalcBillingViaEndTime) + (isOnlyCurrent ? " and b.[CashierEmployeeId]=@CashierId" : "")
                + " WHERE bf.[CategoryId] IN (" + string.Join(",", ids.Select((id, i) => "@CategoryId" + i)) + ")"
                + " GROUP BY bf.[CategoryId],bf.DishName,bf.Price ORDER BY bf.[CategoryId]";
            return GetRows(sql, startTime, endTime, cashierId, ids);
        }

        /// <summary>
        /// 赠菜（价格为0的菜）汇总（菜名，价格或原价，数量）
        /// </summary>
        public List<List<object>> GetTransferPresent(DateTime startTime, DateTime endTime, int cashierId, bool showOriginalPrice, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
        {
            // The GROUP BY uses the same price column that is shown, original or current. Rows
            // with the same dish name but different prices therefore stay separate.
            string sql = (showOriginalPrice ? SQLConfig.TRANSFER_PRESENT_SQL_SHOWORIGINALPRICE : SQLConfig.TRANSFER_PRESENT_SQL)
                + " AND b.[State]=@State" + TimeFilter(canCalcBillingViaEndTime) + (isOnlyCurrent ? " AND b.[CashierEmployeeId]=@CashierId" : "")
                + (showOriginalPrice ? " GROUP BY bf.DishName,bf.OriginalPrice" : " GROUP BY bf.DishName,bf.Price");
            return GetRows(sql, startTime, endTime, cashierId, null);
        }

        private static string TimeFilter(bool canCalcBillingViaEndTime)
        {
            // BETWEEN includes both ends, so a bill stamped exactly at startTime or endTime
            // counts.
            return canCalcBillingViaEndTime ? " and b.[EndTime] between @StartTime and @EndTime" : " and b.[StartTime] between @StartTime and @EndTime";
        }

        /// <summary>
        /// 已结账账单上的查询，每行的各列按顺序放进一个列表
        /// </summary>
        private static List<List<object>> GetRows(string sql, DateTime startTime, DateTime endTime, int cashierId, List<int> categoryIds)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                // These four parameters are bound for every query, so any statement text may refer
                // to any of them.
                dbHelper.AddParameter("@State", (int)QuavenorEnums.EnumBillState.Finished);
                dbHelper.AddParameter("@StartTime", startTime);
                dbHelper.AddParameter("@EndTime", endTime);
                dbHelper.AddParameter("@CashierId", cashierId);
                if (categoryIds != null)
                {
                    for (int i = 0; i < categoryIds.Count; i++)
                    {
                        // The names @CategoryId0, @CategoryId1 and so on line up by index with the
                        // placeholders GetFormatedDishCategory wrote.
                        dbHelper.AddParameter("@CategoryId" + i, categoryIds[i]);
                    }
                }
                List<List<object>> rows = new List<List<object>>();
                using (var reader = dbHelper.ExecuteReader(sql))
                {
                    while (reader.Read())
                    {
                        List<object> row = new List<object>();
                        // Values are kept raw and in select order, DBNull included, so callers
                        // convert them by position.
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row.Add(reader[i]);
                        }
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }
    }
}
