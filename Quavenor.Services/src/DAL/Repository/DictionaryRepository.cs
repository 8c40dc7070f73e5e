/*
 * Reads and writes key/value settings stored in the t_dictionary table. The key-based lookups and
 * the key-based update each open their own DatabaseHelper and run inline SQL. The Id-based and
 * whole-object operations go through a DictionaryDao that is created once per repository instance.
 * InsertOrUpdate combines the two paths: it checks for the key with GetByDictKey, then either
 * inserts a new row through the DAO or updates the value by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using Quavenor.Common;
using System.Data.Common;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 字典值设置sql处理
    /// </summary>
    public class DictionaryRepository : Quavenor.Services.DAL.IRepository<Dictionary>
    {
        /// <summary>
        /// Created in the constructor and reused by every delegating method; the key-based methods
        /// below do not use it.
        /// </summary>
        DictionaryDao dictionaryDao;
        /// <summary>
        /// 构造函数
        /// </summary>
        public DictionaryRepository()
        {
            dictionaryDao = new DictionaryDao();
        }

        /// <summary>
        /// 通过字典Key获取对象
        /// </summary>
        /// <param name="dicKey">key</param>
        /// <returns></returns>
        public Dictionary GetByDictKey(string dicKey)
        {
            try
            {
                // Each call gets a fresh helper, which the using block disposes; the reader inside
                // is disposed before the helper.
                using (DatabaseHelper databaseHelper = new DatabaseHelper())
                {
                    // The key goes in as a parameter rather than being concatenated into the SQL
                    // text.
                    databaseHelper.AddParameter("@DictKey", dicKey);
                    // The column order in this SELECT fixes the ordinals read below: 0 is
                    // DictType, 1 is DictKey, 2 is Id and 3 is DictValue.
                    using (DbDataReader reader = databaseHelper.ExecuteReader("select DictType,DictKey,Id,DictValue from t_dictionary where DictKey=@DictKey"))
                    {
                        //只返回第一行数据
                        if (reader.Read())
                        {
                            // Only the first matching row is mapped, and any further rows with the
                            // same key are ignored. Text columns that are NULL become empty
                            // strings through Convert.ToString, while a NULL Id makes
                            // Convert.ToInt32 throw.
                            Dictionary dictionary = new Dictionary()
                             {
                                 DictType = Convert.ToString(reader[0]),
                                 DictKey = Convert.ToString(reader[1]),
                                 Id = Convert.ToInt32(reader[2]),
                                 DictValue = Convert.ToString(reader[3])
                             };
                            return dictionary;
                        }

                    }
                }
            }
            catch (Exception error)
            {

                throw error;
            }
            // Reached when the reader has no row, so an unknown key yields null rather than an
            // exception.
            return null;
        }

        /// <summary>
        /// 通过字典key得到value
        /// </summary>
        /// <param name="dicKey"></param>
        /// <returns></returns>
        public string GetDictValueByDictKey(string dicKey)
        {
            try
            {
                using (DatabaseHelper databaseHelper = new DatabaseHelper())
                {
                    databaseHelper.AddParameter("@DictKey", dicKey);
                    // Only DictValue is selected, so reader[0] below is that column.
                    using (DbDataReader reader = databaseHelper.ExecuteReader("select DictValue from t_dictionary where DictKey=@DictKey"))
                    {
                        //只返回第一行数据
                        if (reader.HasRows && reader.Read())
                        {
                            string dictValue = Convert.ToString(reader[0]);
                            return dictValue;
                        }

                    }
                }
                // Null means the key was not found. A row whose DictValue is NULL returns an empty
                // string instead, because Convert.ToString maps DBNull to "".
                return null;
            }
            catch (Exception error)
            {

                throw error;
            }

        }

        /// <summary>
        /// 通过字典key对字典设置的value进行更新
        /// </summary>
        /// <param name="dicKey">key</param>
        /// <param name="dicValue">value</param>
        /// <returns></returns>
        public bool Update(string dicKey, string dicValue)
        {
            try
            {
                using (DatabaseHelper databaseHelper = new DatabaseHelper())
                {
                    databaseHelper.AddParameter("@DictKey", dicKey);
                    databaseHelper.AddParameter("@DictValue", dicValue);
                    // Any count of zero or more counts as success, so an update whose key matches
                    // no row still returns true; only a negative result gives false.
                    return databaseHelper.ExecuteNonQuery("update t_dictionary set DictValue=@DictValue where DictKey=@DictKey") > -1;
                }
            }
            catch (Exception error)
            {
                // Wraps any failure in an exception with a message and keeps the original as the
                // inner exception.
                throw new Exception("更新字典值失败", error);
            }
        }
        /// <summary>
        /// 通过字典key查询数据库，返回后进行判断，存在则更新字典key对应的Value，不存在则新建该字段
        /// </summary>
        /// <param name="dicKey"></param>
        /// <param name="dicValue"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(string dicKey, string dicValue)
        {
            try
            {
                // The existence check and the write use separate DatabaseHelper instances and run
                // one after the other.
                if (this.GetByDictKey(dicKey) == null)
                {
                    //dicKey没有时添加数据
                    Dictionary dic = new Dictionary
                    {
                        DictType = "Mutex",
                        DictKey = dicKey,
                        DictValue = dicValue
                    };
                    // New rows get DictType "Mutex" and no Id is set here; the Dictionary returned
                    // by the DAO insert is discarded.
                    this.Insert(dic);
                }
                else
                {
                    //dicKey有时更新数据
                    this.Update(dicKey, dicValue);
                }

                // Returns true on every path that does not throw, because the bool from Update is
                // not checked; a zero-row update therefore still reports true.
                return true;
            }
            catch (Exception error)
            {

                throw new Exception("添加或更新字典值失败", error);
            }

        }

        /// <summary>
        /// 通过Id获取value
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Dictionary Get(int id)
        {
            // These members pass straight through to DictionaryDao, with no caching and no
            // wrapping of exceptions.
            return dictionaryDao.Get(id);
        }

        /// <summary>
        /// 获取所有的value
        /// </summary>
        /// <returns></returns>
        public IList<Dictionary> GetAll()
        {
            return dictionaryDao.GetAll();
        }
        /// <summary>
        /// 更新value
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Update(Dictionary o)
        {
            return dictionaryDao.Update(o);
        }

        /// <summary>
        /// 删除value
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public bool Delete(Dictionary o)
        {
            return dictionaryDao.Delete(o);
        }

        /// <summary>
        /// 通过id删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            return dictionaryDao.Delete(id);
        }
        /// <summary>
        /// 插入value
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public Dictionary Insert(Dictionary o)
        {
            return dictionaryDao.Insert(o);
        }

        /// <summary>
        /// 批量插入value
        /// </summary>
        /// <param name="list"></param>
        public void Insert(List<Dictionary> list)
        {
            dictionaryDao.Insert(list);
        }
    }
}
