/*
 * Exposes the AssistantGroup rows through the repository interface by passing every call straight
 * to one AssistantGroupDao. The two list queries build a dictionary that maps a column name to a
 * comparison and a value, and the DAO turns it into its filter.
 */
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 辅助项基本信息表仓储
    /// </summary>
    public partial class AssistantGroupRepository : IRepository<AssistantGroup>
    {
        /// <summary>
        /// Each repository instance creates its own DAO in the constructor, and no other code in
        /// this class replaces it.
        /// </summary>
        private AssistantGroupDao assistantGroupDao;

        public AssistantGroupRepository()
        {
            assistantGroupDao = new AssistantGroupDao();
        }

        public AssistantGroup Get(int id)
        {
            return assistantGroupDao.Get(id);
        }

        public IList<AssistantGroup> GetAll()
        {
            return assistantGroupDao.GetAll();
        }

        public IList<AssistantGroup> GetListByName(string name)
        {
            // The dictionary key is the column name and the pair holds the operator and its value,
            // so this asks for rows whose Title equals name exactly.
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dbCondition = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            dbCondition.Add("Title", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, name));
            return assistantGroupDao.GetList(dbCondition);
        }

        public IList<AssistantGroup> GetListByComType(string comType)
        {
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dbCondition = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            // A null or empty comType leaves the dictionary empty, so the DAO gets no ComType
            // condition at all rather than a match on an empty string.
            if (!string.IsNullOrEmpty(comType))
            {
                dbCondition.Add("ComType", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, comType));
            }
            return assistantGroupDao.GetList(dbCondition);
        }

        public bool Update(AssistantGroup t)
        {
            return assistantGroupDao.Update(t);
        }

        public bool Delete(AssistantGroup t)
        {
            return assistantGroupDao.Delete(t);
        }

        public bool Delete(int id)
        {
            return assistantGroupDao.Delete(id);
        }

        public AssistantGroup Insert(AssistantGroup t)
        {
            return assistantGroupDao.Insert(t);
        }
       
        public void Insert(List<AssistantGroup> list)
        {
            assistantGroupDao.Insert(list);
        }
    }
}
