/*
 * Stores and reads BillPayment records through a BillPaymentDao, including a lookup of all
 * payments for one bill. It also runs raw SQLite statements for table t_bill_payment: one reads
 * the largest Id, and two set or create that table's AUTOINCREMENT counter in sqlite_sequence.
 * Each raw SQL method opens its own DatabaseHelper, which the using block disposes.
 */
using System;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;

namespace Quavenor.Services.DAL.Repository
{
    public class BillPaymentRepository : IRepository<BillPayment>
    {
        /// <summary>
        /// One DAO instance is created with the repository and serves every query and CRUD call;
        /// the raw SQL methods bypass it.
        /// </summary>
        BillPaymentDao billPaymentDao;
        public BillPaymentRepository()
        {
            billPaymentDao = new BillPaymentDao();
        }

        /// <summary>
        /// 根据订单Id查询该订单的结账记录实体
        /// </summary>
        /// <param name="billId">订单Id</param>
        /// <returns>订单明显类</returns>
        public IList<BillPayment> GetListByBillId(int billId)
        {
            try
            {
                // Filter map keyed by column name; each entry pairs an EnumDBCompare value with
                // the value to compare, here EQ with billId.
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> wheres = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                wheres.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, billId));
                return billPaymentDao.GetList(wheres);
                
            }
            catch (Exception ex)
            {
                // Any DAO failure is rethrown as a plain Exception with the original kept as
                // InnerException.
                throw new Exception("获取账单结账方式失败。", ex);
            }
        }
        /// <summary>
        /// 更改自增字段的ID的下一个Id的大小
        /// </summary>
        /// <param name="seqId"></param>
        /// <returns></returns>
        public int UpdateSequence(int seqId)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@seq", seqId);
                dbHelper.AddParameter("@name", "t_bill_payment");
                // The next AUTOINCREMENT Id is one more than the larger of seq and the current max
                // Id, so seq 100 gives 101. Returns rows affected, which is 0 when the table has
                // no sqlite_sequence row yet.
                return dbHelper.ExecuteNonQuery("update sqlite_sequence set seq = @seq where name = @name");
            }
        }

        /// <summary>
        /// 插入自增ID的下一个Id的大小执行语句
        /// </summary>
        /// <param name="seqId"></param>
        /// <returns></returns>
        public int InsertSequence(int seqId)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@seq", seqId);
                dbHelper.AddParameter("@name", "t_bill_payment");
                // Creates the counter row in the case where UpdateSequence finds none; returns
                // rows inserted.
                return dbHelper.ExecuteNonQuery("insert into sqlite_sequence(name,seq) values(@name,@seq)");
            }
        }

        /// <summary>
        /// 取得数据表中主键的最大值
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                Object returnValue = dbHelper.ExecuteScalar("SELECT MAX(Id) FROM t_bill_payment");
                
                // MAX over an empty table returns NULL, which arrives as DBNull and is mapped to 0
                // instead of failing the conversion.
                return Convert.IsDBNull(returnValue) ? 0 : Convert.ToInt32(returnValue);
            }
        }

        #region 实现方法

        /// <summary>
        /// These interface members forward straight to the DAO with no exception wrapping, unlike
        /// GetListByBillId.
        /// </summary>
        public BillPayment Get(int id)
        {
           return billPaymentDao.Get(id);
        }

        public IList<BillPayment> GetAll()
        {
            return billPaymentDao.GetAll();
        }

        public bool Update(BillPayment t)
        {
            return billPaymentDao.Update(t);
        }

        public bool Delete(BillPayment t)
        {
            return billPaymentDao.Delete(t);
        }

        public bool Delete(int id)
        {
            return billPaymentDao.Delete(id);
        }

        public BillPayment Insert(BillPayment t)
        {
            return billPaymentDao.Insert(t);
        }

        public void Insert(List<BillPayment> list)
        {
            billPaymentDao.Insert(list);
        }
        #endregion
    }
}
