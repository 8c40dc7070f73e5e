/*
 * Records in t_printer_log each ticket sent to a printer and how far it got. Single rows and
 * batches go in through a PrinterLogDao. State is changed either by log Id or for every row of one
 * queue entry. Reads filter by state, by queue id, or by a time range with optional table, bill
 * and employee filters, and Delete removes a whole time range.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// t_printer_log: one row per ticket sent to a printer, found by the queue row's Id; State
    /// tells how far the print went.
    /// </summary>
    public class PrinterLogRepository
    {
        /// <summary>
        /// One DAO per repository, used by the single-row and list methods.
        /// </summary>
        private PrinterLogDao printerLogDao;
        public PrinterLogRepository()
        {
            printerLogDao = new PrinterLogDao();
        }

        public PrinterLog Get(int id)
        {
            return printerLogDao.Get(id);
        }

        public PrinterLog Insert(PrinterLog o)
        {
            return printerLogDao.Insert(o);
        }

        public void Insert(List<PrinterLog> list)
        {
            printerLogDao.Insert(list);
        }

        public bool UpdateState(int id, int state)
        {
            // Only the State column of the row with this Id is updated, and the result comes from
            // the DAO.
            return printerLogDao.Update(id, new Dictionary<string, object> { { "State", state } });
        }

        public bool UpdatePrinterLogStateByPrinterQueueId(int printerQueueId, int state)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@State", state);
                dbHelper.AddParameter("@PrinterQueueId", printerQueueId);
                // Changes State on every log row of that queue entry. The result is true when at
                // least one row changed.
                return dbHelper.ExecuteNonQuery(SQLConfig.PRINTER_LOG_UPDATE_STATE_BY_QUEUE_ID) > 0;
            }
        }

        public int GetCountByState(int state)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@State", state);
                // Convert.ToInt32 turns the scalar count into an int; a null scalar becomes 0.
                return Convert.ToInt32(dbHelper.ExecuteScalar(SQLConfig.PRINTER_LOG_GET_COUNT_BY_STATE));
            }
        }

        public IList<PrinterLog> GetListByState(int state)
        {
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dc = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            dc.Add("State", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, state));
            // A single equality condition on State; GetListByQueueId uses the same shape on
            // PrinterQueueId.
            return printerLogDao.GetList(dc);
        }

        public IList<PrinterLog> GetListByQueueId(int printerQueueId)
        {
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dc = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            dc.Add("PrinterQueueId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, printerQueueId));
            return printerLogDao.GetList(dc);
        }

        /// <summary>
        /// The rows created between from and to; an empty tableName or employeeName and a billId
        /// of 0 don't filter. Newest first.
        /// </summary>
        public IList<PrinterLog> GetList(DateTime from, DateTime to, string tableName, int billId, string employeeName)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                // Each optional filter below is appended with AND. The base statement must
                // therefore already end inside a WHERE clause, and it must use @From and @To.
                string sql = SQLConfig.PRINTER_LOG_GET_LIST_BY_TIME;
                dbHelper.AddParameter("@From", from);
                dbHelper.AddParameter("@To", to);
                if (!string.IsNullOrEmpty(tableName))
                {
                    // Filter values go in as parameters, not literal text. For example, tableName
                    // "A1" with billId 0 and no employee adds only the TableTitle condition.
                    sql += " AND `TableTitle`=@TableTitle";
                    dbHelper.AddParameter("@TableTitle", tableName);
                }
                if (billId != 0)
                {
                    sql += " AND `BillId`=@BillId";
                    dbHelper.AddParameter("@BillId", billId);
                }
                if (!string.IsNullOrEmpty(employeeName))
                {
                    sql += " AND `EmployeeName`=@EmployeeName";
                    dbHelper.AddParameter("@EmployeeName", employeeName);
                }
                // ORDER BY must come last, after every optional filter.
                sql += " ORDER BY `Id` DESC";
                List<PrinterLog> list = new List<PrinterLog>();
                using (DbDataReader reader = dbHelper.ExecuteReader(sql))
                {
                    while (reader.Read())
                    {
                        // Columns are read by name. The "as string" casts give null for NULL text
                        // columns, while the integer and time columns go through Convert.
                        list.Add(new PrinterLog
                        {
                            Id = Convert.ToInt32(reader["Id"]),
                            PrinterQueueId = Convert.ToInt32(reader["PrinterQueueId"]),
                            Text = reader["Text"] as string,
                            TableTitle = reader["TableTitle"] as string,
                            State = Convert.ToInt32(reader["State"]),
                            BillId = Convert.ToInt32(reader["BillId"]),
                            EmployeeName = reader["EmployeeName"] as string,
                            PrinterTitle = reader["PrinterTitle"] as string,
                            ComputerIp = reader["ComputerIp"] as string,
                            CreateTime = Convert.ToDateTime(reader["CreateTime"]),
                            TicketType = reader["TicketType"] as string
                        });
                    }
                }
                return list;
            }
        }

        public bool Delete(DateTime from, DateTime to)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@From", from);
                dbHelper.AddParameter("@To", to);
                // Returns true whatever number of rows were deleted.
                dbHelper.ExecuteNonQuery(SQLConfig.PRINTER_LOG_DELETE_BY_TIME);
                return true;
            }
        }
    }
}
