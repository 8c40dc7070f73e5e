/*
 * Links bills from different tables into one group, removes bills from such groups, and copies
 * dishes into a new bill. TableConnectNewBill collects the ids of the current bill's group and of
 * the target table's first bill. If the table has no bill, it builds one with GetNewBill and can
 * fill it through HasCopyBillDishList. It then writes every member's comma-separated ConnectBill
 * in one repository call. After that, SwitchPrint picks the side whose state lags, and
 * ExchangeBillState raises it through TablePrepare or TableRequire, which also print kitchen
 * tickets. TableDelConnectBill removes one id from a group and rewrites the remaining members,
 * using SetBillConnect, which puts each bill's own id first.
 */
using Newtonsoft.Json;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services.Printer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Quavenor.Services
{
    public partial class PosService : IPosService
    {
        /// <summary>
        /// Returns the bill that UpdateAndInsert gives back. message is set by the dish copy and
        /// then possibly overwritten by the state sync, so the last assignment wins. A failure
        /// before the print block is logged and rethrown wrapped. A failure inside the print block
        /// only changes message, and the stored link remains.
        /// </summary>
        public Bill TableConnectNewBill(int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, bool isCopyOriginalBillDishList, out string message)
        {
            message = string.Empty;
            Bill newBill = null;
            try
            {
                IList<Bill> connectBillList = new List<Bill>();
                IList<BillDish> copyBillDishList = new List<BillDish>();
                IList<BillPackageDish> copyBillPackageDishList = new List<BillPackageDish>();
                IList<BillDishMaterial> copyBillDishMaterialList = new List<BillDishMaterial>();
                Bill currentBill = GetBillById(billId);
                IList<Bill> billList = GetBillListByTableId(tableId);
                // Only the first bill on the target table takes part in the link.
                Bill selectBill = billList.FirstOrDefault();
                if (selectBill == null)
                {
                    // With no bill on the table, this blank UnPrepare bill only serves the state
                    // comparison below; the else branch further down replaces it with a real new
                    // bill.
                    selectBill = new Bill { State = (int)EnumBillState.UnPrepare };
                }
                // Stays empty when both bills share a state, so neither the refusal check nor the
                // print block below does anything.
                var billStateList = new Dictionary<int, EnumBillState>();
                if (!currentBill.State.Equals(selectBill.State))
                {
                    billStateList = SwitchPrint(currentBill.State, selectBill.State);
                    // Key 0 is the only key treated as a refusal; the message shows the state
                    // stored under it.
                    if (billStateList.ContainsKey(0))
                    {
                        throw new Exception(string.Format("桌台状态{0}，不能联台", QuavenorEnums.GetDescription(billStateList[0], false)));
                    }
                }
                // Ordered ids of every bill in the resulting group, kept as the strings taken from
                // ConnectBill values.
                var billIds = new List<string>();
                if (billList.Any())
                {
                    // The current bill already belongs to a group, so its whole list is kept,
                    // starting with its own id.
                    if (!string.IsNullOrWhiteSpace(currentBill.ConnectBill))
                    {
                        var currentBillList = currentBill.ConnectBill.Split(',').ToList();
                        billIds.AddRange(currentBillList);
                        if (!string.IsNullOrWhiteSpace(selectBill.ConnectBill))
                        {
                            var selectBillList = selectBill.ConnectBill.Split(',').ToList();
                            // If the target's group already contains the current bill, both groups
                            // are one, and adding the target list would repeat ids, so it is
                            // skipped.
                            if (!selectBillList.Contains(currentBill.Id.ToString()))
                            {
                                billIds.AddRange(selectBillList);
                            }
                        }
                        else
                        {
                            // An unlinked target that the current group already names is refused
                            // rather than linked twice.
                            if (currentBillList.Contains(selectBill.Id.ToString()))
                            {
                                throw new Exception("指定桌台已经联台");
                            }
                            billIds.Add(selectBill.Id.ToString());
                        }
                    }
                    else
                    {
                        // The current bill is unlinked, so it joins with its own id followed by
                        // the target's whole group or the target's single id.
                        billIds.Add(currentBill.Id.ToString());
                        if (!string.IsNullOrWhiteSpace(selectBill.ConnectBill))
                        {
                            var selectBillList = selectBill.ConnectBill.Split(',').ToList();
                            billIds.AddRange(selectBillList);
                        }
                        else
                        {
                            billIds.Add(selectBill.Id.ToString());
                        }
                    }
                }
                else
                {
                    // GetNewBill does not set Id, so selectBill.Id stays 0 until the repository
                    // stores it, and the id list below receives "0" for this bill.
                    selectBill = GetNewBill(tableId, tableName, employeeId, employeeTitle, customerNumber, memo, source);
                    if (isCopyOriginalBillDishList)
                    {
                        // The copy uses HasCopyBillDishList's -1 defaults, so clones keep the
                        // source rows' bill and employee fields; the three lists are passed
                        // unchanged to UpdateAndInsert.
                        var convert = false;
                        convert = HasCopyBillDishList(billId, out copyBillDishList, out copyBillPackageDishList,
                            out copyBillDishMaterialList);
                        message = convert ? "复制菜品成功!" : "无需复制菜品!";
                    }
                    if (!string.IsNullOrWhiteSpace(currentBill.ConnectBill))
                    {
                        var currentBillList = currentBill.ConnectBill.Split(',').ToList();
                        billIds.AddRange(currentBillList);
                        billIds.Add(selectBill.Id.ToString());
                    }
                    else
                    {
                        billIds.Add(currentBill.Id.ToString());
                        billIds.Add(selectBill.Id.ToString());
                    }
                }
                // Each member gets its own ConnectBill with itself first. For ids 4,7,0 the
                // entries are 4 → "4,7,0", 7 → "7,4,0" and 0 → "0,4,7". Ids that fail to parse get
                // no entry but still appear inside the other strings.
                foreach (string id in billIds)
                {
                    int billIdTemp = 0;
                    if (int.TryParse(id, out billIdTemp))
                    {
                        Bill connectBill = new Bill { Id = billIdTemp, ConnectBill = SetBillConnect(billIds, id) };
                        connectBillList.Add(connectBill);
                    }
                }
                // One repository call receives the target bill (existing or new), the per-member
                // link strings and the copied rows; its result becomes the return value.
                newBill = DALContext.BillRepository.UpdateAndInsert(selectBill, connectBillList, copyBillDishList, copyBillPackageDishList, copyBillDishMaterialList);
                #region 账单打印
                // State sync runs only after the link is stored and in its own try block, so an
                // error here is reported in message without undoing the link.
                try
                {
                    //账单打印
                    if (billStateList.ContainsKey((int)BillPrinterState.CynosureBill))
                    {
                        // Reads the current bill's ConnectBill as loaded before linking, so only
                        // the current bill's former group is raised, not the target's members.
                        if (!string.IsNullOrWhiteSpace(currentBill.ConnectBill))
                        {
                            var currentBillList = currentBill.ConnectBill.Split(',').ToList();
                            foreach (string id in currentBillList)
                            {
                                int billIdTemp = 0;
                                if (int.TryParse(id, out billIdTemp))
                                {
                                    // ExchangeBillState calls TablePrepare or TableRequire for
                                    // each bill. An exception from one bill ends the loop in the
                                    // catch below, leaving the remaining bills in their old state.
                                    ExchangeBillState(billIdTemp, (int)billStateList[(int)BillPrinterState.CynosureBill]);
                                }
                            }
                        }
                        else
                        {
                            ExchangeBillState(currentBill.Id, (int)billStateList[(int)BillPrinterState.CynosureBill]);
                        }
                        message = string.Format("{0}等已联动为{1}状态!", currentBill.TableName, QuavenorEnums.GetDescription(billStateList[(int)BillPrinterState.CynosureBill], false));
                    }
                    if (billStateList.ContainsKey((int)BillPrinterState.SelectBill))
                    {
                        // Same as the current side, using the target's pre-link group or its
                        // single id.
                        if (!string.IsNullOrWhiteSpace(selectBill.ConnectBill))
                        {
                            var currentBillList = selectBill.ConnectBill.Split(',').ToList();
                            foreach (string id in currentBillList)
                            {
                                int billIdTemp = 0;
                                if (int.TryParse(id, out billIdTemp))
                                {
                                    ExchangeBillState(billIdTemp, (int)billStateList[(int)BillPrinterState.SelectBill]);
                                }
                            }
                        }
                        else
                        {
                            // An unlinked target with Id 0 is the bill built above; its stored id
                            // comes from the repository result.
                            int billIdTemp = selectBill.Id;
                            if (billIdTemp.Equals(0))
                            {
                                billIdTemp = newBill.Id;
                            }
                            ExchangeBillState(billIdTemp, (int)billStateList[(int)BillPrinterState.SelectBill]);
                        }
                        message = string.Format("{0}等已联动为{1}状态!", selectBill.TableName, QuavenorEnums.GetDescription(billStateList[(int)BillPrinterState.SelectBill], false));
                    }
                }
                catch (Exception)
                {
                    message = "联台成功，账单打印错误";
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                throw new Exception("联台失败", ex);
            }
            return newBill;
        }

        /// <summary>
        /// billId only chooses the group to read, and its ConnectBill must contain deleteBillId. It
        /// is also passed to UpdateConnectBill, whose bill is returned. Any failure is logged and
        /// rethrown wrapped.
        /// </summary>
        public Bill TableDelConnectBill(int billId, int deleteBillId)
        {
            Bill updateBill;
            //删除联台
            try
            {
                Bill tempBill = GetBillById(billId);
                if (string.IsNullOrWhiteSpace(tempBill.ConnectBill))
                {
                    throw new Exception("账单已无联台");
                }
                List<string> connectBills = tempBill.ConnectBill.Split(',').ToList();
                if (!connectBills.Contains(deleteBillId.ToString()))
                {
                    throw new Exception("未在关联中找到此账单");
                }
                List<Bill> bills = new List<Bill>();
                // The removed bill leaves the group entirely, so its own link string is cleared.
                bills.Add(new Bill { Id = deleteBillId, ConnectBill = null });
                // List.Remove drops only the first matching string.
                connectBills.Remove(deleteBillId.ToString());
                // A group left with one bill is dissolved, and that bill's link is cleared too.
                // Example: "3,5" minus 5 leaves ["3"], so bill 3 gets null. "3,5,7" minus 5 gives
                // bill 3 "3,7" and bill 7 "7,3".
                bool isClearConnectBill = connectBills.Count == 1;
                foreach (string id in connectBills)
                {
                    int tempBilldId = 0;
                    if (int.TryParse(id, out tempBilldId))
                    {
                        Bill connectBill = new Bill { Id = tempBilldId, ConnectBill = isClearConnectBill ? null : SetBillConnect(connectBills, tempBilldId.ToString()) };
                        bills.Add(connectBill);
                    }
                }

                updateBill = DALContext.BillRepository.UpdateConnectBill(billId, bills);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                throw new Exception("删除联台失败", ex);
            }
            return updateBill;
        }
        /// <summary>
        /// 根据订单状态，换算出打印账单状态
        /// </summary>
        /// <param name="currentBillState"></param>
        /// <param name="selectBillState"></param>
        /// <returns></returns>
        private Dictionary<int, EnumBillState> SwitchPrint(int currentBillState, int selectBillState)
        {
            // Raises whichever bill lags to the other's state, in the order UnPrepare, Prepare,
            // RequireDish. The key says which side moves: SelectBill for the target, CynosureBill
            // for the current bill. Example: target Prepare with current UnPrepare gives
            // {CynosureBill: Prepare}. Pairs not listed, such as a target in UnPrepare with a
            // current bill in some other state, give an empty dictionary.
            Dictionary<int, EnumBillState> printState = new Dictionary<int, EnumBillState>();
            switch (selectBillState)
            {
                case (int)EnumBillState.UnPrepare:
                    switch (currentBillState)
                    {
                        case (int)EnumBillState.Prepare:
                            printState.Add((int)BillPrinterState.SelectBill, EnumBillState.Prepare);
                            break;
                        case (int)EnumBillState.RequireDish:
                            printState.Add((int)BillPrinterState.SelectBill, EnumBillState.RequireDish);
                            break;
                    }
                    break;
                case (int)EnumBillState.Prepare:
                    switch (currentBillState)
                    {
                        case (int)EnumBillState.UnPrepare:
                            printState.Add((int)BillPrinterState.CynosureBill, EnumBillState.Prepare);
                            break;
                        case (int)EnumBillState.RequireDish:
                            printState.Add((int)BillPrinterState.SelectBill, EnumBillState.RequireDish);
                            break;
                    }
                    break;
                case (int)EnumBillState.RequireDish:
                    switch (currentBillState)
                    {
                        case (int)EnumBillState.UnPrepare:
                        case (int)EnumBillState.Prepare:
                            printState.Add((int)BillPrinterState.CynosureBill, EnumBillState.RequireDish);
                            break;
                    }
                    break;
                // Any other target state is stored under NoPrint, parsed from its number.
                default:
                    EnumBillState billState;
                    Enum.TryParse<EnumBillState>(selectBillState.ToString(), out billState);
                    printState.Add((int)BillPrinterState.NoPrint, billState);
                    break;
            }
            return printState;
        }

        /// <summary>
        /// Enters the given state through the public action for it, and TableRequire prints its
        /// ticket here. Any state other than Prepare or RequireDish does nothing.
        /// </summary>
        private void ExchangeBillState(int billId, int state)
        {
            switch (state)
            {
                case (int)EnumBillState.Prepare:
                    TablePrepare(billId);
                    break;
                case (int)EnumBillState.RequireDish:
                    TableRequire(billId);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Joins the ids with commas, moves currentId to the front and keeps the others in list
        /// order. Example: ["5","8","9"] with "8" gives "5", then "8,5", then "8,5,9". An empty
        /// list gives null, and an absent currentId gives the plain join.
        /// </summary>
        private string SetBillConnect(List<string> billIds, string currentId)
        {
            List<string> bills = new List<string>();
            bills.AddRange(billIds);
            string connectBill = null;
            if (billIds.Any())
            {
                foreach (string bill in bills)
                {
                    // The first id seeds the string, so a currentId that is already first stays at
                    // the front.
                    if (string.IsNullOrWhiteSpace(connectBill))
                    {
                        connectBill = bill;
                    }
                    else if (bill == currentId)
                    {
                        connectBill = string.Format("{0},{1}", bill, connectBill);
                    }
                    else
                    {
                        connectBill += string.Format(",{0}", bill);
                    }

                }
            }
            return connectBill;
        }

        /// <summary>
        /// 产生新单
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableName"></param>
        /// <param name="customerNumber"></param>
        /// <param name="memo"></param>
        /// <param name="source"></param>
        /// <param name="payState"></param>
        /// <param name="paySource"></param>
        /// <param name="payAmout"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        private Bill GetNewBill(int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, int payState = 0, string paySource = "", decimal payAmout = 0, int state = (int)EnumBillState.UnPrepare)
        {
            //获取桌台等信息
            int tableCategoryId = 0;
            string tableCategoryName = "";
            int tableZoneId = 0;
            string tableZoneName = "";
            string serialNumber = "";
            // Table 0 means no physical table. Category and zone are not looked up, and the serial
            // number is made from tableName with a fixed suffix.
            if (!tableId.Equals(0))
            {
                // Loads every table and searches in memory. A missing table, or a missing category
                // or zone referenced by a nonzero id, throws.
                var tableList = DALContext.TableRepository.GetAll();
                var selectTable = tableList.FirstOrDefault(t => t.Id.Equals(tableId));
                if (selectTable == null)
                {
                    throw new Exception("未找到桌台");
                }
                if (!selectTable.CategoryId.Equals(0))
                {
                    var tableCategoryList = DALContext.TableCategoryRepository.GetAll();
                    TableCategory tableCategory = tableCategoryList.FirstOrDefault(t => t.Id.Equals(selectTable.CategoryId));
                    if (tableCategory == null)
                    {
                        throw new Exception("未找到桌台分类");
                    }
                    tableCategoryId = tableCategory.Id;
                    tableCategoryName = tableCategory.Name;
                }
                if (!selectTable.TableZoneId.Equals(0))
                {
                    var tableZoneList = DALContext.TableZoneRepository.GetAll();
                    TableZone tableZone = tableZoneList.FirstOrDefault(t => t.Id.Equals(selectTable.TableZoneId));
                    if (tableZone == null)
                    {
                        throw new Exception("未找到桌台区域");
                    }
                    tableZoneId = tableZone.Id;
                    tableZoneName = tableZone.Name;
                }
            }
            else
            {
                serialNumber = string.Format("{0}(堂食)", tableName);
            }

            // Id is not set, so the returned bill is unsaved with Id 0. StartTime and ModifyTime
            // each read the local clock separately.
            var newBill = new Bill
            {
                TableId = tableId,
                TableName = tableName,
                State = state,
                EmployeeId = employeeId,
                EmployeeTitle = employeeTitle,
                StartTime = DateTime.Now,
                CustomerNumber = customerNumber,
                Memo = memo,
                TableCategoryId = tableCategoryId,
                TableCategoryName = tableCategoryName,
                TableZoneId = tableZoneId,
                TableZoneName = tableZoneName,
                ModifyTime = DateTime.Now,
                PayState = payState,
                PaySource = paySource,
                PayAmount = payAmout,
                SerialNumber = serialNumber
            };
            // Case order does not matter in a C# switch. The three named sources set their own
            // flag, and any other value marks the bill as from the cash register, so exactly one
            // flag is set.
            switch (source)
            {
                default:
                    newBill.IsFromCashRegister = true;
                    break;
                case (int)EnumOrderFrom.FromMobile:
                    newBill.IsFromMobile = true;
                    break;
                case (int)EnumOrderFrom.FromPad:
                    newBill.IsFromPad = true;
                    break;
                case (int)EnumOrderFrom.FromPDA:
                    newBill.IsFromPDA = true;
                    break;
            }
            return newBill;
        }

        /// <summary>
        /// 判断菜品能否进行转移
        /// </summary>
        /// <param name="billId">账单Id</param>
        /// <param name="copyBillDishList">输出需要转移的菜品</param>
        /// <param name="copyToBillId">转移到的账单Id</param>
        /// <param name="copyToEmployeeId"></param>
        /// <param name="copyToEmployeeName"></param>
        /// <returns>是否能复制</returns>
        private bool HasCopyBillDishList(int billId, out IList<BillDish> copyBillDishList, out IList<BillPackageDish> copyBillPackageDishList, out IList<BillDishMaterial> copyBillDishMaterialList
            , int copyToBillId = -1, int copyToEmployeeId = -1, string copyToEmployeeName = null)
        {
            // convert turns true as soon as a dish group is picked for copying, which happens
            // before the sold-out checks, so true alone does not show that any row was added.
            bool convert = false;
            copyBillDishList = new List<BillDish>();
            copyBillPackageDishList = new List<BillPackageDish>();
            copyBillDishMaterialList = new List<BillDishMaterial>();
            // Materials and package dishes are loaded once for the whole bill and filtered per
            // dish inside the loop.
            var billDishMaterialList = GetBillDishMaterialList(billId, 0);
            var billPackageDishList = GetBillPackageDishList(billId, -1, null);
            try
            {
                //账单菜品列表
                IList<BillDish> billDishList = GetBillDishListByBillId(billId);
                //赠菜判断
                var giveDishNameDict = new Dictionary<string, float>();
                // These two dictionaries record groups already cloned: by CopyCode for package
                // dishes and by name plus price for the others. This makes each group yield one
                // clone.
                var giveDishCopyCodeDict = new Dictionary<string, float>();
                var soldoutDishList = DALContext.DishRepository.GetListByIsSoldout();//估清的菜品
                // Holds sold-out quantities taken by accepted clones across all dishes; it is
                // passed to SetSoldoutThread after the loop.
                var soldoutDishCanOrderNumDict = new Dictionary<int, float>();//缓存估清的菜品点菜数量

                foreach (BillDish item in billDishList)
                {
                    if (item.Number <= 0) continue;//菜品数量为0不用赠菜
                    bool isGive = true;
                    // Despite its name, previousPrice holds a quantity: the summed Number of every
                    // row in the same group.
                    float? previousPrice = 0;//相同菜品的数量合计
                    Guid guid = Guid.NewGuid();
                    string newCopyCode = guid.ToString();//转到一道菜新的编号
                    if (item.IsPackage)
                    {
                        // Package rows group by dish, price and CopyCode, so separate orders of
                        // the same package stay separate.
                        previousPrice = billDishList.Where(n => n.DishId == item.DishId && n.Price.Equals(item.Price) && n.CopyCode == item.CopyCode).Sum(n => n.Number);
                    }
                    else
                    {
                        // Example: two rows of one dish at price 12 with Number 2 and 3 sum to 5.
                        // The first row is cloned with Number 5, and the second is skipped by the
                        // name check.
                        previousPrice = billDishList.Where(n => n.DishId == item.DishId && n.Price.Equals(item.Price)).Sum(n => n.Number);
                    }
                    if (previousPrice > 0 && previousPrice != null)
                    {
                        if (item.IsPackage)
                        {
                            // A package CopyCode seen before is cloned again only when this row's
                            // price differs from the price first stored for it.
                            if (giveDishCopyCodeDict.Keys.Contains(item.CopyCode))
                            {
                                if (!item.Price.Equals(giveDishCopyCodeDict[item.CopyCode]))
                                {
                                    isGive = false;
                                }
                            }
                            else
                            {
                                isGive = false;
                                giveDishCopyCodeDict.Add(item.CopyCode, item.Price);
                            }
                        }
                        else
                        {
                            // The key is the dish name joined directly to the price text.
                            string dishnameCopycode = string.Format("{0}{1}", item.DishName, item.Price);
                            if (!giveDishNameDict.Keys.Contains(dishnameCopycode))
                            {
                                isGive = false;
                                giveDishNameDict.Add(dishnameCopycode, item.Price);
                            }
                        }

                        if (!isGive)
                        {
                            convert = true;
                            // The clone gets a fresh GUID CopyCode, which its package and material
                            // clones share, and the group total as Number.
                            var copyBillDish = CloneBillDish(item, copyToBillId, copyToEmployeeId, copyToEmployeeName, newCopyCode, previousPrice.Value);
                            #region 估清判断
                            // Sub-dish reservations and clones go into temporary collections and
                            // are merged only if the main dish also passes, so a rejected dish
                            // leaves nothing behind.
                            var soldoutDishCanOrderNumDictTemp = new Dictionary<int, float>();
                            var copyBillPackageDishListTemp = new List<BillPackageDish>();
                            var copyBillDishMaterialListTemp = new List<BillDishMaterial>();
                            int dishState = 0;
                            if (item.IsPackage)
                            {
                                // Sub-dishes match on the source CopyCode and on PackageId equal
                                // to this dish's DishId.
                                var packDish = billPackageDishList.Where(p => p.CopyCode.Equals(item.CopyCode) && p.PackageId.Equals(item.DishId));//套餐菜
                                bool isVerify = true;
                                foreach (BillPackageDish tempBillPackageDish in packDish)
                                {
                                    var billPackageDish = CloneBillPackageDish(tempBillPackageDish, copyToBillId, copyToEmployeeId,-1, newCopyCode);
                                    // Each sub-dish is checked for its Amount times the copied
                                    // quantity. Only an explicit false rejects; null passes.
                                    bool? isCopy = VerifySoldoutDish(billPackageDish.DishId, billPackageDish.Amount * copyBillDish.Number, soldoutDishList, soldoutDishCanOrderNumDict, ref soldoutDishCanOrderNumDictTemp, out dishState);
                                    if (isCopy.HasValue && !isCopy.Value)
                                    {
                                        isVerify = false;
                                        break;
                                    }
                                    copyBillPackageDishListTemp.Add(billPackageDish);
                                }
                                if (!isVerify)
                                {
                                    // One sold-out sub-dish drops the whole package dish,
                                    // including its materials and main row.
                                    continue;
                                }
                            }
                            if (item.IsMaterial)
                            {
                                var materialList = billDishMaterialList.Where(m => m.CopyCode.Equals(item.CopyCode));
                                foreach (BillDishMaterial tempBillDishMaterial in materialList)
                                {
                                    copyBillDishMaterialListTemp.Add(CloneBillDishMaterial(tempBillDishMaterial, copyToBillId, copyToEmployeeId, newCopyCode));
                                }
                            }

                            // The main dish is checked against the running dictionary itself,
                            // passed by reference.
                            bool? issoldout = VerifySoldoutDish(copyBillDish.DishId, copyBillDish.Number, soldoutDishList, ref soldoutDishCanOrderNumDict, out dishState);
                            // The dish is accepted unless the check returned false. The temporary
                            // sub-dish quantities are then merged, and all clones for this dish
                            // are added together.
                            if (!(issoldout.HasValue && !issoldout.Value))
                            {
                                SetSoldoutCacheDict(ref soldoutDishCanOrderNumDict, soldoutDishCanOrderNumDictTemp);
                                copyBillDishList.Add(copyBillDish);
                                foreach (BillPackageDish tempPackageDish in copyBillPackageDishListTemp)
                                {
                                    copyBillPackageDishList.Add(tempPackageDish);
                                }
                                foreach (BillDishMaterial tempMaterial in copyBillDishMaterialListTemp)
                                {
                                    copyBillDishMaterialList.Add(tempMaterial);
                                }
                            }
                            #endregion
                        }
                    }
                }
                SetSoldoutThread(soldoutDishCanOrderNumDict);

            }
            catch (Exception)
            {
                throw;
            }
            return convert;
        }

        /// <summary>
        /// 克隆BillDish
        /// </summary>
        /// <param name="billDish">被克隆BillDish</param>
        /// <param name="billId">要克隆到的账单Id</param>
        /// <returns></returns>
        private BillDish CloneBillDish(BillDish billDish, int billId = -1, int employeeId = -1,string employeeTitle = null, string copyCode = null, float number = 0)
        {
            // ToObject produces the copy. Each override applies only when its argument differs
            // from its default: -1 for ids, a blank copy code, or 0 for number. employeeTitle is
            // written only together with employeeId.
            BillDish copyBillDish = billDish.ToObject<BillDish>();
            if (!billId.Equals(-1)) copyBillDish.BillId = billId;
            if (!employeeId.Equals(-1))
            {
                copyBillDish.EmployeeId = employeeId;
                copyBillDish.EmployeeName = employeeTitle;
            }
            if (!string.IsNullOrWhiteSpace(copyCode))
            {
                copyBillDish.CopyCode = copyCode;
            }
            if (!number.Equals(0))
            {
                copyBillDish.Number = number;
            }
            return copyBillDish;
        }

        /// <summary>
        /// 克隆BillPackageDish
        /// </summary>
        /// <param name="billPackageDish">被克隆BillPackageDish</param>
        /// <param name="billId">账单Id</param>
        /// <param name="employeeId"></param>
        /// <param name="packageId">套餐Id</param>
        /// <param name="copyCode">复制码</param>
        /// <returns></returns>
        private BillPackageDish CloneBillPackageDish(BillPackageDish billPackageDish, int billId = -1, int employeeId = -1, int packageId = -1, string copyCode = null)
        {
            // Same pattern as CloneBillDish; employeeId goes into CreateUser, and -1 or a blank
            // copy code leaves the copied value.
            BillPackageDish newBillPackageDish = billPackageDish.ToObject<BillPackageDish>();
            if (!billId.Equals(-1)) newBillPackageDish.BillId = billId;
            if (!employeeId.Equals(-1)) newBillPackageDish.CreateUser = employeeId;
            if (!packageId.Equals(-1)) newBillPackageDish.PackageId = packageId;
            if (!string.IsNullOrWhiteSpace(copyCode))
            {
                newBillPackageDish.CopyCode = copyCode;
            }
            return newBillPackageDish;
        }

        /// <summary>
        /// 克隆BillDishMaterial
        /// </summary>
        /// <param name="billDishMaterial">被克隆BillDishMaterial</param>
        /// <param name="billId">账单Id</param>
        /// <param name="employeeId"></param>
        /// <param name="copyCode">复制码</param>
        /// <returns></returns>
        private BillDishMaterial CloneBillDishMaterial(BillDishMaterial billDishMaterial, int billId = -1, int employeeId = -1, string copyCode = null)
        {
            // Same pattern: -1 ids and a blank copy code keep the copied values, and employeeId
            // goes into CreateUser.
            BillDishMaterial newBillMaterial = billDishMaterial.ToObject<BillDishMaterial>();
            if (!billId.Equals(-1))
                newBillMaterial.BillId = billId;
            if (!employeeId.Equals(-1))
                newBillMaterial.CreateUser = employeeId;
            if (!string.IsNullOrWhiteSpace(copyCode))
            {
                newBillMaterial.CopyCode = copyCode;
            }
            return newBillMaterial;
        }

        /// <summary>
        /// 修改账单的消费人数和备注
        /// </summary>
        /// <param name="billId">账单Id</param>
        /// <param name="customerNumber">消费人数</param>
        /// <param name="customMemo">额外备注</param>
        /// <returns></returns>
        public bool TableModifyCustomInfo(int billId, int customerNumber, string customMemo)
        {
            // Passes 0 and null as the table arguments of the shared Update call. Success means
            // the repository returned a bill.
            Bill currentBill = DALContext.BillRepository.Update(billId, 0, null, customerNumber, customMemo);
            return (currentBill != null);
        }

        /// <summary>
        /// 修改账单信息
        /// </summary>
        /// <param name="billId">账单Id</param>
        /// <param name="tableId">桌台Id</param>
        /// <param name="tableName">桌台名称</param>
        /// <param name="customerNumber">消费人数</param>
        /// <param name="customMemo">额外备注</param>
        /// <returns></returns>
        public bool TableModifyBillInfo(int billId, int tableId, string tableName, int customerNumber, string customMemo)
        {
            // Success means the repository returned a bill.
            Bill currentBill = DALContext.BillRepository.Update(billId, tableId, tableName, customerNumber, customMemo);
            return (currentBill != null);
        }

        /// <summary>
        /// 备餐,并打印厨打单
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        public Bill TablePrepare(int billId)
        {
            // Only an UnPrepare bill can be prepared. Every exception, including the state
            // refusal, comes back wrapped.
            try
            {
                Bill currentBill = GetBillById(billId);
                if (currentBill == null)
                {
                    // An unknown bill gives null instead of an error.
                    return null;
                }
                int state = currentBill.State;
                if (!state.Equals((int)EnumBillState.UnPrepare))
                {
                    throw new Exception(string.Format("订单目前处于{0}状态。", QuavenorEnums.GetDescription(typeof(EnumBillState), state, false)));
                }
                // The new state is stored before the kitchen ticket prints, so a print failure
                // throws after the state is already written.
                currentBill = DALContext.BillRepository.Update(billId, (int)EnumBillState.Prepare);
                if (currentBill == null)
                {
                    return null;
                }
                var billDishList = GetBillDishListByBillId(billId);
                var billPackageList = GetBillPackageDishList(billId, -1, null);
                PrinterSetting.Instance.PrintKitchenTicketForPrepare(currentBill, billDishList.ToList(), null, billPackageList.ToList(), null, null, null);
                return currentBill;
            }
            catch (Exception ex)
            {
                throw new Exception("备菜失败!", ex);
            }
        }

        /// <summary>
        /// 催菜,并打印厨打单
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        public Bill TableRequire(int billId, bool printTicket = true )
        {
            // Allowed from UnPrepare or Prepare, so an unprepared bill goes straight to
            // RequireDish. Unlike TablePrepare, exceptions here are not wrapped.
            Bill currentBill = GetBillById(billId);
            if (currentBill == null)
            {
                return null;
            }
            int state = currentBill.State;
            if (!state.Equals((int)EnumBillState.UnPrepare) && !state.Equals((int)EnumBillState.Prepare))
            {
                throw new Exception(string.Format("订单目前处于{0}状态。", QuavenorEnums.GetDescription(typeof(EnumBillState), state, false)));
            }
            currentBill = DALContext.BillRepository.Update(billId, (int)EnumBillState.RequireDish);
            if (currentBill == null)
            {
                return null;
            }
            if (printTicket)
            {
                var billDishList = GetBillDishListByBillId(billId);
                var billPackageDishList = GetBillPackageDishList(billId, -1, null);
                // The printer gets a deep clone that carries the state before the change, while
                // the caller receives the updated bill.
                Bill tempBill = currentBill.DeepClone();
                tempBill.State = state;
                PrinterSetting.Instance.PrintKitchenTicketForRequired(tempBill, billDishList.ToList(), null, billPackageDishList.ToList(), null, null, null);
            }
            return currentBill;
        }

        /// <summary>
        /// 将给出的菜肴补齐套餐菜
        /// </summary>
        /// <param name="dishList"></param>
        /// <param name="billPackageDishList"></param>
        private void GetRelatedFoods(Bill currentBill, IList<BillDish> dishList, out List<BillPackageDish> billPackageDishList)
        {
            // Collects package sub-dishes for each package dish, querying by bill id, dish row id
            // and CopyCode. Non-package dishes add nothing, and an empty input gives an empty
            // list.
            billPackageDishList = new List<BillPackageDish>();
            foreach (var item in dishList)
            {
                if (item.IsPackage)
                {
                    var packageDish = GetBillPackageDishList(currentBill.Id, item.Id, item.CopyCode);
                    billPackageDishList.AddRange(packageDish);
                }
            }
        }
    }
}
