/*
 * Checks DatabaseHelper against the SQLite file named by SQLConfig.ConnectionString. A reset
 * recreates the schema, and the file on disk is encrypted. A repeated parameter name rebinds
 * instead of adding a second parameter, and BillDishRepository.UpdateAndInsert updates dishes that
 * have an Id and inserts the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.IO;
using System.Text;
using Quavenor.Contracts.Entry;
using Quavenor.Services;
using Quavenor.Services.DAL.Dao;
using Quavenor.Services.DAL.Repository;
using Xunit;

namespace Quavenor.Tests
{
    public class DalTests
    {
        [Fact]
        public void DatabaseHelper_CreatesMissingDatabaseFromSchema()
        {
            string file = new SQLiteConnectionStringBuilder(SQLConfig.ConnectionString).DataSource;
            TestDatabase.Reset();
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                // ESCAPE '!' makes the underscore literal, because in LIKE it matches any single
                // character; 49 is the table count the schema must give.
                Assert.Equal(49L, dbHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name LIKE 't!_%' ESCAPE '!'"));
                // The bill tables count from sqlite_sequence, as BillRepository.InsertSequence sets it.
                dbHelper.AddParameter("@name", "t_bill");
                dbHelper.AddParameter("@seq", 41);
                dbHelper.ExecuteNonQuery(SQLConfig.INSERT_TABLE_ID);
                dbHelper.ExecuteNonQuery("INSERT INTO t_bill(TableName) VALUES('A1')");
                // The next id is the stored sequence plus one, so setting 41 gives the first row
                // id 42.
                Assert.Equal(42L, dbHelper.ExecuteScalar("SELECT Id FROM t_bill"));
            }
            // The file is encrypted with the connection string's Password, so it lacks the plain header.
            byte[] header = new byte[15];
            using (FileStream stream = File.OpenRead(file))
            {
                stream.Read(header, 0, header.Length);
            }
            // A plain SQLite file begins with these 15 ASCII bytes, so anything else shows the
            // file is not stored in plain form.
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

        [Fact]
        public void BillDishUpdateAndInsert_UpdatesDishesWithIdAndInsertsTheRest()
        {
            TestDatabase.Reset();
            BillDishRepository repository = new BillDishRepository();
            // The first call inserts the dish and returns it with its new Id. That Id is what
            // makes the second call update the dish instead of inserting a copy.
            BillDish soup = repository.UpdateAndInsert(new List<BillDish> { new BillDish { BillId = 77, DishName = "Soup", Number = 1 } })[0];
            soup.Number = 3;
            repository.UpdateAndInsert(new List<BillDish> { soup, new BillDish { BillId = 77, DishName = "Rice", Number = 2 } });

            IList<BillDish> saved = repository.GetListByBillId(77);
            Assert.Equal(new[] { "Soup:3", "Rice:2" }, saved.OrderBy(d => d.Id).Select(d => d.DishName + ":" + d.Number));
        }
    }
}
