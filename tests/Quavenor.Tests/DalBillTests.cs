/*
 * Writes one bill with two dishes and one payment through BillRepository.Insert on a freshly reset
 * test database. It then reads each part back through its own repository, checking that table
 * name, start time, decimal payment, dish names and counts survive the round trip.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Quavenor.Contracts.Entry;
using Quavenor.Services;
using Quavenor.Services.DAL.Repository;
using Xunit;

namespace Quavenor.Tests
{
    public class DalBillTests
    {
        [Fact]
        public void BillRepository_Insert_WritesBillDishesAndPaymentsInOneTransaction()
        {
            TestDatabase.Reset();
            DateTime start = new DateTime(2026, 12, 1, 12, 30, 0);
            Bill bill = new Bill { Id = 501, TableName = "A1", State = 6, StartTime = start, Payment = 58.5m };
            List<BillDish> dishes = new List<BillDish>
            {
                new BillDish { BillId = 501, DishId = 7, DishName = "Soup", Number = 2, Price = 18.5f },
                new BillDish { BillId = 501, DishId = 9, DishName = "Rice", Number = 1, Price = 21.5f }
            };
            List<BillPayment> payments = new List<BillPayment> { new BillPayment { BillId = 501, PaymentTypeName = "现金", Payment = 58.5m } };

            // The fourth list, for package dishes, is passed empty.
            Assert.True(new BillRepository().Insert(new List<Bill> { bill }, dishes, payments, new List<BillPackageDish>()));

            Bill saved = new BillRepository().Get(501);
            Assert.Equal("A1", saved.TableName);
            Assert.Equal(start, saved.StartTime);
            Assert.Equal(58.5m, saved.Payment);
            IList<BillDish> savedDishes = new BillDishRepository().GetListByBillId(501);
            // Sorting by Id makes the check rely on ids following insert order, not on the order
            // in which the query returns rows.
            Assert.Equal(new[] { "Soup", "Rice" }, savedDishes.OrderBy(d => d.Id).Select(d => d.DishName));
            Assert.Equal(new[] { 2f, 1f }, savedDishes.OrderBy(d => d.Id).Select(d => d.Number));
            Assert.Equal(58.5m, new BillPaymentRepository().GetListByBillId(501).Single().Payment);
        }
    }
}
