using System;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 区域设置sql处理
    /// </summary>
    public class TableZoneRepository : Quavenor.Services.DAL.IRepository<TableZone>
    {
        /// <summary>
        /// Created once per repository instance and reused by every call on it.
        /// </summary>
        TableZoneDao tableZoneDao;
        /// <summary>
        /// 构造函数
        /// </summary>
        public TableZoneRepository()
        {
            tableZoneDao = new TableZoneDao();
        }

        /// <summary>
        /// 删除和插入
        /// </summary>
        /// <param name="tableZoneList"></param>
        public void DeleteAndInsert(List<TableZone> tableZoneList)
        {
            // The replace-all behaviour, including any transaction and what an empty list does, is
            // decided inside the DAO.
            tableZoneDao.DeleteAndInsert(tableZoneList);
        }

        /// <summary>
        /// 通过Id获取value
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TableZone Get(int id)
        {
            // Whatever the DAO returns for an id with no row is passed through unchanged.
            return tableZoneDao.Get(id);
        }

        /// <summary>
        /// 获取所有的value
        /// </summary>
        /// <returns></returns>
        public IList<TableZone> GetAll()
        {
            return tableZoneDao.GetAll();
        }
        /// <summary>
        /// 更新value
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Update(TableZone o)
        {
            // Zones can only be replaced as a whole set through DeleteAndInsert, so single-row
            // changes throw NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 删除value
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Delete(TableZone o)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 通过id删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 插入value
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public TableZone Insert(TableZone o)
        {
            // Single inserts throw as well; callers must go through DeleteAndInsert.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 批量插入value
        /// </summary>
        /// <param name="list"></param>
        public void Insert(List<TableZone> list)
        {

            throw new System.NotSupportedException();
        }
    }
}
