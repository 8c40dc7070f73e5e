/*
 * Wraps a TasteDao for the local taste list, with bulk replacement from downloaded data and a read
 * of all rows. Both calls go straight to the DAO.
 */
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 口味仓储
    /// </summary>
    public class TasteRepository
    {
        private TasteDao tasteDao;
        public TasteRepository()
        {
            tasteDao = new TasteDao();
        }

        /// <summary>
        /// 用下载的口味替换本地全部口味
        /// </summary>
        public void DeleteAndInsert(List<Taste> list)
        {
            tasteDao.DeleteAndInsert(list);
        }

        public IList<Taste> GetAll()
        {
            return tasteDao.GetAll();
        }
    }
}
