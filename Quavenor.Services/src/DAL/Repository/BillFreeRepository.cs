/*
 * Reads and writes bill-free rows through a BillFreeDao, and runs direct statements for the
 * next-id sequence of t_bill_free and for its largest key. GetList picks rows by their Sync flag,
 * and UpdateSync sets that flag for a batch of ids in one transaction. GetMaxId, UpdateSequence
 * and InsertSequence each open their own DatabaseHelper, and each disposes it when it returns.
 */
using System;
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 免单仓储
    /// </summary>
    public class BillFreeRepository
    {
        /// <summary>
        /// Created once per repository and used by GetList and UpdateSync.
        /// </summary>
        private BillFreeDao billFreeDao;
        public BillFreeRepository()
        {
            billFreeDao = new BillFreeDao();
        }

        /// <summary>
        /// 取最多limit条上传标记为sync的免单
        /// </summary>
        public IList<BillFree> GetList(bool sync, int limit)
        {
            // This is a single equality condition on the Sync column, and limit caps how many rows
            // the DAO returns.
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dbCondition = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            dbCondition.Add("Sync", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, sync));
            return billFreeDao.GetList(dbCondition, limit);
        }

        /// <summary>
        /// 更新上传标记（一个事务）
        /// </summary>
        public bool UpdateSync(IEnumerable<int> idList, bool sync)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    // One column map is reused for every id, so each row gets the same Sync value.
                    Dictionary<string, object> updateV = new Dictionary<string, object> { { "Sync", sync } };
                    // Every Update below runs on dbHelper.Command inside this transaction, so the
                    // batch commits or rolls back as a whole. An empty idList commits an empty
                    // transaction.
                    dbHelper.BeginTransaction();
                    foreach (int id in idList)
                    {
                        billFreeDao.Update(dbHelper.Command, id, updateV);
                    }
                    dbHelper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // Rows already updated are undone before the rethrow, and the original
                    // exception becomes the inner exception.
                    dbHelper.RollbackTransaction();
                    throw new Exception("更新免单上传标记失败", ex);
                }
            }
            // Reached only when the commit succeeded; any failure leaves through the exception
            // instead.
            return true;
        }

        /// <summary>
        /// 更改自增字段的ID的下一个Id的大小
        /// </summary>
        public int UpdateSequence(int seqId)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@seq", seqId);
                // The table name is bound as a parameter, so the sequence row changed is the one
                // for t_bill_free. The result is the affected row count.
                dbHelper.AddParameter("@name", "t_bill_free");
                return dbHelper.ExecuteNonQuery(SQLConfig.UPDATE_TABLE_ID);
            }
        }

        /// <summary>
        /// 插入自增ID的下一个Id的大小执行语句
        /// </summary>
        public int InsertSequence(int seqId)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@seq", seqId);
                dbHelper.AddParameter("@name", "t_bill_free");
                return dbHelper.ExecuteNonQuery(SQLConfig.INSERT_TABLE_ID);
            }
        }

        /// <summary>
        /// 取得数据表中主键的最大值
        /// </summary>
        public int GetMaxId()
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                object returnValue = dbHelper.ExecuteScalar(SQLConfig.BILL_FREE_GET_MAX_ID);
                // MAX over an empty table gives NULL, which maps to 0 here.
                return Convert.IsDBNull(returnValue) ? 0 : Convert.ToInt32(returnValue);
            }
        }
    }
}
