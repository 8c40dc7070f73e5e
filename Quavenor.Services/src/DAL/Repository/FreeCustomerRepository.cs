/*
 * Supplies the list of customers marked as free customers and replaces that list as a whole.
 * GetList joins t_customer with t_free_customer and can narrow the result by a name substring. It
 * maps each row into a Customer and stores the list in the cache under "FreeCustomer" before
 * returning it. DeleteAndInsert hands the full replacement list to FreeCustomerDao. Every other
 * IRepository member throws NotSupportedException, so only these two methods can be used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using Quavenor.Common;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 免单客户sql处理
    /// </summary>
    public class FreeCustomerRepository : Quavenor.Services.DAL.IRepository<FreeCustomer>
    {
        /// <summary>
        /// Used only by DeleteAndInsert; GetList runs its own query through DatabaseHelper.
        /// </summary>
        FreeCustomerDao freeCustomerDao;
        /// <summary>
        /// 构造函数
        /// </summary>
        public FreeCustomerRepository()
        {
            freeCustomerDao = new FreeCustomerDao();
        }

        /// <summary>
        /// 删除和插入
        /// </summary>
        /// <param name="freeCustomers"></param>
        public void DeleteAndInsert(List<FreeCustomer> freeCustomers)
        {
            freeCustomerDao.DeleteAndInsert(freeCustomers);
        }

        /// <summary>
        /// 获取查询结果
        /// </summary>
        /// <returns></returns>
        public IList<Customer> GetList(string name)
        {
            try
            {
                using (DatabaseHelper databaseHelper = new DatabaseHelper())
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    // The column order fixes the ordinals read below, from 0 for QQ up to 12 for
                    // c.Id.
                    stringBuilder.Append("SELECT QQ,Name,IsCooperation,Gender,Email,Phone,Job,Birthday,IsFree,IsMember,Address,FullBirthday,c.Id ");
                    stringBuilder.Append(" FROM t_customer c,t_free_customer f ");
                    // Only customers with IsFree=1 that also have a matching CustomerId row in
                    // t_free_customer are returned.
                    stringBuilder.Append(" WHERE IsFree=1 AND c.Id=f.CustomerId");
                    // A null or empty name adds no filter, so every free customer is returned.
                    if (!string.IsNullOrEmpty(name))
                    {
                        stringBuilder.Append(" AND Name LIKE @Name");
                        // The wildcards are placed in the parameter value and not in the SQL, so
                        // "li" matches any Name that contains "li". A % or _ typed into the name
                        // still acts as a LIKE wildcard.
                        databaseHelper.AddParameter("@Name", "%" + name + "%");
                    }
                    using (System.Data.Common.DbDataReader reader = databaseHelper.ExecuteReader(stringBuilder.ToString()))
                    {
                        List<Customer> customers = new List<Customer>();
                        // With no rows the loop is skipped, and an empty list, not null, is
                        // returned and cached.
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // A NULL in either date column makes Convert.ToDateTime throw,
                                // which surfaces as the wrapped failure below; NULL text columns
                                // become empty strings.
                                Customer item = new Customer()
                                {
                                    QQ = Convert.ToString(reader[0]),
                                    Name = Convert.ToString(reader[1]),
                                    IsCooperation = Convert.ToBoolean(reader[2]),
                                    Gender = Convert.ToBoolean(reader[3]),
                                    Email = Convert.ToString(reader[4]),
                                    Phone = Convert.ToString(reader[5]),
                                    Job = Convert.ToString(reader[6]),
                                    Birthday = Convert.ToDateTime(reader[7]),
                                    IsFree = Convert.ToBoolean(reader[8]),
                                    IsMember = Convert.ToBoolean(reader[9]),
                                    Address = Convert.ToString(reader[10]),
                                    FullBirthday = Convert.ToDateTime(reader[11]),
                                    Id = Convert.ToInt32(reader[12]),
                                };
                                customers.Add(item);
                            }
                        }
                        // The cache entry is overwritten on every call, filtered calls included,
                        // so after a name search it holds only the matching subset.
                        CacheHelper.Set("FreeCustomer", customers);

                        return customers;
                    }
                }

            }
            catch (Exception error)
            {
                // Any failure, including a conversion error during mapping, is rethrown with a
                // message and the original as the inner exception.
                throw new Exception("获取免单客户失败", error);
            }


        }

        /// <summary>
        /// 通过Id获取value
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public FreeCustomer Get(int id)
        {
            // Like every single-record and bulk member of this class, this one throws instead of
            // reaching the database.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 获取所有的value
        /// </summary>
        /// <returns></returns>
        public IList<FreeCustomer> GetAll()
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 更新value
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public bool Update(FreeCustomer t)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 删除value
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public bool Delete(FreeCustomer t)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 通过id删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 插入value
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public FreeCustomer Insert(FreeCustomer t)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 批量插入value
        /// </summary>
        /// <param name="list"></param>
        public void Insert(List<FreeCustomer> list)
        {

            throw new System.NotSupportedException();
        }
    }
}
