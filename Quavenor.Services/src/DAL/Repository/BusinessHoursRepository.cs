/*
 * Keeps the local business hours through BusinessHoursDao: DeleteAndInsert swaps in a downloaded
 * list, GetAll reads them back, and GetCurrentTimeBusinessHours scans them for the time slice the
 * clock falls in. GetObjectListBySql goes around the DAO and runs raw SQL on its own
 * DatabaseHelper, which holds the SQLite lock until its using block ends.
 */
using System;
using System.Collections.Generic;
using Quavenor.Services.DAL.Dao;
using Quavenor.Contracts.Entry;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 营业时段仓储
    /// </summary>
    public class BusinessHoursRepository
    {
        private BusinessHoursDao businessHoursDao;
        public BusinessHoursRepository()
        {
            businessHoursDao = new BusinessHoursDao();
        }

        /// <summary>
        /// 用下载的营业时段替换本地全部营业时段
        /// </summary>
        public void DeleteAndInsert(List<BusinessHours> list)
        {
            businessHoursDao.DeleteAndInsert(list);
        }

        public IList<BusinessHours> GetAll()
        {
            return businessHoursDao.GetAll();
        }

        /// <summary>
        /// 当前时间所在的营业段（时段StartTime到DaysAfter天后的EndTime，时间为HH:mm），没有时为null
        /// </summary>
        public BusinessHours GetCurrentTimeBusinessHours()
        {
            // Read once, so every record and every candidate day is tested against the same
            // instant.
            DateTime now = DateTime.Now;
            foreach (BusinessHours hours in businessHoursDao.GetAll())
            {
                // Records not marked as time slices can never be returned.
                if (!hours.IsTimeSlice)
                {
                    continue;
                }
                // A period that began on an earlier day may still be running today.
                for (int daysBefore = 0; daysBefore <= hours.DaysAfter; daysBefore++)
                {
                    // Example: StartTime 22:00, EndTime 02:00, DaysAfter 1, now 01:00 on day D.
                    // daysBefore 0 gives D 22:00 to D+1 02:00:59 and misses. daysBefore 1 gives
                    // D-1 22:00 to D 02:00:59 and matches.
                    DateTime day = now.Date.AddDays(-daysBefore);
                    DateTime start = DateTime.Parse(string.Format("{0} {1}:00", day.ToString("yyyy-MM-dd"), hours.StartTime));
                    // Seconds 59 make the whole end minute count as inside the slice.
                    DateTime end = DateTime.Parse(string.Format("{0} {1}:59", day.AddDays(hours.DaysAfter).ToString("yyyy-MM-dd"), hours.EndTime));
                    if (now >= start && now <= end)
                    {
                        return hours;
                    }
                }
            }
            // When slices overlap, the first match in GetAll order wins.
            return null;
        }

        /// <summary>
        /// 执行查询语句，每行的各列按顺序放进一个列表；连接只读，写入的语句被拒绝
        /// </summary>
        public List<List<object>> GetObjectListBySql(string sql)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                // This is set on the same connection before the caller's SQL runs, so that
                // statement cannot write.
                dbHelper.ExecuteNonQuery("PRAGMA query_only = ON");
                List<List<object>> rows = new List<List<object>>();
                using (var reader = dbHelper.ExecuteReader(sql))
                {
                    while (reader.Read())
                    {
                        List<object> row = new List<object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row.Add(reader[i]);
                        }
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }
    }
}
