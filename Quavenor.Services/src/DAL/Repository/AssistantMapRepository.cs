/*
 * Wraps one AssistantMapDao per repository and forwards most calls to it unchanged. The two
 * MapType queries build an equality filter and load every matching row into memory: one returns
 * the highest MapingId, the other returns the row count. The list Update runs all row updates
 * through one DatabaseHelper transaction, so the batch either commits as a whole or is rolled
 * back.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Quavenor.Services.DAL.Repository
{
    public class AssistantMapRepository : IRepository<AssistantMap>
    {
        private AssistantMapDao assistantMapDao;
        public AssistantMapRepository()
        {
            assistantMapDao = new AssistantMapDao();
        }

        /// <summary>
        /// 根据员工Id获取助记码
        /// </summary>
        /// <param name="id">员工Id</param>
        /// <returns>助记码</returns>
        public AssistantMap Get(int id)
        {
            return this.assistantMapDao.Get(id);
        }

        /// <summary>
        /// 获取助记码中最大id
        /// </summary>
        /// <param name="mapType">助记码类型</param>
        /// <returns>最大id</returns>
        public int GetAssistantMapsMaxId(string mapType)
        {
            // Filter is column name to (comparison, value); only MapType equality is applied here.
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> param = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            param.Add("MapType", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, mapType));
            IList<AssistantMap> maps = assistantMapDao.GetList(param);
            // Sorting happens in memory after the full list loads; for MapingIds 3, 7 and 5 the
            // first row after sorting has 7.
            AssistantMap assistantMap = maps.OrderByDescending(p => p.MapingId).FirstOrDefault();
            // No rows for this MapType gives 0, so a caller adding one would start at 1.
            return assistantMap != null ? assistantMap.MapingId : 0;
        }

        /// <summary>
        /// 获取商品的助记码的总数量
        /// </summary>
        /// <returns>总数量</returns>
        public int GetTotalAssistantMaps(string mapType)
        {
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> param = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            param.Add("MapType", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, mapType));
            // Counting loads every matching row instead of asking the database for a count.
            IList<AssistantMap> list = assistantMapDao.GetList(param);
            return list.Count;
        }

        public IList<AssistantMap> GetAll()
        {
            return assistantMapDao.GetAll();
        }

        public bool Update(AssistantMap o)
        {
            return this.assistantMapDao.Update(o);
        }

        /// <summary>
        /// 更新商品的助记码
        /// </summary>
        /// <param name="list">更新助记码列表</param>
        /// <returns>是否更新成功</returns>
        public bool Update(List<AssistantMap> list)
        {
            // Disposing the helper at the end of the block also covers the early returns inside
            // try and catch.
            using (DatabaseHelper dbh = new DatabaseHelper())
            {
                dbh.BeginTransaction();
                try
                {
                    foreach(AssistantMap assistantMap in list)
                    {
                        // Each update receives the helper's Command, so all rows go through the
                        // same helper that began the transaction.
                        assistantMapDao.Update(dbh.Command, assistantMap);
                    }
                    // An empty list reaches here with nothing to write and still returns true.
                    dbh.CommitTransaction();
                    return true;
                }
                catch (Exception)
                {
                    // Any exception from any row undoes the rows already written; the exception
                    // itself is discarded and only false reaches the caller.
                    dbh.RollbackTransaction();
                    return false;
                }
            }
        }

        public bool Delete(AssistantMap o)
        {
            return this.assistantMapDao.Delete(o);
        }

        public bool Delete(int id)
        {
            return this.assistantMapDao.Delete(id);
        }

        public AssistantMap Insert(AssistantMap o)
        {
            return this.assistantMapDao.Insert(o);
        }

        public void Insert(List<AssistantMap> list)
        {
            this.assistantMapDao.Insert(list);
        }
    }
}
