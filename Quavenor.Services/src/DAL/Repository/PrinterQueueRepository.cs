/*
 * A thin wrapper over a PrinterQueueDao that gets, lists, inserts, updates and deletes queued
 * print tickets by Id. Each call passes straight through to the DAO.
 */
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// t_printer_queue: the tickets waiting for their printer.
    /// </summary>
    public class PrinterQueueRepository
    {
        private PrinterQueueDao printerQueueDao;
        public PrinterQueueRepository()
        {
            printerQueueDao = new PrinterQueueDao();
        }

        public PrinterQueue Get(int id)
        {
            return printerQueueDao.Get(id);
        }

        public IList<PrinterQueue> GetAll()
        {
            return printerQueueDao.GetAll();
        }

        /// <summary>
        /// Returns the row with the Id it got.
        /// </summary>
        public PrinterQueue Insert(PrinterQueue o)
        {
            return printerQueueDao.Insert(o);
        }

        public bool Update(PrinterQueue o)
        {
            // The whole entity is written back, and the boolean comes from the DAO.
            return printerQueueDao.Update(o);
        }

        public bool Delete(int id)
        {
            // Deletes by Id, and the result comes from the DAO.
            return printerQueueDao.Delete(id);
        }
    }
}
