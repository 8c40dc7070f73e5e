/*
 * Turns a booking into opened tables and handles the ordering side of a bill: adding dishes,
 * printing kitchen tickets, creating ad-hoc dishes and returning dishes. OrderBook claims a
 * booking with a per-booking cache marker, set under a lock on the service instance, so only one
 * caller opens that booking's tables. It then calls TableBookOpen and reports the new bill ids to
 * the cloud repository. OrderBillDish and OrderBillDishNoPrint pass the incoming lists through
 * ParseBillDishList, which stamps bill data onto each item, and then save everything in one
 * UpdateAndInsert call. Printing goes through PrintAddBillDishSwitch, which picks its action from
 * the bill state. OrderReturnBillDish records a return as a new row with a negative quantity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Imaging;
using System.Threading;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services.DAL;
using Quavenor.Services.Printer;
using Quavenor.Services.WSCloud;
using PackageComponent = Quavenor.Contracts.Entry.PackageComponent;
using PackageDish = Quavenor.Contracts.Entry.PackageDish;
using Quavenor.Services.DAL.Repository;

namespace Quavenor.Services
{
    /// <summary>
    /// Description of PosService.
    /// </summary>
    public partial class PosService :IPosService
    {
        #region 预订相关

        /// <summary>
        /// Builds a filter for bookings on the same calendar day as bookDate, in the same
        /// business-hours slot and with exactly the given state. The time of day is dropped on both
        /// sides by .Date. A positive tableId also requires one of the booking's tables to match;
        /// zero or a negative value skips the table test.
        /// </summary>
        private static Func<ViewBook, bool> Predicate(DateTime bookDate, int businessHourId, int state, int tableId)
        {
            if (tableId > 0)
            {
                return c =>
                       c.BookDate.Date.Equals(bookDate.Date)
                       && c.BusinessHoursId == businessHourId
                       && c.State == state
                       && c.BookTableList.Any(d => d.TableId == tableId);
            }
            return c =>
                       c.BookDate.Date.Equals(bookDate.Date)
                       && c.BusinessHoursId == businessHourId
                       && c.State == state;
        }

        /// <summary>
        /// Same filter as the other overload, except the state is not passed in and must be 1 or 5.
        /// </summary>
        private static Func<ViewBook, bool> Predicate(DateTime bookDate, int businessHourId, int tableId)
        {
            if (tableId > 0)
            {
                return c =>
                       c.BookDate.Date.Equals(bookDate.Date)
                       && c.BusinessHoursId == businessHourId
                       && (c.State == 1 || c.State == 5)
                       && c.BookTableList.Any(d => d.TableId == tableId);
            }
            return c =>
                       c.BookDate.Date.Equals(bookDate.Date)
                       && c.BusinessHoursId == businessHourId
                       && (c.State == 1 || c.State == 5);
        }

        public bool ModifyBook(ViewBook book)
        {
            bool result = false;
            return result;
        }

        public bool ExchangedState(int bookId, int state)
        {
            bool result = false;
            return result;
        }


        /// <summary>
        /// Opens every table on the booking and returns the result of the cloud update. backBill
        /// receives the bill opened for backTableId, or stays null if that table was not among
        /// them. It returns true without opening anything when the cache already holds 1 for this
        /// booking, and false when the cloud is not connected. Other failures are logged and
        /// rethrown as a plain Exception carrying only the message.
        /// </summary>
        public bool OrderBook(int bookId, int backTableId, int employeeId, string employeeName, string memo, int customer, out Bill backBill)
        {
            backBill = null;
            ViewBook book; int bookState;
            string cache_OrderBook_key;
            //预处理
            #region 预处理
            try
            {

                // A missing booking throws here and is caught by the catch below, which logs it
                // and rethrows it with the same message.
                book = GetViewBook(bookId);
                if (book == null)
                {
                    throw new Exception("预订单不存在");
                }
                bookState = book.State;
                // One marker per booking id, e.g. booking 42 uses the key "OrderBook_42", so
                // different bookings never block each other.
                cache_OrderBook_key = string.Format("OrderBook_{0}", book.Id);
                object obj = CacheHelper.Get(cache_OrderBook_key);

                // This unlocked check is only a fast path. Two callers can both see null here; the
                // re-check inside the lock decides which of them claims the booking. A cached
                // value that is not an integer makes int.Parse throw, and that ends in the catch
                // below.
                if (obj != null)//判断预订单缓存中库是否有对应的预订单缓存
                {
                    int __state = int.Parse(obj.ToString());//如果有缓存取得缓存并判断预订单状态
                    if (__state == 1)
                    {
                        return true;
                        //已处理预订让服务员确定，是再：“订台开台已有服务员处理”
                    }
                    else
                    {
                        // This branch rejects a second caller. Any cached value other than 1 means
                        // another caller is still opening the tables.
                        throw new Exception("正在下单");
                        //同一个预订单不能让两个服务员处理订台开台
                    }
                }
                else//如果缓存库中没有对应的预订单缓存为该预订单建立缓存
                {
                    bool taked = false;
                    try
                    {
                        // Locks this service instance. taked records whether the lock was really
                        // acquired, so the finally block calls Monitor.Exit only when
                        // Monitor.Enter succeeded.
                        Monitor.Enter(this, ref taked);
                        // Re-read under the lock: if another caller set the marker between the
                        // first check and this point, its value is seen here and this caller
                        // returns or throws instead of claiming the booking again.
                        obj = CacheHelper.Get(cache_OrderBook_key);
                        if (obj != null)//判断预订单缓存中库是否有对应的预订单缓存
                        {
                            int __state = int.Parse(obj.ToString());//如果有缓存取得缓存并判断预订单状态
                            if (__state == 1)
                            {
                                return true;
                                //已处理预订让服务员确定，是再：“订台开台已有服务员处理”
                            }
                            else
                            {
                                throw new Exception("正在下单");
                                //同一个预订单不能让两个服务员处理订台开台
                            }
                        }

                        // A value of 0 marks the booking as in progress. Because it is written
                        // while the lock is held, the check and the set cannot interleave with
                        // another caller on this instance.
                        CacheHelper.Set(cache_OrderBook_key, 0);
                    }
                    finally
                    {
                        if (taked)
                        {
                            Monitor.Exit(this);
                        }
                    }
                }

                // Every failure after the in-progress marker is set removes it again, so the
                // booking can be opened once the fault is gone.
                if (!DALContext.CloudRepository.IsCloudConnected())
                {
                    CacheHelper.Remove(cache_OrderBook_key);
                    return false;
                }

                // A booking with no tables would give TableBookOpen nothing to open, so it is
                // rejected before any table is touched.
                if (!book.BookTableList.Any())
                {
                    CacheHelper.Remove(cache_OrderBook_key);
                    throw new Exception("没有预订桌台");
                }
            }
            catch (Exception ex)
            {
                // This catch also receives the in-progress exception thrown for a second caller.
                // It deliberately leaves the marker alone there, because the marker belongs to the
                // caller that is still working.
                LogHelper.Error("预订开台失败!" + ex.ToString());
                throw new Exception(ex.Message);
            }
            #endregion
            //订台开台
            #region 订台开台
            try
            {
                //1.取得没预订最终状态的桌台

                List<Table> tables = new List<Table>();

                // Builds one Table per booked table. Each table gets the whole customer count as
                // MaxSeats, so 8 guests on a two-table booking put 8 on both tables.
                foreach (ViewBookTable bookTable in book.BookTableList)
                {
                    tables.Add(

                                new Table
                                {
                                    Id = bookTable.TableId,
                                    Name = bookTable.TableName,
                                    MaxSeats = customer  //这里为预订单的客人数量。
                                }
                    );
                }
                // Returns a map from table id to the newly opened bill; the final argument 2 is
                // passed through as is. A null or empty map throws, and the catch below then
                // clears the marker.
                Dictionary<int, Bill> dictionary =
                    TableBookOpen(tables, book.IsConnect, employeeId, employeeName, memo, 2);

                if (dictionary == null || !dictionary.Any())
                {
                    throw new Exception("预订开台失败");
                }

                //2.预订单取消转换成功，呼台
                SyncBook syncBook = new SyncBook { Id = book.Id, State = 2 };
                // Pairs each opened table with its new bill id. The list is serialized to JSON
                // with a fixed date format and sent to the cloud together with booking state 2.
                List<ViewBookTable> bookTableList = new List<ViewBookTable>();
                foreach (var bill in dictionary)
                {
                    bookTableList.Add(new ViewBookTable { BillId = bill.Value.Id, TableId = bill.Key });
                }
                syncBook.BookTableJson = JsonUtils.Serialize(obj: bookTableList, DefaultDateTimeFormat: "yyyy'-'MM'-'dd' 'HH':'mm':'ss");

                // The method returns only this cloud result; the tables are already open whether
                // it is true or false.
                var result = DALContext.CloudRepository.UpdateBookState(syncBook);

                //转移订台开台到开台结果

                if (dictionary.ContainsKey(backTableId))
                {
                    // If backTableId was not opened in this call, backBill stays null and the
                    // caller gets no bill to switch to.
                    backBill = dictionary[backTableId];
                }

                //解除预订锁定
                CacheHelper.Remove(cache_OrderBook_key);
                return result;
            }
            catch (Exception ex)
            {
                // Clears the marker on any failure while opening tables or updating the cloud, so
                // the booking can be tried again.
                CacheHelper.Remove(cache_OrderBook_key);
                LogHelper.Error("预订开台失败!" + ex.ToString());
                throw new Exception(ex.Message);
            }
            #endregion
        }



        #endregion
        #region 点菜报货

        /// <summary>
        /// Thin pass-through to the repository; every lookup by bill in this file starts here.
        /// </summary>
        public IList<BillDish> GetBillDishListByBillId(int billId)
        {
            return DALContext.BillDishRepository.GetListByBillId(billId);
        }

        /// <summary>
        /// 获取账单菜品
        /// </summary>
        /// <param name="billDish"></param>
        /// <returns></returns>
        private IList<BillDish> GetBillDishList(BillDish billDish)
        {
            // Packages are matched by CopyCode, which each new row gets from ParseBillDishList.
            // Single dishes are matched by name and price, so every row of that dish at that price
            // is returned together. The three checks give distinct messages: null input, a bill
            // with no dishes, and no matching row.
            if (billDish == null)
            {
                throw new Exception("无此菜品");
            }
            IList<BillDish> billDishList =
                GetBillDishListByBillId(billDish.BillId);
            if (!billDishList.Any())
            {
                throw new Exception("此账单暂无菜品");
            }

            if (billDish.IsPackage)
            {
                billDishList = billDishList.Where(d => d.CopyCode.Equals(billDish.CopyCode)).ToList();
            }
            else
            {
                billDishList =
                    billDishList.Where(d => d.DishName.Equals(billDish.DishName)
                        && d.Price.Equals(billDish.Price)).ToList();
            }

            if (!billDishList.Any())
            {
                throw new Exception("账单无此菜品");
            }
            return billDishList;
        }



        /// <summary>
        /// The defaults -1 and null are passed through unchanged; how they narrow the query is left
        /// to the repository.
        /// </summary>
        public IList<BillPackageDish> GetBillPackageDishList(int billId, int packageId = -1, string copyCode = null)
        {
            return DALContext.BillPackageDishRepository.GetList(billId, packageId, copyCode);
        }

        /// <summary>
        /// A billDishId of 0 is passed through as is; the repository decides whether it means all
        /// dishes of the bill.
        /// </summary>
        public IList<BillDishMaterial> GetBillDishMaterialList(int billId, int billDishId = default(int))
        {
            return DALContext.BillDishMaterialRepository.GetList(billId, billDishId);
        }

        /// <summary>
        /// 点菜
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPackageDishList"></param>
        /// <returns></returns>
        public bool OrderBillDish(int billId, int employeeId, string employeeName, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList, IList<BillDishMaterial> billDishMaterialList, bool printTicket = true)
        {
            // Saves the three lists in one UpdateAndInsert call and prints only after that call
            // returns true. Items are changed in place by ParseBillDishList, so the caller's
            // objects carry the assigned BillId, State and CopyCode afterwards. Every exception is
            // rewrapped with the same message and kept as the inner exception.
            try
            {

                Bill bill = GetBillById(billId);
                if (bill == null)
                {
                    throw new Exception("无此账单");
                }

                IList<BillDish> updateBillDishList = null;
                IList<BillPackageDish> updateBillPackageDishList = null;
                IList<BillDishMaterial> updateBillDishMaterialList = null;

                // All three lists must be non-null because ParseBillDishList loops over each one;
                // empty lists are fine.
                ParseBillDishList(bill, employeeId, employeeName, billDishList, billPackageDishList, billDishMaterialList,
                    out updateBillDishList, out updateBillPackageDishList, out updateBillDishMaterialList);

                bool result = DALContext.BillDishRepository.UpdateAndInsert(updateBillDishList, updateBillPackageDishList, updateBillDishMaterialList);

                if (!result)
                {
                    throw new Exception("点菜失败");
                }
                if (printTicket)
                {
                    // Printing runs after the save, so a print exception surfaces even though the
                    // dishes are already stored.
                    PrintAddBillDishSwitch(bill, updateBillDishList, updateBillPackageDishList);
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// The state given to new dish rows depends on the bill: 营业中 gives 点单成功, 待结账 gives 加菜, and
        /// every other bill state keeps 正在点单. Each input item is added to the matching output list
        /// as the same object, not as a copy.
        /// </summary>
        private void ParseBillDishList(Bill bill, int employeeId, string employeeName, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList, IList<BillDishMaterial> billDishMaterialList,
            out IList<BillDish> updateBillDishList, out IList<BillPackageDish> updateBillPackageDishList, out IList<BillDishMaterial> updateBillDishMaterialList, bool allowAllDishStateChange = false)
        {
            updateBillDishList = new List<BillDish>();
            updateBillPackageDishList = new List<BillPackageDish>();
            updateBillDishMaterialList = new List<BillDishMaterial>();

            int allowDishState = (int)BillDishState.正在点单;


            switch (bill.State)
            {
                case ((int)BillState.营业中):
                    allowDishState = (int)BillDishState.点单成功;
                    break;
                case ((int)BillState.待结账):
                    allowDishState = (int)BillDishState.加菜;
                    break;
            }

            // Each dish row gets the bill id. Existing rows (non-zero Id) keep their other fields,
            // including State unless allowAllDishStateChange is true.
            foreach (BillDish item in billDishList)
            {
                item.BillId = bill.Id;
                if (allowAllDishStateChange)
                {
                    item.State = allowDishState;
                }

                switch (item.Id)
                {
                    // A zero Id marks a new row, which is stamped with the state, bill start time
                    // and ordering employee.
                    case (0):
                        item.State = allowDishState;//设置账单的菜品状态 账单的状态
                        item.BillStartTime = bill.StartTime;//账单入座时间
                        item.EmployeeId = employeeId;//点单人id
                        item.EmployeeName = employeeName;//点单人姓名
                        // GetBillDishList and OrderReturnBillDish find package rows by CopyCode,
                        // so each new row gets a fresh GUID unless the caller already set one.
                        if (string.IsNullOrWhiteSpace(item.CopyCode))
                        {
                            item.CopyCode = Guid.NewGuid().ToString();
                        }
                        // A DiscountRate of exactly 0 is replaced by 1, so a caller that leaves it
                        // unset stores 1.
                        if (item.DiscountRate.Equals(0f))
                        {
                            item.DiscountRate = 1f;
                        }
                        break;
                    default:
                        break;
                }

                updateBillDishList.Add(item);
            }


            // Package-content rows only receive the bill id and, when new, the bill start time;
            // they get no state or employee.
            foreach (var item in billPackageDishList)
            {
                item.BillId = bill.Id;
                switch (item.Id)
                {
                    case (0):
                        item.BillStartTime = bill.StartTime;
                        break;
                    default:
                        break;
                }

                updateBillPackageDishList.Add(item);
            }

            // New material rows also record the ordering employee as creator and the current local
            // time.
            foreach (var item in billDishMaterialList)
            {
                item.BillId = bill.Id;
                switch (item.Id)
                {
                    case (0):
                        item.BillStartTime = bill.StartTime;
                        item.CreateUser = employeeId;
                        item.CreateTime = DateTime.Now;
                        break;
                    default:
                        break;
                }

                updateBillDishMaterialList.Add(item);
            }
        }

        /// <summary>
        /// 点单 不打印
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPackageDishList"></param>
        /// <returns></returns>
        public bool OrderBillDishNoPrint(int billId, int employeeId, string employeeName, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList, IList<BillDishMaterial> billDishMaterialList)
        {
            try
            {
                Bill bill = GetBillById(billId);
                if (bill == null)
                {
                    throw new Exception("无此账单");
                }

                IList<BillDish> updateBillDishList = null;
                IList<BillPackageDish> updateBillPackageDishList = null;
                IList<BillDishMaterial> updateBillDishMaterialList = null;

                ParseBillDishList(bill, employeeId, employeeName, billDishList, billPackageDishList, billDishMaterialList,
                    out updateBillDishList, out updateBillPackageDishList, out updateBillDishMaterialList);

                bool result = DALContext.BillDishRepository.UpdateAndInsert(updateBillDishList, updateBillPackageDishList, updateBillDishMaterialList);
                if (!result)
                {
                    throw new Exception("点菜失败");
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// With needChecked set, the bill is reloaded by id, so the ticket uses the stored state
        /// and only bill.Id is read from the argument. Null lists are rejected, but empty lists
        /// still reach the printer switch.
        /// </summary>
        public bool PrintSwitch(Bill bill, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList, bool needChecked = false)
        {
            Bill checkbill = bill;
            if (needChecked)
            {
                checkbill = GetBillById(bill.Id);
                if (checkbill == null)
                {
                    throw new Exception("无此账单");
                }
            }

            if (billDishList == null || billPackageDishList == null)
            {
                throw new Exception("无此账单菜品");
            }

            return PrintAddBillDishSwitch(checkbill, billDishList, billPackageDishList);

        }

        #region new发送打印
        /// <summary>
        /// 按加台的顺序
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPackageDishList"></param>
        /// <returns></returns>
        private bool PrintAddBillDishSwitch(Bill bill, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList)
        {
            // 开台 prints nothing; 营业中 (new order) and 待结账 (added dishes) send the same add-dish
            // ticket. Any other state throws with the numeric state. Whenever the method returns,
            // the result is true.
            bool result = true;
            switch (bill.State)
            {
                case ((int)BillState.开台):
                    break;

                //营业中状态，表示新下单
                case ((int)BillState.营业中):
                    // ToList copies the lists for the printer, so the lists must not be null.
                    // PrintSwitch checks this, and OrderBillDish passes lists that
                    // ParseBillDishList has just created.
                    PrinterSetting.Instance.PrintKitchenTicketForAddDish(bill, billDishList.ToList(), null, billPackageDishList.ToList(),
                       null, null, null);
                    break;

                //待结账状态，表示加菜
                case ((int)BillState.待结账):
                    PrinterSetting.Instance.PrintKitchenTicketForAddDish(bill, billDishList.ToList(), null, billPackageDishList.ToList(),
                       null, null, null);
                    break;
                default:
                    throw new Exception(string.Format("桌台状态{0}，不能打印", bill.State));

            }
            return result;
        }
        /// <summary>
        /// 新菜品，新客人
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPackageDishList"></param>
        /// <returns></returns>
        private bool PrintBillDishSwitch(Bill bill, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList)
        {
            // Same state rules as PrintAddBillDishSwitch, but 营业中 sends a prepare ticket and 待结账
            // sends a required ticket instead of an add-dish ticket.
            bool result = true;

            switch (bill.State)
            {
                case ((int)BillState.开台):
                    break;

                case ((int)BillState.营业中):
                    PrinterSetting.Instance.PrintKitchenTicketForPrepare(bill, billDishList.ToList(), null, billPackageDishList.ToList(),
                      null, null, null);
                    break;

                case ((int)BillState.待结账):
                    PrinterSetting.Instance.PrintKitchenTicketForRequired(bill, billDishList.ToList(), null, billPackageDishList.ToList(),
                       null, null, null);
                    break;
                default:
                    throw new Exception(string.Format("桌台状态{0}，不能打印", bill.State));

            }
            return result;
        }
        #endregion




        /// <summary>
        /// 下单添加一个不在菜单里存在的临时菜
        /// </summary>
        /// <param name="dishName"></param>
        /// <param name="dishUnit"></param>
        /// <param name="dishPrice"></param>
        /// <param name="dishCategoryId"></param>
        /// <param name="isPackageDish"></param>
        /// <param name="dishList"></param>
        /// <returns></returns>
        public Dish OrderAddTempDish(string dishName, string dishUnit, float dishPrice, int dishCategoryId, bool isPackageDish, IList<Dish> dishList)
        {
            // The method first reuses any dish with the same name, unit, price and package flag.
            // In that case it returns the first match and ignores dishCategoryId and dishList.
            // Otherwise it finds or builds a temporary category and saves the dish, any new
            // category and any package contents in one Insert call. Every failure is wrapped under
            // the temp-dish message, with the original as the inner exception.
            try
            {
                #region 设置菜品分类
                Dish dish = null;
                DishCategory category = null;
                DishCategory newCategory = null;
                PackageComponent component = null;
                List<PackageDish> packageDishList = null;
                IList<Dish> dishs = DALContext.DishRepository.GetList(dishName, dishUnit, dishPrice, isPackageDish);

                //线下判断是否有临时菜，此处有兼容性问题：临时套餐都是原本默认的套餐内容
                if (dishs.Any())
                {
                    dish = dishs.FirstOrDefault();
                    return dish;
                }
                else
                {
                    //选对应分类
                    IList<DishCategory> categories = DALContext.DishCategoryRepository.GetAll();
                    // The first candidate is dishCategoryId itself, and it counts only if it
                    // carries one of the two temporary names.
                    IEnumerable<DishCategory> tempCategroies = categories.Where(o => o.Id.Equals(dishCategoryId) && (o.Name.Equals("临时品项") || o.Name.Equals("临时套餐")));
                    tempCategroies = isPackageDish ?
                        tempCategroies.OrderBy(o => o.IsPackage).ToList() :
                        tempCategroies.OrderByDescending(o => o.IsPackage).ToList();
                    category = tempCategroies.FirstOrDefault();
                    //如果不存在，添加菜类
                    if (category == null)
                    {
                        // Otherwise dishCategoryId is treated as a parent. A child category with
                        // the temporary name that matches the package flag is looked up, and a new
                        // one is built only when none exists.
                        DishCategory parentCategory = categories.FirstOrDefault(o => o.Id.Equals(dishCategoryId));
                        if (parentCategory == null)
                        {
                            throw new Exception("选择的菜品类型不存在");
                        }
                        IEnumerable<DishCategory> parentCategories = categories.Where(c => c.CategoryId.Equals(dishCategoryId));
                        string tempCategroyName = isPackageDish ? "临时套餐" : "临时品项";
                        category = parentCategories.FirstOrDefault(o => o.Name.Equals(tempCategroyName));
                        if (category == null)
                        {
                            // The new category exists only in memory until Insert below receives
                            // it as newCategory. Its SearchPath extends the parent's path with its
                            // own id.
                            newCategory = new DishCategory
                            {
                                Id = this.GetTempId(),

                                IsPackage = isPackageDish,

                                Name = tempCategroyName,

                                IsDiscount = false,

                                CategoryId = parentCategory.Id,
                                Code = ChineseDictMappingHelper.GetShortName(tempCategroyName)
                            };
                            newCategory.SearchPath = SearchPathBuilder.Build(parentCategory.SearchPath, newCategory.Id);
                            category = newCategory;
                        }
                    }
                    #endregion
                    #region 添加菜品
                    // The dish is always created with RemainNumber -1, Sync false and
                    // IsCustomPrice false. Its SearchPath extends the category's path.
                    dish = new Dish { Id = this.GetTempId(), CategoryId = category.Id, Price = dishPrice, Name = dishName, Unit = dishUnit, IsCustomPrice = false, RemainNumber = -1, Sync = false, Code = ChineseDictMappingHelper.GetShortName(dishName), Pinyin = ChineseDictMappingHelper.GetPinyinName(dishName), IsPackage = isPackageDish, };
                    dish.SearchPath = SearchPathBuilder.Build(category.SearchPath, dish.Id);
                    #region 添加们套餐品项
                    // Contents are built only for a package with a non-null dishList; otherwise
                    // Insert receives null for both the component and packageDishList.
                    if (isPackageDish && dishList != null)
                    {
                        var copyDishIds = dishList.Select(rf => rf.Id).ToList();

                        // The component reuses the dish id as its own Id, which ties each
                        // PackageDish to it through ComponentId. MaxNumber counts every entry,
                        // duplicates included.
                        component = new PackageComponent
                        {
                            PackageId = dish.Id,
                            Name = "品项",
                            Code = ChineseDictMappingHelper.GetShortName("品项"),
                            Pinyin = ChineseDictMappingHelper.GetPinyinName("品项"),
                            IsCustom = false,
                            MaxNumber = copyDishIds.Count,
                            Id = dish.Id,
                            CreateTime = DateTime.Now
                        };
                        Dictionary<int, PackageDish> dishIdsStorage = new Dictionary<int, PackageDish>();
                        packageDishList = new List<PackageDish>();
                        // Repeated ids are folded into one row with a count: ids [5, 5, 7] give
                        // dish 5 with DishAmount 2 and dish 7 with DishAmount 1, while MaxNumber
                        // is 3.
                        foreach (var copyDishId in copyDishIds)
                        {
                            if (dishIdsStorage.ContainsKey(copyDishId))
                            {
                                dishIdsStorage[copyDishId].DishAmount += 1;
                            }
                            else
                            {
                                PackageDish packageDish = new PackageDish
                                {
                                    PackageId = dish.Id,
                                    ComponentId = component.Id,
                                    DishId = copyDishId,
                                    DishAmount = 1
                                };
                                dishIdsStorage.Add(copyDishId, packageDish);
                                packageDishList.Add(packageDish);
                            }
                        }


                    }
                    // The returned dish is whatever the repository returns from the insert, not
                    // the object built above.
                    dish = DALContext.DishRepository.Insert(dish, newCategory, component, packageDishList);
                    return dish;
                    #endregion
                    #endregion

                }
            }
            catch (Exception ex)
            {
                throw new Exception("添加临时菜失败", ex);
            }
        }



        /// <summary>
        /// Formats month, day, hour, minute and second as ten digits and parses them as an int. A
        /// leading zero month drops out, so the value has nine or ten digits; the largest,
        /// 1231235959, fits in an int.
        /// </summary>
        private int GetTempId()
        {
            return Convert.ToInt32(DateTime.Now.ToString("MMddHHmmss"));
        }

        /// <summary>
        /// 退菜
        /// </summary>
        /// <param name="billDish"></param>
        /// <param name="employeeId"></param>
        /// <param name="returnCount"></param>
        /// <param name="returnMemo"></param>
        /// <returns></returns>
        public BillDish OrderReturnBillDish(BillDish billDish, int employeeId, string employeeName, float returnCount, string returnMemo, bool print)
        {
            // A return never edits the ordered row. It inserts a new row cloned from billDish,
            // with Number set to -returnCount and state 退菜.
            try
            {
                BillDish newBillDish = null;
                Bill bill = GetBillById(billDish.BillId);
                if (bill == null)
                {
                    throw new Exception("无此账单");
                }
                IList<BillDish> billDishList = GetBillDishListByBillId(billDish.BillId);
                if (!billDishList.Any())
                {
                    throw new Exception("此账单暂无菜品");
                }
                billDishList = DistantBillDishList(billDishList, false);
                BillDish findBillDish = null;

                // Packages are matched by CopyCode and single dishes by name and price, the same
                // rules GetBillDishList uses, but here on the list from DistantBillDishList.
                if (billDish.IsPackage)
                {
                    findBillDish = billDishList.Where(d => d.CopyCode.Equals(billDish.CopyCode)).FirstOrDefault();
                }
                else
                {
                    findBillDish = billDishList.Where(d => d.DishName.Equals(billDish.DishName)
                         && d.Price.Equals(billDish.Price)).FirstOrDefault();
                }

                if (findBillDish == null)
                {
                    throw new Exception("账单无此菜品");
                }
                // The check uses the found row's Number: with 3 ordered, returning 3 passes and
                // returning 4 throws.
                if (findBillDish.Number < returnCount)
                {
                    throw new Exception("退菜数量太多了");
                }

                newBillDish = this.CloneBillDish(billDish, -1, -1, null, null);
                newBillDish.Id = 0;
                newBillDish.Number = -returnCount;
                newBillDish.RetreatEmployeeId = employeeId;
                newBillDish.RetreatEmployeeName = employeeName;
                newBillDish.RetreatMemo = returnMemo;
                newBillDish.RetreatTime = System.DateTime.Now;
                newBillDish.State = (int)BillDishState.退菜;
                newBillDish.BillStartTime = bill.StartTime;
                newBillDish.IsPaying = false;

                // A null result from Insert raises an Exception with no message, which the catch
                // below rewraps.
                newBillDish = DALContext.BillDishRepository.Insert(newBillDish);
                if (newBillDish == null)
                {
                    throw new Exception();
                }
                if (print)
                {
                    // The return ticket prints only when print is true and the bill is 营业中 or 待结账;
                    // other states skip printing without an error. Package contents are fetched by
                    // bill id, using DishId as the package id together with the row's CopyCode.
                    if (bill.State.Equals((int)BillState.营业中) || bill.State.Equals((int)BillState.待结账))
                    {
                        PrinterSetting.Instance.PrintKitchenTicketForReturn(bill,
                            new List<BillDish>() { newBillDish }, null,
                            this.GetBillPackageDishList(newBillDish.BillId, newBillDish.DishId, newBillDish.CopyCode)
                            .ToList(), null, null, null);
                    }
                }
                return newBillDish;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion




    }


}
