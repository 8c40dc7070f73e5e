/*
 * Gives access to the DiscountItem rows: every IRepository member hands the call straight to a
 * DiscountItemDao created once per repository, and the one extra query selects the items that
 * belong to a single discount rule.
 */
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using EnumDBCompare = Quavenor.Services.DAL.EnumDBCompare;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// Unlike the other repositories here, no call is wrapped in a try/catch, so DAO exceptions
    /// reach the caller unchanged.
    /// </summary>
    public class DiscountItemRepository : IRepository<DiscountItem>
    {
        private DiscountItemDao discountItemDao;

        public DiscountItemRepository()
        {
            discountItemDao = new DiscountItemDao();
        }

        /// <summary>
        /// Filters on DiscountRuleId equal to ruleId; a rule with no items gives whatever empty
        /// result the DAO returns.
        /// </summary>
        public IList<DiscountItem> GetListByRuleId(int ruleId)
        {
            var parameterList = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            parameterList.Add("DiscountRuleId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, ruleId));

            return discountItemDao.GetList(parameterList);
        }

        public DiscountItem Get(int id)
        {
            return discountItemDao.Get(id);
        }

        public IList<DiscountItem> GetAll()
        {
            return discountItemDao.GetAll();
        }

        public bool Update(DiscountItem o)
        {
            return discountItemDao.Update(o);
        }

        public bool Delete(DiscountItem o)
        {
            return discountItemDao.Delete(o);
        }

        public bool Delete(int id)
        {
            return discountItemDao.Delete(id);
        }

        public DiscountItem Insert(DiscountItem o)
        {
            return discountItemDao.Insert(o);
        }

        public void Insert(List<DiscountItem> list)
        {
            discountItemDao.Insert(list);
        }
    }
}
