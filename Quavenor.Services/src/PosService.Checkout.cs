/*
 * Handles the checkout side of the point-of-sale service. It moves a bill to another table,
 * discards a bill, checks and sets bill states, splits dish rows for a discount, prices time-based
 * table charges and minimum spend, totals dish amounts by category, and closes one or several
 * linked bills in one write. Most public methods reload the bill through GetBillById, apply their
 * rules to the in-memory objects, and pass the changed rows to a DALContext repository.
 * FinishedBill takes fee and minimum-spend values from its caller, while
 * GetTableServiceChargePrice computes those values separately. Several methods log failures
 * through LogHelper and rethrow them with the same message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Quavenor.Contracts;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Contracts.Entry;
using Quavenor.Common;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Services.Printer;
using Newtonsoft.Json;

namespace Quavenor.Services
{
    public partial class PosService : IPosService
    {
        /// <summary>
        /// 整单转台
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="tableId"></param>
        /// <param name="tableName"></param>
        /// <param name="isAllowOtherBill"></param>
        /// <returns></returns>
        public Bill TableTransfer(int billId, int tableId, string tableName, bool isAllowOtherBill = false)
        {
            // Every failure here, including the rule checks below, is logged and rethrown as one
            // exception. It keeps the original message and carries the cause as its inner
            // exception.
            try
            {
                var bill = GetBillById(billId);
                if (bill == null)
                {
                    throw new Exception("无此账单");
                }
                // The target table's bills are read first. With isAllowOtherBill false, any
                // existing bill blocks the move. When other bills are allowed, the move is still
                // refused if the first of them has a ConnectBill value.
                var billList = GetBillListByTableId(tableId);
                if (!isAllowOtherBill && billList.Any())
                {
                    throw new Exception("此桌台已有账单");
                }
                var firstBill = billList.FirstOrDefault();
                if (firstBill != null && !string.IsNullOrWhiteSpace(firstBill.ConnectBill))
                {
                    throw new Exception("此桌台已联台");
                }
                // A null result from the repository update counts as a failed move and aborts
                // before anything is printed.
                var updatedBill = DALContext.BillRepository.Update(billId, tableId, tableName, 0, null);
                if (updatedBill == null)
                {
                    throw new Exception("整单转台失败");
                }
                // Cancelled dish rows are left out, so the transfer notice lists only dishes still
                // on the bill. The notice prints the bill object read before the update, together
                // with the new table name.
                var billDishList = DALContext.BillDishRepository.GetListByBillId(billId).Where(d => !d.State.Equals((int)BillDishState.Cancel)).ToList();
                PrinterSetting.Instance.PrintBill("转台通知单", bill, billDishList, null, null, null, tableName,null);
                return updatedBill;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// 桌台清台
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        public Bill TableClear(int billId)
        {
            // Discarding only changes the state: the bill row stays, marked Discard, and
            // FinishedBill later refuses it. A false update result returns null instead of
            // throwing, so callers have to check for null.
            Bill bill = this.GetBillById(billId);
            if (bill == null)
            {
                throw new Exception("无此账单");
            }
            bill.State = (int)BillState.Discard;
            bool result = DALContext.BillRepository.Update(bill);
            if (!result)
            {
                return null;
            }
            return bill;
        }

        /// <summary>
        /// 增加自定义账单打印记录
        /// </summary>
        public CustomBillPrintRecord TableAddCustomBillPrintRecord(Bill bill)
        {
            // Copies the bill's table, cashier and time fields into a new print record stamped
            // with the current time. The printing employee comes from the bill's
            // CustomBillEmployee fields, and the method returns whatever the repository Insert
            // returns.
            var record = new CustomBillPrintRecord
            {
                BillId = bill.Id,
                TableId = bill.TableId,
                TableName = bill.TableName,
                CashierEmployeeId = bill.CashierEmployeeId,
                CashierEmployeeName = bill.CashierEmployeeName,
                PrintByEmployeeId = bill.CustomBillEmployeeId,
                PrintByEmployeeName = bill.CustomBillEmployeeName,
                CreateTime = DateTime.Now,
                BillStartTime = bill.StartTime,
                BillEndTime = bill.EndTime
            };
            return DALContext.CustomBillPrintRecordRepository.Insert(record);
        }

        /// <summary>
        /// 检查账单是否允许结账
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool CheckAllowedPay(int billId, out string message)
        {
            // Only the stored state is read, so the answer reflects the database rather than any
            // Bill the caller holds. Paying and End block checkout with a message and every other
            // state is allowed. A failed read also returns false, with the exception text as the
            // message.
            message = string.Empty;
            try
            {
                int state = DALContext.BillRepository.GetStateByBillId(billId);
                if (state == (int)BillState.Paying)
                {
                    message = "此桌台正在结账!";
                    return false;
                }
                if (state == (int)BillState.End)
                {
                    message = "此桌台已经结帐!";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 根据账单状态检查是否允许结账
        /// </summary>
        /// <param name="state"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool CheckAllowedPayByState(int state, out string message)
        {
            // Applies the same rules as CheckAllowedPay to a state the caller already holds, so no
            // database read is made. The message stays empty whenever true is returned.
            message = string.Empty;
            try
            {
                if (state == (int)BillState.Paying)
                {
                    message = "此桌台正在结账!";
                    return false;
                }
                if (state == (int)BillState.End)
                {
                    message = "此桌台已经结帐!";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 更新账单状态
        /// </summary>
        public bool UpdateBillState(int billId, int state)
        {
            // The state is a raw int, so callers convert from BillState themselves.
            return DALContext.BillRepository.UpdateState(billId, state);
        }

        /// <summary>
        /// 批量更新账单状态
        /// </summary>
        public bool UpdateBillsState(List<int> billIdList, int state)
        {
            // Applies one state to every id in the list in a single repository call.
            return DALContext.BillRepository.UpdateState(billIdList, state);
        }

        /// <summary>
        /// 按账单分别更新状态
        /// </summary>
        public bool UpdateBillStateDict(Dictionary<int, int> billStateDict)
        {
            // Each key is a bill id and its value is the state to write for that bill, so
            // different bills can get different states in one call.
            return DALContext.BillRepository.UpdateState(billStateDict);
        }

        /// <summary>
        /// 恢复账单状态
        /// </summary>
        public bool UpdateBackState()
        {
            // No ids or state are passed, so the choice of bills and states is left entirely to
            // the repository call.
            return DALContext.BillRepository.UpdateBackState();
        }

        /// <summary>
        /// 更新账单来源
        /// </summary>
        public bool UpdateBillSource(int billId, EnumBillSource source)
        {
            return DALContext.BillRepository.UpdateSource(billId, source);
        }

        /// <summary>
        /// 更新账单来源及移动支付信息
        /// </summary>
        public bool UpdateBillSourceAndMPay(int billId, EnumBillSource source, string billPaySource, int billPayState, string dishPaySource, int dishPayState, decimal dishPayAmount)
        {
            // Writes the bill source together with separate bill-level and dish-level mobile
            // payment source and state, plus the dish payment amount, in one repository call.
            return DALContext.BillRepository.UpdateBillSourceAndMPay(billId, source, billPaySource, billPayState, dishPaySource, dishPayState, dishPayAmount);
        }

        /// <summary>
        /// 获取桌台的账单列表
        /// </summary>
        /// <param name="tableId"></param>
        /// <returns></returns>
        public IList<Bill> GetBillListByTableId(int tableId)
        {
            // Passes three fixed true flags to the repository query. TableTransfer uses this list
            // to decide whether the target table is free and whether it is linked.
            IList<Bill> billList = DALContext.BillRepository.GetByTableId(tableId, true, true, true);
            return billList;
        }

        /// <summary>
        /// 菜品折扣
        /// </summary>
        /// <param name="billDish"></param>
        /// <param name="discountNumber"></param>
        /// <param name="employeeId"></param>
        /// <param name="discount"></param>
        /// <param name="isDiscountRate"></param>
        /// <returns></returns>
        public IList<BillDish> OrderDiscountBillDish(BillDish billDish, float discountNumber, int employeeId, float discount, bool isDiscountRate)
        {
            // Applies a rate or fixed-price discount to discountNumber units of a dish. A dish
            // still in state New is handled alone and returned unsaved. Otherwise every related
            // row of the dish is loaded and the discount is spread across them, splitting a row
            // when it is only partly covered.
            try
            {
                IList<BillDish> resultList = new List<BillDish>();
                IList<BillDish> billDishList = null;
                BillDish firstBillDish = null;
                bool isNewDish = false;
                if (billDish.State.Equals((int)BillDishState.New))
                {
                    billDishList = new List<BillDish>() { billDish };
                    firstBillDish = billDish;
                    isNewDish = true;
                }
                else
                {
                    var bill = GetBillById(billDish.BillId);
                    if (bill == null)
                    {
                        throw new Exception("无此账单");
                    }
                    billDishList = GetBillDishList(billDish);
                    // The merged view is built from a deep clone, so billDishList keeps the real
                    // rows that get edited and saved. The first entry of that view supplies the
                    // total quantity checked below.
                    var distinctBillDishList = DistantBillDishList(ConvertClass.DeepClone<BillDish>(billDishList), false);
                    firstBillDish = distinctBillDishList.First();
                }
                // Asking for more units than exist fails before any row changes. For example, 3
                // units on the bill with discountNumber 4 throws.
                float totalNumber = firstBillDish.Number;
                if (totalNumber < discountNumber)
                {
                    throw new Exception("设置数量太多了");
                }
                foreach (var item in billDishList)
                {
                    // 数量正好相同、尚未折扣的菜品直接折扣
                    var sameNumberDish = billDishList.FirstOrDefault(d => d.Number.Equals(discountNumber) && !resultList.Contains(d));
                    // A row whose quantity exactly equals the units still to discount is taken
                    // whole in preference to splitting, even when another row comes first in the
                    // list. Rows already in resultList are skipped so none is discounted twice.
                    if (sameNumberDish != null)
                    {
                        // In rate mode, discount is a multiplier: OriginalPrice 50 with 0.8 gives
                        // Price 40 and type 1. In fixed-price mode, discount is the new unit
                        // price: 30 on OriginalPrice 50 gives Price 30, rate 0.6 and type 2.
                        sameNumberDish.DiscountRate = isDiscountRate ? discount : discount / sameNumberDish.OriginalPrice;
                        sameNumberDish.DiscountRateType = isDiscountRate ? 1 : 2;
                        sameNumberDish.Price = isDiscountRate ? sameNumberDish.OriginalPrice * discount : discount;
                        resultList.Add(sameNumberDish);
                        break;
                    }
                    // 拆分菜品
                    if (item.Number > discountNumber)
                    {
                        // The original row keeps its id and old price with the uncovered quantity,
                        // and a copy with Id 0 carries the discounted units. Example: rows of 3
                        // and 2 with discountNumber 4 take the 3-unit row whole, leaving 1. The
                        // 2-unit row is then split into 1 at full price and 1 discounted.
                        item.Number -= discountNumber;
                        resultList.Add(item);
                        var splitDish = ConvertClass.ToObject<BillDish>(item);
                        splitDish.Number = discountNumber;
                        splitDish.DiscountRate = isDiscountRate ? discount : discount / splitDish.OriginalPrice;
                        splitDish.DiscountRateType = isDiscountRate ? 1 : 2;
                        splitDish.Price = isDiscountRate ? splitDish.OriginalPrice * discount : discount;
                        splitDish.Id = 0;
                        resultList.Add(splitDish);
                        break;
                    }
                    // A row no larger than the remaining count is discounted whole, and its
                    // quantity is subtracted from the units still to cover.
                    item.DiscountRate = isDiscountRate ? discount : discount / item.OriginalPrice;
                    item.DiscountRateType = isDiscountRate ? 1 : 2;
                    item.Price = isDiscountRate ? item.OriginalPrice * discount : discount;
                    resultList.Add(item);
                    discountNumber -= item.Number;
                    // An exact float comparison with zero ends the loop once the requested units
                    // are used up.
                    if (discountNumber.Equals(0f))
                    {
                        break;
                    }
                }
                // A new dish is not stored yet, so the adjusted rows go back to the caller without
                // a repository write.
                if (isNewDish)
                {
                    return resultList;
                }
                // Returns the rows the repository reports after writing the changed originals and
                // any split copy.
                return DALContext.BillDishRepository.UpdateAndInsert(resultList);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// 取最终服务费(当前会计到开账开始的当前时间),桌台服务费
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="billCBTFee"></param>
        /// <param name="billMinimumConsumption"></param>
        /// <returns></returns>
        public bool GetTableServiceChargePrice(int billId, out float billCBTFee, out float billMinimumConsumption)
        {
            // Both outputs start at 0, so they are defined even when false is returned. The
            // decimal fee and minimum spend are narrowed to float. A failed calculation throws
            // from CalacBillServiceChargePrice rather than returning false.
            billCBTFee = 0;
            billMinimumConsumption = 0;
            Bill bill = this.CalacBillServiceChargePrice(billId);
            if (bill != null)
            {
                billCBTFee = System.Convert.ToSingle(bill.CBTFee);
                billMinimumConsumption = System.Convert.ToSingle(bill.MinimumConsumption);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 拿取账单服务费数据
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        private Bill CalacBillServiceChargePrice(int billId)
        {
            // Computes the time-based table charge and the minimum spend on the loaded bill, in
            // memory only, and returns that bill unsaved. Any failure, including a missing table
            // or category, is logged and rethrown under one fixed message.
            try
            {
                // A bill with TableId 0 returns a fresh Bill, so the caller gets that object's
                // default fee values instead of this bill's.
                var bill = this.GetBillById(billId);
                // 无桌台则返回空账单
                if (bill.TableId.Equals(0))
                    return new Bill();
                // 拿取桌台
                var table = DALContext.TableRepository.Get(bill.TableId);
                if (table == null)
                    throw new Exception();
                // isExists records whether a time-based rule applies. When none applies, cbtFee
                // stays 0 and the bill's CBTFee is overwritten with 0 below. This includes the
                // Spec mode when the category does not charge by time.
                bool isExists = false;
                double cbtFee = 0, cbtGoonFee = 0;
                int cbtMinute = 0, cbtGoonMinute = 0, overMinute = 0;

                #region 如果为'指定', '按桌台'，计算续费方式
                // 如果为'指定'
                if (table.IsChargeByTime.Equals((int)CommonDefine.ChargeByTime.Spec))
                {
                    // 拿取分类
                    var tableCategory = DALContext.TableCategoryRepository.Get(table.CategoryId);
                    if (tableCategory == null)
                        throw new Exception();
                    // 如果设置了按时间收费则采用相应设置内容
                    if (tableCategory.IsChargeByTime.Equals(1))
                    {
                        isExists = true;
                        overMinute = tableCategory.CBTOverMinute;
                        cbtFee = tableCategory.CBTFee;
                        cbtGoonFee = tableCategory.CBTGoonFee;
                        cbtGoonMinute = tableCategory.CBTGoonMinute;
                        cbtMinute = tableCategory.CBTMinute;
                    }
                }
                // 如果为'按桌台'
                else if (table.IsChargeByTime.Equals((int)CommonDefine.ChargeByTime.Table))
                {
                    // In table mode the table's own charge settings are used, and its category is
                    // not consulted for the fee.
                    isExists = true;
                    // 设置按时间收费的相应设置内容
                    overMinute = table.CBTOverMinute;
                    cbtFee = table.CBTFee;
                    cbtGoonFee = table.CBTGoonFee;
                    cbtGoonMinute = table.CBTGoonMinute;
                    cbtMinute = table.CBTMinute;
                }
                #endregion

                // 如果存在以上情况,则重新计算服务费
                if (isExists)
                {
                    // A closed bill is charged up to its EndTime; an open one, still holding
                    // DateTime.MinValue, is charged up to now.
                    TimeSpan timeSpan;
                    // 设置时间差 如果结账时间不存在，则取当前时间
                    if (!bill.EndTime.Equals(DateTime.MinValue))
                    {
                        timeSpan = bill.EndTime - bill.StartTime;
                    }
                    else
                    {
                        timeSpan = DateTime.Now - bill.StartTime;
                    }
                    // Counts whole minutes of the span and drops seconds, so 2 hours 5 minutes 40
                    // seconds counts as 125.
                    int totalMinute = timeSpan.Minutes + timeSpan.Hours * 60 + timeSpan.Days * 24 * 60;
                    int overMinuteTotal = totalMinute - cbtMinute;
                    // Extra blocks are charged only past the grace overMinute, and only when block
                    // length and block fee are positive, which also prevents a division by zero.
                    // Integer division counts a started block as whole. Example: base 60, grace
                    // 10, block 30, fee 20 and 125 minutes give 65 over, so (65 - 10 + 30) / 30 =
                    // 2, adding 40.
                    if (overMinuteTotal > overMinute && cbtGoonMinute > 0 && cbtGoonFee > 0)
                    {
                        cbtFee += ((overMinuteTotal - overMinute + cbtGoonMinute) / cbtGoonMinute) * cbtGoonFee;
                    }
                }
                // 设置服务费
                bill.CBTFee = (decimal)cbtFee;

                #region 计算最低消费
                // 计算账单的总最低消费=账单的最低消费 + 桌台分类最低消费 或者 总最低消费=账单的最低消费 + 桌台最低消费
                double minimumConsumption = 0;
                // A non-zero table minimum wins, and only a zero table value falls back to the
                // category. MinimumType false means a flat amount and true means per guest, so 100
                // with 4 customers gives 400.
                if (table.MinimumConsumption.Equals(0))
                {
                    var tableCategory = DALContext.TableCategoryRepository.Get(table.CategoryId);
                    if (tableCategory == null)
                        throw new Exception();
                    if (!tableCategory.MinimumConsumption.Equals(0))
                    {
                        if (tableCategory.MinimumType.Equals(false))
                        {
                            minimumConsumption = tableCategory.MinimumConsumption;
                        }
                        else
                        {
                            minimumConsumption = tableCategory.MinimumConsumption * bill.CustomerNumber;
                        }
                    }
                }
                else
                {
                    if (table.MinimumType.Equals(false))
                    {
                        minimumConsumption = table.MinimumConsumption;
                    }
                    else
                    {
                        minimumConsumption = table.MinimumConsumption * bill.CustomerNumber;
                    }
                }
                bill.MinimumConsumption = (decimal)minimumConsumption;
                #endregion
                return bill;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                throw new Exception("计算桌台服务费失败", ex);
            }
        }

        #region 自定义添加 '会员添加菜品' 增加的算法方法
        /// <summary>
        /// 金额模式下 自定义添加'会员添加菜品'的算法
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="viewBillDishCategoryList"></param>
        /// <param name="payment"></param>
        /// <returns></returns>
        public float GetCustomPaymentPrice(int billId, IList<ViewBillDishCategory> viewBillDishCategoryList, PaymentType payment)
        {
            // Sums DishPrice over the categories listed in the payment's custom JSON. A non-custom
            // payment or blank field returns 0, item ids with no matching category add nothing,
            // and an id listed twice is counted twice.
            float customprice = 0;
            // 自定义添加单参数
            if ((payment.IsCustom == true) && (!string.IsNullOrWhiteSpace(payment.CustomField)))
            {
                var customs = JSON.Parse<IList<PaymentCustom>>(payment.CustomField);
                if (customs != null)
                {
                    foreach (var custom in customs)
                    {
                        var dishcate = viewBillDishCategoryList.FirstOrDefault(e => e.CategoryId.Equals(custom.ItemId));
                        if (dishcate != null)
                        {
                            customprice += dishcate.DishPrice;
                        }
                    }
                }
            }
            return customprice;
        }

        /// <summary>
        /// 算账单菜品
        /// </summary>
        /// <param name="viewBillDishCategory"></param>
        /// <param name="dishCategoryId"></param>
        /// <param name="dishPrice"></param>
        public void CalcBillFood(List<ViewBillDishCategory> viewBillDishCategory, int dishCategoryId, float dishPrice)
        {
            // Adds dishPrice to the category's running total and creates the entry on first use.
            // Example: two calls for category 5 with 10 and 8 leave one entry worth 18.
            ViewBillDishCategory item = null;
            if (viewBillDishCategory.Any(e => e.CategoryId.Equals(dishCategoryId)))
            {
                item = viewBillDishCategory.FirstOrDefault(e => e.CategoryId.Equals(dishCategoryId));
                if (item != null)
                {
                    item.DishPrice += dishPrice;
                    return;
                }
            }
            // 创建
            item = CreateNew(dishCategoryId);
            // A category that cannot be loaded goes into a shared entry with CategoryId 0 and a
            // fixed name, so its amount is still counted.
            if (item == null)
            {
                item = viewBillDishCategory.FirstOrDefault(e => e.CategoryId.Equals(0));
                if (item == null)
                {
                    item = new ViewBillDishCategory()
                    {
                        CategoryId = 0,
                        CategoryName = "异常分类菜品",
                        DishPrice = dishPrice
                    };
                    viewBillDishCategory.Add(item);
                }
                else
                {
                    item.DishPrice += dishPrice;
                }
            }
            else
            {
                // A fresh entry from CreateNew holds no amount yet, so it starts at this dish's
                // price.
                item.DishPrice = dishPrice;
                viewBillDishCategory.Add(item);
            }
        }

        private ViewBillDishCategory CreateNew(int categoryId)
        {
            // Returns null when the category is not found or the lookup throws. The exception is
            // discarded, so CalcBillFood falls back to the CategoryId 0 entry instead of failing.
            ViewBillDishCategory result = null;
            try
            {
                var dishCategory = DALContext.DishCategoryRepository.Get(categoryId);
                if (dishCategory == null)
                    return null;
                result = new ViewBillDishCategory()
                {
                    CategoryId = categoryId,
                    CategoryName = dishCategory.Name
                };
            }
            catch (Exception)
            {
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 结账
        /// </summary>
        /// <param name="billList"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <param name="payment"></param>
        /// <returns></returns>
        public bool FinishedBill(IList<Bill> billList,
            int currentBillId, int employeeId, string employeeName,
            decimal shouldPayment, decimal discountPayment, decimal payment,
            string paymentMemo, decimal invoiceAmount, string invoiceNumber,
            decimal cbtFee, decimal minimumConsumption, IList<BillDish> billDishList,
            IList<BillPayment> billPaymentList, int cooperationId, string cooperationName, int customerId, string customerName)
        {
            // Closes every bill in billList in memory and builds the payment rows and any
            // cooperation or free record. Everything is then written in one repository call, so a
            // failed check before that call stores nothing. currentBillId selects the bill that
            // carries the passed totals, the invoice and all payment rows. The other linked bills
            // keep their amounts from billList and get only a copy of the discount payment row.
            bool result = false;

            // 账单清单 结账时检索账单让状态从7,8 变为6
            var len_updBill = new List<Bill>();

            // 账单付款详细
            var len_insBillPayment = new List<BillPayment>();
            try
            {
                // At least one payment row is required, and this is checked before any bill is
                // loaded.
                if (billPaymentList == null || billPaymentList.Count == 0)
                {
                    throw new BillException("请检查付款信息是否正确。");
                }

                #region 以账单清单(multiBillList)为单位，检索账单后，描写记入当前时间,天台时间,设定为付款完了状态
                foreach (var refBill in billList)
                {
                    // Each bill is reloaded so the state checks use stored values rather than the
                    // caller's copy. One already closed or discarded bill aborts the whole batch.
                    var bill = this.GetBillById(refBill.Id);
                    if (bill == null)
                    {
                        throw new Exception("无法找到对应账单");
                    }
                    if (bill.State.Equals((int)BillState.End))
                    {
                        throw new Exception("账单已经结账，不能重复结账!");
                    }
                    if (bill.State.Equals((int)BillState.Discard))
                    {
                        throw new Exception("账单已作废，不能进行结账");
                    }
                    //付款状态(完全付款)
                    bill.State = (int)BillState.End;
                    //结账时间
                    bill.EndTime = DateTime.Now;
                    bill.ModifyTime = DateTime.Now;

                    //结账员
                    bill.CashierEmployeeId = employeeId;
                    //结账员名称
                    bill.CashierEmployeeName = employeeName;
                    // Sync is reset to false on every closed bill, as it is on the cooperation and
                    // free records built below.
                    bill.Sync = false;

                    // Fees, rounding and the discount operator come from the caller's Bill
                    // objects; nothing is recalculated here.
                    bill.PaymentMemo = paymentMemo;
                    //会计联发票号码
                    bill.InvoiceNumber = invoiceNumber;
                    //开单服务费
                    bill.CBTFee = refBill.CBTFee;
                    //结账时服务费
                    bill.MinimumConsumption = refBill.MinimumConsumption;
                    //低于总台最低消费差价
                    bill.LackMinimumConsumption = refBill.LackMinimumConsumption;

                    // 尾数处理后价格： 如果进行尾数处理该值为清零后价格(收款者手中的钱)。
                    bill.RoundType = refBill.RoundType;
                    bill.RoundAmount = refBill.RoundAmount;
                    // 会计联折扣操作账号
                    bill.DiscountEmployeeId = refBill.DiscountEmployeeId;
                    bill.DiscountEmployeeName = refBill.DiscountEmployeeName;

                    // Only the current bill receives the invoice amount, the passed totals and the
                    // payment rows. The rows copy this bill's freshly set EndTime, its StartTime
                    // and the cashier. They are added only when this bill is reached in the loop.
                    if (bill.Id.Equals(currentBillId))
                    {
                        // 发票开具金额(如果不存在发票，不开）
                        bill.InvoiceAmount = invoiceAmount;

                        // 单个清台结账时[实际结账金额,线上收取费用]设置为相同的值。
                        // 实际结账金额
                        bill.ShouldPayment = shouldPayment;
                        //优惠金额
                        bill.DiscountPayment = discountPayment;
                        // [实际收取费用] = [实际结账金额]
                        bill.Payment = payment;//原始收款

                        // 设置记入当前时间,天台时间
                        foreach (var billPayment in billPaymentList)
                        {
                            billPayment.CreateTime = DateTime.Now;
                            billPayment.BillStartTime = bill.StartTime;
                            billPayment.CreateUser = employeeId;
                            billPayment.BillEndTime = bill.EndTime;
                            len_insBillPayment.Add(billPayment);
                        }
                    }
                    else
                    {
                        // 发票开具金额(如果不存在发票，不开）
                        bill.InvoiceAmount = 0;

                        // 实际结账金额
                        bill.ShouldPayment = refBill.ShouldPayment;
                        //优惠金额
                        bill.DiscountPayment = refBill.DiscountPayment;
                        // [实际收取费用] = [实际结账金额]
                        bill.Payment = 0;//原始收款

                        // 获取折扣账单号（多账单，使用同一张折扣账单）
                        var discountBillPayment = billPaymentList.FirstOrDefault(b => b.PaymentTypeName.Equals("折扣"));
                        // A linked bill needs the discount-type row in billPaymentList, or the
                        // batch fails. That row's type and amount are copied.
                        if (discountBillPayment == null)
                        {
                            throw new Exception("折扣信息错误");
                        }
                        // each linked bill gets its own copy: the current bill keeps its row
                        discountBillPayment = new BillPayment { PaymentTypeId = discountBillPayment.PaymentTypeId, PaymentTypeName = discountBillPayment.PaymentTypeName, Payment = discountBillPayment.Payment };
                        // The copy is tied to the linked bill, and its memo records the current
                        // bill id, so each linked bill shows which checkout closed it.
                        discountBillPayment.BillId = bill.Id;
                        // 设置记入当前时间,天台时间
                        discountBillPayment.CreateTime = DateTime.Now;
                        discountBillPayment.BillStartTime = bill.StartTime;
                        discountBillPayment.CreateUser = employeeId;
                        discountBillPayment.BillEndTime = bill.EndTime;
                        discountBillPayment.PaymentMemo = string.Format("联台结账，结账单号[{0}]", currentBillId);
                        len_insBillPayment.Add(discountBillPayment);
                    }
                    // Bills are gathered for the single write at the end, in billList order.
                    len_updBill.Add(bill);
                }
                #endregion


                // ------------------------------------------------------------------------------
                // 获取当前账单，
                // 目的：批量化结账时，用多个账单同时结账，但是只有一个小票，
                //       小票生成时，需要明确哪个账单是批量化中的哪个账单
                // ------------------------------------------------------------------------------
                Bill currentBill = null;
                // The current bill must be in billList. Otherwise no payment rows from
                // billPaymentList were collected, and the checkout fails just below.
                foreach (var refBill in len_updBill)
                {
                    if (refBill.Id == currentBillId)
                    {
                        currentBill = refBill;
                    }
                }
                if (currentBill == null)
                {
                    throw new Exception("无当前账单");
                }
                // ------------------------------------------------------------------------------


                // 合作台
                BillCooperation insBillCooperation = null;
                BillFree insBillFree = null;

                // A non-zero cooperation id takes precedence. A free record is built only when
                // there is no cooperation and customerId is positive. Either record is attached to
                // the current bill only.
                if (!cooperationId.Equals(0))
                {
                    insBillCooperation = GetNewBillCooperation(currentBill.Id, employeeId, paymentMemo, currentBill.StartTime, currentBill.EndTime, cooperationId, cooperationName, customerId, customerName);
                }
                else if (customerId > 0)
                {
                    insBillFree = GetNewBillFree(currentBill.Id, employeeId, paymentMemo, currentBill.StartTime, currentBill.EndTime, customerId, customerName);
                }

                // 账单，菜品，付款 回写
                bool updatedResult = DALContext.BillRepository.UpdateAndInsert(len_updBill, billDishList, len_insBillPayment, insBillCooperation, insBillFree);
                // Bills, the caller's dish rows, payment rows and the optional extra record all go
                // through one UpdateAndInsert call. A false result throws an exception with no
                // message, which the catch below wraps.
                if (!updatedResult)
                {
                    throw new Exception();
                }
                // 清除缓存中的数据
                CacheHelper.Remove(EnumCache.Payment.ToString());
                // The Payment cache key is removed only after a successful write.
                result = true;
            }
            catch (Exception ex)
            {
                // Every failure leaves by this rethrow, so a normal return always yields true.
                LogHelper.Error(ex.Message);
                throw new Exception(ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Builds an unsaved cooperation record for FinishedBill that also carries the customer,
        /// stamped with the current time and marked unsynchronised.
        /// </summary>
        private BillCooperation GetNewBillCooperation(int billId, int employeeId, string memo, DateTime billStartTime, DateTime billEndTime, int cooperationId, string cooperationName, int customerId, string customerName)
        {
            BillCooperation result = new BillCooperation()
            {
                BillId = billId,
                BillStartTime = billStartTime,
                BillEndTime = billEndTime,
                CooperationId = cooperationId,
                CooperationName = cooperationName,
                CreateTime = DateTime.Now,
                CreateUser = employeeId,
                CustomerId = customerId,
                CustomerName = customerName,
                Sync = false,
                Memo = memo
            };
            return result;
        }

        /// <summary>
        /// Matches GetNewBillCooperation without the cooperation fields. FinishedBill stores it in
        /// the same write as the bills.
        /// </summary>
        private BillFree GetNewBillFree(int billId, int employeeId, string memo, DateTime billStartTime, DateTime billEndTime, int customerId, string customerName)
        {
            BillFree result = new BillFree()
            {
                BillId = billId,
                BillStartTime = billStartTime,
                BillEndTime = billEndTime,
                CreateTime = DateTime.Now,
                CreateUser = employeeId,
                CustomerId = customerId,
                CustomerName = customerName,
                Sync = false,
                Memo = memo
            };
            return result;
        }
    }
}
