/*
 * Reads and writes the per-type version rows of t_version_control. Plain reads, inserts, deletes
 * and absolute updates go through a VersionControlDao made with the repository, while the
 * increment-and-read runs raw SQL: an UPDATE and a follow-up SELECT inside one DatabaseHelper
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 资源版本仓储（每个VersionType一条）
    /// </summary>
    public class VersionControlRepository
    {
        private VersionControlDao versionControlDao;
        public VersionControlRepository()
        {
            versionControlDao = new VersionControlDao();
        }

        public IList<VersionControl> GetAll()
        {
            return versionControlDao.GetAll();
        }

        /// <summary>
        /// 按版本类型取版本，不存在时为null
        /// </summary>
        public VersionControl GetByVersionType(string versionType)
        {
            // A one-entry condition map from column name to comparison and value, here VersionType
            // = versionType; if several rows matched, FirstOrDefault keeps only the first the DAO
            // returns.
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> dbCondition = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            dbCondition.Add("VersionType", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, versionType));
            return versionControlDao.GetList(dbCondition).FirstOrDefault();
        }

        public VersionControl Insert(VersionControl o)
        {
            return versionControlDao.Insert(o);
        }

        public bool Delete(VersionControl o)
        {
            return versionControlDao.Delete(o);
        }

        public void UpdateVersionNumber(int id, int versionNumber)
        {
            // Sets the stored number to the given value rather than adding to it; only
            // VersionNumber is named, so no other column of row id is written.
            versionControlDao.Update(id, new Dictionary<string, object> { { "VersionNumber", versionNumber } });
        }

        /// <summary>
        /// 版本号加一并返回加一后的版本，版本类型不存在时为null
        /// </summary>
        public VersionControl UpdateAndGetByVersionType(string versionType)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    dbHelper.BeginTransaction();
                    dbHelper.AddParameter("@VersionType", versionType);
                    VersionControl vc = null;
                    // The increment happens in SQL, so a stored 7 becomes 8 without reading it
                    // first; zero affected rows means no such type, the SELECT is skipped and null
                    // is returned after commit.
                    if (dbHelper.ExecuteNonQuery("UPDATE t_version_control SET VersionNumber=VersionNumber+1 WHERE VersionType=@VersionType") > 0)
                    {
                        // Reads the row back inside the same transaction, so VersionNumber is the
                        // value just written (8 in the example above).
                        using (var reader = dbHelper.ExecuteReader("SELECT Id,VersionNumber,VersionType,Memo FROM t_version_control WHERE VersionType=@VersionType"))
                        {
                            if (reader.Read())
                            {
                                // Memo is the only column checked for DBNull; a NULL memo becomes
                                // null.
                                vc = new VersionControl
                                {
                                    Id = Convert.ToInt32(reader[0]),
                                    VersionNumber = Convert.ToInt32(reader[1]),
                                    VersionType = Convert.ToString(reader[2]),
                                    Memo = Convert.IsDBNull(reader[3]) ? null : Convert.ToString(reader[3])
                                };
                            }
                        }
                    }
                    dbHelper.CommitTransaction();
                    return vc;
                }
                catch (Exception)
                {
                    // A failure in either statement undoes the increment before the exception is
                    // rethrown unchanged.
                    dbHelper.RollbackTransaction();
                    throw;
                }
            }
        }
    }
}
