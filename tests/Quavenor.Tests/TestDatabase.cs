using System.Data.SQLite;
using System.IO;
using Quavenor.Services;

namespace Quavenor.Tests
{
    public static class TestDatabase
    {
        /// <summary>
        /// Deletes the database file while holding SQLConfig.SQLiteLock, so that no background
        /// worker's DatabaseHelper opens it half way; the next DatabaseHelper creates it anew
        /// from the schema.
        /// </summary>
        public static void Reset()
        {
            SQLConfig.SQLiteLock.WaitOne();
            try
            {
                File.Delete(new SQLiteConnectionStringBuilder(SQLConfig.ConnectionString).DataSource);
            }
            finally
            {
                SQLConfig.SQLiteLock.ReleaseMutex();
            }
        }
    }
}
