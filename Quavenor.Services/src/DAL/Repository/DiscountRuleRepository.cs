/*
 * Replaces the whole discount configuration inside one database transaction, and reads discount
 * rules back by card category and discount type. DeleteAndInsert empties and reloads both the rule
 * table and the item table through two DAOs that share one DatabaseHelper command. After the
 * commit it removes the "DiscountRule" and "DiscountItem" cache entries, so later readers stop
 * seeing the old set. The other members pass single-table operations straight to DiscountRuleDao.
 */
using System;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using System.Data.Common;
using Quavenor.Common;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 折扣信息sql处理
    /// </summary>
    public class DiscountRuleRepository : Quavenor.Services.DAL.IRepository<DiscountRule>
    {
        DiscountRuleDao discountRuleDao;
        /// <summary>
        /// Used only by DeleteAndInsert; every other member goes through discountRuleDao.
        /// </summary>
        DiscountItemDao discountItemDao;
        /// <summary>
        /// 构造函数
        /// </summary>
        public DiscountRuleRepository()
        {
            discountRuleDao = new DiscountRuleDao();
            discountItemDao = new DiscountItemDao();
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="discountRuleList"></param>
        /// <param name="discountItemList"></param>
        public void DeleteAndInsert(List<DiscountRule> discountRuleList, List<DiscountItem> discountItemList)
        {
            try
            {
                using (DatabaseHelper database = new DatabaseHelper())
                {
                    try
                    {
                        // All four statements below receive database.Command, the command of the
                        // helper on which this transaction was begun, so the deletes and inserts
                        // are committed or rolled back as one unit.
                        database.BeginTransaction();
                        // Each table is emptied before its new list is inserted, so the result is
                        // a full replacement and not a merge.
                        discountRuleDao.DeleteAll(database.Command);
                        discountRuleDao.Insert(database.Command, discountRuleList);
                        discountItemDao.DeleteAll(database.Command);
                        discountItemDao.Insert(database.Command, discountItemList);
                        database.CommitTransaction();
                        // The cache entries are cleared only after a successful commit, so a save
                        // that was rolled back leaves the cached data in place.
                        CacheHelper.Remove("DiscountItem");
                        CacheHelper.Remove("DiscountRule");
                    }
                    catch (Exception error)
                    {
                        database.RollbackTransaction();
                        // Rolls back, then rethrows with the same message. The outer catch wraps
                        // it again, so callers see the save-failure message with the original
                        // error two InnerException levels down.
                        throw new Exception(error.Message, error);
                    }
                }

            }
            catch (Exception error)
            {
                throw new Exception("保存折扣策略信息失败。", error);
            }
        }
        /// <summary>
        /// 通过Id获取value
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DiscountRule Get(int id)
        {
            return discountRuleDao.Get(id);
        }

        /// <summary>
        /// 获取所有的value
        /// </summary>
        /// <returns></returns>
        public IList<DiscountRule> GetAll()
        {
            return discountRuleDao.GetAll();
        }

        /// <summary>
        /// 获取所有符合条件的value
        /// </summary>
        /// <param name="cardCategoryId"></param>
        /// <param name="discountType"></param>
        /// <returns></returns>
        public IList<DiscountRule> GetList(int cardCategoryId, int discountType)
        {
            try
            {
                // The generic Dictionary<,> here is the collection type, which is a different type
                // from the non-generic entity named Dictionary. Each key is a column name, paired
                // with a comparison and a value.
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> condition = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                condition.Add("CardCategoryId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, cardCategoryId));
                // Example: cardCategoryId 3 with discountType 1 sends CardCategoryId EQ 3 and
                // DiscountType EQ 1 to the DAO.
                condition.Add("DiscountType", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, discountType));
                return discountRuleDao.GetList(condition);
            }
            catch (Exception error)
            {
                throw new Exception("获取会员卡折扣策略失败。", error);
            }
        }
        /// <summary>
        /// 更新value
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Update(DiscountRule o)
        {
            // The single-record members delegate to DiscountRuleDao with no transaction and no
            // cache removal.
            return discountRuleDao.Update(o);
        }

        /// <summary>
        /// 删除value
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Delete(DiscountRule o)
        {
            return discountRuleDao.Delete(o);
        }

        /// <summary>
        /// 通过id删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            return discountRuleDao.Delete(id);
        }
        /// <summary>
        /// 插入value
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public DiscountRule Insert(DiscountRule o)
        {
            return discountRuleDao.Insert(o);
        }

        /// <summary>
        /// 批量插入value
        /// </summary>
        /// <param name="list"></param>
        public void Insert(List<DiscountRule> list)
        {
            discountRuleDao.Insert(list);
        }
    }
}
