/*
 * Exposes payment-type storage through the IRepository contract, forwarding every call unchanged
 * to one PaymentTypeDao created in the constructor.
 */
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;

namespace Quavenor.Services.DAL.Repository
{
    public class PaymentTypeRepository : IRepository<PaymentType>
    {
        /// <summary>
        /// The repository's only state; no member adds logic before or after its Dao call.
        /// </summary>
        PaymentTypeDao paymentTypeDao;
        public PaymentTypeRepository()
        {
            paymentTypeDao = new PaymentTypeDao();
        }

        /// <summary>
        /// Replaces the stored payment types with the given list; how deleting and inserting are
        /// combined, including any transaction, is left to the Dao.
        /// </summary>
        public void DeleteAndInsert(List<PaymentType> paymentTypeList)
        {
            paymentTypeDao.DeleteAndInsert(paymentTypeList);

        }

        #region IRepository<PaymentType> 成员

        public PaymentType Get(int id)
        {
            return paymentTypeDao.Get(id);
        }

        public System.Collections.Generic.IList<PaymentType> GetAll()
        {
            return paymentTypeDao.GetAll();
        }

        public bool Update(PaymentType o)
        {
            return paymentTypeDao.Update(o);
        }

        public bool Delete(PaymentType o)
        {
            return paymentTypeDao.Delete(o);
        }

        public bool Delete(int id)
        {
            return paymentTypeDao.Delete(id);
        }

        public PaymentType Insert(PaymentType o)
        {
            return paymentTypeDao.Insert(o);
        }

        public void Insert(List<PaymentType> list)
        {
            paymentTypeDao.Insert(list);
        }

        #endregion
    }
}
