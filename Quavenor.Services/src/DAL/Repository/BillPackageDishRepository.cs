/*
 * Reads and writes the rows that link bills, packages and their component dishes. Most methods
 * hand filter dictionaries or entities to BillPackageDishDao, and the rest run SQL directly
 * through short-lived DatabaseHelper instances. Filters map a column name to a (comparison, value)
 * pair, and optional criteria are left out of the dictionary rather than passed as wildcards.
 * GetMaxId, UpdateSequence and InsertSequence work on SQLite's AUTOINCREMENT bookkeeping row for
 * t_bill_package_dish: read the highest Id, then write it into sqlite_sequence. UpdateSequence
 * reports how many rows it changed, so 0 shows that no entry exists yet, which is the case
 * InsertSequence covers.
 */
using System;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using System.Collections.Generic;

namespace Quavenor.Services.DAL.Repository
{
    public class BillPackageDishRepository : IRepository<BillPackageDish>
    {
        /// <summary>
        /// Created once in the constructor and used by every method that does not run its own SQL.
        /// </summary>
        private BillPackageDishDao billPackageDishDao;

        public BillPackageDishRepository()
        {
            //基础服务
            billPackageDishDao = new BillPackageDishDao();
        }

        /// <summary>
        /// Returns every row of the bill, because the single BillId equality entry is the whole
        /// filter. Any failure, including one from the Dao, is rethrown wrapped with a fixed
        /// message, with the original kept as InnerException.
        /// </summary>
        public IList<BillPackageDish> GetListByBillId(int billId)
        {
            try
            {
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> dic = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                dic.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, billId));

                return billPackageDishDao.GetList(dic);
            }
            catch (Exception e)
            {
                throw new Exception("获取账单套餐菜品失败。", e);
            }

        }

        /// <summary>
        /// 更新账单套餐菜品映射表菜品ID
        /// </summary>
        /// <param name="componentId">菜品ID</param>
        /// <param name="packageId">账单套餐ID</param>
        /// <param name="oldcomponentId">老菜品ID</param>
        /// <param name="oldPackageId">老账单套餐ID</param>
        /// <returns></returns>
        public bool Update(int componentId, int packageId, int oldcomponentId, int oldPackageId)
        {
            try
            {
                using (DatabaseHelper dao = new DatabaseHelper())
                {
                    dao.AddParameter("@PackageId", packageId);
                    dao.AddParameter("@ComponentId", componentId);
                    dao.AddParameter("@oldPackageId", oldPackageId);
                    dao.AddParameter("@oldComponentId", oldcomponentId);
                    // Moves every link row matching the old (PackageId, ComponentId) pair to the
                    // new pair in one statement, so several rows can change at once, and matching
                    // none is not an error.
                    dao.ExecuteNonQuery(@"UPDATE t_bill_package_dish SET PackageId=@PackageId,ComponentId=@ComponentId 
                        WHERE PackageId=@oldPackageId AND ComponentId=@oldComponentId");
                }

                // Returns true whenever the statement ran, whatever the number of affected rows;
                // failures surface only as the wrapped exception.
                return true;
            }
            catch (Exception e)
            {
                throw new Exception("更新账单菜品失败。", e);
            }
        }

        /// <summary>
        /// 更新自增主键序列
        /// </summary>
        /// <param name="seqId"></param>
        /// <returns></returns>
        public int UpdateSequence(int seqId)
        {
            using (DatabaseHelper dao = new DatabaseHelper())
            {
                dao.AddParameter("@seq", seqId);
                dao.AddParameter("@name", "t_bill_package_dish");

                // Returns the affected-row count, which is 0 when sqlite_sequence holds no entry
                // named t_bill_package_dish.
                return dao.ExecuteNonQuery("update sqlite_sequence set seq = @seq where name = @name");
            }
        }
        /// <summary>
        /// 插入自增主键序列
        /// </summary>
        /// <param name="seqId"></param>
        /// <returns></returns>
        public int InsertSequence(int seqId)
        {
            using (DatabaseHelper dao = new DatabaseHelper())
            {
                dao.AddParameter("@seq", seqId);
                dao.AddParameter("@name", "t_bill_package_dish");

                // Adds a fresh sqlite_sequence entry. Like UpdateSequence it has no try/catch, so
                // database errors reach the caller unwrapped.
                return dao.ExecuteNonQuery("insert into sqlite_sequence(name,seq) values(@name,@seq)");
            }
        }

        public int GetMaxId()
        {
            using (DatabaseHelper dao = new DatabaseHelper())
            {
                object obj = dao.ExecuteScalar("SELECT MAX(Id) FROM t_bill_package_dish");
                // MAX over an empty table yields NULL, which arrives as DBNull and is mapped to 0;
                // otherwise a largest Id of 42 returns 42.
                return Convert.IsDBNull(obj) ? 0 : Convert.ToInt32(obj);
            }
        }

        public BillPackageDish Get(int id)
        {
            return billPackageDishDao.Get(id);
        }

        public IList<BillPackageDish> GetAll()
        {
            return billPackageDishDao.GetAll();
        }

        public IList<BillPackageDish> GetList(int billId,int packageId,string copyCode)
        {
            // BillId is always filtered, while a packageId of -1 and a null, empty or whitespace
            // copyCode each mean no filter on that column. For example, GetList(7, -1, " ")
            // queries BillId = 7 only, while GetList(7, 3, "A") adds PackageId = 3 and CopyCode =
            // "A".
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dic = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            dic.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, billId));

            if (!packageId.Equals(-1))
            {
                dic.Add("PackageId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, packageId));
            }

            if (!string.IsNullOrWhiteSpace(copyCode))
            {
                dic.Add("CopyCode", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, copyCode));
            }
            return billPackageDishDao.GetList(dic);
        }

        public bool Update(BillPackageDish t)
        {
            return billPackageDishDao.Update(t);
        }

        public bool Delete(BillPackageDish t)
        {
            return billPackageDishDao.Delete(t);
        }

        public bool Delete(int id)
        {
            return billPackageDishDao.Delete(id);
        }

        public BillPackageDish Insert(BillPackageDish t)
        {
            return billPackageDishDao.Insert(t);
        }

        public void Insert(List<BillPackageDish> list)
        {
            billPackageDishDao.Insert(list);
        }

    }
}
