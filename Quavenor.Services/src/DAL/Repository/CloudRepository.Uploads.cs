/*
 * Converts records between the local restaurant entities and the WSCloud SOAP transfer types, and
 * drives the SOAP calls that pull zones, table categories and tables from the cloud and push
 * temporary dishes, packages, bills and bill-related records up to it. Every remote call goes
 * through SoapClient with a fresh GetWebServiceToken() and an out status code that is never read
 * afterwards, so success is judged from the returned array or bool. Bill uploads read their child
 * rows from the DALContext repositories at call time, so payments, dishes, materials and package
 * dishes must already be stored locally before UploadBillList runs. Each public download or upload
 * method passes any exception on to its caller. Some converters return null for empty input and
 * others return an empty list, and the callers check for this before using the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Services.WSCloud;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using System.Data;

namespace Quavenor.Services.DAL.Repository
{
    public partial class CloudRepository
    {
        #region 同步涉及的转化函数
		
		/// <summary>
        /// 云端账单转本地账单
        /// </summary>
        /// <param name="bill"></param>
        /// <returns></returns>
        private Bill ConvertToBill(SyncBill bill)
        {
            // A null cloud bill gives null rather than an empty Bill, so callers must check the
            // result; the three other converters in this region follow the same rule.
            if (bill == null)
                return null;

            // Nullable cloud fields collapse to defaults: a missing EmployeeId, SpaceId,
            // CustomerNumber or CashierEmployeeId becomes 0 and missing source flags become false,
            // so a stored 0 cannot be told apart from a missing value. Cloud Space fields map to
            // local Table fields, and the State text is looked up against EnumBillState by its
            // description. Float amounts pass through Convert.ToDecimal, which keeps about seven
            // significant digits, so 88.8f becomes 88.8m. Sync is set to true on every bill built
            // here, whatever the cloud record holds.
            Bill b = new Bill()
            {
                Id = bill.Id,
                EmployeeId = bill.EmployeeId == null ? 0 : bill.EmployeeId.Value,
                EmployeeTitle = bill.EmployeeTitle,
                TableId = bill.SpaceId == null ? 0 : bill.SpaceId.Value,
                TableName = bill.SpaceTitle,
                State = QuavenorEnums.GetValueByEnumDescription(typeof(QuavenorEnums.EnumBillState), bill.State),
                StartTime = bill.StartTime.GetValueOrDefault(),
                EndTime = bill.EndTime.GetValueOrDefault(),
                CustomerNumber = bill.CustomerNumber == null ? 0 : bill.CustomerNumber.Value,
                ShouldPayment = Convert.ToDecimal(bill.ShouldPayment),
                DiscountPayment = Convert.ToDecimal(bill.DiscountPayment),
                Payment = Convert.ToDecimal(bill.Payment),
                PaymentMemo = bill.PaymentMemo,
                Memo = bill.Memo,
                IsPaying = bill.Ispaying,
                InvoiceAmount = Convert.ToDecimal(bill.InvoiceAmount),
                InvoiceNumber = bill.InvoiceNumber,
                ConnectBill = bill.ConnectBill,
                CashierEmployeeId = bill.CashierEmployeeId == null ? 0 : bill.CashierEmployeeId.Value,
                CashierEmployeeName = bill.CashierEmployeeName,
                Sync = true,
                IsFromCashRegister = bill.IsFromCashRegister == null ? false : bill.IsFromCashRegister.Value,
                IsFromMobile = bill.IsFromMobile == null ? false : bill.IsFromMobile.Value,
                IsFromPad = bill.IsFromPad == null ? false : bill.IsFromPad.Value
            };
            return b;
        }

        /// <summary>
        /// 云端账单菜品数据转本地账单菜品数据
        /// </summary>
        /// <param name="bf"></param>
        /// <returns></returns>
        private BillDish ConvertToBillDish(SyncBillFood bf)
        {
            if (bf == null)
                return null;

            // Missing bill id, dish id, price, count and category become 0 through
            // GetValueOrDefault. EmployeeId, DiscountRate, OriginalPrice and the retreat fields
            // are copied as they are, so their types must match between the two classes. Cloud
            // Food names map to local Dish names, and IsComplexDish becomes IsPackage.
            BillDish bd = new BillDish()
            {
                Id = bf.Id,
                BillId = bf.BillId.GetValueOrDefault(),
                DishId = bf.FoodId.GetValueOrDefault(),
                DishName = bf.FoodTitle,
                Practice = bf.FoodCooking,
                Price = bf.FoodPrice.GetValueOrDefault(),
                Number = bf.FoodNumber.GetValueOrDefault(),
                Taste = bf.FoodTaste,
                EmployeeId = bf.EmployeeId,
                Unit = bf.FoodUnit,
                CategoryId = bf.CategoryId.GetValueOrDefault(),
                SearchPath = bf.SearchPath,
                IsPackage = bf.IsComplexDish,
                CopyCode = bf.CopyCode,
                DiscountRate = bf.DiscountRate,
                RetreatEmployeeId = bf.RetreatEmployeeId,
                RetreatMemo = bf.RetreatMemo,
                RetreatTime = bf.RetreatTime,
                OriginalPrice = bf.OriginalPrice,
                Source = bf.Source,
            };
            return bd;
        }

        /// <summary>
        /// 云端账单支付数据转本地账单支付数据
        /// </summary>
        /// <param name="pay"></param>
        /// <returns></returns>
        private BillPayment ConvertToBillPayment(SyncBillPayment pay)
        {
            if (pay == null)
                return null;

            // Only id, bill id, payment type name, amount and memo are kept. The DepartmentId,
            // DepartmentName and CreateTime that GetBillData sets on upload are not read back
            // here. A missing BillId becomes 0.
            BillPayment bp = new BillPayment()
            {
                Id = pay.Id,
                BillId = pay.BillId.GetValueOrDefault(),
                PaymentTypeName = pay.PaymentStyle,
                Payment = Convert.ToDecimal(pay.Payment),
                PaymentMemo = pay.PaymentMemo,
            };
            return bp;
        }

        /// <summary>
        /// 云端组合套餐菜品到本地组合套餐菜品
        /// </summary>
        /// <param name="pkgf"></param>
        /// <returns></returns>
        private BillPackageDish ConvertToBillPackageDish(SyncBillPackageFood pkgf)
        {
            if (pkgf == null)
                return null;

            // Amount passes through Convert.ToInt32, so the local count is always an int. Ids,
            // times, unit, price and search path are copied unchanged, and Food names map to Dish
            // names.
            BillPackageDish bpd = new BillPackageDish()
            {
                Id = pkgf.Id,
                BillId = pkgf.BillId,
                PackageId = pkgf.PackageId,
                DishId = pkgf.FoodId,
                Amount = Convert.ToInt32(pkgf.Amount),
                ComponentId = pkgf.ComponentId,
                CopyCode = pkgf.CopyCode,
                CreateTime = pkgf.CreateTime,
                DishUnit = pkgf.FoodUnit,
                DishPrice = pkgf.FoodPrice,
                DishSearchPath = pkgf.SearchPath,
            };
            return bpd;
        }

        #endregion
		
        #region 下载资料

        #region 区域管理

        /// <summary>
        /// 下载区域信息
        /// </summary>
        /// <returns></returns>
        public List<TableZone> DownloadTableZoneList()
        {
            try
            {
                // result starts at -10, is overwritten by the out parameter of the call, and is
                // not read afterwards.
                int result = -10;
                // One SOAP call returns every zone for the token. A null or empty reply becomes an
                // empty list in ConvertToTableZone, so this method returns a list rather than null
                // whenever it does not throw.
                WSCloud.SyncTableZone[] wsZones = SoapClient.GetTableZone(GetWebServiceToken(), out result);
                return ConvertToTableZone(wsZones);
            }
            catch (Exception ex)
            {
                // Any SOAP or conversion failure goes on to the caller; nothing is logged or
                // swallowed here.
                throw ex;
            }
        }

        /// <summary>
        /// 转换区域信息
        /// </summary>
        /// <param name="syncTableZones"></param>
        /// <returns></returns>
        List<TableZone> ConvertToTableZone(WSCloud.SyncTableZone[] syncTableZones)
        {
            // Null and empty replies both give a new empty list, so callers can iterate without a
            // null check.
            if (syncTableZones == null || syncTableZones.Length == 0)
            {
                return new List<TableZone>();
            }
            // Only Id and Name are copied; for example, a zone with Id 3 and Name "Hall" becomes a
            // TableZone with the same two values.
            return syncTableZones.Select(r => new TableZone
            {
                Id = r.Id,
                Name = r.Name,
            }).ToList();
        }

        #endregion

        #region 桌台管理

        /// <summary>
        /// 下载桌台种类和桌台列表
        /// </summary>
        public void DownloadTableCategoryList(out List<TableCategory> tableCategories, out List<Table> tables)
        {
            try
            {
                tableCategories = new List<TableCategory>();
                tables = new List<Table>();
                int result = -10;
                // The category list comes from a single call. The same list then feeds both the
                // conversion and the per-category table lookups below.
                WSCloud.SyncTableCategory[] clouds = SoapClient.GetTableCategory(GetWebServiceToken(), out result);
                tableCategories.AddRange(ConvertToTableCategory(clouds));
                // Tables are fetched one category at a time, so N categories cost N+1 SOAP calls,
                // each with a newly requested token. A category whose reply is null or empty adds
                // nothing, and tables end up grouped in the order the cloud returned the
                // categories.
                foreach (var cate in clouds)
                {
                    WSCloud.SyncTable[] syncs = SoapClient.GetTable(GetWebServiceToken(), cate.Id, out result);
                    if (syncs != null && syncs.Length > 0)
                    {
                        tables.AddRange(ConvertToTable(syncs));
                    }
                }
            }
            catch (Exception ex)
            {
                string.Format("下载桌台失败。");
                throw ex;
            }
        }

        /// <summary>
        /// 转换桌台种类
        /// </summary>
        /// <param name="syncTableCategories"></param>
        /// <returns></returns>
        List<TableCategory> ConvertToTableCategory(WSCloud.SyncTableCategory[] syncTableCategories)
        {
            // As with zones, an empty or null reply gives an empty list rather than null.
            if (syncTableCategories == null || syncTableCategories.Length == 0)
            {
                return new List<TableCategory>();
            }
            // Missing nullable charge settings become 0, and MinimumType becomes false, so a
            // category with no time-charge data looks the same as one with IsChargeByTime 0. Pos,
            // Seats, MaxSeats and ChargeServiceFee are copied as they are.
            return syncTableCategories.Select(tc => new TableCategory
            {
                Id = tc.Id,
                Name = tc.Name,
                Pos = tc.Pos,
                MinimumConsumption = tc.MinimumConsumption == null ? 0 : tc.MinimumConsumption.Value,
                MinimumType = tc.MinimumType == null ? false : tc.MinimumType.Value,
                ChargeServiceFee = tc.ChargeServiceFee,
                CBTFee = tc.CBTFee == null ? 0 : tc.CBTFee.Value,
                CBTGoonFee = tc.CBTGoonFee == null ? 0 : tc.CBTGoonFee.Value,
                CBTGoonMinute = tc.CBTGoonMinute == null ? 0 : tc.CBTGoonMinute.Value,
                CBTMinute = tc.CBTMinute == null ? 0 : tc.CBTMinute.Value,
                CBTOverMinute = tc.CBTOverMinute == null ? 0 : tc.CBTOverMinute.Value,
                IsChargeByTime = tc.IsChargeByTime == null ? 0 : tc.IsChargeByTime.Value,
                Seats = tc.Seats,
                MaxSeats = tc.MaxSeats,
            }).ToList();
        }

        /// <summary>
        /// 转换桌台
        /// </summary>
        /// <param name="syncTables"></param>
        /// <returns></returns>
        List<Table> ConvertToTable(WSCloud.SyncTable[] syncTables)
        {
            // Null or empty input gives an empty list, so the caller's AddRange always receives a
            // list.
            if (syncTables == null || syncTables.Length == 0)
            {
                return new List<Table>();
            }
            // IsPaying and State are reset to false and 0 for every downloaded table, whatever the
            // cloud holds. Each table carries its own minimum-consumption and time-charge values,
            // defaulted to 0 or false when missing, separately from its category's values.
            return syncTables.Select(s => new Table
            {
                Id = s.Id,
                Name = s.Name,
                MaxSeats = s.MaxSeats,
                Seats = s.Seats,
                CategoryId = s.CategoryId,
                IsPaying = false,
                State = 0,
                Pos = s.Pos,
                TableZoneId = s.TableZoneId,
                MinimumConsumption = s.MinimumConsumption == null ? 0 : s.MinimumConsumption.Value,
                MinimumType = s.MinimumType == null ? false : s.MinimumType.Value,
                ChargeServiceFee = s.ChargeServiceFee,
                IsChargeByTime = s.IsChargeByTime == null ? 0 : s.IsChargeByTime.Value,
                CBTFee = s.CBTFee == null ? 0 : s.CBTFee.Value,
                CBTGoonFee = s.CBTGoonFee == null ? 0 : s.CBTGoonFee.Value,
                CBTGoonMinute = s.CBTGoonMinute == null ? 0 : s.CBTGoonMinute.Value,
                CBTMinute = s.CBTMinute == null ? 0 : s.CBTMinute.Value,
                CBTOverMinute = s.CBTOverMinute == null ? 0 : s.CBTOverMinute.Value
            }).ToList();
        }
        #endregion
        #endregion

        #region 集群管理

        /// <summary>
        /// 获取集群桌台组ID 新方法
        /// </summary>
        /// <returns></returns>
        public GroupBusiness GetGroupTableId()
        {
            try
            {
                // The group record is returned exactly as the service gives it, with no
                // conversion, and the out status is ignored.
                int result = -10;
                //取得桌台ID和账单ID
                return SoapClient.GetTableIdByBranchId(GetWebServiceToken(), out result);               
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        
        #region 数据上传
        #region 菜品上传

        /// <summary>
        /// 上传临时菜
        /// </summary>
        /// <param name="dishList"></param>
        /// <param name="dishes"></param>
        /// <returns></returns>
        public bool UploadTempDishList(IList<Dish> dishList, out List<Dish> dishes)
        {
            string msg = string.Empty;
            try
            {
                // dishes starts empty, so a null or empty dishList returns true with an empty list
                // and makes no SOAP call.
                dishes = new List<Dish>();
                msg = "获取需要上传菜品";
                if (dishList != null && dishList.Count > 0)
                {
                    int result;
                    // ConvertToSimpleDish is reached only with a non-empty list here, so its null
                    // return for empty input never reaches SaveTempDish.
                    Simple[] syncs = ConvertToSimpleDish(dishList);
                    Simple[] syncResult = SoapClient.SaveTempDish(GetWebServiceToken(), syncs, out result);
                    // An empty or null reply counts as failure even though the request was sent.
                    // The exception passes through the catch below to the caller.
                    if (syncResult == null || syncResult.Length == 0)
                        throw new Exception("上传临时菜品到集团失败");
                    // The caller gets back dishes built from the service reply, not the local
                    // input.
                    dishes = ConvertToDish(syncResult);
                }
                return true;
            }
            catch (Exception ex)
            {
                string.Format("上传菜品失败之{0}", msg);
                throw ex;
            }
        }

        /// <summary>
        /// 转化Simple
        /// </summary>
        /// <param name="dishes"></param>
        /// <returns></returns>
        Simple[] ConvertToSimpleDish(IList<Dish> dishes)
        {
            // Returns null rather than an empty array when there is nothing to convert.
            if (dishes == null || dishes.Count == 0)
                return null;
            // The local Price fills Price, Cost and BranchPrice alike as doubles, and CategoryId
            // goes through Convert.ToInt32. For example, a 12.50 dish in category 4 is sent with
            // CategoryId 4 and all three prices at 12.5.
            return dishes.Select(d => new Simple
            {
                CategoryId = Convert.ToInt32(d.CategoryId),
                Name = d.Name,
                Price = Convert.ToDouble(d.Price),
                Unit = d.Unit,
                Cost = Convert.ToDouble(d.Price),
                Memo = d.Memo,
                BranchPrice = Convert.ToDouble(d.Price),
                SearchPath = d.SearchPath,
            }).ToArray();
        }
        #endregion

        #region 套餐上传

        /// <summary>
        /// 上传临时套餐
        /// </summary>
        /// <param name="dishList"></param>
        /// <param name="packageUploadList"></param>
        /// <param name="sroucePackageFood"></param>
        /// <returns></returns>
        public bool UploadTempPackageList(IList<Dish> dishList, out PackageFood[] packageUploadList, out List<PackageFood> sroucePackageFood)
        {
            string msg = string.Empty;
            try
            {
                // Both outs stay null when dishList is null or empty, and the method still returns
                // true, so callers must accept null in that case.
                packageUploadList = null;
                sroucePackageFood = null;
                msg = "获取需要上传菜品";
                if (dishList != null && dishList.Count > 0)
                {
                    int result;
                    var pkgf = ConvertToWSPackageFoods(dishList);
                    // The converted list is handed back as it was sent, next to the service reply,
                    // so the caller holds both the request and the response.
                    sroucePackageFood = pkgf;
                    // ToArray copies the list for the SOAP call. A null or empty reply throws with
                    // the message set just below.
                    packageUploadList = SoapClient.SaveTempPackages(GetWebServiceToken(), pkgf.ToArray(), out result);
                    if (packageUploadList == null || packageUploadList.Length == 0)
                    {
                        msg = "上传到集团";
                        throw new Exception(msg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string.Format("上传菜品失败之{0}", msg);
                throw ex;
            }
        }

        /// <summary>
        /// 将本地套餐菜品转换WS传输对象
        /// </summary>
        /// <param name="packages"></param>
        /// <returns></returns>
        List<PackageFood> ConvertToWSPackageFoods(IList<Dish> packages)
        {
            // Builds one PackageFood per package dish and fills in its components and each
            // component's dishes from the local repositories. A package with C components
            // therefore costs 1 + C repository reads. packages must not be null; the only caller
            // checks this first.
            List<PackageFood> pkgFoods = new List<WSCloud.PackageFood>();
            foreach (Dish dish in packages)
            {
                // Id and OldId both take the local dish id, and BranchPrice repeats Price.
                PackageFood pkg = new PackageFood
             {
                 Approach = dish.Approach,
                 BranchPrice = dish.Price,
                 CategoryId = dish.CategoryId,
                 Code = dish.Code,
                 Id = dish.Id,
                 ImageName = dish.ImageName,
                 IsNew = dish.IsNew,
                 IsRecommended = dish.IsRecommended,
                 Memo = dish.Memo,
                 Name = dish.Name,
                 OldId = dish.Id,
                 Pinyin = dish.Pinyin,
                 Price = dish.Price,
                 SearchPath = dish.SearchPath,
                 Taste = dish.Taste,
                 Unit = dish.Unit,
                 IsCustomPrice = dish.IsCustomPrice,
             };

                List<WSCloud.PackageComponent> pkgComponents = new List<WSCloud.PackageComponent>();
                // Components are looked up by the package's own id, which equals dish.Id.
                var allComponents = DALContext.PackageComponentRepository.GetListByPackageId(pkg.Id);
                foreach (Quavenor.Contracts.Entry.PackageComponent pcom in allComponents)
                {
                    // OldId again carries the local component id, and PackageId is the local
                    // package dish id.
                    WSCloud.PackageComponent component = new WSCloud.PackageComponent
                    {
                        Code = pcom.Code,
                        Id = pcom.Id,
                        IsCustom = pcom.IsCustom,
                        MaxNumber = pcom.MaxNumber,
                        Name = pcom.Name,
                        OldId = pcom.Id,
                        PackageId = dish.Id,
                        Pinyin = pcom.Pinyin,
                    };

                    List<WSCloud.PackageDish> packageDishes = new List<WSCloud.PackageDish>();
                    var allDishes = DALContext.PackageDishRepository.GetListByComponentId(pcom.Id);
                    foreach (Quavenor.Contracts.Entry.PackageDish dead in allDishes)
                    {
                        // Only the amount and the dish id are sent for each dish in a component.
                        WSCloud.PackageDish pk = new WSCloud.PackageDish();
                        pk.DishAmount = dead.DishAmount;
                        pk.DishId = dead.DishId;
                        packageDishes.Add(pk);
                    }
                    // Arrays are set after each loop ends, so a component with no dishes, or a
                    // package with no components, is sent with an empty array rather than null.
                    component.PackageDishes = packageDishes.ToArray();
                    pkgComponents.Add(component);
                }
                pkg.PackageComponents = pkgComponents.ToArray();
                pkgFoods.Add(pkg);
            }
            return pkgFoods;
        }
        #endregion

        #endregion
        
        #region 账单同步
        /// <summary>
        /// 上传临时账单
        /// </summary>
        /// <param name="billList"></param>
        /// <param name="billIdList"></param>
        /// <returns></returns>
        public bool UploadBillList(IList<Bill> billList, out int[] billIdList, int bid, string branchName)
        {
            // billIdList stays null when no bills are sent, and the method still returns true.
            billIdList = null;
            try
            {
                List<SyncBill> sybills;
                // GetBillData gives null only for a null billList. An empty billList gives an
                // empty list, which also skips the SOAP call.
                GetBillData(out sybills, billList, bid, branchName);
                if (sybills != null && sybills.Count > 0)
                {
                    int result;
                    // All assembled bills go up in one batch call. A null reply throws, while an
                    // empty array is accepted as success.
                    billIdList = SoapClient.CopyRelationDataBillBatch(GetWebServiceToken(), sybills.ToArray(), out result);
                    if (billIdList == null)
                        throw new Exception("云端保存账单数据失败");
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 组装上传云端的账单数据
        /// </summary>
        /// <param name="sybills"></param>
        void GetBillData(out List<SyncBill> sybills, IList<Bill> billList, int bid, string branchName)
        {
            // sybills is left null for a null billList, so the caller's null check covers that
            // case.
            sybills = null;
            if (billList != null)
            {
                sybills = new List<SyncBill>();
                // These lists are created once, outside the bill loop, and emptied at the start of
                // each bill. Each bill's arrays are taken from them after that bill's rows have been added.
                List<SyncBillFood> BillFoods = new List<SyncBillFood>();
                List<SyncBillPayment> BillPayments = new List<SyncBillPayment>();
                List<SyncBillFoodMaterial> BillFoodMaterials = new List<SyncBillFoodMaterial>();
                List<SyncBillPackageFood> BillPackageFoods = new List<SyncBillPackageFood>();



                foreach (Bill bill in billList)
                {
                    // Clearing and reusing the lists is possible because ToArray at the end of
                    // each pass copies the rows into that bill's SyncBill. Clearing them for the
                    // next bill leaves the arrays of earlier bills intact.
                    BillFoods.Clear();
                    BillPayments.Clear();
                    BillFoodMaterials.Clear();
                    BillPackageFoods.Clear();
                    // Each local Bill becomes one SyncBill. TableId and TableName travel as
                    // SpaceId and SpaceTitle, State is sent as its EnumBillState description, and
                    // the branch id and name come from the parameters rather than the bill.
                    SyncBill sb = new SyncBill();
                    sb.Id = bill.Id;
                    sb.EmployeeTitle = bill.EmployeeTitle;
                    sb.SpaceTitle = bill.TableName;
                    sb.State = QuavenorEnums.GetDescription(typeof(QuavenorEnums.EnumBillState), bill.State, false);
                    sb.StartTime = bill.StartTime;
                    sb.EndTime = bill.EndTime;
                    sb.CustomerNumber = bill.CustomerNumber;
                    // Decimal amounts are narrowed to float, which keeps about seven significant
                    // digits. A total of 123.45 survives to about that value, but 1234567.89 comes
                    // out as 1234567.875.
                    sb.ShouldPayment = (float)bill.ShouldPayment;
                    sb.DiscountPayment = (float)bill.DiscountPayment;
                    sb.Payment = (float)bill.Payment;
                    sb.PaymentMemo = bill.PaymentMemo;
                    sb.Memo = bill.Memo;
                    sb.Ispaying = bill.IsPaying;
                    sb.SpaceId = bill.TableId;
                    sb.InvoiceAmount = (float)bill.InvoiceAmount;
                    sb.InvoiceNumber = bill.InvoiceNumber;
                    sb.ConnectBill = bill.ConnectBill;                    
                    sb.DepartmentId = bid;
                    sb.DepartmentName = branchName;
                    // CreateTime is stamped from the local clock while the batch is assembled, not
                    // taken from the bill. Payment and dish rows below are stamped the same way,
                    // while material and package-dish rows keep their own CreateTime.
                    sb.CreateTime = DateTime.Now;
                    sb.EmployeeId = bill.EmployeeId;
                    sb.CashierEmployeeId = bill.CashierEmployeeId;
                    sb.CashierEmployeeName = bill.CashierEmployeeName;
                    sb.CustomBillEmployeeId = bill.CustomBillEmployeeId; 
                    sb.CustomBillEmployeeName = bill.CustomBillEmployeeName;
                    sb.IsFromCashRegister = bill.IsFromCashRegister;
                    sb.IsFromMobile = bill.IsFromMobile;
                    sb.IsFromPad = bill.IsFromPad;
                    sb.IsPrivileged = bill.IsPrivileged;
                    sb.PromotionId = bill.PromotionId;
                    sb.CBTFee = (float)bill.CBTFee;
                    sb.MinimumConsumption = (float)bill.MinimumConsumption;
					
                    // Each bill costs four repository reads, one per child table, all keyed by
                    // bill.Id, so only rows already stored locally are included.
                    IList<BillPayment> bps = DALContext.BillPaymentRepository.GetListByBillId(bill.Id);
                    foreach (BillPayment bp in bps)
                    {
                        SyncBillPayment bpys = new SyncBillPayment();
                        bpys.Id = bp.Id;
                        bpys.BillId = bp.BillId;
                        bpys.PaymentStyle = bp.PaymentTypeName;
                        bpys.Payment = (float)bp.Payment;
                        bpys.PaymentMemo = bp.PaymentMemo;
                        bpys.DepartmentId = bid;
                        bpys.DepartmentName = branchName;
                        bpys.CreateTime = DateTime.Now;
                        BillPayments.Add(bpys);
                    }

                    IList<BillDish> bds = DALContext.BillDishRepository.GetListByBillId(bill.Id);                  
                    foreach (BillDish bf in bds)
                    {
                        SyncBillFood bfsy = new SyncBillFood();
                        // Each dish row also carries the start and end time stored on the BillDish
                        // itself.
                        bfsy.StartTime = bf.BillStartTime;
                        bfsy.EndTime = bf.BillEndTime;
                        bfsy.Id = bf.Id;
                        bfsy.BillId = bf.BillId;
                        bfsy.FoodId = bf.DishId;
                        bfsy.FoodTitle = bf.DishName;
                        bfsy.FoodCooking = bf.Practice;
                        bfsy.FoodPrice = bf.Price;
                        bfsy.FoodNumber = bf.Number;
                        bfsy.FoodTaste = bf.Taste;
                        bfsy.State = QuavenorEnums.GetDescription(typeof(QuavenorEnums.EunmBillDishState), bill.State, false);
                        bfsy.FoodUnit = bf.Unit;
                        bfsy.CategoryId = bf.CategoryId;
                        bfsy.SearchPath = bf.SearchPath;
                        bfsy.IsComplexDish = bf.IsPackage;
                        bfsy.DepartmentId = bid;
                        bfsy.DepartmentName = branchName;
                        bfsy.CreateTime = DateTime.Now;
                        bfsy.CopyCode = bf.CopyCode;
                        bfsy.DiscountRate = bf.DiscountRate;
                        bfsy.RetreatEmployeeId = bf.RetreatEmployeeId;
                        bfsy.RetreatMemo = bf.RetreatMemo;
                        bfsy.RetreatTime = bf.RetreatTime;
                        bfsy.EmployeeId = bf.EmployeeId; 
                        bfsy.SendEmployeeId = bf.SendEmployeeId;
                        bfsy.OriginalPrice = bf.OriginalPrice;
                        bfsy.IsMaterial = bf.IsMaterial;
                        bfsy.MaterialMemo = bf.MaterialMemo;
                        bfsy.Source = bf.Source;
                        bfsy.IsPrivileged = bf.IsPrivileged;
                        bfsy.PrivilegeNumber = bf.PrivilegeNumber;
						
                        BillFoods.Add(bfsy);
                    }

                    IList<BillDishMaterial> bfms = DALContext.BillDishMaterialRepository.GetListByBillId(bill.Id);
                    foreach (BillDishMaterial mf in bfms)
                    {
                        SyncBillFoodMaterial mfy = new SyncBillFoodMaterial();
                        mfy.Id = mf.Id;
                        // BillFoodId is always sent as 0; the row carries BillId, FoodId and
                        // CopyCode alongside it.
                        mfy.BillFoodId = 0;
                        mfy.CopyCode = mf.CopyCode;
                        mfy.BillId = mf.BillId;
                        // Material rows use BranchId for the branch and carry no branch name,
                        // unlike the other child rows, which use DepartmentId and DepartmentName.
                        mfy.BranchId = bid;
                        mfy.FoodId = mf.DishId;
                        mfy.FoodNumber = mf.DishNumber;
                        mfy.FoodPrice = mf.DishPrice;
                        mfy.CreateTime = mf.CreateTime;
                        BillFoodMaterials.Add(mfy);
                    }

                    IList<BillPackageDish>  bps2 = DALContext.BillPackageDishRepository.GetListByBillId(bill.Id);
                    foreach (BillPackageDish pf in bps2)
                    {
                        SyncBillPackageFood pfy = new SyncBillPackageFood();
                        pfy.Id = pf.Id;
                        pfy.BillId = pf.BillId;
                        pfy.PackageId = pf.PackageId;
                        pfy.FoodId = pf.DishId;
                        pfy.Amount = pf.Amount;
                        pfy.ComponentId = (int)pf.ComponentId;
                        pfy.CopyCode = pf.CopyCode;
                        pfy.CreateTime = pf.CreateTime;
                        pfy.FoodUnit = pf.DishUnit;
                        pfy.FoodPrice = pf.DishPrice;
                        pfy.DepartmentId = bid;
                        pfy.DepartmentName = branchName;
                        BillPackageFoods.Add(pfy);
                    }

                    // ToArray copies the current rows into this bill, so a bill with no rows of a
                    // kind is sent with an empty array, never null.
                    sb.BillFoods = BillFoods.ToArray();
                    sb.BillPayments = BillPayments.ToArray();
                    sb.BillPackageFoods = BillPackageFoods.ToArray();
                    sb.BillFoodMaterials = BillFoodMaterials.ToArray();
                    sybills.Add(sb);
                }
            }
        }

        /// <summary>
        /// 上传访真账单
        /// </summary>
        /// <param name="billFreeList"></param>
        /// <param name="branchId"></param>
        /// <returns></returns>
        public bool UploadBillFree(IList<BillFree> billFreeList, int branchId, string branchName)
        {
            try
            {
                // A null or empty list returns true without a call. Otherwise the service's own
                // bool becomes the result, so a false from SyncBillFreeToGroup is passed back
                // unchanged.
                if (billFreeList != null && billFreeList.Count > 0)
                {
                    List<SyncBillFree> sybillFrees = new List<SyncBillFree>();
                    foreach (BillFree billFree in billFreeList)
                    {
                        // Every record is converted with the same branch id and name.
                        sybillFrees.Add(ConvertTopBillFree(billFree, branchId, branchName));

                    }
                    int result;
                    return SoapClient.SyncBillFreeToGroup(GetWebServiceToken(), sybillFrees.ToArray(), out result);

                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the free-bill fields as they are and stamps the record with the branch id and
        /// name passed in; no field is defaulted or converted.
        /// </summary>
        SyncBillFree ConvertTopBillFree(BillFree billFree, int branchId, string branchName)
        {
            SyncBillFree syBillFree = new SyncBillFree
            {
                Id = billFree.Id,
                BillId = billFree.BillId,
                BranchId = branchId,
                BranchName = branchName,
                CreateTime = billFree.CreateTime,
                CreateUser = billFree.CreateUser,
                CustomerId = billFree.CustomerId,
                Memo = billFree.Memo,
            };
            return syBillFree;
        }

        /// <summary>
        /// 上传挂账账单
        /// </summary>
        /// <param name="billCooperationList"></param>
        /// <param name="branchId"></param>
        /// <returns></returns>
        public bool UploadBillCooperation(IList<BillCooperation> billCooperationList, int branchId, string branchName)
        {
            try
            {
                // Any() is called with no null check, so billCooperationList must not be null. An
                // empty list returns true without a call.
                if (billCooperationList.Any())
                {
                    List<SyncBillCooperation> syBillCooperations = new List<SyncBillCooperation>();
                    foreach (BillCooperation billCooperation in billCooperationList)
                    {
                        syBillCooperations.Add(ConvertTopBillCooperation(billCooperation, branchId, branchName));

                    }
                    int result;
                    // The group service's bool is returned as this method's result.
                    return SoapClient.SyncBillCooperationToGroup(GetWebServiceToken(), syBillCooperations.ToArray(), out result);

                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies every cooperation field as it is and adds the branch id and name passed in, so
        /// paid state, pay style and paid date reach the cloud unchanged.
        /// </summary>
        SyncBillCooperation ConvertTopBillCooperation(BillCooperation billCooperation, int branchId, string branchName)
        {
            SyncBillCooperation syBillCooperation = new SyncBillCooperation
            {
                Id = billCooperation.Id,
                BillId = billCooperation.BillId,
                BranchId = branchId,
                BranchName = branchName,
                CooperationId = billCooperation.CooperationId,
                CreateTime = billCooperation.CreateTime,
                CreateUser = billCooperation.CreateUser,
                CustomerId = billCooperation.CustomerId,
                IsPaid = billCooperation.IsPaid,
                Memo = billCooperation.Memo,
                PaidDate = billCooperation.PaidDate,
                PayStyle = billCooperation.PayStyle,
            };
            return syBillCooperation;
        }

        /// <summary>
        /// 与云端同步打印账单记录上传打印账单到云端
        /// </summary>
        /// <param name="customBillPrintRecords"></param>
        /// <param name="branchId"></param>
        /// <returns></returns>
        public bool UploadCustomBillPrintReocrdList(IList<CustomBillPrintRecord> customBillPrintRecords, int branchId, string branchName)
        {
            try
            {
                // Null or empty input returns true without a call. This also keeps ConvertToSync's
                // null return from being sent to the service.
                if (customBillPrintRecords != null && customBillPrintRecords.Count > 0)
                {
                    int result;
                    // The conversion runs inline, and the service's bool is returned directly.
                    return SoapClient.SyncCustomPrintBills(GetWebServiceToken(), ConvertToSync(customBillPrintRecords, branchId, branchName), out result);
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 转换打印账单
        /// </summary>
        /// <param name="records"></param>
        /// <param name="branchId"></param>
        /// <returns></returns>
        SyncCustomPrintBill[] ConvertToSync(IList<CustomBillPrintRecord> records, int branchId, string branchName)
        {
            // Returns null rather than an empty array when there are no records; the only caller
            // never reaches here with empty input.
            if (records == null || records.Count == 0)
            {
                return null;
            }
            // Local cashier and table fields are renamed to the cloud's CashierName, CashierId,
            // SpaceId and SpaceName. TableId passes through Convert.ToInt32, and the record's
            // CreateTime becomes PrintTime.
            return
                records.Select(customPrintBill => new SyncCustomPrintBill
                {
                    BillId = customPrintBill.BillId,
                    BranchId = branchId,
                    BranchName = branchName,
                    CashierName = customPrintBill.CashierEmployeeName,
                    CashierId = customPrintBill.CashierEmployeeId,
                    PrintByEmployeeId = customPrintBill.PrintByEmployeeId,
                    PrintByEmployeeName = customPrintBill.PrintByEmployeeName,
                    PrintContent = customPrintBill.PrintContent,
                    PrintTime = customPrintBill.CreateTime,
                    SpaceId = Convert.ToInt32(customPrintBill.TableId),
                    SpaceName = customPrintBill.TableName,

                }).ToArray();
        }
        #endregion
    }
}
