/*
 * Holds the local practice list through a PracticeDao, with a bulk replacement from downloaded
 * data and a read of all rows.
 */
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 做法仓储
    /// </summary>
    public class PracticeRepository
    {
        /// <summary>
        /// A single DAO instance is used by both methods.
        /// </summary>
        private PracticeDao practiceDao;
        public PracticeRepository()
        {
            practiceDao = new PracticeDao();
        }

        /// <summary>
        /// 用下载的做法替换本地全部做法
        /// </summary>
        public void DeleteAndInsert(List<Practice> list)
        {
            practiceDao.DeleteAndInsert(list);
        }

        public IList<Practice> GetAll()
        {
            return practiceDao.GetAll();
        }
    }
}
