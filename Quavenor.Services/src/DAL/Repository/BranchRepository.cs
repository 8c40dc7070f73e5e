/*
 * Reads and replaces the single local branch row through a BranchDao. It also reads or updates
 * that row's print setting and print template columns by branch id.
 */
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 餐厅信息仓储（本地只存一条）
    /// </summary>
    public class BranchRepository
    {
        private BranchDao branchDao;
        public BranchRepository()
        {
            branchDao = new BranchDao();
        }

        public IList<Branch> GetAll()
        {
            return branchDao.GetAll();
        }

        /// <summary>
        /// 用下载的餐厅信息替换本地餐厅信息
        /// </summary>
        public void DeleteAndInsert(Branch branch)
        {
            // The one branch is wrapped in a list because the DAO's DeleteAndInsert takes a list.
            branchDao.DeleteAndInsert(new List<Branch> { branch });
        }

        public bool Delete(int id)
        {
            return branchDao.Delete(id);
        }

        /// <summary>
        /// 获取打印设置（JSON），餐厅不存在时为null
        /// </summary>
        public string GetPrintSetting(int branchId)
        {
            Branch branch = branchDao.Get(branchId);
            // Only PrintSetting is read, and a missing branch gives null instead of throwing.
            return branch == null ? null : branch.PrintSetting;
        }

        public void UpdatePrintSetting(int branchId, string printSetting)
        {
            // Only the PrintSetting column is updated; the rest of the row is left as it is.
            branchDao.Update(branchId, new Dictionary<string, object> { { "PrintSetting", printSetting } });
        }

        /// <summary>
        /// 获取打印模板（XML），餐厅不存在时为null
        /// </summary>
        public string GetPrintTemplate(int branchId)
        {
            Branch branch = branchDao.Get(branchId);
            return branch == null ? null : branch.PrintTemplate;
        }

        public void UpdatePrintTemplate(int branchId, string printTemplate)
        {
            // This is the same single-column update as UpdatePrintSetting, applied to
            // PrintTemplate.
            branchDao.Update(branchId, new Dictionary<string, object> { { "PrintTemplate", printTemplate } });
        }
    }
}
