/*
 * Wraps one AssistantDao and hands each IRepository<Assistant> call straight to it, returning the
 * DAO's result unchanged. The query methods build a dictionary that maps a column name to a
 * comparison and value, then pass it to the DAO's GetList.
 */
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 辅助项内容仓储
    /// </summary>
    public partial class AssistantRepository : IRepository<Assistant>
    {
        /// <summary>
        /// Each repository builds its own DAO in the constructor, and every method uses that one
        /// instance.
        /// </summary>
        private AssistantDao assistantDao;
        public AssistantRepository()
        {
            assistantDao = new AssistantDao();
        }

        public Assistant Get(int id)
        {
            return assistantDao.Get(id);
        }

        /// <summary>
        /// 获取某一类型辅助项的内容
        /// </summary>
        /// <param name="type">辅助项类型</param>
        public IList<Assistant> GetByType(int type)
        {
            // A type of zero or less adds no condition, so every assistant item is returned.
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dbCondition = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            if (type > 0)
            {
                // For example, type 3 gives one condition, AssistantType EQ 3.
                dbCondition.Add("AssistantType", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, type));
            }
            // When type is zero or less, the dictionary passed here is empty.
            return assistantDao.GetList(dbCondition);
        }

        public IList<Assistant> GetAll()
        {
            return assistantDao.GetAll();
        }

        /// <summary>
        /// Matches Sn exactly; a null sn is passed to the DAO as the compared value.
        /// </summary>
        public IList<Assistant> GetListBySn(string sn)
        {
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dbCondition = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            dbCondition.Add("Sn", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, sn));
            return assistantDao.GetList(dbCondition);
        }

        public bool Update(Assistant t)
        {
            return assistantDao.Update(t);
        }

        public bool Delete(Assistant t)
        {
            return assistantDao.Delete(t);
        }

        public bool Delete(int id)
        {
            return assistantDao.Delete(id);
        }

        public Assistant Insert(Assistant t)
        {
            return assistantDao.Insert(t);
        }

        /// <summary>
        /// The batch insert returns nothing, so callers get no entities or ids back, unlike the
        /// single Insert, which returns the DAO's Assistant.
        /// </summary>
        public void Insert(List<Assistant> list)
        {
            assistantDao.Insert(list);
        }
    }
}
