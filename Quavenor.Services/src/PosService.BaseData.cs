/*
 * Reads POS data for reports, base data and shift handovers by forwarding each call to a
 * repository on DALContext, usually turning the result into a list with ToList. Many methods wrap
 * the call in a try block and turn any exception into a fallback value (null, 0, false or an empty
 * ViewTransfer), while the others let repository exceptions reach the caller. Some report methods
 * first pass their date range through GetBusinessDateTime and query with the adjusted bounds.
 * GetBranch shares a cache entry keyed CurrentBranch. GetTransferPrintString builds the handover
 * receipt as a list of strings from a header, sections switched on by print settings, and the
 * shared separator.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services.DAL;
using Quavenor.Services.DAL.Repository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quavenor.Services
{
    /// <summary>
    /// POS服务
    /// </summary>
    public partial class PosService : IPosService
    {
        #region 报表

        #region 充值汇总

        /// <summary>
        /// 获取会员充值报表
        /// </summary>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">截至时间</param>
        /// <returns></returns>
        public List<Quavenor.Contracts.ViewEntry.CardRecordReport> Report_GetCardRechargeReport(DateTime startTime, DateTime endTime)
        {
            // Any exception from the date adjustment or the query is swallowed and reported as
            // null, so callers must treat null as failure rather than as an empty report.
            try
            {
                DateTime _startTime, _endTime;
                // The query receives the bounds produced by GetBusinessDateTime, not the raw
                // arguments; the payment summaries further down skip this call and pass their
                // times through unchanged.
                GetBusinessDateTime(startTime, endTime, out _startTime, out _endTime);

                // ToList runs inside the try, so errors raised while the repository result is
                // enumerated are caught here too.
                return DALContext.CloudRepository.GetCardRechargeList(_startTime, _endTime).ToList();
               
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region 账单统计

        /// <summary>
        /// 账单
        /// </summary>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">截止时间</param>
        /// <param name="numberType">类型：1单号2桌号3厅号4客号</param>
        /// <param name="number">编号</param>
        /// <param name="pageSize">单页容量</param>
        /// <param name="pageIndex">当前页面</param>
        /// <param name="totalPage">总页数</param>
        /// <param name="canCalcBillingViaEndTime">是否可以根据结束单时间计算结账额</param>
        /// <returns></returns>
        public List<Bill> GetBillFlowReport(DateTime startTime, DateTime endTime,
            int numberType, string number, int pageSize,
            int pageIndex, out int totalPage, bool canCalcBillingViaEndTime = false)
        {
            // totalPage is an out parameter and must be assigned on every path; setting it first
            // leaves it at 0 when a failure before the repository call reaches the catch block.
            totalPage = 0;

            try
            {
                DateTime _startTime, _endTime;
                GetBusinessDateTime(startTime, endTime, out _startTime, out _endTime);//宽泛时间

                // numberType chooses which query is matched against number: 1 by bill, 2 by table,
                // 3 the cashier query, 4 the serial-number query. Any other value, for example 0
                // or 7, falls through to the by-bill query, the same as 1.
                if (numberType == 1)//单号
                {
                    return DALContext.ReportRepository.GetBusinessFlowReportByBill(_startTime, _endTime,
                        number, pageSize, pageIndex, out totalPage, canCalcBillingViaEndTime).ToList();
                }
                else if (numberType == 2)//桌号
                {
                    return DALContext.ReportRepository.GetBusinessFlowReportByTable(_startTime, _endTime,
                        number, pageSize, pageIndex, out totalPage, canCalcBillingViaEndTime).ToList();
                }
                else if (numberType == 3)//收银员
                {
                    return DALContext.ReportRepository.GetBusinessFlowReportByCasher(_startTime, _endTime,
                        number, pageSize, pageIndex, out totalPage, canCalcBillingViaEndTime).ToList();
                }
                else if (numberType == 4)//客户编号
                {
                    return DALContext.ReportRepository.GetBusinessFlowReportBySerialNumber(_startTime, _endTime,
                        number, pageSize, pageIndex, out totalPage, canCalcBillingViaEndTime).ToList();
                }
                else
                {
                    // Same call as the numberType 1 branch, so an unrecognised type still returns
                    // a page of bills.
                    return DALContext.ReportRepository.GetBusinessFlowReportByBill(_startTime, _endTime, number,
                        pageSize, pageIndex, out totalPage, canCalcBillingViaEndTime).ToList();
                }
            }
            catch (Exception)
            {
                // totalPage is passed by reference, so on this path it keeps whatever value it
                // held when the exception was thrown: 0 unless the repository call had already
                // assigned it.
                return null;
            }
        }

        /// <summary>
        /// 账单
        /// </summary>
        /// <param name="billId">账单编号</param>
        /// <returns></returns>
        public List<BillDish> GetBillDishReport(int billId)
        {
            try
            {
                // Returns the dish lines of one bill; null when the lookup or the ToList step
                // throws.
                return DALContext.BillDishRepository.GetListByBillId(billId).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region 收款统计

        /// <summary>
        /// 付款方式统计
        /// </summary>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">截至时间</param>
        /// <param name="state">已结账（3）、未结账（2）、不限（0）、反结账（4）</param>
        /// <param name="canCalcBillingViaEndTime">是否可以根据结束单时间计算结账额</param>
        /// <returns></returns>
        public List<BusinessReportItemPayment> GetPaymentList(DateTime startTime, DateTime endTime, int state, bool canCalcBillingViaEndTime = false)
        {
            try
            {
                // The raw startTime and endTime go straight to the repository with no
                // GetBusinessDateTime adjustment, unlike the bill-flow and dish reports.
                return DALContext.ReportRepository.GetPaymentList(startTime, endTime, state, canCalcBillingViaEndTime).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 根据时间段、账单状态获取账单列表
        /// </summary>
        /// <param name="startTime">时间段的开始时间（小于等于）</param>
        /// <param name="endTime">时间段的结束时间（小于等于）</param>
        /// <param name="businessHoursId"></param>
        /// <param name="state">0：所有的账单状态</param>
        /// <returns></returns>
        public List<Book> GetBooksByDate(DateTime startTime, DateTime endTime, int businessHoursId, int state)
        {
            try
            {
                // Loads every book in the range first; the state and business-hours filters below
                // are applied in memory to that list.
                var bookList = DALContext.CloudRepository.GetBooksByDate(startTime, endTime);

                // State 0 skips the state filter. The null check keeps both filters from running
                // on a null list, which is then returned as is.
                if (state != 0 && bookList != null)//账单状态
                {
                    if (state == 1)
                    {
                        // State 1 also matches books in state 5, so a request for state 1 over
                        // books in states 1, 3 and 5 keeps the first and the last.
                        bookList = bookList.Where(book => book.State ==state || book.State == 5).ToList();//已完成账单也要算如未结账
                    }
                    else
                    {
                        // Every other non-zero state is an exact match.
                        bookList = bookList.Where(book => book.State == state).ToList();
                    }
                }

                if (businessHoursId != 0 && bookList!=null)//根据营业段
                {
                    // A businessHoursId of 0 skips this filter. Otherwise, for example 2, only
                    // books with BusinessHoursId 2 remain, and this combines with the state filter
                    // above.
                    bookList = bookList.Where(book => book.BusinessHoursId == businessHoursId).ToList();
                }

                return bookList;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Forwards the range, state, the complexDish selector and the end-time flag unchanged;
        /// returns null if the query fails.
        /// </summary>
        public List<BusinessReportItemPayment> GetPaymentListByCategory(DateTime startTime, DateTime endTime, int state, int complexDish, bool canCalcBillingViaEndTime = false) //complexDish 含套餐菜品0 需求 1  仅菜品 2 仅套餐
        {
            try
            {
                return DALContext.ReportRepository.GetPaymentListByCategory(startTime, endTime, state, complexDish, canCalcBillingViaEndTime).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 收银总额统计
        /// </summary>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">截至时间</param>
        /// <param name="state">已结账（3）、未结账（2）、不限（0）、反结账（4）</param>
        /// <param name="canCalcBillingViaEndTime">是否可以根据结束单时间计算结账额</param>
        /// <returns></returns>
        public List<BusinessReportBill> GetPaymentTotal(DateTime startTime, DateTime endTime, int state, bool canCalcBillingViaEndTime = false)
        {
            try
            {
                // Forwards to the repository's total query and returns its BusinessReportBill
                // rows; null on any exception.
                return DALContext.ReportRepository.GetPaymentTotal(startTime, endTime, state, canCalcBillingViaEndTime).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Takes the same range, state and end-time flag as GetPaymentList but is answered by the
        /// repository's by-sign query; null on failure.
        /// </summary>
        public List<BusinessReportItemPayment> GetPaymentListBySign(DateTime startTime, DateTime endTime, int state, bool canCalcBillingViaEndTime = false)
        {
            try
            {
                return DALContext.ReportRepository.GetPaymentListBySign(startTime, endTime, state, canCalcBillingViaEndTime).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 会客统计
        /// </summary>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">截至时间</param>
        /// <param name="state">已结账（3）、未结账（2）、不限（0）、反结账（4）</param>
        /// <param name="canCalcBillingViaEndTime">是否可以根据结束单时间计算结账额</param>
        public List<List<object>> GetBillCustomerOrTable(DateTime startTime, DateTime endTime, int state, bool canCalcBillingViaEndTime = false)
        {
            try
            {
                // The repository already returns a list of lists, so the result is passed through
                // without ToList. Each inner list holds untyped values whose layout comes from the
                // repository.
                return DALContext.ReportRepository.GetBillCustomerOrTable(startTime, endTime, state, canCalcBillingViaEndTime);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region  菜品统计


        /// <summary>
        /// 菜品销售统计
        /// </summary>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">截至时间</param>
        /// <param name="canCalcBillingViaEndTime">是否可以根据结束单时间计算结账额</param>
        public List<ViewBillDishReport> GetBillDishsReport(DateTime startTime, DateTime endTime, bool canCalcBillingViaEndTime = false)
        {
            try
            {
                DateTime _startTime, _endTime;
                //开始结束时间
                GetBusinessDateTime(startTime, endTime, out _startTime, out _endTime);
                // Unlike the payment summaries, the dish report uses the adjusted bounds. The
                // repository result is returned directly, with null on failure.
                var result = DALContext.ReportRepository.GetBillDishReport(_startTime, _endTime, canCalcBillingViaEndTime);
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #endregion

        #region 基础数据

        /// <summary>
        /// 获取桌台类型初始列表
        /// </summary>
        /// <returns></returns>
        public IList<Table> GetTableList()
        {
            try
            {
                // Full table list from the repository; null on failure.
                IList<Table> list = DALContext.TableRepository.GetAll();
                return list;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 获取桌台
        /// </summary>
        /// <returns></returns>
        public Table GetTable(int tableId)
        {
            // No try block here, so a repository exception reaches the caller instead of becoming
            // null.
            return DALContext.TableRepository.Get(tableId);
        }


        /// <summary>
        /// 获取桌台类型
        /// </summary>
        /// <returns></returns>
        public IList<TableCategory> GetTableCategoryList()
        {
            try
            {
                // Returns every table category; null on failure.
                IList<TableCategory> list = DALContext.TableCategoryRepository.GetAll();
                return list;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 获取桌区列表
        /// </summary>
        /// <returns></returns>
        public IList<TableZone> GetTableZoneList()
        {
            try
            {
                // Returns every table zone; null on failure.
                IList<TableZone> list = DALContext.TableZoneRepository.GetAll();
                return list;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public TableZone GetTableZone(int id)
        {
            try
            {
                // Looks up one zone by id. Any exception becomes null, so a null result covers
                // both a failure and whatever the repository returns for an unknown id.
                return DALContext.TableZoneRepository.Get(id);
            }
            catch (Exception)
            {

                return null;
            }
        }

        #region 厅面功能

        /// <summary>
        /// 货币收款合计
        /// </summary>
        public float GetPaidMoney()
        {
            try
            {
                float paidMoney = 0;

                // The repository value replaces the initial 0 only when the call succeeds.
                paidMoney = DALContext.BillRepository.GetPaidMoney();

                return paidMoney;
            }
            catch (Exception)
            {

                // A failure also yields 0, so a 0 result alone cannot tell a failed query from
                // nothing having been paid.
                return 0;
            }
        }

        public Dish GetDish(int dishId)
        {
            // Neither this lookup nor the dish, package and sold-out methods below catch
            // exceptions; repository errors propagate to the caller.
            return DALContext.DishRepository.Get(dishId);
        }

        public IList<Dish> GetDishList(int dishCategoryId)
        {
            IList<Dish> dishList = DALContext.DishRepository.GetList(dishCategoryId);
            return dishList;
        }

        public IList<Dish> GetPackageList(int dishCategoryId)
        {
            // Packages are the dishes of the category that have IsPackage set, filtered in memory
            // after the whole category is loaded.
            return DALContext.DishRepository.GetList(dishCategoryId).Where(d => d.IsPackage).ToList();
        }

        /// <summary>
        /// 获取可用于兑换的菜品列表
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IList<Dish> GetCanExchangeDishList(string name)
        {
            // Loads every dish and keeps only those with IsScore set.
            var list = DALContext.DishRepository.GetAll();
            list = list.Where(d => d.IsScore).ToList();
            return list;
        }

        public IList<PackageComponent> GetPackageComponentList(int packageId)
        {
            // Components belong to a package; GetPackageComponentDishList goes one level down to
            // the dishes of a single component.
            return DALContext.PackageComponentRepository.GetListByPackageId(packageId);
        }

        public IList<PackageComponent> GetAllPackageComponent()
        {
            return DALContext.PackageComponentRepository.GetAll();
        }

        public IList<PackageDish> GetPackageDishList(int packageId)
        {
            // Returns the package's dish rows as a whole, while the next method narrows them to
            // one component id.
            return DALContext.PackageDishRepository.GetListByPackageId(packageId);
        }

        public IList<PackageDish> GetPackageComponentDishList(int packageComponentId)
        {
            return DALContext.PackageDishRepository.GetListByComponentId(packageComponentId);
        }

        public IList<Dish> GetDishSoldList()
        {
            // Uses the same repository query as GetDishSoldOutList but returns Dish entities
            // rather than records.
            return DALContext.DishRepository.GetListByIsSoldout();
        }

        public IList<DishSoldoutRecord> GetDishSoldOutList()
        {
            // Categories are loaded once, up front, so each sold-out dish can take its category
            // name without another repository call.
            IList<DishCategory> categoryList = DALContext.DishCategoryRepository.GetAll();
            // Each record copies the dish fields. CategoryName comes from a linear search over the
            // loaded categories and is null when no category matches the dish's CategoryId.
            return DALContext.DishRepository.GetListByIsSoldout().Select(d => new DishSoldoutRecord
            {
                DishId = d.Id,
                Code = d.Code,
                No = d.No,
                Name = d.Name,
                Unit = d.Unit,
                CategoryId = d.CategoryId,
                CategoryName = categoryList.Where(c => c.Id == d.CategoryId).Select(c => c.Name).FirstOrDefault()
            }).ToList();
        }

        public bool SetSoldOut(IList<Dish> soldOutDishList)
        {
            // Passes Dish entities to the repository's list overload of UpdateBySoldOutList and
            // returns its bool result.
            return DALContext.DishRepository.UpdateBySoldOutList(soldOutDishList);
        }

        public bool BackOriginalSoldOut()
        {
            // Returns the repository's bool result for UpdateByClearSoldOut.
            return DALContext.DishRepository.UpdateByClearSoldOut();
        }

        public bool UpdateSoldOutList(Dictionary<int, float> dictupdateRemainNumber)
        {
            // Unlike SetSoldOut, this passes an int-to-float map to the dictionary overload of
            // UpdateBySoldOutList.
            return DALContext.DishRepository.UpdateBySoldOutList(dictupdateRemainNumber);
        }

        public bool UpdateRealTimePrice(Dictionary<int, float> dictupdateRealTimePrice)
        {
            // The int-to-float map goes to the repository unchanged; the result is its bool.
            return DALContext.DishRepository.UpdateRealTimePrice(dictupdateRealTimePrice);
        }

        #endregion

        #region 菜品功能

        public IList<DishCategory> GetDishCategoryList()
        {
            // Returns every dish category, including package categories; the next method keeps
            // only the latter.
            return DALContext.DishCategoryRepository.GetAll();
        }

        public IList<DishCategory> GetPackageCategoryList()
        {
            // Package categories are the IsPackage subset, filtered in memory after loading all
            // categories.
            return DALContext.DishCategoryRepository.GetAll().Where(c => c.IsPackage).ToList();
        }

        public IList<TreeCategory> GetDishCategoryListWithLevelOneTempCategory()
        {
            // TreeCategory.MapTreeCategoryList converts the repository result into TreeCategory
            // entries.
            return TreeCategory.MapTreeCategoryList(DALContext.DishCategoryRepository.GetDishCategoryListWithLevelOneTempCategory());
        }
        #endregion

        #region 口味

        public IList<Taste> GetTasteList()
        {
            return DALContext.TasteRepository.GetAll();
        }

        #endregion

        #region 做法
        public IList<Practice> GetPracticeList()
        {
            return DALContext.PracticeRepository.GetAll();
        }
        #endregion

        public IList<Dish> GetDishMaterialList()
        {
            // Material dishes are the IsMaterial subset of all dishes, filtered in memory.
            return DALContext.DishRepository.GetAll().Where(d => d.IsMaterial).ToList();
        }

        #region 营销

        #region 打折规则

        public IList<DiscountRule> GetAllDiscountRuleList()
        {
            return DALContext.DiscountRuleRepository.GetAll();
        }

        public DiscountRule GetDiscountRuleByCardCategoryId(int cardCategoryId)
        {
            // The second argument is a fixed 1. When several rules match, only the first in
            // repository order is returned, and null when none do.
            var list = DALContext.DiscountRuleRepository.GetList(cardCategoryId, 1).ToList();
            return list.FirstOrDefault();
        }

        public IList<DiscountItem> GetDiscountItemListByRuleId(int ruleId)
        {
            // Returns the discount items that belong to one rule id.
            return DALContext.DiscountItemRepository.GetListByRuleId(ruleId);
        }

        public IList<PaymentType> GetAllPaymentTypelist()
        {
            return DALContext.PaymentTypeRepository.GetAll();
        }
        #endregion

        #endregion

        #region 其他

        /// <summary>
        /// 根据账单编号获取账单付款列表
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        public List<BillPayment> GetBillPaymentList(int billId)
        {
            try
            {
                // Returns the payments recorded on one bill; null on failure.
                return DALContext.BillPaymentRepository.GetListByBillId(billId).ToList();
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// 获取餐厅信息
        /// </summary>
        /// <returns></returns>
        public Branch GetBranch()
        {
            try
            {
                // The branch is cached under the key CurrentBranch. After the first load, later
                // calls return the cached object as long as the key exists, instead of querying
                // again.
                if (CacheHelper.Exists("CurrentBranch"))
                {
                    // The cached value is cast to Branch; a failed cast throws and is caught
                    // below, returning null.
                    return (Branch)CacheHelper.Get("CurrentBranch");
                }
                else
                {
                    // The first branch row in repository order is taken as the current one.
                    // FirstOrDefault gives null when there are none, and that value is what gets
                    // passed to the cache.
                    var branch = DALContext.BranchRepository.GetAll().FirstOrDefault();
                    CacheHelper.Set("CurrentBranch", branch);

                    return branch;
                }
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// 获取餐厅Auth信息
        /// </summary>
        /// <returns></returns>
        public string GetBranchAuth()
        {
            try
            {
                string  branchAuth;
                
                branchAuth = DALContext.CloudRepository.GetBranchAuth();//来自本地和网上
                return branchAuth;
            }
            catch (Exception)
            {

                // A failure in the repository call yields null rather than an auth string.
                return null;
            }
        }

        /// <summary>
        /// 删除餐厅信息
        /// </summary>
        public bool DeleteBranch(int id)
        {
            try
            {
                // Returns the repository's result, or false when it throws.
                return DALContext.BranchRepository.Delete(id);

            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// 获取所有营业段信息
        /// </summary>
        /// <returns></returns>
        public List<BusinessHours> GetAllBusinessHours()
        {
            try
            {
                var list = DALContext.BusinessHoursRepository.GetAll();
                // ToList runs inside the try, so a failure while reading the list also gives null.
                return list.ToList();

            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// 获取当前时间所对应的营业段
        /// </summary>
        /// <returns></returns>
        public BusinessHours GetCurrentTimeBusinessHours()
        {
            // No try block: repository exceptions propagate to the caller.
            return DALContext.BusinessHoursRepository.GetCurrentTimeBusinessHours();
        }

        /// <summary>
        /// 返回数据库中所有合作单位
        /// </summary>
        /// <returns></returns>
        public List<Cooperation> GetAllCooperation()
        {
            try
            {
                var list = DALContext.CooperationRepository.GetAll();
                // ToList runs inside the try; null on failure.
                return list.ToList();

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合作单位名称返回查询到的合作单位列表
        /// </summary>
        /// <param name="name">合作单位名称</param>
        /// <returns></returns>
        public List<Cooperation> GetCooperationByName(string name)
        {
            try
            {
                var list = DALContext.CooperationRepository.GetByName(name);
                // The name is passed to the repository's GetByName as given; null on failure.
                return list.ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合作单位的ID返回合作单位对应的人列表
        /// </summary>
        /// <param name="cooperationId">合作单位ID</param>
        /// <returns></returns>
        public List<CooperationCustomer> GetCooperationCustomerByCooperationId(int cooperationId)
        {
            try
            {
                var list = DALContext.CooperationCustomerRepository.GetByCooperationId(cooperationId);
                // Returns the people of one cooperation unit, materialised inside the try; null on
                // failure.
                return list.ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// 交接班
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="isOnlyCurrent"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool GetTransferDate(int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime, out DateTime startDate, out DateTime endDate, out string msg)
        {
            try
            {
                // msg starts empty. On success startDate and endDate are whatever the repository
                // assigns, and its bool is returned.
                msg = string.Empty;
                return DALContext.TransferRepository.GetTransferDate(cashierId, isOnlyCurrent, canCalcBillingViaEndTime, out   startDate, out  endDate);
            }
            catch (Exception exc)
            {
                // On failure the exception text goes to msg and both dates are set to the current
                // time, since out parameters must be assigned on every path. Callers should check
                // the false result before using the dates.
                msg = exc.Message;
                startDate = DateTime.Now;
                endDate = DateTime.Now;
                return false;
            }
        }

        public ViewTransfer GetTransferDetail(int cashierId, DateTime startTime, DateTime endTime, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
        {
            try
            {
                return DALContext.TransferRepository.GetTransferDetail(cashierId, startTime, endTime, isOnlyCurrent, canCalcBillingViaEndTime);
            }
            catch (Exception)
            {

                // Failure returns a new ViewTransfer with default fields rather than null, so
                // callers cannot tell a failure from an empty handover by the result alone.
                return new ViewTransfer();
            }
        }

        public bool GetTransferBillAny(DateTime startTime, DateTime endTime, int cashierId, int state, bool canCalcBillingViaEndTime)
        {
            // No try block: exceptions from the repository reach the caller.
            return DALContext.TransferRepository.GetTansferBillAny(startTime, endTime, cashierId, state, canCalcBillingViaEndTime);
        }


        public Transfer AddTransfer(Transfer transfer, out string msg)
        {
            // msg is assigned before the try so the success path also leaves it set (empty). On
            // failure it holds the exception text and null is returned.
            msg = string.Empty;
            try
            {
                // Returns the Transfer that the repository's Insert gives back.
                return DALContext.TransferRepository.Insert(transfer);
            }
            catch (Exception exc)
            {
                msg = exc.Message;
                return null;
            }
        }

        public List<ViewTransfer> GetTransferList(int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
        {
            try
            {
                // The cashier id and isOnlyCurrent decide which transfers the repository returns;
                // they are then sorted newest CreateTime first.
                var list = DALContext.TransferRepository.GetList(cashierId, isOnlyCurrent);

                list = list.OrderByDescending(t => t.CreateTime).ToList();

                List<ViewTransfer> newList = new List<ViewTransfer>();
                // i counts the items seen and is incremented before the check, so the loop stops
                // at the sixteenth item and at most 15 are returned; 20 transfers, for example,
                // yield the 15 newest.
                int i = 0;

                foreach (var item in list)
                {
                    i++;
                    if (i > 15)
                    {
                        break;
                    }
                    // Only the id, cashier and three time fields are copied; every other
                    // ViewTransfer field keeps its default.
                    var vt = new ViewTransfer();
                    vt.Id = item.Id;
                    vt.CashierId = item.CashierId;
                    vt.CashierName = item.CashierName;
                    vt.CreateTime = item.CreateTime;
                    vt.EndTime = item.EndTime;
                    vt.StartTime = item.StartTime;
                    newList.Add(vt);
                }

                return newList;
            }
            catch (Exception)
            {

                return null;
            }
        }

        #endregion

        #endregion


        #region 交班小票打印

        /// <summary>
        /// 获取交接单的小票打印模板字符串列表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="currentBranch"></param>
        /// <param name="cashierId"></param>
        /// <param name="isOnlyCurrent"></param>
        /// <param name="canCalcBillingViaEndTime"></param>
        /// <param name="loginedEmployeeName"></param>
        /// <returns></returns>
        public List<string> GetTransferPrintString(DateTime startTime, DateTime endTime, 
            Branch currentBranch, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime,string loginedEmployeeName)
        {
            List<string> ret = null;

            if (ret == null)
            {
                ret = new List<string>();
            }

            ret.Clear();

            //小票头部
            ret.AddRange(this.FillBillHeader(startTime, endTime, currentBranch));

            //加连接线
            ret.Add(GetSeparator());
            //菜品汇总
            string isPrintSaleDetial = Printer_GetPrintSetting("PrintSettingIsPrintSaleDetial");
            // Each optional section is switched on by a print setting, read by key and turned into
            // a bool by TemplateGroup.GetSwitchValue. The sections appear in a fixed order: dish
            // sales, gifts, table count, card recharge, payments.
            if (TemplateGroup.GetSwitchValue(isPrintSaleDetial))
            {
                List<string> billDishList = this.FillBillDish(startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime);
                // The dish section and its trailing separator are added only when it produced
                // lines, so an empty section leaves no extra separator.
                if (billDishList.Count > 0)
                {
                    ret.AddRange(billDishList);
                    ret.Add(GetSeparator());
                }
            }

            //赠送菜品汇总
            string isPrintGiftSummary = Printer_GetPrintSetting("PrintSettingIsPrintGiftSummary");
            if (TemplateGroup.GetSwitchValue(isPrintGiftSummary))
            {
                List<string> presentDishList = this.FillPresentDish( startTime,  endTime,  cashierId,  isOnlyCurrent,  canCalcBillingViaEndTime);

                // The gift section follows the same rule: no lines, no separator.
                if (presentDishList.Count > 0)
                {
                    ret.AddRange(presentDishList);
                    ret.Add(GetSeparator());
                }

            }

            //接待单汇总
            string isPrintTableSummary = Printer_GetPrintSetting("PrintSettingIsPrintTableSummary");
            if (TemplateGroup.GetSwitchValue(isPrintTableSummary))
            {
                // The table and card-recharge sections are appended with a separator whenever
                // their switch is on, even if they yield no lines.
                ret.AddRange(this.FillTableCount(startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime));
                ret.Add(GetSeparator());

            }

            //会员储值汇总
            string isPrintCardRechargeSummary = Printer_GetPrintSetting("PrintSettingIsPrintCardRechargeSummary");
            if (TemplateGroup.GetSwitchValue(isPrintCardRechargeSummary))
            {
                // The card-recharge section takes only the time range, not the cashier or
                // isOnlyCurrent filters.
                ret.AddRange(this.FillCardRecharge(startTime, endTime));
                ret.Add(GetSeparator());
            }

            //支付方式汇总
            string isPrintBillPaymentSummary = Printer_GetPrintSetting("PrintSettingIsPrintBill");
            if (TemplateGroup.GetSwitchValue(isPrintBillPaymentSummary))
            {
                // The payment section comes last and gets no trailing separator.
                ret.AddRange(this.FillBillPament(startTime, endTime, cashierId, canCalcBillingViaEndTime, isOnlyCurrent, loginedEmployeeName));
               
            }

            // The header and the first separator make two entries, so a count below 3 means no
            // section added anything. With all five switches off, for example, the list holds 2
            // entries and the collect-money summary is appended.
            if (ret.Count < 3)
            {
                ret.AddRange(this.FillCollectMoney(startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime, loginedEmployeeName));
            }

            return ret;

        }


        /// <summary>
        /// 获取小票分隔符
        /// </summary>
        /// <returns></returns>
        private string GetSeparator() 
        {
            // Every section break uses this instance's separator field, so all breaks on the
            // receipt are the same string.
            return this.separator;
        }

        /// <summary>
        /// 交接单头部内容
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="currentBranch"></param>
        /// <returns></returns>
        private List<string> FillBillHeader(DateTime startDate, DateTime endDate,Branch currentBranch)
        {
            // A single entry with embedded line breaks holds the branch name with the handover
            // title, the print time and both range bounds as yyyy-MM-dd HH:mm:ss. currentBranch
            // must not be null because its Name is read directly.
            return new List<string> {  string.Format("{0}交接班单\n当前时间:{1:yyyy-MM-dd HH:mm:ss}\n从:{2:yyyy-MM-dd HH:mm:ss}\n到:{3:yyyy-MM-dd HH:mm:ss}\n",currentBranch.Name,DateTime.Now,startDate,endDate)};
        }

        /// <summary>
        /// 交接单菜品汇总内容
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="cashierId"></param>
        /// <param name="isOnlyCurrent"></param>
        /// <param name="canCalcBillingViaEndTime"></param>
        /// <returns></returns>
        private List<string> FillBillDish(DateTime startTime, DateTime endTime, int cashierId, bool isOnlyCurrent, bool canCalcBillingViaEndTime)
        {
            List<string> result = new List<string>();
            // The content lines come from FillBillDishContent with the same cashier, range and
            // end-time filters.
            List<string> billDishContentList = FillBillDishContent(startTime, endTime, cashierId, isOnlyCurrent, canCalcBillingViaEndTime);

            // The title is prepended only when there is content. A null or empty content list
            // gives an empty result, which GetTransferPrintString uses to skip the section.
            if (billDishContentList != null && billDishContentList.Count > 0)
            {
                result.AddRange(this.GetFormatedBillDishHeader());
                result.AddRange(billDishContentList);
            }

            return result;
        }

        /// <summary>
        /// 获取菜品汇总标题
        /// </summary>
        /// <returns></returns>
        private List<string> GetFormatedBillDishHeader()
        {
            // One-line title for the dish sales section, ending in a newline like the header
            // entry.
            return new List<string>() { "菜品销售统计\n" };
        }

        #endregion
    }
}
