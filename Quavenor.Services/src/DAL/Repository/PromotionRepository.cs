using System;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 促销设置Sql处理类
    /// </summary>
    public class PromotionRepository : Quavenor.Services.DAL.IRepository<Promotion>
    {
        /// <summary>
        /// Created once per repository instance and shared by all calls on it.
        /// </summary>
        PromotionDao promotionDao;
        /// <summary>
        /// 构造函数
        /// </summary>
        public PromotionRepository()
        {
            promotionDao = new PromotionDao();
        }

        /// <summary>
        /// 删除和插入
        /// </summary>
        /// <param name="promotionList"></param>
        public void DeleteAndInsert(List<Promotion> promotionList)
        {

            // Promotions are written as a whole set and read back only through GetListByTime.
            promotionDao.DeleteAndInsert(promotionList);
        }

        /// <summary>
        /// 获取指定时间在有效期内的促销方案
        /// </summary>
        public IList<Promotion> GetListByTime(System.DateTime time)
        {
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> parameterList = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            parameterList.Add("StartTime", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.LE, time));
            parameterList.Add("EndTime", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.GE, time));
            return promotionDao.GetList(parameterList);
        }

        /// <summary>
        /// 通过Id获取value
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Promotion Get(int id)
        {
            // Every read and single-row write throws NotSupportedException, so callers cannot fall
            // back to the generic repository contract.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// 获取所有的value
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IList<Promotion> GetAll()
        {
            throw new System.NotSupportedException();
        }
        /// <summary>
        /// 更新value
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Update(Promotion o)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// 删除value
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Delete(Promotion o)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// 通过id删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            throw new System.NotSupportedException();
        }
        /// <summary>
        /// 插入value
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public Promotion Insert(Promotion o)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// 批量插入value
        /// </summary>
        /// <param name="list"></param>
        public void Insert(List<Promotion> list)
        {

            // A bulk insert without the delete step throws too, so the set is never appended to.
            throw new System.NotSupportedException();
        }
    }
}
