/*
 * Passes every table operation straight to a TableDao that each repository instance creates for
 * itself, adding no checks or caching, so results, failures and transaction behaviour are whatever
 * TableDao gives.
 */
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    public partial class TableRepository : IRepository<Table>
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so all calls on one repository share
        /// this dao.
        /// </summary>
        private TableDao tableDao;
        public TableRepository()
        {
            tableDao = new TableDao();
        }

        /// <summary>
        /// Replaces the stored table list with tableList; whether the delete and insert happen
        /// together depends on TableDao.
        /// </summary>
        public void DeleteAndInsert(List<Table> tableList)
        {
            tableDao.DeleteAndInsert(tableList);
        }

        #region 接口实现
        public Table Get(int id)
        {
            return tableDao.Get(id);
        }

        public IList<Table> GetAll()
        {
            return tableDao.GetAll();
        }

        public bool Update(Table t)
        {
            return tableDao.Update(t);
        }

        public bool Delete(Table t)
        {
            return tableDao.Delete(t);
        }

        public bool Delete(int id)
        {
            return tableDao.Delete(id);
        }

        public Table Insert(Table t)
        {
            return tableDao.Insert(t);
        }

        /// <summary>
        /// Unlike the single insert, this overload returns nothing, so callers get no stored
        /// entities back.
        /// </summary>
        public void Insert(List<Table> list)
        {
            tableDao.Insert(list);
        }
        #endregion
    }
}
