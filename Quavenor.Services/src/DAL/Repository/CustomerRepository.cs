/*
 * Reads customers in three ways: it replaces the whole set through the DAO, lists all customers
 * through the DAO, and runs its own SQL for free customers whose name matches a fragment. The
 * free-customer query opens a DatabaseHelper, maps each row to a Customer by column position and
 * caches the resulting list under "FreeCustomer".
 */
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Quavenor.Services.DAL.Repository
{
    public class CustomerRepository : IRepository<Customer>
    {
        /// <summary>
        /// Created in the constructor and used by DeleteAndInsert and GetAll. GetListByFree skips
        /// it and opens its own DatabaseHelper.
        /// </summary>
        private CustomerDao customerDao;

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        public CustomerRepository()
        {
            this.customerDao = new CustomerDao();
        }
        #endregion

        /// <summary>
        /// 删除客户并插入新列表
        /// </summary>
        /// <param name="customerList"></param>
        public void DeleteAndInsert(List<Customer> customerList)
        {
               // Both the delete and the insert happen inside the DAO, so this repository adds no
               // steps of its own around them.
               customerDao.DeleteAndInsert(customerList);
        }

        public Customer Get(int id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 获取客户列表
        /// </summary>
        /// <returns></returns>
        public IList<Customer> GetAll()
        {
            return customerDao.GetAll();
        }

        public IList<Customer> GetListByFree(String name)
        {
            try
            {
                // The using blocks dispose the reader first and then the helper, even when reading
                // throws.
                using (DatabaseHelper dataContext = new DatabaseHelper())
                {
                    StringBuilder strSql = new StringBuilder();

                    // Joins customers to the free-customer table on c.Id = f.CustomerId and keeps
                    // only rows with IsFree=1. The column order here fixes the ordinals 0–12 read
                    // below.
                    strSql.Append(@"SELECT QQ,Name,IsCooperation,Gender,Email,Phone,Job,Birthday,IsFree,IsMember,Address,FullBirthday,c.Id "
                        + @"  FROM t_customer c,t_free_customer f  WHERE IsFree=1 AND c.Id=f.CustomerId"
                        );
                    // A null name becomes empty, giving LIKE '%%', which matches every name.
                    // Single quotes are doubled, so a'b is embedded as a''b.
                    strSql.AppendFormat(" AND Name LIKE '%{0}%'", (name ?? string.Empty).Replace("'", "''"));

                    using (var reader = dataContext.ExecuteReader(strSql.ToString()))
                    {

                        //2.有，则循环将内容转化为对象列表
                        List<Customer> list = new List<Customer>();
                        while (reader.Read())
                        {
                            // Convert.ToString turns a database NULL into an empty string, but the
                            // ToBoolean and ToDateTime conversions throw on NULL. That failure is
                            // then wrapped by the catch below.
                            Customer model = new Customer()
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

                            list.Add(model);
                        }
                        // The cache entry is overwritten on every call, so it holds the list for
                        // the latest name filter, not necessarily every free customer.
                        CacheHelper.Set("FreeCustomer", list);    //缓存
                        //3.返回对象对象列表
                        return list;
                    }
                }

            }
            catch (Exception ex)
            {

                // Any failure, from the query or from mapping, surfaces as this exception with the
                // original kept as InnerException.
                throw new Exception("获取免单客户失败", ex);
            }
        }

        public bool Update(Customer o)
        {
            throw new NotImplementedException();
        }

        public bool Delete(Customer o)
        {
            throw new NotImplementedException();
        }

        public bool Delete(int id)
        {
            throw new NotImplementedException();
        }

        public Customer Insert(Customer o)
        {
            throw new NotImplementedException();
        }

        public void Insert(List<Customer> list)
        {
            throw new NotImplementedException();
        }
    }
}
