using System;
using System.Data.SQLite;
using System.IO;
using System.Text;
using Quavenor.Services;
using Quavenor.Services.DAL.Dao;
using Xunit;

namespace Quavenor.Tests
{
    public class DalTests
    {
        [Fact]
        public void DatabaseHelper_CreatesMissingDatabaseFromSchema()
        {
            string file = new SQLiteConnectionStringBuilder(SQLConfig.ConnectionString).DataSource;
            File.Delete(file);
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                Assert.Equal(49L, dbHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name LIKE 't!_%' ESCAPE '!'"));
                // The bill tables count from sqlite_sequence, as BillRepository.InsertSequence sets it.
                dbHelper.AddParameter("@name", "t_bill");
                dbHelper.AddParameter("@seq", 41);
                dbHelper.ExecuteNonQuery(SQLConfig.INSERT_TABLE_ID);
                dbHelper.ExecuteNonQuery("INSERT INTO t_bill(TableName) VALUES('A1')");
                Assert.Equal(42L, dbHelper.ExecuteScalar("SELECT Id FROM t_bill"));
            }
            // The file is encrypted with the connection string's Password, so it lacks the plain header.
            byte[] header = new byte[15];
            using (FileStream stream = File.OpenRead(file))
            {
                stream.Read(header, 0, header.Length);
            }
            Assert.NotEqual("SQLite format 3", Encoding.ASCII.GetString(header));
        }

        [Fact]
        public void AddParameter_SameNameAgain_BindsTheLastValue()
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@BillId", 1);
                dbHelper.AddParameter("@BillId", 2);
                Assert.Equal(2L, dbHelper.ExecuteScalar("SELECT @BillId"));
                Assert.Single(dbHelper.Command.Parameters);
            }
        }
    }
}
