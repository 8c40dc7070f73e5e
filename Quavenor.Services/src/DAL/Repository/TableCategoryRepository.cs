/*
 * Wraps a TableCategoryDao for table categories, with bulk replacement from downloaded data,
 * lookup by id and a read of all rows. Each method passes straight through to the DAO.
 */
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 餐台类型仓储
    /// </summary>
    public class TableCategoryRepository
    {
        private TableCategoryDao tableCategoryDao;
        public TableCategoryRepository()
        {
            tableCategoryDao = new TableCategoryDao();
        }

        /// <summary>
        /// 用下载的餐台类型替换本地全部餐台类型
        /// </summary>
        public void DeleteAndInsert(List<TableCategory> list)
        {
            tableCategoryDao.DeleteAndInsert(list);
        }

        public TableCategory Get(int id)
        {
            // For an unknown id, the result is whatever the DAO's Get returns.
            return tableCategoryDao.Get(id);
        }

        public IList<TableCategory> GetAll()
        {
            return tableCategoryDao.GetAll();
        }
    }
}
