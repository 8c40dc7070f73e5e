/*
 * Handles order changes for restaurant bills. It merges duplicate dish lines, gives dishes free or
 * restores their price, moves or splits dishes onto another bill, marks a dish served, changes a
 * dish quantity, checks requests against sold-out stock, and opens bills for tables.
 * OrderTranferBillDish and TableBreakNewBill both go through BreakBill, which takes the requested
 * quantity from matching source lines, saves everything in one repository call and then prints a
 * transfer notice. OrderGivenBillDish calls DistantBillDishList on a deep clone to get the total
 * quantity before it reprices or splits lines. VerifySoldoutDish reserves quantities in a
 * dictionary the caller holds, SetSoldoutCacheDict adds to that dictionary, and SetSoldoutThread
 * saves a dictionary on a background thread. TableOpen, TablePosOpen and TableBookOpen each run
 * inside a lock on syncRoot.
 */
namespace Quavenor.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Quavenor.Contracts;
    using Quavenor.Contracts.Entry;
    using Quavenor.Contracts.ViewEntry;
    using Quavenor.Services.Printer;
    public partial class PosService : IPosService
    {
        /// <summary>
        /// 获取非重复菜品订单List
        /// filterGreaterThanZero:过滤退掉的菜品
        /// </summary>
        /// <param name="dishList"></param>
        /// <returns></returns>
        public List<BillDish> DistantBillDishList(IList<BillDish> dishList, bool filterGreaterThanZero = false)
        {
            // Stays empty and is returned as is when dishList is null or has no items.
            List<BillDish> returnDishList = new List<BillDish>();
            if (dishList != null && dishList.Any())
            {
                // Holds one key per bill and group already handled; only the keys are read, and
                // the BillId stored as the value is never used.
                Dictionary<string, int> dicPKH = new Dictionary<string, int>();
                foreach (var item in dishList)
                {
                    // Group key: a package is grouped by CopyCode, any other dish by name and
                    // price, so dish "Rice" at price 2 gives "Rice-2" and, for bill 15, the key
                    // "15-Rice-2".
                    var pk = item.IsPackage ? item.CopyCode : string.Format("{0}-{1}", item.DishName, item.Price);

                    // Only the first line of each group is kept as its representative; later lines
                    // with the same key are skipped.
                    if (!dicPKH.ContainsKey(string.Format("{0}-{1}", item.BillId, pk)))
                    {
                        // The total is a sum over the whole input list, matched on BillId, DishId
                        // and Price plus CopyCode (packages) or DishName, so lines of 2 and 1 for
                        // one dish on bill 15 give a total of 3.
                        var number = 0f;
                        if (item.IsPackage)
                            number = dishList.Where(n => n.BillId == item.BillId && n.DishId == item.DishId && n.Price.Equals(item.Price) && n.CopyCode == item.CopyCode)
                                                   .Sum(n => n.Number);
                        else
                            number = dishList.Where(n => n.BillId == item.BillId && n.DishId == item.DishId && n.Price.Equals(item.Price) && n.DishName.Equals(item.DishName))
                                                 .Sum(n => n.Number);
                        // Overwrites Number on the caller's own object, so callers that need their
                        // original quantities pass a copy, as OrderGivenBillDish does with
                        // DeepClone.
                        item.Number = number;
                        bool returnBool = false;
                        // With filterGreaterThanZero set, a group whose total is zero or below
                        // (order 2, return -2) is left out of the result.
                        if (filterGreaterThanZero && number <= 0)
                        {
                            returnBool = true;
                        }
                        if (!returnBool)
                        {
                            returnDishList.Add(item);
                        }
                        // The key is recorded even when the group was filtered out, so later lines
                        // of that group are not summed again.
                        dicPKH.Add(string.Format("{0}-{1}", item.BillId, pk), item.BillId);
                    }
                }
            }
            return returnDishList;
        }

        /// <summary>
        ///  赠送菜品
        /// </summary>
        /// <param name="billDish">billDish(数量为赠送数量)</param>
        /// <param name="employeeId">赠送员工ID</param>
        /// <param name="isGiven"></param>
        /// <returns></returns>
        public IList<BillDish> OrderGivenBillDish(BillDish billDish, int employeeId, float givenCount, bool isGiven = true)
        {
            try
            {
                // Collects existing lines to update and new lines (Id 0) in one list for
                // UpdateAndInsert.
                var updateAndInsertList = new List<BillDish>();
                IList<BillDish> billDishList = null;
                BillDish mergeDish = null;
                var isNew = false;
                // A State 0 dish is not stored yet, so the list holds only that dish and the
                // result is returned without saving.
                if (billDish.State.Equals(0))//state=0新增赠送菜品，只有一条
                {
                    billDishList = new List<BillDish>() { billDish };
                    //赠送的菜品就为billDish本身
                    mergeDish = billDish;
                    isNew = true;
                }
                else//已点菜品，可能多条
                {
                    // For an ordered dish the bill must exist; GetBillDishList supplies the stored
                    // lines of that dish, possibly several.
                    if (GetBillById(billDish.BillId) == null)
                        throw new Exception("无此账单");
                    billDishList = this.GetBillDishList(billDish);

                    // Merging a deep clone leaves the Number of the lines in billDishList
                    // untouched for the split below; the first merged group's total is the
                    // quantity that can be given.
                    var distantBillDishList = DistantBillDishList(ConvertClass.DeepClone<BillDish>(billDishList));
                    mergeDish = distantBillDishList.First();//去重赠送的菜品
                }
                // Example: merged total 3 and givenCount 4 throws below, while a givenCount equal
                // to the total is allowed.
                var unitNumber = mergeDish.Number;
                if (unitNumber < givenCount)
                {
                    throw new Exception("设置数量太多了");
                }

                foreach (var item in billDishList)
                {
                    // Match rule: a line of exactly the given count; for lines whose OrderModel is 3,
                    // CopyCode and Price must also equal the merged dish, whatever the name; for any
                    // other model, name and Price must match and CopyCode is ignored. The first such
                    // line whose CopyCode is not yet queued is repriced whole and the loop stops, so
                    // the split and remainder branches below run only when no line matches.
                    var selectBillDish = billDishList.FirstOrDefault(b => b.Number.Equals(givenCount) &&
                                                                        b.CopyCode == (item.OrderModel.Equals(3) ? mergeDish.CopyCode : b.CopyCode) &&
                                                                        b.Price.Equals(mergeDish.Price) &&
                                                                        b.DishName == (item.OrderModel.Equals(3) ? b.DishName : mergeDish.DishName));
                    // The CopyCode check stops a line from being matched again once an earlier
                    // pass has already queued a line with that CopyCode; an earlier pass will have
                    // lowered givenCount, so later matches use the reduced count.
                    if (selectBillDish != null && !updateAndInsertList.Any(n => n.CopyCode == selectBillDish.CopyCode))
                    {
                        // With isGiven false the line goes back to OriginalPrice, which undoes a
                        // gift; the discount rate is cleared in both cases.
                        selectBillDish.Price = isGiven ? 0 : selectBillDish.OriginalPrice;
                        selectBillDish.DiscountRate = 0;
                        updateAndInsertList.Add(selectBillDish);
                        break;
                    }

                    // Split: a line of 5 with 2 given keeps 3 at its price and gets a new line of
                    // 2 at the gift price.
                    if (item.Number > givenCount)
                    {
                        item.Number -= givenCount;
                        updateAndInsertList.Add(item);
                        // The copy is taken after Number was reduced, so its Number is set again
                        // on the next step.
                        var newBillDish = ConvertClass.ToObject<BillDish>(item);
                        newBillDish.Number = givenCount;
                        newBillDish.Price = isGiven ? 0 : newBillDish.OriginalPrice;
                        newBillDish.DiscountRate = 0;
                        // Id 0 makes the repository insert this line as a new one rather than
                        // update the source line.
                        newBillDish.Id = 0;
                        updateAndInsertList.Add(newBillDish);
                        break;
                    }
                    else
                    {
                        // The whole line is consumed: giving 3 over lines of 1 and 2 reprices the
                        // first, leaves givenCount at 2 and goes on to the next line.
                        item.Price = isGiven ? 0 : item.OriginalPrice;
                        item.DiscountRate = 0;
                        updateAndInsertList.Add(item);
                        givenCount -= item.Number;
                        // The loop stops once the count is used up exactly; otherwise it goes on
                        // through the remaining lines.
                        if (givenCount.Equals(0)) break;
                    }
                }

                // A new gift dish goes back to the caller unsaved, with its price set.
                if (isNew)
                    return updateAndInsertList;
                return DALContext.BillDishRepository.UpdateAndInsert(updateAndInsertList);
            }
            catch (Exception ex)
            {
                // Rethrows with the same message and keeps the original exception as the inner
                // exception.
                throw new Exception(ex.Message, ex);
            }
        }

        #region 账单功能
        /// <summary>
        /// 转菜下单
        /// </summary>
        /// <param name="tranferBillDishList"></param>
        /// <param name="billId"></param>
        /// <param name="tableId"></param>
        /// <param name="tableName"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeTitle"></param>
        /// <param name="customerNumber"></param>
        /// <param name="memo"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        /// <remarks>
        /// 1.转台菜品为退菜菜品
        /// 2.转台菜品为赠菜菜品
        /// 3.原台已划菜菜品
        /// </remarks>
        public Bill OrderTranferBillDish(IList<BillDish> tranferBillDishList, int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, int tranferBillId = 0)
        {
            Bill returnBill = null;
            try
            {
                // A tranferBillId of 0 makes BreakBill build a new bill for the target table; any
                // other value moves the dishes onto that existing bill.
                var newBill = BreakBill(billId, tableId, tableName, employeeId, employeeTitle, customerNumber, memo, source, tranferBillDishList, tranferBillId);

                // A null bill from BreakBill is reported as a failed transfer.
                if (newBill == null) { throw new Exception("菜品转台失败"); }
                returnBill = newBill;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            return returnBill;
        }
        /// <summary>
        /// 上桌
        /// </summary>
        /// <param name="billDishId"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <returns></returns>
        public BillDish OrderBeenOnBillDish(int billDishId, int employeeId, string employeeName)
        {
            try
            {
                var billDish = DALContext.BillDishRepository.Get(billDishId);
                if (billDish == null)
                {
                    throw new Exception("无此菜品");
                }
                //状态：0：新增菜品；1：下单发送给厨师；2：开始制作；3：Pos撤消；4：员工撤消，不允许撤消；5：划菜员划菜；
                billDish.SendEmployeeId = employeeId;
                billDish.SendEmployeeName = employeeName;
                billDish.State = (int)QuavenorEnums.EnumServiceProcessing.已上桌;
                // Only the employee, state and end time are written; Update receives just these
                // fields.
                billDish.BillEndTime = DateTime.Now;
                var returnBool = DALContext.BillDishRepository.Update(billDishId, billDish.SendEmployeeId, billDish.SendEmployeeName, billDish.State, billDish.BillEndTime);
                if (!returnBool)
                {
                    // The empty exception is caught below, as is "无此菜品", and every failure is
                    // rethrown as "划菜失败" with the cause as the inner exception.
                    throw new Exception();
                }
                return billDish;
            }
            catch (Exception ex)
            {
                throw new Exception("划菜失败", ex);
            }
        }
        /// <summary>
        /// 修正菜品数量
        /// </summary>
        /// <param name="billDishId"></param>
        /// <param name="employeeId"></param>
        /// <param name="dishNumber"></param>
        /// <returns></returns>
        public BillDish OrderModifyBillDishNumber(int billDishId, int employeeId, float dishNumber)
        {
            try
            {
                var billDish = DALContext.BillDishRepository.Get(billDishId);
                if (billDish == null)
                {
                    throw new Exception("无此菜品");
                }
                // Only the returned object and the stored Number change; dishNumber is taken as
                // given, with no range check.
                billDish.Number = dishNumber;

                var returnBool = DALContext.BillDishRepository.UpdateNumber(billDishId, dishNumber);
                if (!returnBool)
                {
                    throw new Exception("称重失败");
                }
                return billDish;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// 校验菜品是否沽清
        /// </summary>
        /// <param name="dishId"></param>
        /// <param name="setNumber"></param>
        /// <param name="dishSoldoutList"></param>
        /// <returns></returns>
        public bool? VerifySoldoutDish(int dishId, float setNumber, IList<Dish> dishSoldoutList, ref Dictionary<int, float> cacheSoldoutDict, out int lastNumber)
        {
            // Returns null when the dish is not in dishSoldoutList, false when the request exceeds
            // what remains, and true after reserving it. Example: RemainNumber 10, cached 4,
            // request 3 leaves 6, reserves 3 (cache becomes 7) and sets lastNumber 3; a request of
            // 7 returns false with lastNumber 6 and the cache unchanged.
            lastNumber = 0;
            var dishInfo = dishSoldoutList.FirstOrDefault(c => c.Id == dishId);
            if (dishInfo == null) return null;
            var remainNumber = dishInfo.RemainNumber;
            if (cacheSoldoutDict.ContainsKey(dishId))
            {
                // The cached amount is cast to int before subtracting, so a cached 2.5 subtracts
                // only 2.
                remainNumber = remainNumber - (int)cacheSoldoutDict[dishId];
            }
            if (setNumber > remainNumber)
            {
                lastNumber = (int)remainNumber;
                return false;
            }
            // The reservation is added only when the request fits, so a refused request uses up
            // nothing.
            this.SetSoldoutCacheDict(ref cacheSoldoutDict, dishId, setNumber);
            lastNumber = (int)(remainNumber - setNumber);
            return true;
        }
        /// <summary>
        /// 校验菜品是否沽清
        /// </summary>
        /// <param name="dishId"></param>
        /// <param name="setNumber"></param>
        /// <param name="dishSoldoutList"></param>
        /// <returns></returns>
        public bool? VerifySoldoutDish(int dishId, float setNumber, IList<Dish> dishSoldoutList, Dictionary<int, float> contrastSoldoutDict, ref Dictionary<int, float> cacheSoldoutDict, out int lastNumber)
        {
            // Same check as the overload above, but contrastSoldoutDict is also subtracted. It is
            // only read, so only cacheSoldoutDict receives the new reservation. Example: remain
            // 10, cached 2, contrast 3, request 6 returns false with lastNumber 5.
            lastNumber = 0;
            var dishInfo = dishSoldoutList.FirstOrDefault(c => c.Id == dishId);
            if (dishInfo == null) return null;
            var remainNumber = dishInfo.RemainNumber;
            if (cacheSoldoutDict.ContainsKey(dishId))
            {
                remainNumber = remainNumber - (int)cacheSoldoutDict[dishId];
            }
            if (contrastSoldoutDict.ContainsKey(dishId))
            {
                remainNumber = remainNumber - (int)contrastSoldoutDict[dishId];
            }
            if (setNumber > remainNumber)
            {
                lastNumber = (int)remainNumber;
                return false;
            }
            this.SetSoldoutCacheDict(ref cacheSoldoutDict, dishId, setNumber);
            lastNumber = (int)(remainNumber - setNumber);
            return true;
        }
        /// <summary>
        /// 缓存沽清
        /// </summary>
        /// <param name="refershSoldoutDict"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetSoldoutCacheDict(ref Dictionary<int, float> refershSoldoutDict, int key, float value)
        {
            // A null dictionary makes this a no-op; otherwise amounts for the same dish add up, so
            // 2 then 3 for dish 8 leave 5.
            if (refershSoldoutDict == null) return;
            if (refershSoldoutDict.ContainsKey(key))
            {
                refershSoldoutDict[key] = refershSoldoutDict[key] + value;
            }
            else
            {
                refershSoldoutDict.Add(key, value);
            }
        }
        /// <summary>
        /// 缓存沽清
        /// </summary>
        /// <param name="refershSoldoutDict"></param>
        /// <param name="addSoldoutDict"></param>
        public void SetSoldoutCacheDict(ref Dictionary<int, float> refershSoldoutDict, Dictionary<int, float> addSoldoutDict)
        {
            // Adds every entry of addSoldoutDict into refershSoldoutDict, summing keys present in
            // both; either argument null does nothing.
            if (addSoldoutDict == null || refershSoldoutDict == null) return;
            foreach (var item in addSoldoutDict)
            {
                int dishId = item.Key;
                float setNumber = item.Value;
                if (refershSoldoutDict.ContainsKey(dishId))
                {
                    refershSoldoutDict[dishId] = refershSoldoutDict[dishId] + setNumber;
                }
                else
                {
                    refershSoldoutDict.Add(dishId, setNumber);
                }
            }
        }

        /// <summary>
        ///  后台保存沽清
        /// </summary>
        /// <param name="cacheSoldoutDict"></param>
        public void SetSoldoutThread(Dictionary<int, float> cacheSoldoutDict)
        {
            try
            {
                // An empty dictionary starts no thread; a null one throws inside Any, and the
                // outer catch swallows that.
                if (cacheSoldoutDict.Any())
                {
                    //保存沽清
                    new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                    {
                        try
                        {
                            DALContext.DishRepository.UpdateBySoldOutList(cacheSoldoutDict);
                            // The SoldOut version is raised only after the stock is saved, so
                            // clients that watch it reload the new counts.
                            this.UpdateVersion(QuavenorEnums.EnumVersionType.SoldOut.ToString());
                        }
                        catch (Exception) { }
                    })) { IsBackground = true, Name = "PosService(UpdateSoldOutNumber)" }.Start();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 开台
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableName"></param>
        /// <param name="employeeId"></param>
        /// <param name="customerNumber"></param>
        /// <param name="memo"></param>
        /// <param name="source"></param>
        /// <param name="payState"></param>
        /// <param name="paySource"></param>
        /// <param name="payAmout"></param>
        /// <returns></returns>
        public Bill TableOpen(int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source, int payState = (int)QuavenorEnums.PayBillState.NotPaid, string paySource = "", decimal payAmout = 0)
        {
            Bill bill = null;
            // The lock makes the existing-bill check and the insert one step against the other
            // methods that lock syncRoot.
            lock (syncRoot)
            {
                try
                {
                    var tableBillList = this.GetBillListByTableId(tableId);
                    // Any bill already on the table stops the open; TableAddNewBill is the path
                    // that adds another bill to an occupied table.
                    if (tableBillList.Any())
                    {
                        throw new Exception("此桌台已有账单");
                    }
                    // The bill starts in the 进行中 state with the given payment state, source and
                    // amount.
                    var newbill = GetNewBill(tableId, tableName, employeeId, employeeTitle, customerNumber, memo, source, payState, paySource, payAmout, (int)QuavenorEnums.EnumServiceProcessing.进行中);
                    bill = DALContext.BillRepository.Insert(newbill);
                }
                catch (Exception ex)
                {
                    // Every failure, including the existing-bill case, is rethrown as "开台失败" with
                    // the cause inside.
                    throw new Exception("开台失败", ex);
                }
            }
            return bill;
        }
        /// <summary>
        /// 餐桌账单
        /// </summary>
        /// <param name="posBill"></param>
        /// <param name="state">账单状态</param>
        /// <param name="billDishList">菜品列表</param>
        /// <param name="billPackageDishList"></param>
        /// <param name="billDishMaterialList"></param>
        /// <returns></returns>
        public Contracts.Entry.Bill TablePosOpen(Contracts.Entry.Bill posBill, int state, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList, IList<BillDishMaterial> billDishMaterialList)
        {
            Bill bill = null;
            lock (syncRoot)
            {
                try
                {
                    // The bill's own State is replaced by the state argument before it is saved.
                    posBill.State = state;
                    IList<BillDish> billInsertDishList;
                    IList<BillPackageDish> billInsertPackageDishList;
                    IList<BillDishMaterial> billInsertMaterialDishList;
                    var isInsert = true;
                    // Turns the incoming dish, package and material lists into the three lists to
                    // insert, which are both saved and printed below.
                    ParseBillDishList(posBill, posBill.EmployeeId, posBill.EmployeeTitle,
                        billDishList, billPackageDishList, billDishMaterialList,
                        out billInsertDishList, out billInsertPackageDishList, out billInsertMaterialDishList, isInsert);

                    // The bill and all its lines are saved in one repository call; a null result
                    // counts as a failed order.
                    bill = DALContext.BillRepository.UpdateAndInsert(posBill, billInsertDishList, billInsertPackageDishList, billInsertMaterialDishList);

                    if (bill == null)
                    {
                        throw new Exception("下单失败");
                    }

                    // Printing runs only after the save succeeded, and only for the newly inserted
                    // dish and package lines.
                    PrintBillDishSwitch(bill, billInsertDishList, billInsertPackageDishList);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }
            return bill;
        }
        /// <summary>
        /// 预定开台
        /// </summary>
        /// <param name="tableList">桌台</param>
        /// <param name="isConnect">是否并台</param>
        /// <param name="employeeId">员工Id</param>
        /// <param name="employeeTitle"></param>
        /// <param name="memo"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public Dictionary<int, Bill> TableBookOpen(List<Table> tableList, bool isConnect, int employeeId, string employeeTitle, string memo, int source)
        {
            Dictionary<int, Bill> dictionary = null;
            lock (syncRoot)
            {
                var billList = new List<Bill>();
                try
                {
                    // An empty tableList inserts nothing and returns null rather than an empty
                    // dictionary.
                    if (tableList.Any())
                    {
                        // Occupied tables are rejected only when isConnect is set and more than
                        // one table is given; a single table, or any unconnected list, is opened
                        // without checking.
                        var groupCount = tableList.Count > 1;
                        foreach (var item in tableList)
                        {
                            if (isConnect)
                            {
                                if (groupCount)
                                {
                                    var tableBillList = this.GetBillListByTableId(item.Id);
                                    if (tableBillList.Any())
                                    {
                                        throw new Exception("此桌台已有账单");
                                    }
                                }
                            }
                            // The customer count is each table's MaxSeats; payment state 0, empty
                            // pay source and zero amount are passed.
                            var bill = GetNewBill(item.Id, item.Name, employeeId, employeeTitle, item.MaxSeats, memo, source, 0, "", 0, (int)QuavenorEnums.EnumServiceProcessing.进行中);
                            billList.Add(bill);
                        }
                        // All bills go to the repository in one call, together with isConnect.
                        dictionary = DALContext.BillRepository.Insert(billList, isConnect);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }
            return dictionary;
        }
        /// <summary>
        /// 搭台
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tableName"></param>
        /// <param name="employeeId"></param>
        /// <param name="customerNumber"></param>
        /// <param name="memo"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public Bill TableAddNewBill(int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source)
        {
            Bill returnBill = null;
            try
            {
                // No existing-bill check is done here, so the new bill is added next to any that
                // the table already has.
                var bill = GetNewBill(tableId, tableName, employeeId, employeeTitle, customerNumber, memo, source, 0, "", 0, (int)QuavenorEnums.EnumServiceProcessing.进行中);
                returnBill = DALContext.BillRepository.Insert(bill);
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as "搭台失败" with the cause as the inner exception.
                throw new Exception("搭台失败", ex);
            }
            return returnBill;
        }
        /// <summary>
        /// 拆单
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="breakDishList"></param>
        /// <returns></returns>
        private Bill BreakBill(int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source,
                                   IList<BillDish> breakDishList, int breakBillId = 0)
        {
            Bill returnBill = null;
            try
            {
                var bill = GetBillById(billId);
                if (bill == null)
                {
                    throw new Exception("无此账单");
                }

                // An empty selection is refused before any bill or line is read.
                if (!breakDishList.Any())
                {
                    throw new Exception("未选择任何菜品!");
                }

                Bill newBill;
                // With breakBillId 0 an unsaved bill is built for the target table with the source
                // bill's state; otherwise the existing target bill must be found.
                if (breakBillId.Equals(0))
                {
                    var state = bill.State;
                    newBill = GetNewBill(tableId, tableName, employeeId, employeeTitle, customerNumber, memo, source, 0, "", 0, state);
                }
                else
                {
                    newBill = GetBillById(breakBillId);
                    if (newBill == null)
                    {
                        throw new Exception("新桌台获取错误");
                    }
                }
                #region 拆台账单移交
                // Source lines are consumed in list order. tougheList gets lines moved whole and
                // relieveList gets lines left with a reduced Number.
                var dishList = this.GetBillDishListByBillId(billId);
                var relieveList = new List<BillDish>();//释放数量的菜品
                var tougheList = new List<BillDish>();//拆分掉的菜品
                float unitNumber;
                foreach (var bill_dish in breakDishList)
                {
                    if (bill_dish.IsPackage)
                    {
                        // A package is matched on DishId, Price and CopyCode, so only that copy of
                        // the package is taken from.
                        var packageDishList = dishList.Where(n => n.DishId == bill_dish.DishId && n.Price.Equals(bill_dish.Price) && n.CopyCode == bill_dish.CopyCode).ToList();
                        if (packageDishList.Any())
                        {
                            // Example: lines of 2 and 3 and a request of 4. The first gives change
                            // -2, so it is moved whole and 2 remain; the second gives change 1, so
                            // it is reduced to 1 and the loop stops.
                            unitNumber = bill_dish.Number;

                            foreach (var sameDish in packageDishList)
                            {
                                // Lines of zero or less are skipped and never moved or reduced.
                                if (sameDish.Number <= 0) continue;
                                var change = sameDish.Number - unitNumber;
                                if (change.Equals(0))
                                {
                                    tougheList.Add(sameDish);
                                    unitNumber = 0;
                                    break;
                                }
                                else if (change < 0)
                                {
                                    unitNumber -= sameDish.Number;
                                    tougheList.Add(sameDish);
                                }
                                else if (change > 0)
                                {
                                    sameDish.Number -= unitNumber;
                                    relieveList.Add(sameDish);
                                    unitNumber = 0;
                                    break;
                                }
                            }

                            // If the matched lines hold less than requested (total 5, request 6),
                            // this throws before anything is saved.
                            if (!unitNumber.Equals(0))
                            {
                                throw new Exception("设置数量太多了");
                            }
                        }
                        // Packages skip the plain-dish match below. A selected dish with no
                        // matching line raises no error and is still passed on in breakDishList.
                        continue;
                    }
                    // A plain dish is matched on DishId and Price only; name and CopyCode are
                    // ignored here.
                    var cacheList = dishList.Where(n => n.DishId == bill_dish.DishId && n.Price.Equals(bill_dish.Price)).ToList();
                    if (cacheList.Any())
                    {
                        unitNumber = bill_dish.Number;

                        foreach (var sameDish in cacheList)
                        {
                            if (sameDish.Number <= 0) continue;
                            var change = sameDish.Number - unitNumber;
                            if (change.Equals(0))
                            {
                                tougheList.Add(sameDish);
                                unitNumber = 0;
                                break;
                            }
                            else if (change < 0)
                            {
                                unitNumber -= sameDish.Number;
                                tougheList.Add(sameDish);
                            }
                            else if (change > 0)
                            {
                                sameDish.Number -= unitNumber;
                                relieveList.Add(sameDish);
                                unitNumber = 0;
                                break;
                            }
                        }

                        if (!unitNumber.Equals(0))
                        {
                            throw new Exception("设置数量太多了");
                        }
                    }
                }

                #endregion

                // The repository receives the target bill, the selected lines, the lines moved
                // whole and the reduced lines in one call.
                returnBill = DALContext.BillRepository.UpdateAndInsert(newBill, breakDishList, tougheList, relieveList);//转菜
                if (returnBill == null)
                {
                    throw new Exception("更新账单失败");
                }

                // Lines already in the 已上桌 state are left off the notice; it prints the source
                // bill with the target table's name.
                var printList = breakDishList.Where(d => !d.State.Equals((int)QuavenorEnums.EnumServiceProcessing.已上桌)).ToList();
                Printer.PrinterSetting.Instance.PrintBill("转台通知单", bill, printList, null, null, null, tableName, null);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            return returnBill;
        }
        /// <summary>
        /// 拆单
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="breakDishList"></param>
        /// <returns></returns>
        public Bill TableBreakNewBill(int billId, int tableId, string tableName, int employeeId, string employeeTitle, int customerNumber, string memo, int source,
                                   IList<BillDish> breakDishList, int breakBillId = 0)
        {
            Bill returnBill = null;
            try
            {
                // BreakBill with breakBillId 0 splits the dishes onto a new bill, while a non-zero
                // value moves them onto that existing bill.
                returnBill = BreakBill(billId, tableId, tableName, employeeId, employeeTitle, customerNumber, memo, source, breakDishList, breakBillId);
                if (returnBill == null)
                {
                    throw new Exception("拆单失败");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            return returnBill;
        }
        #endregion
    }
}
