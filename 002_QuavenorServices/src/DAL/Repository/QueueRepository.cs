using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;
 
/**
 * 所有工作单处理都放这里
 * 尽量不直接搞Dao
 */
namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// Thin layer over QueueDao; the file's own note asks callers to come here instead of using the
    /// dao directly.
    /// </summary>
    public class QueueRepository
    { 
        private QueueDao queueDao;
        public QueueRepository()
        {
            queueDao = new QueueDao(); 
        }
         
        public Queue Get(int id)
        {
            return queueDao.Get(id);
        }

        public Queue Insert(Queue o)
        {
            return queueDao.Insert(o);
        }

    }
}
