/*
 * Reads and writes the rows of a bill's dishes, their package components and their materials
 * through three BaseDao instances, with a few statements written out in SQL for updates that span
 * rows. Every method opens its own DatabaseHelper, so two calls in a row run as two separate
 * transactions; only the three-list UpdateAndInsert saves several tables in one.
 */
using System;
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 账单菜品仓储
    /// </summary>
    public class BillDishRepository
    {
        private BillDishDao billDishDao;
        private BillPackageDishDao billPackageDishDao;
        private BillDishMaterialDao billDishMaterialDao;
        /// <summary>
        /// Each DAO reflects over its entity when constructed, so a new repository repeats that
        /// work.
        /// </summary>
        public BillDishRepository()
        {
            billDishDao = new BillDishDao();
            billPackageDishDao = new BillPackageDishDao();
            billDishMaterialDao = new BillDishMaterialDao();
        }

        public BillDish Get(int id)
        {
            return billDishDao.Get(id);
        }

        public IList<BillDish> GetListByBillId(int billId)
        {
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> wheres = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            // One equality filter on BillId; rows come back in whatever order SQLite returns them.
            wheres.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, billId));
            return billDishDao.GetList(wheres);
        }

        public BillDish Insert(BillDish billDish)
        {
            // The returned object is billDish itself, with the new Id set.
            return billDishDao.Insert(billDish);
        }

        /// <summary>
        /// 上传临时菜后把账单菜品的菜品Id换成集团的Id
        /// </summary>
        public bool Update(int dishId, string searchPath, int categoryId, int oldDishId)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@DishId", dishId);
                dbHelper.AddParameter("@SearchPath", searchPath);
                dbHelper.AddParameter("@CategoryId", categoryId);
                dbHelper.AddParameter("@oldDishId", oldDishId);
                // Every row holding oldDishId is changed, in every bill, and the method returns
                // true even when no row matched.
                dbHelper.ExecuteNonQuery("UPDATE t_bill_dish SET DishId=@DishId,SearchPath=@SearchPath,CategoryId=@CategoryId WHERE DishId=@oldDishId");
                return true;
            }
        }

        /// <summary>
        /// 划菜：记下划菜人、状态和时间
        /// </summary>
        public bool Update(int billDishId, int sendEmployeeId, string sendEmployeeName, int state, DateTime billEndTime)
        {
            // The keys are column names of t_bill_dish and go straight into the SET clause; the
            // result is true when the row billDishId exists.
            return billDishDao.Update(billDishId, new Dictionary<string, object>
            {
                { "SendEmployeeId", sendEmployeeId },
                { "SendEmployeeName", sendEmployeeName },
                { "State", state },
                { "BillEndTime", billEndTime }
            });
        }

        public bool UpdateNumber(int id, float number)
        {
            return billDishDao.Update(id, new Dictionary<string, object> { { "Number", number } });
        }

        /// <summary>
        /// 一个事务里更新已有（Id非0）、插入新增（Id为0，插入后带上新Id）的账单菜品
        /// </summary>
        public IList<BillDish> UpdateAndInsert(IList<BillDish> billDishList)
        {
            // Empty package and material lists make this save dishes only; the same list comes
            // back with the new rows' Ids filled in.
            UpdateAndInsert(billDishList, new List<BillPackageDish>(), new List<BillDishMaterial>());
            return billDishList;
        }

        /// <summary>
        /// 一个事务里更新或插入账单菜品、套餐菜品和加料
        /// </summary>
        public bool UpdateAndInsert(IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList, IList<BillDishMaterial> billDishMaterialList)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    dbHelper.BeginTransaction();
                    foreach (BillDish item in billDishList)
                    {
                        // Insert already writes the new Id onto item; the assignment sets the same
                        // value again.
                        if (item.Id == 0)
                            item.Id = billDishDao.Insert(dbHelper.Command, item);
                        else
                            billDishDao.Update(dbHelper.Command, item);
                    }
                    // Tables are saved in this order: dishes, then package dishes, then materials,
                    // all on one command.
                    foreach (BillPackageDish item in billPackageDishList)
                    {
                        if (item.Id == 0)
                            item.Id = billPackageDishDao.Insert(dbHelper.Command, item);
                        else
                            billPackageDishDao.Update(dbHelper.Command, item);
                    }
                    foreach (BillDishMaterial item in billDishMaterialList)
                    {
                        if (item.Id == 0)
                            item.Id = billDishMaterialDao.Insert(dbHelper.Command, item);
                        else
                            billDishMaterialDao.Update(dbHelper.Command, item);
                    }
                    dbHelper.CommitTransaction();
                    return true;
                }
                catch (Exception ex)
                {
                    // The rollback undoes all three lists together; the original error stays
                    // reachable as InnerException.
                    dbHelper.RollbackTransaction();
                    throw new Exception("保存账单菜品失败。", ex);
                }
            }
        }

        /// <summary>
        /// 账单上某菜品的总份数（BillDish所在账单、同一菜品的所有行）
        /// </summary>
        public float GetDishNumber(int billDishId)
        {
            // This read opens and releases its own helper before the second one below is created.
            BillDish billDish = billDishDao.Get(billDishId);
            if (billDish == null)
            {
                // An unknown billDishId gives 0.
                return 0;
            }
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@BillId", billDish.BillId);
                dbHelper.AddParameter("@DishId", billDish.DishId);
                using (var reader = dbHelper.ExecuteReader(SQLConfig.BILLDISH_GET_NUMBER))
                {
                    // No row, or a NULL first column, gives 0.
                    if (reader.Read() && !Convert.IsDBNull(reader[0]))
                    {
                        return Convert.ToSingle(reader[0]);
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// 更改自增字段的ID的下一个Id的大小
        /// </summary>
        public int UpdateSequence(int seqId)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@seq", seqId);
                // Only the @seq value varies between calls; @name always names the t_bill_dish
                // table.
                dbHelper.AddParameter("@name", "t_bill_dish");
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
                // As in UpdateSequence, only @seq varies; the return is the number of rows the
                // statement changed.
                dbHelper.AddParameter("@name", "t_bill_dish");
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
                object returnValue = dbHelper.ExecuteScalar(SQLConfig.BILL_DISH_GET_MAX_ID);
                // A NULL result gives 0; any other value is converted to int.
                return Convert.IsDBNull(returnValue) ? 0 : Convert.ToInt32(returnValue);
            }
        }
    }
}
