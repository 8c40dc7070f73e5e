using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    public partial class TableRepository : IRepository<Table>
    {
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
        #endregion
    }
}
