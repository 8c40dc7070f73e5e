/*
 * Reads custom bill print records whose CreateTime falls in a range, using a hand-written SQL
 * query through DatabaseHelper and mapping each row by column position. Update, Delete and Insert
 * are passed straight to CustomBillPrintRecordDao. The class does not implement IRepository, so it
 * has no Get or GetAll.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
 

namespace Quavenor.Services.DAL.Repository
{
    public class CustomBillPrintRecordRepository
    {
        private CustomBillPrintRecordDao customBillPrintRecordDao;
        public CustomBillPrintRecordRepository()
        {
            customBillPrintRecordDao = new CustomBillPrintRecordDao();
        }

        /// <summary>
        /// 根据签单时间查询查询记录集。
        /// </summary>
        /// <param name="from">查询起始时间</param>
        /// <param name="to">查询截至时间</param>
        /// <returns>记录集</returns>
        public IList<CustomBillPrintRecord> GetListByCreateTime(System.DateTime from, System.DateTime to)
        {
            using (DatabaseHelper dbh = new DatabaseHelper())
            {
                // Values are bound as parameters, not pasted into the SQL text; SQL BETWEEN
                // includes both the from and to values.
                dbh.AddParameter("@from", from);
                dbh.AddParameter("@to", to);
                using (DbDataReader dr = dbh.ExecuteReader(@"
                    select PrintByEmployeeName,CashierEmployeeId,TableName,BillId,
                        CreateTime,PrintByEmployeeId,TableId,CashierEmployeeName,BillEndTime,
                        PrintContent,Id,BillStartTime from t_custom_bill_print_record 
                    where CreateTime between @from and @to"))
                {
                    // A range with no matches returns an empty list, not null.
                    List<CustomBillPrintRecord> list = new List<CustomBillPrintRecord>();
                    while (dr.Read())
                    {
                        // Indexes 0 to 11 follow the order of the select list, so reordering or
                        // adding columns there means renumbering every line below. A NULL in an
                        // integer or date column makes Convert throw, because Convert cannot turn
                        // DBNull into a number or DateTime; a NULL text column becomes an empty
                        // string. TableId is read as a 64-bit value, unlike the other ids.
                        CustomBillPrintRecord entry = new CustomBillPrintRecord
                        {
                            PrintByEmployeeName = Convert.ToString(dr[0]),
                            CashierEmployeeId = Convert.ToInt32(dr[1]),
                            TableName = Convert.ToString(dr[2]),
                            BillId = Convert.ToInt32(dr[3]),
                            CreateTime = Convert.ToDateTime(dr[4]),
                            PrintByEmployeeId = Convert.ToInt32(dr[5]),
                            TableId = Convert.ToInt64(dr[6]),
                            CashierEmployeeName = Convert.ToString(dr[7]),
                            BillEndTime = Convert.ToDateTime(dr[8]),
                            PrintContent = Convert.ToString(dr[9]),
                            Id = Convert.ToInt32(dr[10]),
                            BillStartTime = Convert.ToDateTime(dr[11])
                        };
                        list.Add(entry);
                    }
                    return list;
                }
            }
        }

        public bool Update(CustomBillPrintRecord o)
        {
            return this.customBillPrintRecordDao.Update(o);
        }

        public bool Delete(CustomBillPrintRecord o)
        {
            return this.customBillPrintRecordDao.Delete(o);
        }

        public bool Delete(int id)
        {
            return this.customBillPrintRecordDao.Delete(id);
        }

        public CustomBillPrintRecord Insert(CustomBillPrintRecord o)
        {
            return this.customBillPrintRecordDao.Insert(o);
        }

        public void Insert(List<CustomBillPrintRecord> list)
        {
            this.customBillPrintRecordDao.Insert(list);
        }
    }
}
