/*
 * Looks up the customers tied to one cooperation partner. It builds a filter with a single
 * equality condition on CooperationId and passes it to a DAO that the repository creates for
 * itself in its constructor.
 */
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using System;
using System.Collections.Generic;

namespace Quavenor.Services.DAL.Repository
{
    public class CooperationCustomerRepository : IRepository<CooperationCustomer>
    {
        /// <summary>
        /// Created once per repository instance in the constructor, so each
        /// CooperationCustomerRepository talks to its own DAO.
        /// </summary>
        private CooperationCustomerDao cooperationCustomerDao;

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        public CooperationCustomerRepository()
        {
            this.cooperationCustomerDao = new CooperationCustomerDao();
        }
        #endregion

        /// <summary>
        /// 获取指定合作方的客户列表
        /// </summary>
        /// <param name="cooperationId"></param>
        /// <returns></returns>
        public IList<CooperationCustomer> GetByCooperationId(int cooperationId)
        {
            // Each key is a column name, and its value pairs a comparison operator with the value
            // to compare against.
            Dictionary<String, KeyValuePair<EnumDBCompare, Object>> dictionary = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            // For example, cooperationId 5 adds the single condition CooperationId EQ 5, so only
            // rows for that partner come back.
            dictionary.Add("CooperationId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, cooperationId));
            // The DAO builds and runs the query, so the shape and order of the returned list
            // depend on GetList.
            return this.cooperationCustomerDao.GetList(dictionary);
        }

        public CooperationCustomer Get(int id)
        {
            throw new NotImplementedException();
        }

        public IList<CooperationCustomer> GetAll()
        {
            throw new NotImplementedException();
        }


        public bool Update(CooperationCustomer o)
        {
            throw new NotImplementedException();
        }

        public bool Delete(CooperationCustomer o)
        {
            throw new NotImplementedException();
        }

        public bool Delete(int id)
        {
            throw new NotImplementedException();
        }

        public CooperationCustomer Insert(CooperationCustomer o)
        {
            throw new NotImplementedException();
        }

        public void Insert(List<CooperationCustomer> list)
        {
            throw new NotImplementedException();
        }
    }
}
