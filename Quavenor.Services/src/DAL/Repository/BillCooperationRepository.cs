/*
 * Reads and updates bill cooperation rows and the SQLite AUTOINCREMENT counter for table
 * t_bill_cooperation. Most members pass straight through to BillCooperationDao. GetList and the
 * counter methods run their own SQL through a short-lived DatabaseHelper. UpdateSync hands that
 * helper's command to the DAO, so every per-row update shares one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;
using System.Data;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 签单仓储
    /// </summary>
    public class BillCooperationRepository : IRepository<BillCooperation>
    {
        /// <summary>
        /// 签单DAO
        /// </summary>
        private BillCooperationDao billCooperationDao;

        public BillCooperationRepository()
        {
            billCooperationDao = new BillCooperationDao();
        }

        /// <summary>
        /// Returns up to limit rows whose Sync column equals sync, using parameters bound on the
        /// helper before the query runs.
        /// </summary>
        public IList<BillCooperation> GetList(bool sync, int limit)
        {
            try
            { 
                using (var helper = new DatabaseHelper())
                {
                    helper.AddParameter("@Sync", sync);
                    helper.AddParameter("@Limit", limit);
                    string sql = 
                        @"
                        select IsPaid,CustomerName,PaidDate,PayStyle,
                        Memo,BillId,CustomerId,CreateTime,CooperationName,CreateUser,
                        BillEndTime,BillStartTime,Id,CooperationId 
                        from t_bill_cooperation 
                        where Sync=@Sync Limit  @Limit";
                    // Columns are read by position, so the select list order and the reader
                    // indexes below must change together.
                    using (var reader = helper.ExecuteReader(sql))
                    {
                        List<BillCooperation> list = new List<BillCooperation>();
                        while (reader.Read())
                        {
                            // Convert.ToString turns a database null into an empty string, while
                            // the Int32, DateTime and Boolean conversions throw on one. Any such
                            // failure leaves through the catch below as the wrapped exception.
                            BillCooperation item = new BillCooperation
                            {
                                IsPaid = Convert.ToBoolean(reader[0]),
                                CustomerName = Convert.ToString(reader[1]),
                                PaidDate = Convert.ToDateTime(reader[2]),
                                PayStyle = Convert.ToString(reader[3]),
                                Memo = Convert.ToString(reader[4]),
                                BillId = Convert.ToInt32(reader[5]),
                                CustomerId = Convert.ToInt32(reader[6]),
                                CreateTime = Convert.ToDateTime(reader[7]),
                                CooperationName = Convert.ToString(reader[8]),
                                CreateUser = Convert.ToInt32(reader[9]),
                                BillEndTime = Convert.ToDateTime(reader[10]),
                                BillStartTime = Convert.ToDateTime(reader[11]),
                                Id = Convert.ToInt32(reader[12]),//主键
                                CooperationId = Convert.ToInt32(reader[13])
                            };

                            list.Add(item);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("获取需要同步的签单失败。", ex);
            }
        }

        /// <summary>
        /// Either returns true after committing or throws, so callers never see false. An empty
        /// idList commits an empty transaction and still returns true.
        /// </summary>
        public bool UpdateSync(IEnumerable<int> idList, bool sync)
        {
            try
            {
                using (var helper = new DatabaseHelper())
                {
                    try
                    {
                        Dictionary<string, object> updateColumn = new Dictionary<string, object> { { "Sync", sync } };
                        // The transaction starts before the loop, so a failure on any id rolls
                        // back the ids already updated in this call.
                        helper.BeginTransaction();

                        foreach (int id in idList)
                        {
                            // Passing helper.Command keeps each DAO update inside this helper's
                            // open transaction instead of opening its own connection.
                            billCooperationDao.Update(helper.Command, id, updateColumn);
                        }

                        helper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        helper.RollbackTransaction();
                        // The rethrow keeps the original message. The outer catch then wraps this
                        // exception a second time.
                        throw new Exception(ex.Message, ex);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("更新签单上传标记失败",ex);
            }
        }

        /// <summary>
        /// sqlite_sequence holds the last AUTOINCREMENT value for each table. The return value is
        /// the number of rows changed, so 0 means the table has no counter row yet, which
        /// InsertSequence creates.
        /// </summary>
        public int UpdateSequence(int seqId)
        {
            using (var helper = new DatabaseHelper())
            {
                helper.AddParameter("@seq", seqId);
                helper.AddParameter("@name", "t_bill_cooperation");
                return helper.ExecuteNonQuery("update sqlite_sequence set seq = @seq where name = @name");
            }
        }
        /// <summary>
        /// This adds a second counter row for the table if one already exists, because
        /// sqlite_sequence has no unique constraint on name.
        /// </summary>
        public int InsertSequence(int seqId)
        {
            using (var helper = new DatabaseHelper())
            {
                helper.AddParameter("@seq", seqId);
                helper.AddParameter("@name", "t_bill_cooperation");
                return helper.ExecuteNonQuery("insert into sqlite_sequence(name,seq) values(@name,@seq)");
            }
        }
        public int GetMaxId()
        {
            using (var helper = new DatabaseHelper())
            {
                object val = helper.ExecuteScalar("SELECT MAX(Id) FROM t_bill_cooperation");
                // MAX over an empty table yields NULL, so an empty table reports 0 rather than
                // throwing.
                return Convert.IsDBNull(val) ? 0 : Convert.ToInt32(val);
            }
        }

        /// <summary>
        /// 通过id获取签单
        /// </summary>
        /// <param name="id">实体id</param>
        public BillCooperation Get(int id)
        {
            return billCooperationDao.Get(id);
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        public IList<BillCooperation> GetAll()
        {
            return billCooperationDao.GetAll();
        }

        /// <summary>
        /// 修改一个实体中非空的字段的值
        /// </summary>
        public bool Update(BillCooperation t)
        {
            return billCooperationDao.Update(t);
        }

        /// <summary>
        /// 删除实体
        /// </summary>
        public bool Delete(BillCooperation t)
        {
            return billCooperationDao.Delete(t);
        }

        /// <summary>
        /// 删除实体
        /// </summary>
        public bool Delete(int id)
        {
            return billCooperationDao.Delete(id);
        }

        /// <summary>
        /// 插入实体
        /// </summary>
        public BillCooperation Insert(BillCooperation t)
        {
            return billCooperationDao.Insert(t);
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        public void Insert(List<BillCooperation> list)
        {
            billCooperationDao.Insert(list);
        }
    }
}
