/*
 * Stores and reads queue entries through QueueDao, and gives each new entry the next queue number
 * before it is stored.
 */
using System;
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;
 
/**
 * 所有工作单处理都放这里
 * 尽量不直接搞Dao
 */
namespace Quavenor.Services.DAL.Repository
{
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

        /// <summary>
        /// Stores a new entry with the next queue number after the highest stored.
        /// </summary>
        public Queue Insert(Queue o)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                object max = dbHelper.ExecuteScalar("SELECT MAX(QueueNumber) FROM t_queue");
                // MAX over an empty t_queue returns DBNull, so the first entry gets number 1. If
                // the highest stored number is 7, the new entry gets 8.
                o.QueueNumber = (Convert.IsDBNull(max) ? 0 : Convert.ToInt32(max)) + 1;
            }
            return queueDao.Insert(o);
        }

    }
}
