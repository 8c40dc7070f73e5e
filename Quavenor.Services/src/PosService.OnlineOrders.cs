/*
 * Serves the POS side of settings, online orders and housekeeping: print settings are read from
 * the first branch's stored JSON, a transfer printer is chosen by client IP, and report ranges are
 * stretched to business hours by GetBusinessDateTime. The main path is MBill_OrderMBill, which
 * checks an online order's dishes against the local dish list and sold-out limits, opens or reuses
 * the table's bill, saves the dishes through OrderBillDish and then stores the order as Ordered
 * via MBill_UpdateMBillState. A cache entry keyed OrderMBill_{id}, together with the syncMBill
 * lock, keeps one order from being placed twice at the same time, and MBill_UpdateMBillState reads
 * that same entry to refuse discarding an order in progress. Other methods hand out a stored
 * serial number under the locker lock, compare cache fingerprints with a client's, and send log
 * lines to the log server in batches.
 */
namespace Quavenor.Services
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.ServiceModel;
    using System.Text;
    using System.Web;
    using Quavenor.Common;
    using Quavenor.Contracts;
    using Quavenor.Contracts.Entry;
    using static Quavenor.Contracts.QuavenorEnums;
    using Quavenor.Contracts.ViewEntry;
    using Quavenor.Services.Printer;

    /// <summary>
    /// PosService
    /// </summary>
    public partial class PosService : IPosService
    {
        /// <summary>
        /// 获取打印设置
        /// </summary>
        public string Printer_GetPrintSetting(string settingName)
        {
            try
            {
                // Takes the Id of the first branch returned; with no branch, FirstOrDefault yields
                // null, reading Id throws, and the catch below turns that into an empty string.
                int branchId = DALContext.BranchRepository.GetAll().FirstOrDefault().Id;
                string printSettingJson = DALContext.BranchRepository.GetPrintSetting(branchId);

                if (!string.IsNullOrEmpty(printSettingJson))
                {
                    // The stored setting is a flat JSON object mapping a name to a string value;
                    // empty JSON, a missing name and any parse failure all end in an empty string
                    // rather than an error.
                    var dict = JSON.Parse<Dictionary<string, string>>(printSettingJson);
                    if (dict != null && dict.ContainsKey(settingName))
                    {
                        return dict[settingName];
                    }
                }

                return string.Empty;
            }
            catch (Exception) { return string.Empty; }
        }

        /// <summary>
        /// 获取交接班的打印设置
        /// </summary>
        public string Printer_GetTransferPrintSetting(string settingName, string ip)
        {
            try
            {
                int branchId = DALContext.BranchRepository.GetAll().FirstOrDefault().Id;
                string printSettingJson = DALContext.BranchRepository.GetPrintSetting(branchId);

                if (!string.IsNullOrEmpty(printSettingJson))
                {
                    var dict = JSON.Parse<Dictionary<string, string>>(printSettingJson);
                    if (dict != null && dict.ContainsKey(settingName))
                    {
                        // A transfer setting's value is itself a JSON list of Ip/PrinterName pairs
                        // stored HTML-encoded; it is decoded and every doubled backslash is
                        // collapsed to one before GetOneTransferPrinter parses it.
                        return GetOneTransferPrinter(HttpUtility.HtmlDecode(dict[settingName]).Replace(@"\\", @"\"), ip);
                    }
                }

                return string.Empty;
            }
            catch (Exception e)
            {
                // Failures here are logged before the empty string is returned, whereas
                // Printer_GetPrintSetting returns empty without logging.
                LogHelper.Error("获取交接班打印设置失败。" + e.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 从json对象列表中获取指定Ip的打印机名称
        /// </summary>
        private string GetOneTransferPrinter(string transferJsonList, string ip)
        {
            try
            {
                var list = ParseTranferPrinters(transferJsonList);
                if (list != null)
                {
                    // The caller's IP must match exactly as a string; when an IP appears more than
                    // once the first entry wins, and no match gives an empty string.
                    var printer = list.FirstOrDefault(p => p.Ip == ip);
                    if (printer != null)
                        return printer.PrinterName;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                // Parse errors are rethrown wrapped, so Printer_GetTransferPrintSetting logs them
                // and returns an empty string.
                throw new Exception("从json对象列表中指定Ip打印机名称。", ex);
            }
        }

        /// <summary>
        /// 将string对象列表转为多个Client对象列表
        /// </summary>
        private List<TranferPrinter> ParseTranferPrinters(string transferJsonList)
        {
            try
            {
                return JSON.Parse<List<TranferPrinter>>(transferJsonList);
            }
            catch (Exception ex)
            {
                throw new Exception("将json对象列表转为类的对象。", ex);
            }
        }

        /// <summary>
        /// 将数据列表转成返回字符串
        /// </summary>
        private string CreateTranferPrinterJson(string ip, string printer)
        {
            try
            {
                // Produces a one-element list in the same shape ParseTranferPrinters reads back,
                // so the result can be stored as a transfer setting value.
                return JSON.Stringify(new List<TranferPrinter>() { new TranferPrinter() { Ip = ip, PrinterName = printer } });
            }
            catch (Exception ex)
            {
                throw new Exception("创建一个新的打印机json对象。", ex);
            }
        }

        /// <summary>
        /// 获取时段
        /// </summary>
        /// <param name="startTime">查询开始时间</param>
        /// <param name="endTime">查询结束时间</param>
        /// <param name="businessStartTime">营业开始时间</param>
        /// <param name="businessEndTime">营业结束时间</param>
        private void GetBusinessDateTime(DateTime startTime, DateTime endTime, out DateTime businessStartTime, out DateTime businessEndTime)
        {
            // Starts from the raw query range, which is returned unchanged when there are no
            // business-hour rows or none has IsTimeSlice false.
            businessStartTime = startTime;
            businessEndTime = endTime;

            var businessHours = DALContext.BusinessHoursRepository.GetAll();
            if (businessHours == null || !businessHours.Any())
                return;

            // Only the first business-hours row with IsTimeSlice false is used; rows marked as
            // time slices are ignored here.
            var businessHour = businessHours.FirstOrDefault(b => b.IsTimeSlice.Equals(false));
            if (businessHour == null)//不存在时段,查询全日
                return;

            var tb = endTime;
            // StartTime and EndTime are hour:minute text; the start gets :00 seconds on the start
            // date and the end gets :59 on the end date moved forward by DaysAfter. Example: query
            // from day D1 to day D2 with StartTime 10:00, EndTime 02:00 and DaysAfter 1 gives D1
            // 10:00:00 to D2+1 02:00:59. Text that DateTime.Parse cannot read throws to the
            // caller.
            businessStartTime = DateTime.Parse(string.Format("{0} {1}:00",
                startTime.ToString("yyyy-MM-dd"), businessHour.StartTime));
            businessEndTime = DateTime.Parse(string.Format("{0} {1}:59",
                tb.AddDays(businessHour.DaysAfter).ToString("yyyy-MM-dd"), businessHour.EndTime));
        }

        public List<string> GetNoticePrintString(Notice notice)
        {
            // Returns three text blocks: the title with the creation time, a separator from
            // GetSeparator, and the content.
            var lineBuffer = new List<string>();

            string format = "{0}\n通知时间：{1:yyyy/MM/dd HH:mm:ss}\n";
            lineBuffer.Add(string.Format(format, notice.Title, notice.CreateTime));

            lineBuffer.Add(GetSeparator());

            string format2 = "通知内容：{0}\n";
            lineBuffer.Add(string.Format(format2, notice.Content));

            return lineBuffer;
        }

        public string GetServerIp()
        {
            return null;
        }

        public bool UpdateVersion(VersionControl version)
        {
            return false;
        }

        public VersionControl GetVersion(string type)
        {
            return null;
        }

        // 编号
        public int GetAutoSerialNumber()
        {
            // Counts up: returns the stored number plus one, or 1 when nothing is stored yet.
            return UpdateSerialNumber(false);
        }
        public bool ReLoadSerialNumber()
        {
            // Resets the stored number to 0, so the next GetAutoSerialNumber returns 1.
            UpdateSerialNumber();
            return true;
        }
        private int UpdateSerialNumber(bool isReset = true)
        {
            // Serializes the read, change and write of the dictionary entry across threads that
            // share locker, so two callers cannot be handed the same number.
            lock (locker)
            {
                int returnId = 0;
                string key = EnumCache.SerialNumber.ToString();

                try
                {
                    string value = DALContext.DictionaryRepository.GetDictValueByDictKey(key);
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        // No entry yet: one is inserted holding 0 on reset or 1 when counting, so
                        // the first number handed out is 1.
                        returnId = (isReset ? 0 : 1);
                        var dict = new Dictionary()
                        {
                            DictType = EnumCache.SerialNumber.ToString(),
                            DictKey = key,
                            DictValue = returnId.ToString()
                        };
                        // A failed insert or update is turned into an exception, so no number is
                        // returned that was not stored.
                        if (DALContext.DictionaryRepository.Insert(dict) == null)
                            throw new Exception();
                    }
                    else
                    {
                        // A stored value that is not an integer makes Int32.Parse throw, which
                        // surfaces as the wrapped error below. Example: stored 41 gives 42 when
                        // counting and 0 on reset.
                        returnId = Int32.Parse(value);
                        returnId = (isReset ? 0 : (returnId + 1));
                        if (!DALContext.DictionaryRepository.Update(key, returnId.ToString()))
                            throw new Exception();
                    }
                    return returnId;
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("生成流水号错误"), ex);
                }
            }
        }

        public void CreateIndex()
        {
            try
            {
                DALContext.BillRepository.CreateIndex();
            }
            catch (Exception ex)
            {
                throw new Exception("创建索引错误", ex);
            }
        }

        public int MBill_GetWaitMBillCount()
        {
            return DALContext.CloudRepository.GetWaitMBillCount();
        }
        public List<Mbill> MBill_GetMBillList()
        {
            return DALContext.CloudRepository.GetMBillList();
        }
        public Mbill MBill_GetMBill(int id)
        {
            return DALContext.CloudRepository.GetMBill(id);
        }

        public void MBill_ReloadMBill()
        {
            DALContext.CloudRepository.ReloadMBill();
        }

        /// <summary>
        /// Places an online order onto the local table bill and returns true once it is placed or
        /// already was; problems are reported by exception, never by false. billId is left at 0
        /// when the method returns early for an order already placed.
        /// </summary>
        public bool MBill_OrderMBill(Mbill mbill, int employeeId, out int billId,
            int customerCount = 0, EnumBillState state = EnumBillState.Requir)
        {
            string cacheKey;

            billId = 0;
            string message = string.Empty;

            // An order already in Ordered state is not placed again.
            if (mbill.State == (int)IMBillState.Ordered)
            {
                return true;
            }

            // The cached value under this key tracks a placing attempt: 0 while in progress, 1
            // when done, 2 when failed. A value of 1 returns true, 0 throws, and with any other
            // value the method continues unless state is Xiadan, which throws.
            cacheKey = string.Format("OrderMBill_{0}", mbill.Id);
            object lockState = CacheHelper.Get(cacheKey);
            if (lockState != null)
            {
                int lockStateInt = int.Parse(lockState.ToString());
                //"0正在被推送到POS 1推送成功 2推送失败"
                if (lockStateInt == 1)
                {
                    return true;
                }
                else if (lockStateInt == 0 || state == EnumBillState.Xiadan)
                {
                    throw new Exception("正在下单");
                }
            }
            else
            {
                // The entry is read again inside syncMBill so that, of two threads that both saw
                // no entry, only the first writes 0; the second then finds 0 and throws.
                lock (syncMBill)
                {
                    lockState = CacheHelper.Get(cacheKey);
                    if (lockState != null)
                    {
                        int lockStateInt = int.Parse(lockState.ToString());
                        //"0正在被推送到POS 1推送成功 2推送失败"
                        if (lockStateInt == 1)
                        {
                            return true;
                        }
                        else if (lockStateInt == 0 || state == EnumBillState.Xiadan)
                        {
                            throw new Exception("正在下单");
                        }
                    }
                    // Claims the order; each catch below removes the key so the order can be
                    // retried, and success removes it as well.
                    CacheHelper.Set(cacheKey, 0);
                }
            }

            // The whole placement, from stock checks to storing the Mbill, runs under syncMBill,
            // so orders are placed one at a time and MBill_UpdateMBillState, which takes the same
            // lock, waits until this finishes.
            lock (syncMBill)
            {
                #region MBillSync  server同意推送请求

                List<BillDish> dishs = new List<BillDish>();
                List<BillPackageDish> packages = new List<BillPackageDish>();

                // sold collects, per dish id, what this order takes from sold-out limits through
                // VerifySoldoutDish and SetSoldoutCacheDict; it goes to SetSoldoutThread only
                // after OrderBillDish succeeds, so nothing in it is applied for a rejected order.
                var sold = new Dictionary<int, float>();
                try
                {
                    StringBuilder infomation = new StringBuilder();
                    // check turns false on any problem, but the loop keeps going so infomation
                    // lists every missing or short dish in a single error message.
                    bool check = true;
                    var listD = GetDishList(0);
                    var soldDish = GetDishSoldList();
                    int leftAmount = 0;
                    foreach (var mDish in mbill.DishList)
                    {
                        // Lines with State false are cancelled and skipped entirely.
                        if (!mDish.State)//设置取消的不执行下单操作
                        {
                            continue;
                        }

                        // Each dish is looked up in the local list from GetDishList(0); a dish
                        // missing there makes the whole order fail.
                        var dish = listD.FirstOrDefault(c => c.Id == mDish.DishId);
                        if (dish == null)
                        {
                            check = false;
                            infomation.AppendFormat("菜品 {0} 本地已删除!", mDish.Name);
                            continue;
                        }

                        // One CopyCode per order line links the BillDish to the package component
                        // rows created for it.
                        var copyCode = System.Guid.NewGuid().ToString();
                        bool needUpdate = true;
                        float count = (float)mDish.Count;

                        if (mDish.IsPackage)
                        {
                            var packageCountSold = new Dictionary<int, float>();
                            foreach (var component in mDish.PackageObj)
                            {
                                foreach (var mbillDish in component.Dishes)
                                {
                                    // Component choices with a zero amount were not selected and
                                    // are skipped.
                                    var countPackage = Convert.ToInt32(mbillDish.Amount);
                                    if (countPackage == 0)
                                    {
                                        continue;
                                    }

                                    var packageDish = listD.FirstOrDefault(c => c.Id == mbillDish.DishId);
                                    if (packageDish == null)
                                    {
                                        needUpdate = false;
                                        infomation.AppendLine();
                                        infomation.AppendFormat("菜品 {0} 本地已删除!", mbillDish.Name);
                                        continue;
                                    }

                                    // Stock needed for a component is its per-package amount times
                                    // the line count, truncated to int; for example, 2 per package
                                    // with count 3 needs 6.
                                    var mbillPackageCount = (int)(countPackage * count);

                                    // Components are tallied in packageCountSold for this package
                                    // and merged into sold by SetSoldoutCacheDict once every
                                    // component has been walked.
                                    var verifyPackageDish = VerifySoldoutDish(packageDish.Id, mbillPackageCount, soldDish, sold, ref packageCountSold, out leftAmount);
                                    if (verifyPackageDish == false)
                                    {
                                        needUpdate = false;
                                        infomation.AppendLine();
                                        infomation.AppendFormat("套餐中 {0} 需要{1} 剩余{2}，不足!", mbillDish.Name, mbillPackageCount, leftAmount);
                                        continue;
                                    }

                                    var packageBillDish = new BillPackageDish()
                                    {
                                        Amount = countPackage,
                                        ComponentId = component.Id,
                                        CopyCode = copyCode,
                                        CreateTime = mbill.CreateTime,
                                        DishId = mbillDish.DishId,
                                        DishName = mbillDish.Name,
                                        DishPrice = packageDish.Price,
                                        DishUnit = packageDish.Unit,
                                        DishSearchPath = packageDish.SearchPath,
                                        PackageId = dish.Id,
                                    };
                                    packages.Add(packageBillDish);
                                }
                            }
                            SetSoldoutCacheDict(ref sold, packageCountSold);
                        }

                        // A package with any missing or short component is not added, and its own
                        // stock is not checked.
                        if (needUpdate == false)
                        {
                            check = false;
                            continue;
                        }

                        // The line itself is checked next; for a package this tests the package
                        // dish's own sold-out limit.
                        var verifyDish = VerifySoldoutDish(dish.Id, count, soldDish, ref sold, out leftAmount);
                        if (verifyDish == false)
                        {
                            check = false;
                            infomation.AppendLine();
                            infomation.AppendFormat("菜品 {0} 需要{1} 剩余{2}，不足!", mDish.Name, count, leftAmount);
                            continue;
                        }

                        var dishD = new BillDish();
                        dishD.BillId = mbill.BillId;
                        dishD.DishId = dish.Id;
                        dishD.Taste = mDish.Memo;
                        dishD.PayState = mDish.PayState;
                        dishD.PaySource = mDish.PaySource;
                        dishD.Number = count;
                        dishD.State = 1;
                        dishD.EmployeeId = employeeId;
                        dishD.BillStartTime = mbill.CreateTime;
                        dishD.CategoryId = dish.CategoryId;
                        // Price and OriginalPrice both take the online order's price, not the
                        // local dish price.
                        dishD.Price = (float)mDish.Price;
                        dishD.DishName = dish.Name;
                        dishD.Unit = dish.Unit;
                        dishD.IsCustomPrice = dish.IsCustomPrice;
                        dishD.SearchPath = dish.SearchPath;
                        dishD.OriginalPrice = (float)mDish.Price;
                        dishD.IsPackage = dish.IsPackage;
                        dishD.CopyCode = copyCode;
                        dishD.Source = (int)EnumBillSource.CloudOrder;
                        dishD.IsPackage = mDish.IsPackage;

                        dishD.IsPrint = true;
                        dishs.Add(dishD);
                    }

                    if (check == false)
                    {
                        // All collected problems are thrown together; the catch releases the claim
                        // first and rethrows with the same message.
                        throw new Exception(infomation.ToString());
                    }
                }
                catch (Exception ex)
                {
                    CacheHelper.Remove(cacheKey);
                    throw new Exception(ex.Message, ex);
                }
                #endregion

                #region table update

                Contracts.Entry.Bill bill = null;
                try
                {
                    //判断桌位是否存在单
                    var bills = GetBillListByTableId(mbill.TableId);
                    var employee = GetEmployee(employeeId);
                    var employeeTitle = "";
                    if (employee != null)
                    {
                        employeeTitle = employee.Name;
                    }
                    if (bills.Count == 0)
                    {
                        bill = TableOpen(mbill.TableId, mbill.TableName, employeeId, employeeTitle,
                            (customerCount == 0 ? mbill.Number : customerCount), mbill.Memo, (int)EnumBillSource.CloudOrder,
                             mbill.PayState, mbill.PaySource, (decimal)mbill.PayAmount);
                    }
                    else
                    {
                        bill = bills[0];
                        if (bill != null)
                        {
                            // A paid online order (PayState 1) merges its payment into the bill's
                            // payment info; otherwise only the bill's source is set to CloudOrder.
                            if (mbill.PayState.Equals(1))
                            {
                                //修改单混合支付信息
                                UpdateBillSourceAndMPay(bill.Id, EnumBillSource.CloudOrder, bill.PaySource, bill.PayState,
                                                        mbill.PaySource, mbill.PayState, (decimal)mbill.PayAmount);
                            }
                            else
                            {
                                UpdateBillSource(bill.Id, EnumBillSource.CloudOrder);
                            }

                        }
                    }
                    // A null from TableOpen or a null first bill stops here, releasing the claim.
                    if (bill == null)
                    {
                        CacheHelper.Remove(cacheKey);
                        throw new Exception("当前订单不存在");
                    }
                }
                catch (Exception ex)
                {
                    CacheHelper.Remove(cacheKey);
                    throw new Exception(ex.Message, ex);
                }

                #endregion

                #region dish update

                billId = bill.Id;

                try
                {
                    // printWithoutOrdered is true unless QuavenorMode is exactly "POS", and is
                    // passed to both OrderBillDish and TableRequire.
                    bool printWithoutOrdered = !SoftConfig.Instance.QuavenorMode.Equals("POS");

                    OrderBillDish(bill.Id, bill.EmployeeId, bill.EmployeeTitle,
                        dishs, packages,
                        new List<BillDishMaterial>(), printWithoutOrdered);
                    // Sold-out counts are applied only after the dishes have been saved.
                    SetSoldoutThread(sold);
                    // state chooses the table move: Requir and any value not listed call
                    // TableRequire when the bill is Required or UnReserve, and Prepare calls
                    // TablePrepare only from Required; neither runs when no dishes were added.
                    switch (state)
                    {
                        case EnumBillState.Requir:
                        default:
                            {
                                if (bill.State == (int)EnumTableState.Required
                                    || bill.State == (int)EnumTableState.UnReserve)
                                {
                                    if (dishs.Count > 0)
                                    {
                                        TableRequire(bill.Id, printWithoutOrdered);
                                    }
                                }
                                break;
                            }
                        case EnumBillState.Prepare:
                            {
                                if (bill.State == (int)EnumTableState.Required)
                                {
                                    if (dishs.Count > 0)
                                    {
                                        TablePrepare(bill.Id);
                                    }
                                }
                                break;
                            }
                    }
                    mbill.BillId = bill.Id;

                }
                catch (Exception ex)
                {
                    CacheHelper.Remove(cacheKey);
                    throw new Exception("添加菜品明细失败", ex);
                }

                #endregion

                // Links the Mbill to the local bill and stores it as Ordered;
                // MBill_UpdateMBillState locks syncMBill again on this same thread, which a C#
                // lock allows.
                mbill.BillId = bill.Id;
                mbill.State = (int)IMBillState.Ordered;
                MBill_UpdateMBillState(mbill, out message);
                // The claim is released only after Ordered is stored, so a discard request
                // arriving meanwhile is refused.
                CacheHelper.Remove(cacheKey);
                //清除缓存
                CacheHelper.Remove(EnumCache.Bill.ToString());
            }
            return true;
        }

        /// <summary>
        /// 更新客户端账单 来源
        /// </summary>
        public bool MBill_UpdateMBillState(Mbill mbill, out string message)
        {
            message = string.Empty;
            lock (syncMBill)
            {
                // A discard (Give_up) is refused while an OrderMBill claim exists for the order,
                // or when the stored copy is already Ordered; any other state is written straight
                // away.
                if (mbill.State == (int)IMBillState.Give_up)
                {
                    var cacheKey = string.Format("OrderMBill_{0}", mbill.Id);
                    if (CacheHelper.Get(cacheKey) != null)
                    {
                        message = "该单正在被修改，请稍候";
                        return false;
                    }
                    var cloudBill = MBill_GetMBill(mbill.Id);
                    if (cloudBill.State == (int)IMBillState.Ordered)
                    {
                        message = "已下单不允许再废弃";
                        return false;
                    }
                }
                try
                {
                    // Any repository error becomes false with a message.
                    DALContext.CloudRepository.UpdateMBill(mbill);
                }
                catch
                {
                    message = "账单来源修改失败";
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 打印MBill通知单
        /// </summary>
        public bool MBill_PrintMBillNotiry(Mbill mbill, List<BillPayment> billPayments, Branch branchInfo, string transferName, string computerIp, out string message)
        {
            // Builds a bill and dish lines from the Mbill only to print a notice; nothing here
            // writes to the repository.
            message = string.Empty;

            try
            {
                IList<Contracts.Entry.Bill> bills = GetBillListByTableId(mbill.TableId);
                List<Contracts.Entry.BillDish> dishs = new List<Contracts.Entry.BillDish>();
                Contracts.Entry.Bill bill = null;
                List<BillPackageDish> packages = new List<BillPackageDish>();
                try
                {
                    // With no bill on the table, a temporary Bill is built from the Mbill with
                    // employee 0; otherwise the first bill is used with its StartTime set to the
                    // Mbill's creation time.
                    if (bills == null || bills.Count == 0)
                    {
                        bill = new Contracts.Entry.Bill()
                        {
                            Id = mbill.BillId,
                            TableId = mbill.TableId,
                            TableName = mbill.TableName,
                            State = mbill.State,
                            EmployeeId = 0,
                            EmployeeTitle = "",
                            StartTime = mbill.CreateTime,
                            CustomerNumber = mbill.Number,
                            Memo = mbill.Memo
                        };
                    }
                    else
                    {
                        bill = bills[0];
                        bill.StartTime = mbill.CreateTime;
                    }

                    foreach (var mDish in mbill.DishList)
                    {
                        // Only lines with State true are printed.
                        if (mDish.State)
                        {
                            // If GetDish returns null, reading its fields throws, the empty catch
                            // below swallows it, and printing goes ahead with the lines built so
                            // far.
                            var dish = GetDish(mDish.DishId);
                            var dishD = new BillDish();
                            dishD.BillId = bill.Id;
                            dishD.DishId = dish.Id;
                            dishD.Taste = mDish.Memo;
                            dishD.PayState = mDish.PayState;
                            dishD.PaySource = mDish.PaySource;
                            dishD.Number = (float)mDish.Count;
                            dishD.State = bill.State;
                            dishD.EmployeeId = 0;
                            dishD.BillStartTime = mbill.CreateTime;
                            dishD.CategoryId = dish.CategoryId;
                            dishD.Price = (float)mDish.Price;
                            dishD.DishName = dish.Name;
                            dishD.Unit = dish.Unit;
                            dishD.IsCustomPrice = dish.IsCustomPrice;
                            dishD.SearchPath = dish.SearchPath;
                            dishD.OriginalPrice = (float)mDish.Price;
                            dishD.IsPackage = dish.IsPackage;
                            dishD.CopyCode = System.Guid.NewGuid().ToString();
                            dishD.Source = (int)EnumBillSource.CloudOrder;
                            dishD.IsPackage = mDish.IsPackage;

                            if (dishD.IsPackage)
                            {
                                foreach (var component in mDish.PackageObj)
                                {
                                    foreach (var mbillDish in component.Dishes)
                                    {
                                        if (mbillDish.Amount != 0)
                                        {
                                            var packageDish = GetDish(mbillDish.DishId);
                                            if (packageDish == null)
                                                throw new Exception(string.Format("菜品{0}不存在", mbillDish.Name));
                                            var packageBillDish = new BillPackageDish()
                                            {
                                                Amount = (int)mbillDish.Amount,
                                                ComponentId = component.Id,
                                                CopyCode = dishD.CopyCode,
                                                CreateTime = mbill.CreateTime,
                                                DishId = mbillDish.DishId,
                                                DishPrice = packageDish.Price,
                                                DishUnit = packageDish.Unit,
                                                DishSearchPath = packageDish.SearchPath,
                                                PackageId = dishD.Id,
                                            };
                                            packages.Add(packageBillDish);
                                        }
                                    }
                                }
                            }

                            dishs.Add(dishD);
                        }
                    }

                }
                catch { }

                // Any error from printing or fetching the table's bills is caught below and
                // reported only as false, with message left empty.
                PrinterSetting.Instance.PrintMBillNotify(bill, dishs, billPayments, packages, branchInfo, transferName, computerIp);
                return true;
            }
            catch (Exception) { return false; }
        }


        /// <summary>
        /// 根据服务器端的缓存 返回数据发生更新的缓存
        /// </summary>
        /// <param name="dictCacheFingerprint">客户端传过来的缓存列表</param>
        /// <returns>服务器端 更新的缓存列表</returns>
        public List<EnumCache> GetUpdatedCacheKey(Dictionary<EnumCache, string> dictCacheFingerprint)
        {
            // A key is reported when the server has no fingerprint for it or its fingerprint
            // differs; keys the server holds but the client did not send are not reported.
            // Example: client {Bill:"a", Dish:"b"} against server {Bill:"a", Dish:"c"} gives
            // [Dish].
            List<EnumCache> listUpdate = new List<EnumCache>();
            var systemCacheDict = CacheHelper.GetCacheFingerprint();

            foreach (var cacheKV in dictCacheFingerprint)
            {
                if (systemCacheDict.ContainsKey(cacheKV.Key.ToString()))
                {
                    if (systemCacheDict[cacheKV.Key.ToString()] != cacheKV.Value)
                    {
                        listUpdate.Add(cacheKV.Key);
                    }
                }
                else
                {
                    listUpdate.Add(cacheKV.Key);
                }
            }
            return listUpdate;
        }

        /// <summary>
        /// 返回与客户端指纹不同的运行时数据指纹（服务器端的新指纹）
        /// </summary>
        public Dictionary<string, string> GetUpdatedRuntimeDataFingerprint(Dictionary<string, string> cmpDataFingerprint)
        {
            Dictionary<string, string> dictUpdate = new Dictionary<string, string>();
            var systemCacheDict = CacheHelper.GetCacheFingerprint();

            foreach (var dataKV in cmpDataFingerprint)
            {
                string fingerprint;
                if (!systemCacheDict.TryGetValue(dataKV.Key, out fingerprint) || fingerprint != dataKV.Value)
                {
                    // Reports the server's current fingerprint, or an empty string when the server
                    // has none for that key.
                    dictUpdate.Add(dataKV.Key, fingerprint ?? string.Empty);
                }
            }
            return dictUpdate;
        }

        /// <summary>
        /// 保存log到云端 未实现
        /// </summary>
        public bool Log_Upload(List<LogRecord> list)
        {
            return false;
        }

        /// <summary>
        /// 日志记录通过磨合系统平台
        /// </summary>
        /// <param name="list">记录日志</param>
        public bool Log_AddToUpload(List<string> list)
        {
            //开关是否关闭
            if (LogApiHelper.LogServerContext.ToServer() == false)
                return false;

            //资料整理
            //日志转换为字符串对象
            List<LogRecord> logRecordList = ConvertToLogRecord(list);
            // Lines that are not tab-separated into at least five fields are dropped during
            // conversion; if none remain, nothing is sent.
            if (!logRecordList.Any())
                return false;

            //获取注册分店信息
            Branch b = GetBranch();
            if (b == null)
            {
                // Without a registered branch the logs are still sent, under a placeholder Branch
                // whose Id and GroupId keep their defaults.
                b = new Branch() { Name = "未注册" };
            }

            // Records go out in batches: index passes pageSize after 51 records, that batch is
            // sent and a new one starts. A failed batch stops the upload and returns false, though
            // earlier batches were already sent.
            int pageSize = 50;
            int index = 0;
            List<LogApiHelper.PPLog> dataList = new List<LogApiHelper.PPLog>();

            foreach (var log in logRecordList)
            {
                index++;
                // GetTypeId runs before IsWarning is read in this initializer and sets the shared
                // isWarning field, so IsWarning reflects this record's type.
                dataList.Add(new LogApiHelper.PPLog()
                {
                    Action = log.Msg,
                    ActionName = log.Type,
                    ActionType = GetTypeId(log.Type),
                    BranchId = b.Id,
                    BranchName = b.Name,
                    GroupId = b.GroupId,
                    GroupName = "",
                    IsWarning = isWarning,
                    OperateIp = log.Ip,
                    OperateTime = GetOpreateTime(log.CreateTime),
                    UserId = GetEmployeeId(log.EmployeeId),
                    UserName = ""
                });

                ////分段上传
                if (index > pageSize)
                {
                    var result = LogApiHelper.LogServerContext.AddToServer(dataList);
                    if (result == false)
                    {
                        return false;
                    }
                    dataList = new List<LogApiHelper.PPLog>();
                    index = 0;
                }
            }

            // Sends the last partial batch and returns its result.
            if (dataList.Any())
            {
                return LogApiHelper.LogServerContext.AddToServer(dataList);
            }

            // Reached only when the last batch was exactly full and already sent.
            return true;
        }

        private List<LogRecord> ConvertToLogRecord(List<string> list)
        {
            //将日志转换为对象
            List<LogRecord> logRecordList = new List<LogRecord>();
            try
            {

                // Each line is split on tabs into Type, CreateTime, EmployeeId, Ip and Msg; fields
                // after the fifth are ignored, so a tab inside a message cuts it short.
                logRecordList.AddRange(list.Select(line => line.Split('\t'))
                      .Where(arr => arr.Count() > 4)
                      .Select(arr => new LogRecord()
                      {
                          Type = arr[0],//LogRecordType
                          CreateTime = arr[1],
                          EmployeeId = arr[2],
                          Ip = arr[3],
                          Msg = arr[4] //string
                      }));
            }
            catch (Exception ex)
            {
                //格式不正确的就不会进行转换
            }

            // Any exception during conversion is swallowed, and whatever was collected so far is
            // returned.
            return logRecordList;
        }

        private int GetTypeId(string typeName)
        {
            try
            {
                // Resets the shared isWarning field and sets it only for Warn; Enum.TryParse also
                // accepts numeric text, and unknown names give 0 with isWarning false.
                isWarning = false;
                LogHelper.EnumLogType type;
                if (Enum.TryParse(typeName, out type))
                {
                    switch (type)
                    {
                        case LogHelper.EnumLogType.Warn:
                            isWarning = true;
                            break;
                    }
                    return (int)type;
                }
            }
            catch (Exception ex)
            {
            }
            return 0;
        }


        private DateTime GetOpreateTime(string date)
        {
            try
            {
                // Blank or unparseable times fall back to the current local time; parsing follows
                // the current culture.
                if (!string.IsNullOrWhiteSpace(date))
                {
                    return Convert.ToDateTime(date);
                }
            }
            catch (Exception ex)
            {
            }
            return DateTime.Now;
        }

        private int GetEmployeeId(string employeeId)
        {
            try
            {
                // Blank or non-numeric ids become 0.
                if (!string.IsNullOrWhiteSpace(employeeId))
                {
                    return Convert.ToInt32(employeeId);
                }
            }
            catch (Exception ex)
            {
            }
            return 0;
        }

        // 通过传入的SQL语句直接查询数据库
        public List<List<object>> GetObjectListBySql(string sql)
        {
            // Passes the SQL text unchanged to the repository and returns its result as is.
            return DALContext.BusinessHoursRepository.GetObjectListBySql(sql);
        }

        /// <summary>
        /// 获取刷卡报表
        /// </summary>
        public List<CardRecordReport> Report_GetCardConsumeReport(DateTime startTime, DateTime endTime)
        {
            try
            {
                DateTime busstartTime, busendTime;
                // The query range is first stretched to business hours by GetBusinessDateTime; any
                // failure returns null rather than an empty list.
                GetBusinessDateTime(startTime, endTime, out busstartTime, out busendTime);
                var result = DALContext.CloudRepository.GetCardConsumeList(busstartTime, busendTime);
                return result.ToList();
            }
            catch (Exception) { return null; }
        }
    }
}
