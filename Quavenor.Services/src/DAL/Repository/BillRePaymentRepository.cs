/*
 * Stores and reads the payment-method rows kept for reversed bill checkouts: plain create, read,
 * update and delete calls go straight to a BillRePaymentDao, and this class adds a lookup by bill,
 * a batch update of the Sync flag, and direct access to the SQLite autoincrement counter of
 * t_bill_re_payment. UpdateSync and the three counter methods each open their own DatabaseHelper
 * instead of going through the DAO. UpdateSequence changes 0 rows when sqlite_sequence has no row
 * for the table yet, and InsertSequence creates that row.
 */
using System;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using EnumDBCompare = Quavenor.Services.DAL.EnumDBCompare;

namespace Quavenor.Services.DAL.Repository
{
    public class BillRePaymentRepository : IRepository<BillRePayment>
    {
        /// <summary>
        /// Created once in the constructor and shared by every call on this repository instance.
        /// </summary>
        private BillRePaymentDao billRePaymentDao;

        public BillRePaymentRepository()
        {
            billRePaymentDao = new BillRePaymentDao();
        }

        /// <summary>
        /// Returns every payment row whose BillId equals billId, in the order the DAO returns them;
        /// an unknown bill gives an empty list rather than null, as far as the DAO returns one.
        /// </summary>
        public IList<BillRePayment> GetList(int billId)
        {
            try
            {
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> parameter = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                parameter.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, billId));

                var result = billRePaymentDao.GetList(parameter);
                return result;
            }
            catch (Exception ex)
            {
                // Any DAO failure is rethrown with a fixed message and the original exception kept
                // as InnerException.
                throw new Exception("获取反结账付款方式失败", ex);
            }
        }

        /// <summary>
        /// Sets the Sync column to the same value on every listed row inside one transaction, so
        /// either all rows change or none do; an empty idList commits an empty transaction and
        /// still returns true.
        /// </summary>
        public bool UpdateSync(IEnumerable<int> idList, bool sync)
        {
            try
            {
                using (var dbHelper = new DatabaseHelper())
                {
                    try
                    {
                        Dictionary<string, object> fieldDataList = new Dictionary<string, object>{
                        {"Sync",sync}
                    };
                        dbHelper.BeginTransaction();
                        foreach (var id in idList)
                        {
                            // All updates share the helper's Command, which is what places them in
                            // the transaction opened above.
                            billRePaymentDao.Update(dbHelper.Command, id, fieldDataList);
                        }
                        dbHelper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        // Rolls back every update made so far before the error travels to the
                        // outer handler, which wraps it a second time.
                        dbHelper.RollbackTransaction();
                        throw new Exception(ex.Message, ex);
                    }
                }

                // Only reached after a commit, so the method never returns false; failure is
                // reported by exception.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("更新反结账付款方式上传标记失败", ex);
            }
        }

        /// <summary>
        /// Returns the number of rows changed, which is 0 when sqlite_sequence holds no entry for
        /// t_bill_re_payment.
        /// </summary>
        public int UpdateSequence(int seqId)
        {
            using (var dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@seq", seqId);
                dbHelper.AddParameter("@name", "t_bill_re_payment");
                // With AUTOINCREMENT, SQLite gives the next row the larger of seq and the current
                // maximum Id, plus one; for example seq 100 makes the next Id 101 when no existing
                // Id is above 100.
                return dbHelper.ExecuteNonQuery("update sqlite_sequence set seq = @seq where name = @name");
            }
        }

        public int InsertSequence(int seqId)
        {
            using (var dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@seq", seqId);
                dbHelper.AddParameter("@name", "t_bill_re_payment");
                // Adding a second row for the same table name would leave sqlite_sequence with two
                // counters, so this belongs to the case where UpdateSequence changed nothing.
                return dbHelper.ExecuteNonQuery("insert into sqlite_sequence(name,seq) values(@name,@seq)");
            }
        }

        public int GetMaxId()
        {
            using (var dbHelper = new DatabaseHelper())
            {
                var scalar = dbHelper.ExecuteScalar("SELECT MAX(Id) FROM t_bill_re_payment");
                // MAX over an empty table yields SQL NULL, which arrives as DBNull and is mapped
                // to 0.
                return Convert.IsDBNull(scalar) ? 0 : Convert.ToInt32(scalar);
            }
        }

        public BillRePayment Get(int id)
        {
            return billRePaymentDao.Get(id);
        }

        public IList<BillRePayment> GetAll()
        {
            return billRePaymentDao.GetAll();
        }

        public bool Update(BillRePayment t)
        {
            return billRePaymentDao.Update(t);
        }

        public bool Delete(BillRePayment t)
        {
            return billRePaymentDao.Delete(t);
        }

        public bool Delete(int id)
        {
            return billRePaymentDao.Delete(id);
        }

        public BillRePayment Insert(BillRePayment t)
        {
            return billRePaymentDao.Insert(t);
        }

        public void Insert(List<BillRePayment> list)
        {
            billRePaymentDao.Insert(list);
        }
    }
}
