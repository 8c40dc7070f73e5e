/*
 * Tests PosService and the DAL repositories against a SQLite database that is rebuilt for each
 * test. The constructor deletes the database file, and every test then seeds its own rows through
 * DALContext repositories or a DAO. It then calls PosService, or a repository directly, and checks
 * the return values or reads the rows back. The cases cover login, raw SQL reads, finishing joined
 * bills, transfer totals and current promotions.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Services;
using Quavenor.Services.DAL.Dao;
using Xunit;

namespace Quavenor.Tests
{
    public class PosServiceTests
    {
        public PosServiceTests()
        {
            // xUnit creates a new instance for every test, so each test starts on an empty
            // database built anew from the schema.
            TestDatabase.Reset();
        }

        [Fact]
        public void Login_RightPasswordGivesTheEmployee_WrongPasswordNone()
        {
            // The password is stored through CryptUtil.Encrypt, so Login only finds the employee
            // if it checks the typed password against the encrypted form.
            DALContext.EmployeeRepository.Insert(new Employee { Id = 7, Name = "Li", LoginName = "li", LoginPwd = CryptUtil.Encrypt("1234", "ENCRYPTION_KEY_PLACEHOLDER") });
            PosService service = new PosService();
            string msg;

            Assert.Equal(7, service.Login("li", "1234", out msg).Id);
            // A wrong password returns null rather than throwing, and the next assert checks the
            // message set through the out parameter.
            Assert.Null(service.Login("li", "4321", out msg));
            Assert.Equal("用户不存在,或密码错误", msg);
        }

        [Fact]
        public void GetObjectListBySql_ReadsRows_WritingStatementRefused()
        {
            Table table = DALContext.TableRepository.Insert(new Table { Name = "Sql" });
            PosService service = new PosService();
            string select = "SELECT Name FROM t_table WHERE Id = " + table.Id;

            Assert.Equal("Sql", Assert.Single(Assert.Single(service.GetObjectListBySql(select))));
            // The DELETE must throw, and the SELECT that follows proves the row still exists, so a
            // statement that ran before failing would not pass.
            Assert.ThrowsAny<Exception>(() => service.GetObjectListBySql("DELETE FROM t_table WHERE Id = " + table.Id));
            Assert.Single(service.GetObjectListBySql(select));
        }

        [Fact]
        public void FinishingBill_JoinedBillsEachGetTheirOwnDiscountRow()
        {
            Bill main = DALContext.BillRepository.Insert(new Bill { TableName = "A1", StartTime = DateTime.Now });
            Bill joined = DALContext.BillRepository.Insert(new Bill { TableName = "A2", StartTime = DateTime.Now });
            // Both bills hold the same comma-separated id list, which links them as joined bills.
            main.ConnectBill = joined.ConnectBill = main.Id + "," + joined.Id;
            DALContext.BillRepository.Update(main);
            DALContext.BillRepository.Update(joined);
            List<BillPayment> payments = new List<BillPayment>
            {
                new BillPayment { BillId = main.Id, PaymentTypeId = 9, PaymentTypeName = "折扣", Payment = 5 },
                new BillPayment { BillId = main.Id, PaymentTypeId = 1, PaymentTypeName = "现金", Payment = 95 }
            };

            // Only the main bill is given payments: a discount row of 5 and a cash row of 95. The
            // asserts expect main to keep both rows and joined to get only a discount row of its
            // own.
            new PosService().FinishingBill(new List<Bill> { main, joined }, main.Id, 3, "Wang", 100, 5, 95, "", 0, "", 0, 0,
                new List<BillDish>(), payments, 0, "", 0, "", true);

            Assert.Equal(new[] { "现金", "折扣" }, DALContext.BillPaymentRepository.GetListByBillId(main.Id).OrderBy(p => p.PaymentTypeId).Select(p => p.PaymentTypeName));
            Assert.Equal(new[] { "折扣" }, DALContext.BillPaymentRepository.GetListByBillId(joined.Id).Select(p => p.PaymentTypeName));
        }

        [Fact]
        public void TransferBillTotals_CountAFreeJoinedBillOnlyWhenItsFreeRowIsInTheWindow()
        {
            // This creates two free joined bills of 50 each. The free row of the one from two days
            // ago lies outside the window from today to tomorrow, so the first total is 50, not
            // 100.
            foreach (int daysAgo in new[] { 2, 0 })
            {
                Bill bill = DALContext.BillRepository.Insert(new Bill { State = 6, ConnectBill = "1,2", ShouldPayment = 50, StartTime = DateTime.Now });
                new BillFreeDao().Insert(new BillFree { BillId = bill.Id, BillStartTime = DateTime.Now.AddDays(-daysAgo) });
            }

            List<object> totals = DALContext.TransferRepository.GetFormatedBill(DateTime.Today, DateTime.Today.AddDays(1), 0, false, false)[0];
            Assert.Equal(50m, Convert.ToDecimal(totals[0]));
        }

        [Fact]
        public void GetMarketingList_GivesThePromotionsRunningNow()
        {
            // DeleteAndInsert replaces the promotion rows with one running, one ended and one
            // future promotion.
            DALContext.PromotionRepository.DeleteAndInsert(new List<Promotion>
            {
                new Promotion { Id = 1, Title = "running", StartTime = DateTime.Now.AddDays(-1), EndTime = DateTime.Now.AddDays(1) },
                new Promotion { Id = 2, Title = "over", StartTime = DateTime.Now.AddDays(-3), EndTime = DateTime.Now.AddDays(-2) },
                new Promotion { Id = 3, Title = "later", StartTime = DateTime.Now.AddDays(2), EndTime = DateTime.Now.AddDays(3) }
            });

            // With no dishes and a blank bill, the time window alone decides which promotions are
            // returned.
            Assert.Equal(new[] { "running" }, new PosService().GetMarketingList(new List<BillDish>(), new Bill()).Select(p => p.Title));
        }
    }
}
