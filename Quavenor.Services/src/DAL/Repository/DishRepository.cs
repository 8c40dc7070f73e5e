/*
 * Reads and writes the dish catalogue in t_dish, along with the category, package component and
 * package-dish rows saved together with a new dish. Simple filters are passed to DishDao as
 * column-to-comparison dictionaries, while price, sold-out and key changes run raw SQL through
 * DatabaseHelper. Two cache entries are involved: "Dish" is cleared after price, key or insert
 * changes, and "DishSoldOut" caches the sold-out list until one of the sold-out update methods
 * clears it. Most methods wrap failures in a new Exception with a fixed message. Single-item
 * Insert and both Delete overloads throw NotSupportedException; new dishes go through the
 * four-argument Insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using EnumDBCompare = Quavenor.Services.DAL.EnumDBCompare;
using System.Data.Common;
using Quavenor.Common;
using static Quavenor.Contracts.QuavenorEnums;

namespace Quavenor.Services.DAL.Repository
{
    public class DishRepository : IRepository<Dish>
    {
        /// <summary>
        /// The four DAOs are created once per repository; the four-argument Insert uses all of them
        /// on one shared command.
        /// </summary>
        private DishDao dishDao;
        private DishCategoryDao dishCategoryDao;
        private PackageDishDao packageDishDao;
        private PackageComponentDao packageComponentDao;

        public DishRepository()
        {
            dishDao = new DishDao();
            dishCategoryDao = new DishCategoryDao();
            packageDishDao = new PackageDishDao();
            packageComponentDao = new PackageComponentDao();
        }

        /// <summary>
        /// 删除本地菜谱并插入新菜谱
        /// </summary>
        public void DeleteAndInsert(List<Dish> dishList)
        {
            dishDao.DeleteAndInsert(dishList);
        }

        /// <summary>
        /// 获取菜品
        /// </summary>
        public IList<Dish> GetList(bool sync, bool isPackage)
        {
            try
            {
                // Both conditions must hold: the DAO receives one EQ comparison for each
                // dictionary key.
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> parameterList = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>
                {
                    {"Sync",new KeyValuePair<EnumDBCompare,object>(EnumDBCompare.EQ,sync)},
                    {"IsPackage",new KeyValuePair<EnumDBCompare,object>(EnumDBCompare.EQ,isPackage)}
                };
                return dishDao.GetList(parameterList);
            }
            catch (Exception ex)
            {
                throw new Exception("获取菜品失败。", ex);
            }
        }

        public IList<Dish> GetList(string name, string unit)
        {
            try
            {
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> parameterList = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>()
                {
                    {"Name",new KeyValuePair<EnumDBCompare,object>(EnumDBCompare.EQ,name)},
                    {"Unit",new KeyValuePair<EnumDBCompare,object>(EnumDBCompare.EQ,unit)}
                };

                return dishDao.GetList(parameterList);
            }
            catch (Exception ex)
            {
                throw new Exception("获取菜品失败。", ex);
            }
        }

        /// <summary>
        /// Matches on name, unit, price and package flag together; a categoryId of 0 leaves the
        /// category out of the filter, so matches from any category are returned.
        /// </summary>
        public IList<Dish> GetList(string name, string unit, float price, bool isPackage, int categoryId = 0)
        {
            try
            {
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> parameterList = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                parameterList.Add("Name", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, name));
                parameterList.Add("Unit", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, unit));
                parameterList.Add("Price", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, price));
                parameterList.Add("IsPackage", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, isPackage));
                if (categoryId != 0)
                {
                    parameterList.Add("CategoryId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, categoryId));
                }

                return dishDao.GetList(parameterList);
            }
            catch (Exception ex)
            {
                throw new Exception("获取菜品失败。", ex);
            }
        }

        /// <summary>
        /// Loads every dish and filters in memory rather than in SQL; 0 means no filter, so
        /// GetList(0) returns the whole table.
        /// </summary>
        public IList<Dish> GetList(int dishCategoryId)
        {
            try
            {
                IList<Dish> list = dishDao.GetAll();
                if (!dishCategoryId.Equals(0))
                {
                    list = list.Where(d => d.CategoryId.Equals(dishCategoryId)).ToList();
                }
                return list;
            }
            catch (Exception ex)
            {
                throw new Exception("获取菜品失败。", ex);
            }
        }

        /// <summary>
        /// 获取是否,时价菜品列表
        /// </summary>
        public IList<Dish> GetList(bool isRealTime)
        {
            try
            {
                var dict = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                dict.Add("IsCustomPrice", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, isRealTime));
                return dishDao.GetList(dict);
            }
            catch (Exception ex)
            {
                throw new Exception("获取菜品失败。", ex);
            }
        }

        /// <summary>
        /// Writes each value into the Price column of the dish whose Id is the key. Every entry
        /// runs as its own statement on its own connection with no shared transaction, so entries
        /// processed before an exception stay written.
        /// </summary>
        public bool UpdateRealTimePrice(Dictionary<int, float> dictupdateRealTimePrice)
        {
            try
            {
                foreach (var item in dictupdateRealTimePrice)
                {
                    using (var db = new DatabaseHelper())
                    {
                        db.AddParameter("@Id", item.Key);
                        db.AddParameter("@CustomPrice", item.Value);
                        db.ExecuteNonQuery("UPDATE t_dish SET Price=@CustomPrice WHERE Id=@Id");
                    }
                }
                // Only runs once every update has succeeded; "DishSoldOut" is not cleared here.
                CacheHelper.Remove("Dish");//清除菜品缓存
                return true;
            }
            catch (Exception)
            {
                throw new Exception("更新时价菜品失败");
            }
        }

        /// <summary>
        /// Returns the cached sold-out list when present; otherwise it queries rows with IsSoldout
        /// true and stores them. The read uses the literal key "DishSoldOut" and the write uses
        /// EnumCache.DishSoldOut.ToString(), so both must give the same text for later calls to hit
        /// the cache.
        /// </summary>
        public IList<Dish> GetListByIsSoldout()
        {
            try
            {
                #region 加缓存
                if (CacheHelper.Exists("DishSoldOut"))
                {
                    // The cached object is cast to List<Dish>, so it has to be stored as that
                    // concrete type, which DishDao.GetList has to provide.
                    return (List<Dish>)CacheHelper.Get("DishSoldOut");
                }
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> parameterList = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                parameterList.Add("IsSoldout", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, true));
                IList<Dish> dshList = dishDao.GetList(parameterList);
                CacheHelper.Set(EnumCache.DishSoldOut.ToString(), dshList);
                #endregion
                return dshList;
            }
            catch (Exception ex)
            {
                throw new Exception("获取菜品失败。", ex);
            }
        }

        /// <summary>
        /// Reads sold-out dishes that still have a remaining count, mapping the columns by position
        /// instead of through DishDao.
        /// </summary>
        public IList<Dish> GetListByLimit()
        {
            try
            {
                // The reader indexes below follow this column order exactly; for example dr[11] is
                // RemainNumber and dr[28] is Id, so adding or moving a column here means
                // renumbering every later index.
                string sql = @"
            SELECT No,DiscountRate,IsScore,IsDiscount,Approach,IsPackage,ModifyTime,SearchPath,IsNew,Pinyin,Price,RemainNumber,
                Name2,Name3,Name1,Name, ShowedMemberPrice,IsMaterial,ImageName,Memo,IsRecommended,CategoryId,Code,Weight,
                Taste,IsCustomPrice,IsSoldout,Sync,Id,ScoreRate,IsMinimumConsumption,Unit FROM t_dish";
                // Excluding a NULL RemainNumber matters because Convert.ToInt32 on a DBNull value
                // throws instead of returning 0.
                sql += " WHERE IsSoldout = 1 AND RemainNumber IS NOT NULL";
                using (var db = new DatabaseHelper())
                using (DbDataReader dr = db.ExecuteReader(sql))
                {
                    List<Dish> DishList = new List<Dish>();
                    while (dr.Read())
                    {
                        Dish dish = new Dish
                        {
                            //菜品
                            No = Convert.ToString(dr[0]),
                            DiscountRate = Convert.ToDouble(dr[1]),
                            IsScore = Convert.ToBoolean(dr[2]),
                            IsDiscount = Convert.ToBoolean(dr[3]),
                            Approach = Convert.ToString(dr[4]),
                            IsPackage = Convert.ToBoolean(dr[5]),
                            ModifyTime = Convert.ToDateTime(dr[6]),
                            SearchPath = Convert.ToString(dr[7]),
                            IsNew = Convert.ToBoolean(dr[8]),
                            Pinyin = Convert.ToString(dr[9]),
                            Price = Convert.ToSingle(dr[10]),
                            RemainNumber = Convert.ToInt32(dr[11]),
                            Name2 = Convert.ToString(dr[12]),
                            Name3 = Convert.ToString(dr[13]),
                            Name1 = Convert.ToString(dr[14]),
                            Name = Convert.ToString(dr[15]),
                            ShowedMemberPrice = Convert.ToSingle(dr[16]),
                            IsMaterial = Convert.ToBoolean(dr[17]),
                            ImageName = Convert.ToString(dr[18]),
                            Memo = Convert.ToString(dr[19]),
                            IsRecommended = Convert.ToBoolean(dr[20]),
                            CategoryId = Convert.ToInt32(dr[21]),
                            Code = Convert.ToString(dr[22]),
                            Weight = Convert.ToInt32(dr[23]),
                            Taste = Convert.ToString(dr[24]),
                            IsCustomPrice = Convert.ToBoolean(dr[25]),
                            IsSoldout = Convert.ToBoolean(dr[26]),
                            Sync = Convert.ToBoolean(dr[27]),
                            Id = Convert.ToInt32(dr[28]),
                            ScoreRate = Convert.ToDouble(dr[29]),
                            IsMinimumConsumption = Convert.ToBoolean(dr[30]),
                            Unit = Convert.ToString(dr[31])
                        };
                        DishList.Add(dish);
                    }
                    return DishList;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("获取菜品失败。", ex);
            }
        }

        /// <summary>
        /// 取消估清菜品
        /// </summary>
        public bool UpdateByClearSoldOut()
        {
            try
            {
                using (var db = new DatabaseHelper())
                {
                    db.AddParameter("@IsSoldout", false);
                    db.AddParameter("@RemainNumber", 0);
                    db.ExecuteNonQuery("UPDATE t_dish SET IsSoldout=@IsSoldout,RemainNumber=@RemainNumber WHERE IsSoldout=1");
                }

                #region 清除菜品估清缓存
                CacheHelper.Remove("DishSoldOut");//清除菜品缓存
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("更新估清菜品失败。", ex);
            }
        }

        /// <summary>
        /// 设置估清菜品
        /// </summary>
        public bool UpdateBySoldOutList(IList<Dish> soldoutList)
        {
            try
            {
                foreach (Dish item in soldoutList)
                {
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    dict.Add("IsSoldout", item.IsSoldout);
                    dict.Add("RemainNumber", item.RemainNumber);
                    dishDao.Update(item.Id, dict);
                }

                #region 清除菜品估清缓存
                // Cleared after the loop so the cached list is not refreshed until every dish has
                // been written.
                CacheHelper.Remove("DishSoldOut");//清除菜品缓存
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("设置估清菜品失败", ex);
            }
        }

        /// <summary>
        /// 设置估清菜品
        /// </summary>
        public bool UpdateBySoldOutList(Dictionary<int, float> updateSoldoutDict)
        {
            try
            {
                foreach (var item in updateSoldoutDict)
                {
                    using (var db = new DatabaseHelper())
                    {
                        db.AddParameter("@Id", item.Key);
                        db.AddParameter("@RemainNumber", item.Value);
                        db.ExecuteNonQuery("UPDATE t_dish SET RemainNumber= CASE WHEN RemainNumber-@RemainNumber>0 THEN RemainNumber-@RemainNumber ELSE 0 End WHERE Id=@Id");
                    }
                }
                #region 清除菜品估清缓存
                CacheHelper.Remove("DishSoldOut");//清除菜品缓存
                #endregion
                return true;
            }
            catch (Exception)
            {
                throw new Exception("更新估清菜品数量失败");
            }
        }

        /// <summary>
        /// Moves a dish row from oldDishId to dishId, rewriting its primary key with the new path,
        /// category and sync flag, and stamps ModifyTime with local time. The row count is not
        /// checked, so true is returned even when no row has oldDishId.
        /// </summary>
        public bool Update(int dishId, string searchPath, int categoryId, bool sync, int oldDishId)
        {
            try
            {
                using (var db = new DatabaseHelper())
                {
                    db.AddParameter("@Id", dishId);
                    db.AddParameter("@SearchPath", searchPath);
                    db.AddParameter("@CategoryId", categoryId);
                    db.AddParameter("@Sync", sync);
                    db.AddParameter("@oldId", oldDishId);
                    db.AddParameter("@ModifyTime", DateTime.Now);
                    db.ExecuteNonQuery("UPDATE t_dish SET Id=@Id,SearchPath=@SearchPath,CategoryId=@CategoryId,Sync=@Sync,ModifyTime=@ModifyTime WHERE Id=@oldId");
                }
                #region 清除菜品缓存
                CacheHelper.Remove("Dish");//清除菜品缓存
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("更新菜品失败。", ex);
            }
        }

        /// <summary>
        /// Saves a dish and its optional category, package component and package-dish rows in one
        /// transaction, so a failure in any insert rolls back all of them. Null arguments are
        /// skipped.
        /// </summary>
        public Dish Insert(Dish dish, DishCategory dishCategory, PackageComponent packageComponent, IList<PackageDish> packageDishList)
        {
            int id;
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    dbHelper.BeginTransaction();

                    // The Id generated for the dish is kept so the saved row can be read back
                    // after commit.
                    id = dishDao.Insert(dbHelper.Command, dish);

                    if (dishCategory != null)
                        dishCategoryDao.Insert(dbHelper.Command, dishCategory);

                    if (packageComponent != null)
                        packageComponentDao.Insert(dbHelper.Command, packageComponent);

                    if (packageDishList != null)
                    {
                        foreach (var packageDish in packageDishList)
                        {
                            packageDishDao.Insert(dbHelper.Command, packageDish);
                        }
                    }

                    dbHelper.CommitTransaction();

                    #region 清除菜品缓存
                    // Both caches are cleared only after a successful commit, so a rolled-back
                    // insert leaves them as they were.
                    CacheHelper.Remove("Dish");//清除菜品缓存
                    CacheHelper.Remove("DishCategory");//清除菜品类别缓存
                    #endregion
                    // Reads the dish again through the DAO so the caller gets the stored row,
                    // including any values filled in by the database.
                    return dishDao.Get(id);
                }
                catch (Exception ex)
                {
                    dbHelper.RollbackTransaction();
                    throw new Exception("保存菜品失败", ex);
                }
            }
        }

        public Dish Get(int id)
        {
            return dishDao.Get(id);
        }

        public IList<Dish> GetAll()
        {
            return dishDao.GetAll();
        }

        public bool Update(Dish o)
        {
            return dishDao.Update(o);
        }

        /// <summary>
        /// Updates every dish on one shared command inside one transaction and commits at the end;
        /// an empty list commits nothing and still returns true.
        /// </summary>
        public bool Update(List<Dish> list)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.BeginTransaction();
                foreach (var item in list)
                {
                    dishDao.Update(dbHelper.Command, item);
                }
                dbHelper.CommitTransaction();
                return true;
            }
        }

        public bool Delete(Dish o)
        {
            // Deletion and plain inserts are not offered for dishes; callers get
            // NotSupportedException from these IRepository members.
            throw new NotSupportedException();
        }

        public bool Delete(int id)
        {
            throw new NotSupportedException();
        }

        public Dish Insert(Dish o)
        {
            throw new NotSupportedException();
        }

        public void Insert(List<Dish> list)
        {
            throw new NotSupportedException();
        }
    }
}
