/*
 * Reads and writes BillDishMaterial rows by forwarding every call to one BillDishMaterialDao that
 * the constructor creates. The two bill queries build a dictionary that maps a column name to a
 * comparison and a value. Both add an equality filter on BillId, and GetList also adds one on
 * BillDishId when it is nonzero; the dictionary then goes to the dao's GetList. Those queries
 * rewrap any failure in an Exception with a fixed message, while the other members pass results
 * and exceptions through unchanged.
 */
using System;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 账单明细加料表仓储类（新增，查询用）
    /// </summary>
    public partial class BillDishMaterialRepository : IRepository<BillDishMaterial>
    {
        /// <summary>
        /// Created once in the constructor and used by every method, so one repository instance
        /// always works through the same dao.
        /// </summary>
        BillDishMaterialDao billDishMaterialDao;
        public BillDishMaterialRepository()
        {
            billDishMaterialDao = new BillDishMaterialDao();
        }


        /// <summary>
        /// 根据订单Id查询该订单的加料明细
        /// </summary>
        /// <param name="billId">订单Id</param>
        /// <returns>订单明显类</returns>
        public IList<BillDishMaterial> GetListByBillId(int billId)
        {
            try
            {
                // The bill filter is always applied, so this returns every add-on row of one bill.
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> wheres = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                wheres.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, billId));
                // GetList(billId) with its default billDishId builds this same single filter, so
                // both calls return the same rows.
                return billDishMaterialDao.GetList(wheres);
            }
            catch (Exception ex)
            {
                throw new Exception("获取账单加料菜品失败。", ex);
            }
        }

        /// <summary>
        /// 根据订单Id查询该订单的加料明细
        /// </summary>
        /// <param name="billDishId">账单菜品加料Id</param>
        /// <returns></returns>
        public IList<BillDishMaterial> GetList(int billId,int billDishId=0)
        {
            try
            {
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> wheres = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                // Keys are column names, and each value pairs the comparison to use with the value
                // to compare against, here billId.
                wheres.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, billId));
                // A billDishId of 0 means no dish filter, so the result holds all add-ons of the
                // bill.
                if (!billDishId.Equals(0))
                {                    
                    wheres.Add("BillDishId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, billDishId));
                }
                return billDishMaterialDao.GetList(wheres);
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception.
                throw new Exception("获取账单加料菜品失败。", ex);
            }
        }
        /// <summary>
        /// These members add no checks or catching, so dao results and failures reach the caller as
        /// they are.
        /// </summary>
        public BillDishMaterial Get(int id)
        {
            return billDishMaterialDao.Get(id);
        }

        public IList<BillDishMaterial> GetAll()
        {
            return billDishMaterialDao.GetAll();
        }

        public bool Update(BillDishMaterial t)
        {
            return billDishMaterialDao.Update(t);
        }

        public bool Delete(BillDishMaterial t)
        {
            return billDishMaterialDao.Delete(t);
        }

        public bool Delete(int id)
        {
            return billDishMaterialDao.Delete(id);
        }

        public BillDishMaterial Insert(BillDishMaterial t)
        {
            return billDishMaterialDao.Insert(t);
        }

        public void Insert(List<BillDishMaterial> list)
        {
            billDishMaterialDao.Insert(list);
        }
    }
}
