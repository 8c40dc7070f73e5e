/*
 * Looks up employee records for sign-in and listing, building column-to-comparison dictionaries
 * for an EmployeeDao and delegating plain create, read, update and delete calls to it. Each
 * sign-in lookup matches one identifier column and the LoginPwd column together and returns the
 * first match or null. Lookups catch DAO failures and rethrow them with a fixed message and the
 * original as InnerException. DeleteAndInsert replaces the stored employee list through the DAO in
 * one call.
 */
using Quavenor.Contracts.Entry;
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Services.DAL.Dao;
using EnumDBCompare = Quavenor.Services.DAL.EnumDBCompare;

namespace Quavenor.Services.DAL.Repository
{
    public class EmployeeRepository : IRepository<Employee>
    {
        private EmployeeDao employeeDao;

        public EmployeeRepository()
        {
            employeeDao = new EmployeeDao();
        }

        /// <summary>
        /// Hands the whole list to the DAO, which performs both the delete and the insert.
        /// </summary>
        public void DeleteAndInsert(List<Contracts.Entry.Employee> employeeList)
        {
            employeeDao.DeleteAndInsert(employeeList);
        }

        public Employee Get(int id)
        {
            return employeeDao.Get(id);
        }

        /// <summary>
        /// Matches Name and LoginPwd with exact equality; returns null when no employee has both,
        /// because FirstOrDefault gives null on an empty result.
        /// </summary>
        public Contracts.Entry.Employee GetByNameAndPassword(string name, string password)
        {
            try
            {
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> dict = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>
                {
                    { "Name", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, name) },
                    { "LoginPwd", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, password) }
                };
                // The value 1 is passed to the DAO along with the filter, and only the first
                // returned row is used.
                return employeeDao.GetList(dict, 1).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception("获取员工信息失败。", ex);
            }
        }

        /// <summary>
        /// Same lookup as GetByNameAndPassword but keyed on JobNumber; a wrong number or password
        /// both end as null, with no way to tell them apart.
        /// </summary>
        public Employee GetByJobNumberAndPassword(string jobNumber, string password)
        {
            try
            {
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> dict = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>
                {
                    { "JobNumber", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, jobNumber) },
                    { "LoginPwd", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, password) }
                };
                return employeeDao.GetList(dict, 1).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception("获取员工信息失败。", ex);
            }
        }

        /// <summary>
        /// Keyed on LoginName; the result is null when nothing matches, so callers must check for
        /// null before using it.
        /// </summary>
        public Employee GetByLoginNameAndPassword(string loginName, string password)
        {
            try
            {
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> dict = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                dict.Add("LoginName", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, loginName));
                dict.Add("LoginPwd", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, password));
                return employeeDao.GetList(dict, 1).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception("获取员工信息失败。", ex);
            }
        }

        /// <summary>
        /// 根据工号获取员工列表
        /// </summary>
        public IList<Contracts.Entry.Employee> GetEmployeeListByNumber(string number)
        {
            try
            {
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> dict = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                dict.Add("JobNumber", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, number));
                return employeeDao.GetList(dict);
            }
            catch (Exception ex)
            {
                throw new Exception("获取员工信息失败。", ex);
            }
        }

        public IList<Employee> GetAll()
        {
            return employeeDao.GetAll();
        }

        /// <summary>
        /// Unlike the lookups above, these members let DAO exceptions through unchanged.
        /// </summary>
        public bool Update(Employee o)
        {
            return employeeDao.Update(o);
        }

        public bool Delete(Employee o)
        {
            return employeeDao.Delete(o);
        }

        public bool Delete(int id)
        {
            return employeeDao.Delete(id);
        }

        public Employee Insert(Employee o)
        {
            return employeeDao.Insert(o);
        }

        public void Insert(List<Employee> list)
        {
            employeeDao.Insert(list);
        }
    }
}
