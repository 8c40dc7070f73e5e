/*
 * Connects the local service to the cloud SOAP client for member-card point exchange and consume
 * reversal, card reports, print template and setting upload, online orders, bookings, and stock
 * master data. Many methods check the cloud connection, call one SoapClient method with
 * GetWebServiceToken(), and copy the returned records into local contract types with
 * ConvertClass.ToObject. Online orders and bookings are held in shared cached lists. ReloadMBill
 * and ReloadBook refresh those lists a little at a time, each under its own lock. The Get
 * accessors hand out those same list instances and the pending counts the reloads last computed.
 * UpdateMBill and UpdateBookState write a state change to the cloud and then call the matching
 * reload so the caches pick it up.
 */
using Newtonsoft.Json;
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services.WSCloud;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// 连接云端的接口
    /// </summary>
    public partial class CloudRepository
    {
        /// <summary>
        /// 会员卡兑换
        /// </summary>
        /// <param name="cardScoreList"></param>
        /// <param name="memo"></param>
        /// <param name="employeeId"></param>
        /// <param name="newExchangeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool ExchangeDish(List<Contracts.ViewEntry.CardScore> cardScoreList, string memo, int employeeId, int newExchangeId, out string msg)
        {
            int exceptionId = -10;
            msg = "OK";
            bool result = true;
            string operateMessage = "兑换";
            try
            {
                // Without a cloud connection nothing is sent and false comes back with a
                // not-connected message, so the caller gets this specific text instead of the
                // generic network failure from the catch block.
                if (!IsCloudConnected())
                {
                    msg = "未连接云服务";
                    return false;
                }
                // Each local CardScore is rebuilt as its SOAP counterpart. An empty list sends an
                // empty array. A null list, or a card score whose SCard is null, throws inside the
                // try and ends in the network-failure message.
                List<Quavenor.Services.WSCloud.CardScore> soapCardScoreList = new List<Quavenor.Services.WSCloud.CardScore>();
                foreach (var cardScore in cardScoreList)
                {
                    var soapShortMember = Contracts.ViewEntry.ConvertClass.ToObject<Quavenor.Services.WSCloud.ShortMember>(cardScore.SCard.Member);
                    var soapShortCardCategory = Contracts.ViewEntry.ConvertClass.ToObject<Quavenor.Services.WSCloud.ShortCardCategory>(cardScore.SCard.CardCategory);
                    // ConvertToGroupSCard builds the card itself. Its Member and CardCategory are
                    // then replaced with objects converted directly from the local card's own
                    // nested objects, so those two fields come from ToObject rather than from that
                    // helper.
                    var soapShortCard = ConvertToGroupSCard(cardScore.SCard);
                    soapShortCard.Member = soapShortMember;
                    soapShortCard.CardCategory = soapShortCardCategory;

                    Quavenor.Services.WSCloud.CardScoreExchangeDetail soapCardScoreExchangeDetail = Quavenor.Contracts.ViewEntry.ConvertClass.ToObject<Quavenor.Services.WSCloud.CardScoreExchangeDetail>(cardScore.ExchangeDetail);

                    Quavenor.Services.WSCloud.CardScore soapCardScore = new Quavenor.Services.WSCloud.CardScore();
                    soapCardScore.ExchangeDetail = soapCardScoreExchangeDetail;
                    soapCardScore.SCard = soapShortCard;

                    soapCardScoreList.Add(soapCardScore);
                }
                // The server returns an int code. 0 means success, a few known refusal codes get
                // their own message, and any other value yields a generic message built from
                // operateMessage.
                int opResult = this.SoapClient.CardScoreConsume(GetWebServiceToken(), soapCardScoreList.ToArray(), memo, employeeId, newExchangeId, out exceptionId);

                switch (opResult)
                {
                    // Codes 22, 45, 49 and 50 are each mapped to their own refusal message and set
                    // result to false; msg keeps its initial "OK" only on code 0.
                    case 22:
                        msg = "会员卡余额不足，不能消费!";
                        result = false;
                        break;
                    case 45:
                        msg = "消费金额低于卡类型最低限额!";
                        result = false;
                        break;
                    case 49:
                        msg = "此卡无此门店权限！";
                        result = false;
                        break;
                    case 50:
                        msg = "会员卡积分不足，不能消费!";
                        result = false;
                        break;
                    case 0:
                        break;
                    // Any unrecognised nonzero code, for example 30, gives the generic failure
                    // text formed by inserting operateMessage into the format string.
                    default:
                        msg = string.Format("{0}失败!", operateMessage);
                        result = false;
                        break;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception, whether from the transport or from converting the input, is
                // reported as a network failure and false rather than propagated.
                msg = "兑换失败，请检查网络!";
                result = false;
                return result;
            }
        }

        /// <summary>
        /// 获取会员卡记录数据统计
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public IList<Contracts.ViewEntry.CardRecordReport> GetCardConsumeList(DateTime startTime, DateTime endTime)
        {
            int exceptionId = -1;
            try
            {
                // The list is created before the connection check, so a disconnected call returns
                // an empty list, not null.
                var list = new List<Contracts.ViewEntry.CardRecordReport>();
                if (!IsCloudConnected())
                {
                    return list;
                }
                // Each server report row is converted into the local report type in server order.
                // A null array from the server throws in foreach, and the catch rethrows, so
                // unlike ExchangeDish this method lets errors reach the caller.
                var arrReports = this.soapClient.GetCardConsumeReport(GetWebServiceToken(), startTime, endTime, out exceptionId);
                foreach (var r in arrReports)
                {
                    Contracts.ViewEntry.CardRecordReport o = Contracts.ViewEntry.ConvertClass.ToObject<Contracts.ViewEntry.CardRecordReport>(r);
                    list.Add(o);
                }
                return list;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取会员卡充值记录数据统计
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public IList<Contracts.ViewEntry.CardRecordReport> GetCardRechargeList(DateTime startTime, DateTime endTime)
        {
            int exceptionId = -1;
            try
            {
                var list = new List<Contracts.ViewEntry.CardRecordReport>();
                if (!IsCloudConnected())
                {
                    return list;
                }
                // Same shape as GetCardConsumeList but against the recharge report call: empty
                // list when disconnected, exceptions rethrown.
                var arrReports = this.soapClient.GetCardRechargeReport(GetWebServiceToken(), startTime, endTime, out exceptionId);
                foreach (var r in arrReports)
                {
                    Contracts.ViewEntry.CardRecordReport o = Contracts.ViewEntry.ConvertClass.ToObject<Contracts.ViewEntry.CardRecordReport>(r);
                    list.Add(o);
                }
                return list;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 会员卡消费撤销
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="employeeId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool CardConsumeRevert(int billId, int employeeId, out string msg)
        {
            int exceptionId = -1;
            msg = string.Empty;
            bool result = true;
            try
            {
                // No connection check runs first, so any failure of the call itself lands in the
                // catch block and comes back as false with the network message.
                int opResult = this.soapClient.CardConsumeCancel(GetWebServiceToken(), employeeId, billId, out exceptionId);
                switch (opResult)
                {
                    // Codes 21 and 47 share one card-state message. 0 is success and leaves msg
                    // empty; anything else is reported as a service error.
                    case 21:
                    case 47:
                        msg = string.Format("会员卡消费撤销错误，卡状态异常!");
                        result = false;
                        break;
                    case 0:
                        break;
                    default:
                        msg = string.Format("会员卡消费撤销错误，服务异常!");
                        result = false;
                        break;
                }
                return result;
            }
            catch (Exception ex)
            {
                msg = "撤销会员卡消费失败，请检查网络";
                result = false;
                return result;
            }
        }

        /// <summary>
        /// 上传打印模板
        /// </summary>
        /// <param name="template">模板内容Json</param>
        /// <returns></returns>
        public bool UploadTemplate(string template)
        {
            try
            {
                int operateId;
                // The server's bool is returned as is and operateId is not passed on. Exceptions
                // are wrapped in a new exception with an upload-failed message and the original as
                // InnerException.
                return this.SoapClient.UpdateByPrint(GetWebServiceToken(), template, out operateId);
            }
            catch (Exception ex)
            {
                throw new Exception("上传打印模板失败。", ex);
            }
        }

        /// <summary>
        /// 下载打印模板
        /// </summary>
        /// <returns></returns>
        public string DownloadTemplate()
        {
            try
            {
                int operateId;
                // Returns the template text exactly as the server sends it; exceptions are thrown
                // on to the caller.
                return this.SoapClient.DownLoadByPrint(GetWebServiceToken(), out operateId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 上传打印设置
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public bool UploadPrintSetting(string setting)
        {
            try
            {
                int operateId;
                // Mirrors UploadTemplate for the branch print setting string, including the
                // wrapping of exceptions.
                return this.SoapClient.UpdateBranchPrintSetting(GetWebServiceToken(), setting, out operateId);
            }
            catch (Exception ex)
            {
                throw new Exception("上传打印设置失败。", ex);
            }
        }

        /// <summary>
        /// 更新信息
        /// </summary>
        /// <param name="message"></param>
        public void UpdateCurrentMessage(Dictionary<string, object> message)
        {
            // Stores the caller's dictionary reference itself, so later changes the caller makes
            // to that dictionary are visible through GetCurrentMessage.
            currentMessage = message;
        }

        /// <summary>
        /// 获取当前消息
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> GetCurrentMessage()
        {
            // Returns the same stored dictionary instance, not a copy.
            return currentMessage;
        }

        /// <summary>
        /// 获取待处理订单数
        /// </summary>
        /// <returns></returns>
        public int GetWaitMBillCount()
        {
            // Returns the pending-order count from the last ReloadMBill that received orders. It
            // is not recomputed here, so state changes made directly on cached orders show only
            // after the next such reload.
            return waitMBillCount;
        }

        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <returns></returns>
        public List<Mbill> GetMBillList()
        {
            // The live cached list itself is returned, not a copy; ReloadMBill inserts new orders
            // into this same instance.
            return currentMBillList;
        }

        /// <summary>
        /// 获取订单
        /// </summary>
        /// <param name="id"></param>
        public Mbill GetMBill(int id)
        {
            // Returns the first cached order with the id, or null when none is cached.
            return currentMBillList.Where(mbill => mbill.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// 转换为订单菜品
        /// </summary>
        /// <param name="dj"></param>
        /// <returns></returns>
        private MBillDish ConvertToMBillDish(DishJson dj)
        {
            // Copies the flat dish fields from the JSON shape; ReloadMBill sums counts and prices
            // from the result.
            MBillDish dish = new MBillDish()
            {
                Count = dj.count,
                DishId = dj.dishId,
                Memo = dj.memo,
                IsPackage = dj.isPackage,
                Name = dj.name,
                Price = dj.price,
                Unit = dj.unit,
            };
            // Only package dishes get a component tree, each component carrying its dishes with
            // amount and unit. A package whose packageObj or a component's dishes list is null
            // throws here, which stops the current ReloadMBill pass through its catch.
            if (dish.IsPackage)
            {
                dish.PackageObj = new List<MBillPackageComponent>();
                foreach (PackageComponentJson pc in dj.packageObj)
                {
                    MBillPackageComponent c = new MBillPackageComponent();
                    c.Id = pc.id;
                    c.Name = pc.name;
                    c.Dishes = new List<MBillPackageDish>();
                    foreach (PackageDishJson pdj in pc.dishes)
                    {
                        var d = new MBillPackageDish();
                        d.DishId = pdj.dishId;
                        d.Amount = pdj.amount;
                        d.Name = pdj.name;
                        d.Unit = pdj.unit;
                        c.Dishes.Add(d);
                    }
                    dish.PackageObj.Add(c);
                }
            }
            // State is true when the dish id exists in the local dish repository and false
            // otherwise. A dish unknown locally is therefore flagged, not dropped, and the method
            // always returns a dish.
            var existDish = DALContext.DishRepository.Get(dj.dishId);
            if (existDish != null)
            {
                dish.State = true;
            }
            else
            {
                dish.State = false;
            }
            return dish;
        }

        /// <summary>
        /// 重新加载订单
        /// </summary>
        public void ReloadMBill()
        {
            try
            {
                // lockObj serialises order reloads, so concurrent calls cannot both merge and
                // insert the same new orders.
                lock (lockObj)
                {
                    if (!IsCloudConnected())
                    {
                        return;
                    }
                    DateTime lastTime;
                    // The fetch point is the newest CreateTime already cached. With an empty cache
                    // it is midnight today, so the first load asks from the start of today.
                    // Example: cached orders created at 09:10 and 11:45 give 11:45 as lastTime.
                    if (currentMBillList.Count > 0)
                    {
                        lastTime = currentMBillList.OrderByDescending(mbill => mbill.CreateTime).First().CreateTime;
                    }
                    else
                    {
                        lastTime = DateTime.Now.Date;
                    }
                    int exceptionId;
                    // Orders returned that are already cached are merged by Id below, not added a
                    // second time.
                    var result = SoapClient.GetAllMBillByBranchIdAndMidifyTime(GetWebServiceToken(), lastTime, out exceptionId);
                    // A null or empty response leaves the cache and waitMBillCount untouched.
                    if (result != null && result.Length > 0)
                    {
                        // Lookup of already cached orders by Id. If the cache holds two orders
                        // with one Id, only the first is the one updated.
                        Dictionary<int, Mbill> dict = new Dictionary<int, Mbill>();
                        foreach (Mbill m in currentMBillList)
                        {
                            if (!dict.ContainsKey(m.Id))
                            {
                                dict.Add(m.Id, m);
                            }
                        }
                        foreach (var item in result)
                        {
                            // A table not found locally gives TableZoneId 0.
                            Table table = DALContext.TableRepository.Get(item.TableId);
                            var borderMBill = new Mbill
                            {
                                Id = item.Id,
                                BillId = item.BillId,
                                CustomerName = item.CustomerName,
                                CustomerPhone = item.CustomerPhone,
                                State = item.State,
                                TableId = item.TableId,
                                TableName = item.TableName,
                                TableZoneId = table == null ? 0 : table.TableZoneId,
                                CreateTime = item.CreateTime,
                                ModifyTime = item.ModifyTime,
                                DishCount = 0,
                                PrintCount = item.PrintCount,
                                Number = item.Number,
                                Memo = item.Memo,
                                PayState = item.PayState,
                                PaySource = item.PaySource,
                                PayAmount = item.PayAmount,
                                Appp_AppId = item.Appp_AppId
                            };
                            // DishesJson is parsed into the dish list. DishCount starts at 0, and
                            // each dish adds its Count to it and Price times Count to TotalPrice.
                            // Example: dishes 2 x 12.5 and 1 x 8 give DishCount 3 and TotalPrice
                            // 33.
                            var list = JsonConvert.DeserializeObject<IList<DishJson>>(item.DishesJson);
                            List<MBillDish> dishList = new List<MBillDish>();
                            foreach (var dishJson in list)
                            {
                                var mBillDish = ConvertToMBillDish(dishJson);
                                if (mBillDish != null)
                                {
                                    borderMBill.DishCount += mBillDish.Count;
                                    borderMBill.TotalPrice += mBillDish.Price * mBillDish.Count;
                                    dishList.Add(mBillDish);
                                }
                            }
                            borderMBill.DishList = dishList;
                            // A known order only takes the server's order state, payment
                            // fields and its table's zone (the table may have come since). Its
                            // dish list, totals and print count stay as first loaded.
                            if (dict.ContainsKey(borderMBill.Id))
                            {
                                var mBill = dict[borderMBill.Id];
                                mBill.State = borderMBill.State;
                                mBill.TableZoneId = borderMBill.TableZoneId;
                                mBill.PayState = borderMBill.PayState;
                                mBill.PaySource = borderMBill.PaySource;
                                mBill.PayAmount = borderMBill.PayAmount;
                            }
                            else
                            {
                                // New orders go to the front of the list, so within one response
                                // the last one returned ends up first.
                                currentMBillList.Insert(0, borderMBill);
                            }
                        }
                        // The pending count (State 1) is recomputed over the whole cache after
                        // every non-empty merge.
                        waitMBillCount = currentMBillList.Where(mbill => mbill.State == 1/*待处理*/).Count();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. Orders merged before the failure stay in the cache,
                // and waitMBillCount keeps its previous value until a later reload completes.
                LogHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 更新订单状态
        /// </summary>
        /// <param name="mbill"></param>
        public void UpdateMBill(Mbill mbill)
        {
            int opId = 0;
            // No connection check or try block here: a failing call throws to the caller. Only a 0
            // result triggers ReloadMBill; any other result leaves the cache as it was, without a
            // message.
            int result = this.SoapClient.UpdateMBillState(GetWebServiceToken(), mbill.Id, mbill.State, mbill.BillId, out opId);
            if (result == 0/*成功*/)
            {
                this.ReloadMBill();
            }
        }

        /// <summary>
        /// 重新加载预订单
        /// </summary>
        public void ReloadBook()
        {
            try
            {
                // bookLock is separate from lockObj, so a booking reload and an order reload can
                // run at the same time.
                lock (bookLock)
                {
                    if (!IsCloudConnected())
                    {
                        return;
                    }
                    // With no cached bookings, the date query fetches today's bookings. Once some
                    // are cached, only those modified since the newest cached ModifyTime are
                    // requested.
                    DateTime lastTime = DateTime.Now.Date;
                    if (currentViewBookList.Any())
                    {
                        lastTime = currentViewBookList.OrderByDescending(book => book.ModifyTime).First().ModifyTime;
                    }
                    IList<SyncBook> result;
                    int exceptionId = -1;
                    if (currentViewBookList.Any())
                    {
                        // One minute is taken off the bound, so changes made close to lastTime are
                        // fetched again. Refetched bookings are merged by Id, so the overlap
                        // updates entries rather than duplicating them. Example: newest ModifyTime
                        // 10:30:15 queries from 10:29:15.
                        result = this.soapClient.GetAllBookByBranchIdAndModifyDate(GetWebServiceToken(), lastTime.AddMinutes(-1), out exceptionId);
                    }
                    else
                    {
                        result = this.soapClient.GetAllBookByBranchIdAndDate(GetWebServiceToken(), lastTime, out exceptionId);
                    }
                    if (result != null && result.Any())
                    {
                        Dictionary<int, ViewBook> bookDict = new Dictionary<int, ViewBook>();
                        // Where is evaluated lazily while the loop adds to bookDict, so the
                        // predicate sees the growing dictionary and skips any later booking whose
                        // Id was already added.
                        foreach (ViewBook m in currentViewBookList.Where((book) => { return !bookDict.ContainsKey(book.Id); }))
                        {

                            bookDict.Add(m.Id, m);

                        }
                        foreach (var item in result)
                        {
                            // viewBook is the flat Book copy kept in currentBookList, separate
                            // from the ViewBook kept in currentViewBookList.
                            var viewBook = Contracts.ViewEntry.ConvertClass.ToObject<Contracts.Entry.Book>(item);
                            ViewBook borderBook;
                            bool existBook = false;
                            // An existing ViewBook is updated in place, so references already
                            // handed out by GetViewBook see the new values.
                            if (bookDict.ContainsKey(item.Id))
                            {
                                borderBook = bookDict[item.Id];
                                existBook = true;
                            }
                            else
                            {
                                borderBook = new ViewBook
                                {
                                    Id = item.Id
                                };
                            }
                            borderBook.Name = item.CustomerName;
                            borderBook.Phone = item.CustomerPhone;
                            // Null gender, guest number and arrival time fall back to false, 0 and
                            // DateTime.MinValue.
                            borderBook.CustomerGender = item.CustomerGender.GetValueOrDefault(false);
                            borderBook.CustomerId = item.CustomerId;
                            borderBook.IsConnect = item.IsConnect;
                            borderBook.Memo = item.Memo;
                            borderBook.State = item.State;
                            borderBook.Number = item.Number.GetValueOrDefault(0);
                            borderBook.BookDate = item.BookDate;
                            borderBook.ArriveTime = item.ArriveTime.GetValueOrDefault();
                            borderBook.CreateTime = item.CreateTime;
                            borderBook.ModifyTime = item.ModifyTime;
                            borderBook.BusinessHoursId = item.BusinessHoursId;
                            borderBook.BookType = item.BookType;
                            List<ViewBookTable> bookTableList = new List<ViewBookTable>();
                            // A blank BookTableJson leaves an empty table list. JSON text that
                            // deserializes to null leaves BookTableList null.
                            if (!string.IsNullOrWhiteSpace(item.BookTableJson))
                            {
                                bookTableList = JsonConvert.DeserializeObject<List<ViewBookTable>>(item.BookTableJson);
                                if (bookTableList != null)
                                {
                                    // Each table row gets the booking's Id, customer name and
                                    // arrival time copied onto it.
                                    foreach (var viewBookTable in bookTableList)
                                    {
                                        viewBookTable.BookId = borderBook.Id;
                                        viewBookTable.CustomerName = borderBook.Name;
                                        viewBookTable.ArriveTime = borderBook.ArriveTime;
                                    }
                                }
                            }
                            borderBook.BookTableList = bookTableList;
                            // Only new bookings are appended; updated ones are already in
                            // currentViewBookList.
                            if (!existBook)
                            {
                                currentViewBookList.Add(borderBook);
                            }
                            // currentBookList is kept in step by removing every entry with this Id
                            // and adding the fresh copy.
                            currentBookList.RemoveAll(b => { return b.Id == item.Id; });
                            currentBookList.Add(viewBook);
                        }
                        // The pending count covers State 1 bookings whose BookDate falls on
                        // today's date. Pending bookings for other days are not counted.
                        waitBookCount = currentViewBookList.Count(c => c.State == 1 && c.BookDate.Date.Equals(DateTime.Now.Date));
                    }
                    // The cache entry is rewritten with the same list instance after every
                    // connected reload, even when the server returned nothing.
                    CacheHelper.Set("CurrentBook", currentBookList);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 根据时间获取预约
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public List<Book> GetBooksByDate(DateTime startDate, DateTime endDate)
        {
            // The list is created outside the try, so a failure partway through returns the
            // bookings converted so far. The failure itself is neither reported nor logged.
            List<Book> viewBookList = new List<Book>();
            try
            {
                if (!IsCloudConnected())
                {
                    return viewBookList;
                }
                int exceptionId = -1;
                // Unlike ReloadBook, this neither reads nor changes the cached booking lists.
                List<SyncBook> result = this.soapClient.GetBooks(GetWebServiceToken(), startDate, endDate, out exceptionId).ToList();
                foreach (var item in result)
                {
                    var book = Contracts.ViewEntry.ConvertClass.ToObject<Contracts.Entry.Book>(item);
                    viewBookList.Add(book);
                }
            }
            catch (Exception ex)
            {
            }
            return viewBookList;
        }

        /// <summary>
        /// 获取预订单列表
        /// </summary>
        /// <returns></returns>
        public List<Book> GetBookList()
        {
            // Seeds the cache with the live list only when the key is absent; the same list
            // instance is returned either way.
            if (!CacheHelper.Exists("CurrentBook"))
            {
                CacheHelper.Set("CurrentBook", currentBookList);
            }
            return currentBookList;
        }

        /// <summary>
        /// 获取预订单列表
        /// </summary>
        /// <returns></returns>
        public List<ViewBook> GetViewBookList()
        {
            // Returns the live cached list that ReloadBook appends to and updates in place.
            return currentViewBookList;
        }

        /// <summary>
        /// 获取预订单
        /// </summary>
        /// <param name="id"></param>
        public ViewBook GetViewBook(int id)
        {
            // Returns the first cached booking with the id, or null when none is cached.
            return currentViewBookList.Where(book => book.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// 获取待处理预订单个数
        /// </summary>
        /// <returns></returns>
        public int GetWaitBookCount()
        {
            // Returns the count from the last connected ReloadBook that received bookings; it is
            // not recomputed here.
            return waitBookCount;
        }

        /// <summary>
        /// 更新预订单状态
        /// </summary>
        /// <param name="book"></param>
        public bool UpdateBookState(SyncBook book)
        {
            try
            {
                // Returns false without calling the server when disconnected. A true result from
                // the server triggers ReloadBook, so the caches and waitBookCount pick up the
                // change.
                if (!IsCloudConnected())
                {
                    return false;
                }
                int opId = 0;
                var result = this.SoapClient.UpdateBookState(GetWebServiceToken(), book, out opId);
                if (result)
                {
                    this.ReloadBook();
                }
                return result;
            }
            catch (Exception ex)
            {
                // The full exception is logged, and the caller gets a new exception with a fixed
                // message and no InnerException.
                LogHelper.Error("更新预订单状态错误:" + ex.ToString());
                throw new Exception("更新预订单状态错误");
            }
        }

        /// <summary>
        /// 获取原料基础信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<Material> GetMaterialBaseInfo(string key, out string message)
        {
            // message stays empty on success. These stock lookups make no connection check. Any
            // failure, including a null array from the server, returns null with a message.
            // Success returns a list that may be empty, so callers must tell null apart from
            // empty.
            message = string.Empty;
            try
            {
                int exceptionId = -10;
                SyncMaterial[] arrMaterials = this.SoapClient.GetMaterialBaseInfo(GetWebServiceToken(), key, out exceptionId);

                var materialList = new List<Material>();

                foreach (var m in arrMaterials)
                {
                    var material = Contracts.ViewEntry.ConvertClass.ToObject<Material>(m);
                    materialList.Add(material);
                }

                return materialList;
            }
            catch (Exception)
            {
                message = "获取原料信息失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// 获取原料列表--退货
        /// </summary>
        /// <param name="key"></param>
        /// <param name="branchId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<Material> GetMaterialForSaleReturn(string key, int branchId, out string message)
        {
            message = string.Empty;
            try
            {
                int exceptionId = -10;
                // Same pattern as GetMaterialBaseInfo, with branchId also passed to the server.
                SyncMaterial[] arrMaterials = this.SoapClient.GetMaterialForSaleReturn(GetWebServiceToken(), key, branchId, out exceptionId);

                var materialList = new List<Material>();

                foreach (var m in arrMaterials)
                {
                    var material = Contracts.ViewEntry.ConvertClass.ToObject<Material>(m);
                    materialList.Add(material);
                }

                return materialList;
            }
            catch (Exception)
            {
                message = "获取原料失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// 获取原料列表
        /// </summary>
        /// <param name="categoryId"></param>
        /// <param name="message"></param>
        /// <param name="isPur"></param>
        /// <returns></returns>
        public List<Material> GetAllMaterial(int categoryId, out string message, bool isPur = false)
        {
            message = string.Empty;
            try
            {
                int exceptionId = -10;
                // isPur defaults to false and is passed to the server unchanged.
                SyncMaterial[] arrMaterials = this.SoapClient.GetAllMaterial(GetWebServiceToken(), categoryId, isPur, out exceptionId);

                var materialList = new List<Material>();

                foreach (var m in arrMaterials)
                {
                    var material = Contracts.ViewEntry.ConvertClass.ToObject<Material>(m);
                    materialList.Add(material);
                }

                return materialList;
            }
            catch (Exception)
            {
                message = "获取原料失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// 获取原料列表
        /// </summary>
        /// <param name="categoryId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<Material> GetAllAdjustMaterial(int categoryId, out string message)
        {
            message = string.Empty;
            try
            {
                int exceptionId = -10;
                // Same conversion and null-on-failure pattern against the adjust-material call.
                SyncMaterial[] arrMaterials = this.SoapClient.GetAllAdjustMaterial(GetWebServiceToken(), categoryId, out exceptionId);

                var materialList = new List<Material>();

                foreach (var m in arrMaterials)
                {
                    var material = Contracts.ViewEntry.ConvertClass.ToObject<Material>(m);
                    materialList.Add(material);
                }

                return materialList;
            }
            catch (Exception)
            {
                message = "获取库存调整原料失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// 获取原料分类
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<MaterialCategory> GetAllMaterialCategory(out string message)
        {
            message = string.Empty;
            try
            {
                int exceptionId = -10;
                // Categories follow the same pattern: converted one by one, null with a message on
                // any failure.
                SyncMaterialCategory[] arrCategorys = this.SoapClient.GetAllMaterialCategory(GetWebServiceToken(), out exceptionId);

                var materialCategoryList = new List<MaterialCategory>();
                foreach (var m in arrCategorys)
                {
                    var materialCategory = Contracts.ViewEntry.ConvertClass.ToObject<MaterialCategory>(m);
                    materialCategoryList.Add(materialCategory);
                }
                return materialCategoryList;
            }
            catch (Exception)
            {
                message = "获取原料分类失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// 获取门店仓库
        /// </summary>
        /// <param name="branchId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<Warehouse> GetWarehouseByBranchId(int branchId, out string message)
        {
            message = string.Empty;
            try
            {
                int exceptionId = -10;
                SyncWarehouse[] arrWarehouses = this.SoapClient.GetWarehouseByBranchId(GetWebServiceToken(), branchId, out exceptionId);

                var warehouseList = new List<Warehouse>();
                // A null warehouse array is not treated as a failure. An empty list is returned
                // with a message pointing to the cloud setup, unlike the catch path, which returns
                // null.
                if (arrWarehouses == null)
                {
                    message = "请先至云端加加仓库息息！";
                }
                else
                {
                    foreach (var m in arrWarehouses)
                    {
                        var Warehouse = Contracts.ViewEntry.ConvertClass.ToObject<Warehouse>(m);
                        warehouseList.Add(Warehouse);
                    }
                }
                return warehouseList;
            }
            catch (Exception)
            {
                message = "获取门店仓库失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// 获取供应商列表
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<Vendor> GetVendorList(out string message)
        {
            message = string.Empty;
            try
            {
                int exceptionId = -10;
                // Every failure, including a null array from the server, returns null with the
                // same message pointing to the cloud vendor data, and without the network wording
                // the other lookups use.
                SyncVendor[] arrVendors = this.SoapClient.GetVendorList(GetWebServiceToken(), out exceptionId);

                var vendorList = new List<Vendor>();
                foreach (var m in arrVendors)
                {
                    var vendor = Contracts.ViewEntry.ConvertClass.ToObject<Vendor>(m);
                    vendorList.Add(vendor);
                }

                return vendorList;
            }
            catch (Exception)
            {
                message = "请至云端添加供应商信息！";
                return null;
            }
        }
    }
}
