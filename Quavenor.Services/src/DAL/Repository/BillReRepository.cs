/*
 * Stores and reads BillRe records in the t_bill_re table. Most calls pass straight to one
 * BillReDao that the repository creates when it is built. GetList finds records by their Sync
 * flag, and UpdateSync sets that flag for a set of ids inside one transaction. The sequence
 * methods write t_bill_re's row in SQLite's sqlite_sequence table, which sets the next
 * AUTOINCREMENT id, and GetMaxId reads the highest id in use.
 */
using System;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;

namespace Quavenor.Services.DAL.Repository
{
    public class BillReRepository : IRepository<BillRe>
    {
        /// <summary>
        /// Every method shares this DAO; UpdateSync hands it the helper's command so its updates
        /// run inside that helper's transaction.
        /// </summary>
        private BillReDao billReDao;
        public BillReRepository()
        {
            this.billReDao = new BillReDao();
        }

        public IList<BillRe> GetList(bool sync, int limit)
        {
            try
            {
                // The filter maps a column name to a comparison and a value; only Sync equality is
                // set, and limit goes to the DAO unchanged.
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> dic = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                dic.Add("Sync", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, sync));

                var list = billReDao.GetList(dic, limit);
                return list;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with this message, and the original is kept as the inner
                // exception.
                throw new Exception("获取反结账账单失败", ex);
            }
        }

        /// <summary>
        /// Update bill_re sync to flag that the bill record has uploaded 
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="sync"></param>
        /// <returns></returns>
        public bool UpdateSync(IEnumerable<int> ids, bool sync)
        {
            try
            {
                using (var dbUtil = new DatabaseHelper())
                {
                    try
                    {
                        Dictionary<string, object> dic = new Dictionary<string, object> { { "Sync", sync } };
                        // All id updates commit or roll back together; an empty ids sequence
                        // commits nothing and still returns true.
                        dbUtil.BeginTransaction();
                        foreach (var i in ids)
                        {
                            billReDao.Update(dbUtil.Command, i, dic);
                        }

                        dbUtil.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        // The rethrown exception is wrapped again by the outer catch, so callers
                        // get the original two levels down.
                        dbUtil.RollbackTransaction();
                        throw new Exception(ex.Message, ex);
                    }
                }

                // Failures throw instead of returning false.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("更新反结账付账单上传标记失败", ex);
            }
        }

        /// <summary>
        /// For POS update ID sequence
        /// </summary>
        /// <param name="seqId"></param>
        /// <returns></returns>
        public int UpdateSequence(int seqId)
        {
            using (var dbUtil = new DatabaseHelper())
            {
                dbUtil.AddParameter("@seq", seqId);
                dbUtil.AddParameter("@name", "t_bill_re");
                // Returns rows affected, which is 0 when t_bill_re has no sqlite_sequence row yet;
                // InsertSequence creates that row.
                return dbUtil.ExecuteNonQuery("update sqlite_sequence set seq = @seq where name = @name");
            }
        }

        /// <summary>
        /// For POS insert ID sequence
        /// </summary>
        /// <param name="seqId"></param>
        /// <returns></returns>
        public int InsertSequence(int seqId)
        {
            using (var dbUtil = new DatabaseHelper())
            {
                dbUtil.AddParameter("@seq", seqId);
                dbUtil.AddParameter("@name", "t_bill_re");
                // SQLite gives the next AUTOINCREMENT id as at least seq+1, e.g. seq 500 leads to
                // id 501 or higher.
                return dbUtil.ExecuteNonQuery("insert into sqlite_sequence(name,seq) values(@name,@seq)");
            }
        }

        /// <summary>
        /// 获取最大的ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            using (var dbUtil = new DatabaseHelper())
            {
                var o = dbUtil.ExecuteScalar("SELECT MAX(Id) FROM t_bill_re");
                // MAX over an empty table gives NULL, which becomes 0; ids 3 and 7 give 7.
                return Convert.IsDBNull(o) ? 0 : Convert.ToInt32(o);
            }
        }

        public BillRe Get(int id)
        {
            return billReDao.Get(id);
        }

        public IList<BillRe> GetAll()
        {
            return billReDao.GetAll();
        }

        public bool Update(BillRe t)
        {
            return billReDao.Update(t);
        }

        public bool Delete(BillRe t)
        {
            return billReDao.Delete(t);
        }

        public bool Delete(int id)
        {
            return billReDao.Delete(id);
        }

        public BillRe Insert(BillRe t)
        {
            return billReDao.Insert(t);
        }

        public void Insert(List<BillRe> list)
        {
            // The cast always succeeds and picks the DAO's IList overload.
            billReDao.Insert((IList<BillRe>)list);
        }
    }
}
