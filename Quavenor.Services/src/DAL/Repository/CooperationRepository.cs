/*
 * Keeps the cooperating units and their customer records, replacing both together in one
 * transaction and offering a substring search on unit name. DeleteAndInsert runs all four Dao
 * calls on the same DatabaseHelper Command so they share its transaction, and an error at any step
 * rolls them all back. GetByName reads rows itself with a fixed column order, then stores the
 * result in CacheHelper under the key "Cooperation" before returning it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts;
using Quavenor.Common;

namespace Quavenor.Services.DAL.Repository
{
    public class CooperationRepository : IRepository<Cooperation>
    {
        private CooperationDao cooperationDao;
        private CooperationCustomerDao cooperationCustomerDao;

        public CooperationRepository()
        {
            cooperationDao = new CooperationDao();
            cooperationCustomerDao = new CooperationCustomerDao();
        }

        /// <summary>
        /// Full replacement, not a merge: both tables are emptied and refilled from the lists, so
        /// an empty list leaves its table empty. Units are written before customers, and a failure
        /// at any step, including commit, triggers the rollback.
        /// </summary>
        public void DeleteAndInsert(List<Cooperation> cooperationList, List<CooperationCustomer> customerList)
        {
            try
            {
                using (DatabaseHelper helper = new DatabaseHelper())
                {
                    try
                    {
                        helper.BeginTransaction();
                        cooperationDao.DeleteAll(helper.Command);
                        cooperationDao.Insert(helper.Command, cooperationList);

                        cooperationCustomerDao.DeleteAll(helper.Command);
                        cooperationCustomerDao.Insert(helper.Command, customerList);
                        helper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        helper.RollbackTransaction();
                        // Rethrows with the same message after rollback. The outer catch then
                        // wraps it again with the fixed save-failure message, so the root cause
                        // sits two InnerException levels down.
                        throw new Exception(ex.Message, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("保存签单单位信息失败。", ex);
            }
        }
        public System.Collections.Generic.IList<Cooperation> GetByName(string name)
        {

            using (DatabaseHelper helper = new DatabaseHelper())
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("select ContactPhone,Name,Memo,Id,Discount,Contact,FullName,ShortName from t_cooperation");
                sql.Append(" WHERE Name LIKE @name");
                // The name is wrapped in % on both sides so it matches anywhere in Name: "tea"
                // becomes "%tea%", and a null or empty name becomes "%%", which matches every
                // non-null Name.
                helper.AddParameter("@name", "%" + name + "%");

                using (System.Data.Common.DbDataReader reader = helper.ExecuteReader(sql.ToString()))
                {
                    System.Collections.Generic.List<Cooperation> list = new System.Collections.Generic.List<Cooperation>();
                    while (reader.Read())
                    {
                        // Reader ordinals follow the select list above, so reordering either one
                        // assigns the wrong fields. Convert.ToString turns NULL text columns into
                        // empty strings, while a NULL Id or Discount makes the conversion throw.
                        Cooperation cooperation = new Cooperation()
                        {
                            ContactPhone = Convert.ToString(reader[0]),
                            Name = Convert.ToString(reader[1]),
                            Memo = Convert.ToString(reader[2]),
                            Id = Convert.ToInt32(reader[3]),
                            Discount = Convert.ToSingle(reader[4]), 
                            Contact = Convert.ToString(reader[5]),
                            FullName = Convert.ToString(reader[6]),
                            ShortName = Convert.ToString(reader[7])
                        };
                        list.Add(cooperation);
                    }
                    // Overwrites the shared "Cooperation" cache entry with this filtered result,
                    // so after a search the entry holds only the matched units.
                    CacheHelper.Set("Cooperation", list);
                    return list;
                }
            }

        }

        #region IRepository<Cooperation> 成员

        public Cooperation Get(int id)
        {
            throw new NotImplementedException();
        }

        public System.Collections.Generic.IList<Cooperation> GetAll()
        {
            // Reads through the Dao and neither reads nor fills the cache entry that GetByName
            // sets.
            return cooperationDao.GetAll();
        }

        public bool Update(Cooperation o)
        {
            throw new NotImplementedException();
        }

        public bool Delete(Cooperation o)
        {
            throw new NotImplementedException();
        }

        public bool Delete(int id)
        {
            throw new NotImplementedException();
        }

        public Cooperation Insert(Cooperation o)
        {
            throw new NotImplementedException();
        }

        public void Insert(List<Cooperation> list)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
