/*
 * Reads and writes BillReFree rows through one BillReFreeDao created in the constructor. Each
 * IRepository member forwards to the matching dao call, with no filtering, checks or exception
 * handling of its own.
 */
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;

namespace Quavenor.Services.DAL.Repository
{
    public partial class BillReFreeRepository : IRepository<BillReFree>
    {
        /// <summary>
        /// Set only in the constructor, so every method of an instance uses the same dao.
        /// </summary>
        private BillReFreeDao billReFreeDao;
        public BillReFreeRepository()
        {
            billReFreeDao = new BillReFreeDao();
        }

        public BillReFree Get(int id)
        {
            return billReFreeDao.Get(id);
        }

        public IList<BillReFree> GetAll()
        {
            return billReFreeDao.GetAll();
        }

        public bool Update(BillReFree t)
        {
            return billReFreeDao.Update(t);
        }

        public bool Delete(BillReFree t)
        {
            return billReFreeDao.Delete(t);
        }

        public bool Delete(int id)
        {
            return billReFreeDao.Delete(id);
        }

        public BillReFree Insert(BillReFree t)
        {
            return billReFreeDao.Insert(t);
        }

        /// <summary>
        /// The batch insert returns nothing, unlike the single Insert above, which returns the
        /// entity the dao gives back.
        /// </summary>
        public void Insert(List<BillReFree> list)
        {
            billReFreeDao.Insert(list);
        }
    }
}
