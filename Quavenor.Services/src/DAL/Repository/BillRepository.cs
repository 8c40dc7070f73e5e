/*
 * Reads and writes restaurant bills and their child rows (dishes, package dishes, dish materials,
 * payments, promotions, free and cooperation records) in a SQLite database, using one DAO per
 * table. Operations that touch several tables open a DatabaseHelper, begin a transaction and hand
 * its Command to each DAO call. They then commit, or roll back in the catch. Reverse checkout
 * copies a bill and its children into the parallel Re history tables before reopening the bill.
 * GetUnFinishedBillList caches its result under the key "Bill", and the writing methods that
 * remove that key make the next read reload it from the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
using System.Data.Common;
using static Quavenor.Contracts.QuavenorEnums;
using System.ServiceModel;
using Quavenor.Common;

namespace Quavenor.Services.DAL.Repository
{
    /// <summary>
    /// Implements IRepository&lt;Bill&gt;. Each instance builds its own DAO set in the constructor
    /// and keeps no other fields, so the only state shared between calls is the "Bill" cache entry.
    /// </summary>
    public class BillRepository : IRepository<Bill>
    {
        /// <summary>
        /// DAOs for the live bill tables. Methods that write several tables pass them a
        /// DatabaseHelper's Command so those calls run inside that helper's transaction.
        /// </summary>
        private BillDao billDao;
        private BillDishDao billDishDao;
        private BillPackageDishDao billPackageDishDao;
        private BillPaymentDao billPaymentDao;
        private BillDishMaterialDao billDishMaterialDao;
        private BillCooperationDao billCooperationDao;
        private BillFreeDao billFreeDao;
        private BillDishPromotionDao billDishPromotionDao;

        /// <summary>
        /// DAOs for the reverse-checkout history tables. BillRevert and BillsRevert insert into
        /// them and give each copied child row the id of the new history bill, not the live bill
        /// id.
        /// </summary>
        private BillReDao billReDao;
        private BillReDishDao billReDishDao;
        private BillRePackageDishDao billRePackageDishDao;
        private BillReDishMaterialDao billReDishMaterialDao;
        private BillReDishPromotionDao billReDishPromotionDao;
        private BillRePaymentDao billRePaymentDao;
        private BillReCooperationDao billReCooperationDao;
        private BillReFreeDao billReFreeDao;

        /// <summary>
        /// Creates every DAO eagerly. No connection is kept on the repository; each method opens
        /// its own DatabaseHelper in a using block.
        /// </summary>
        public BillRepository()
        {
            this.billDao = new BillDao();
            this.billDishDao = new BillDishDao();
            this.billPackageDishDao = new BillPackageDishDao();
            this.billPaymentDao = new BillPaymentDao();
            this.billDishMaterialDao = new BillDishMaterialDao();
            this.billCooperationDao = new BillCooperationDao();
            this.billFreeDao = new BillFreeDao();
            this.billReDao = new BillReDao();
            this.billRePaymentDao = new BillRePaymentDao();
            this.billDishPromotionDao = new BillDishPromotionDao();

            this.billReDao = new BillReDao();
            this.billReDishDao = new BillReDishDao();
            this.billRePackageDishDao = new BillRePackageDishDao();
            this.billReDishMaterialDao = new BillReDishMaterialDao();
            this.billReDishPromotionDao = new BillReDishPromotionDao();
            this.billRePaymentDao = new BillRePaymentDao();
            this.billReCooperationDao = new BillReCooperationDao();
            this.billReFreeDao = new BillReFreeDao();
        }

        /// <summary>
        /// 更新账单
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="tableId"></param>
        /// <param name="tableName"></param>
        /// <param name="customerNumber"></param>
        /// <param name="customMemo"></param>
        /// <returns></returns>
        public Contracts.Entry.Bill Update(int billId, int tableId, string tableName, int customerNumber = 0, string customMemo = null)
        {
            try
            {
                // Only columns with a meaningful value are written. A zero id or count, or a blank
                // name or memo, means leave that column unchanged, so this method cannot set
                // CustomerNumber back to 0 or clear the memo. For example, Update(7, 0, "A3")
                // writes only TableName.
                Dictionary<string, object> p = new Dictionary<string, object>();
                if (!tableId.Equals(0))
                {
                    p.Add("TableId", tableId);
                }
                if (!string.IsNullOrWhiteSpace(tableName))
                {
                    p.Add("TableName", tableName);
                }
                if (!customerNumber.Equals(0))
                {
                    p.Add("CustomerNumber", customerNumber);
                }
                if (!string.IsNullOrWhiteSpace(customMemo))
                {
                    p.Add("Memo", customMemo);
                }
                // With nothing to write the method throws. The catch below wraps that exception,
                // so callers see it as the inner exception of 更新账单失败.
                if (!p.Any())
                {
                    throw new Exception("无信息需要更新");
                }
                // The bool from the private Update is ignored. The cache entry is dropped and the
                // bill is read back through Get, so callers receive the stored row rather than an
                // echo of their arguments.
                Update(billId, p);
                Common.CacheHelper.Remove("Bill");
                return Get(billId);
            }
            catch (Exception e)
            {
                throw new Exception("更新账单失败", e);
            }
        }
        /// <summary>
        /// 更新账单状态
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public bool UpdateState(int billId, int state)
        {
            try
            {
                Dictionary<string, object> p = new Dictionary<string, object>();
                p.Add("State", state);
                // The cache entry is removed before the write. The write itself is a single-row
                // update through billDao with no helper transaction around it.
                Common.CacheHelper.Remove("Bill");
                return Update(billId, p);
            }
            catch (Exception e)
            {
                throw new Exception("更新账单失败", e);
            }
        }
        /// <summary>
        /// 更新账单状态
        /// </summary>
        /// <param name="billIdList"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public bool UpdateState(List<int> billIdList, int state)
        {
            try
            {
                // Ids are joined into the text of the IN list, for example [3, 8, 9] becomes
                // "3,8,9". The state value goes in as the @State parameter.
                string sql = string.Join<int>(",", billIdList.ToArray());
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    dbHelper.AddParameter("@State", state);

                    // Comparing with -1 makes the result true for any non-negative count,
                    // including 0 when no id matched.
                    bool s = dbHelper.ExecuteNonQuery(string.Format("update t_bill set  State = @State where id IN ({0})", sql)) > -1;
                    Common.CacheHelper.Remove("Bill");
                    return s;
                }
            }
            catch (Exception e)
            {
                throw new Exception("更新账单失败", e);
            }
        }
        /// <summary>
        /// 更新账单状态
        /// </summary>
        /// <param name="billStateDict">key: billId, value: state</param>
        /// <returns></returns>
        public bool UpdateState(Dictionary<int, int> billStateDict)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    // All entries are written in one transaction, so either every bill gets its
                    // new state or, on any failure, none does. An empty dictionary commits nothing
                    // and returns true.
                    dbHelper.BeginTransaction();
                    Dictionary<string, object> p = new Dictionary<string, object>();
                    foreach (var item in billStateDict)
                    {
                        // One parameter dictionary is reused for all entries. Clearing it first
                        // keeps each update to the State column with that entry's value only.
                        p.Clear();
                        p.Add("State", item.Value);
                        billDao.Update(dbHelper.Command, item.Key, p);
                    }
                    dbHelper.CommitTransaction();
                    Common.CacheHelper.Remove("Bill");
                    return true;
                }
                catch (Exception e)
                {
                    dbHelper.RollbackTransaction();
                    throw new Exception("更新账单失败", e);
                }
            }
        }
        /// <summary>
        /// 更新选账状态
        /// </summary>
        /// <returns></returns>
        public bool UpdateBackState()
        {
            try
            {

                // Affects every bill in the table rather than one id: all rows whose State equals
                // EnumBillState.Select are moved to EnumBillState.UnKnown. The row count is not
                // checked, so the method returns true even when no bill was in that state.
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // 7 选位 ==================3未点菜   

                    dbHelper.ExecuteNonQuery(string.Format("update t_bill set State = {0} where State ={1}", (int)EnumBillState.UnKnown, (int)EnumBillState.Select));
                    Common.CacheHelper.Remove("Bill");

                    return true;
                }
            }
            catch (Exception e)
            {
                throw new Exception("更新账单失败", e);
            }
        }
        /// <summary>
        /// 更新账单来源
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public bool UpdateSource(int billId, EnumBillSource source)
        {
            try
            {
                // Sets exactly one source flag to true. Flags are never cleared here, so a bill
                // touched from two sources keeps both flags set.
                Dictionary<string, object> p = new Dictionary<string, object>();
                switch (source)
                {
                    case EnumBillSource.CashRegister:
                        p.Add("IsFromCashRegister", true);
                        break;
                    case EnumBillSource.Mobile:
                        p.Add("IsFromMobile", true);
                        break;
                    case EnumBillSource.Pad:
                        p.Add("IsFromPad", true);
                        break;
                    case EnumBillSource.PDA:
                        p.Add("IsFromPDA", true);
                        break;
                    // An unknown source (a cloud order) has no column: nothing to change, as in UpdateBillSourceAndMPay.
                    default:
                        return true;
                }
                // Returns the bool of the private single-row update unchanged.
                return Update(billId, p);
            }
            catch (Exception e)
            {
                throw new Exception("更新账单失败", e);
            }
        }

        /// <summary>
        /// Marks a bill as paid from a source. PayState is always written as 1. PaySource takes
        /// billPaySource when billPayState is 1 and dishPaySource otherwise. PayAmount is increased
        /// by dishPayAmount rather than replaced: a bill at PayAmount 30 receiving dishPayAmount 20
        /// ends at 50.
        /// </summary>
        public bool UpdateBillSourceAndMPay(int billId, EnumBillSource source, string billPaySource, int billPayState, string dishPaySource, int dishPayState, decimal dishPayAmount)
        {
            try
            {
                string paySource = string.Empty;
                if (billPayState.Equals(1))
                {
                    paySource = billPaySource;
                }
                else
                {
                    paySource = dishPaySource;
                }
                string sql = "";
                // Each known source writes the same three payment columns plus its own IsFrom
                // flag, each in its own statement and helper. Any other source changes nothing and
                // returns true, as UpdateSource does.
                switch (source)
                {
                    case EnumBillSource.CashRegister:
                        sql = "UPDATE t_bill SET PayState=@PayState,PaySource=@PaySource,PayAmount=PayAmount+@PayAmount,IsFromCashRegister=@IsFromCashRegister WHERE Id=@Id";
                        using (DatabaseHelper dbHelper = new DatabaseHelper())
                        {
                            dbHelper.AddParameter("@PayState", 1);
                            dbHelper.AddParameter("@PaySource", paySource);
                            dbHelper.AddParameter("@PayAmount", dishPayAmount);
                            dbHelper.AddParameter("@IsFromCashRegister", true);
                            dbHelper.AddParameter("@Id", billId);
                            // True for any non-negative result, including 0 when no row has that
                            // Id. The same comparison is used in the other three branches.
                            return dbHelper.ExecuteNonQuery(sql) > -1;
                        }
                    case EnumBillSource.Mobile:
                        sql = "UPDATE t_bill SET PayState=@PayState,PaySource=@PaySource,PayAmount=PayAmount+@PayAmount,IsFromMobile=@IsFromMobile WHERE Id=@Id";
                        using (DatabaseHelper dbHelper = new DatabaseHelper())
                        {
                            dbHelper.AddParameter("@PayState", 1);
                            dbHelper.AddParameter("@PaySource", paySource);
                            dbHelper.AddParameter("@PayAmount", dishPayAmount);
                            dbHelper.AddParameter("@IsFromMobile", true);
                            dbHelper.AddParameter("@Id", billId);
                            return dbHelper.ExecuteNonQuery(sql) > -1;
                        }
                    case EnumBillSource.Pad:
                        sql = "UPDATE t_bill SET PayState=@PayState,PaySource=@PaySource,PayAmount=PayAmount+@PayAmount,IsFromPad=@IsFromPad WHERE Id=@Id";
                        using (DatabaseHelper dbHelper = new DatabaseHelper())
                        {
                            dbHelper.AddParameter("@PayState", 1);
                            dbHelper.AddParameter("@PaySource", paySource);
                            dbHelper.AddParameter("@PayAmount", dishPayAmount);
                            dbHelper.AddParameter("@IsFromPad", true);
                            dbHelper.AddParameter("@Id", billId);
                            return dbHelper.ExecuteNonQuery(sql) > -1;
                        }
                    case EnumBillSource.PDA:
                        sql = "UPDATE t_bill SET PayState=@PayState,PaySource=@PaySource,PayAmount=PayAmount+@PayAmount,IsFromPDA=@IsFromPDA WHERE Id=@Id";
                        using (DatabaseHelper dbHelper = new DatabaseHelper())
                        {
                            dbHelper.AddParameter("@PayState", 1);
                            dbHelper.AddParameter("@PaySource", paySource);
                            dbHelper.AddParameter("@PayAmount", dishPayAmount);
                            dbHelper.AddParameter("@IsFromPDA", true);
                            dbHelper.AddParameter("@Id", billId);
                            return dbHelper.ExecuteNonQuery(sql) > -1;
                        }
                    default :
                        return true;
                }
                
            }
            catch (Exception e)
            {
                throw new Exception("更新账单失败", e);
            }
        }


        /// <summary>
        /// 更新账单状态
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public Contracts.Entry.Bill Update(int billId, int state)
        {
            Bill returnBill = null;
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    // The bill's new state and the matching dish-state change run on one
                    // transaction command, so a failure leaves both untouched.
                    dbHelper.BeginTransaction();
                    Dictionary<string, object> p = new Dictionary<string, object>();
                    p.Add("State", state);
                    billDao.Update(dbHelper.Command, billId, p);

                    string dishSql = string.Empty;
                    // Dish rows whose State is -1 or 5 are excluded from the cascade below. Every
                    // other dish of the bill takes the new dish state.
                    int notReturnState = -1;
                    int notDishState = 5;
                    // Only two bill states cascade. Discount sets the dishes to
                    // EnumBillDishState.Discounted and Settled sets them to
                    // EnumBillDishState.Settled. For any other state dishSql stays empty and only
                    // the bill row changes. For example, settling bill 12 rewrites its dishes in
                    // states 1 and 2 but leaves those in -1 or 5.
                    switch (state)
                    {
                        case (int)EnumBillState.Discount:
                            dishSql = string.Format("update t_bill_dish set State={0} where BillId={1} and State <>{2} and state <>{3}", (int)EnumBillDishState.Discounted, billId, notReturnState, notDishState);
                            break;
                        case (int)EnumBillState.Settled:
                            dishSql = string.Format("update t_bill_dish set State={0} where BillId={1} and State <>{2} and state <>{3}", (int)EnumBillDishState.Settled, billId, notReturnState, notDishState);
                            break;
                    }
                    if (!string.IsNullOrWhiteSpace(dishSql))
                    {
                        // The dish statement reuses the command object that billDao.Update just
                        // ran on, so it stays inside the same transaction. The bill id and the
                        // states are formatted into the text rather than bound as parameters.
                        dbHelper.Command.CommandText = dishSql;
                        dbHelper.Command.ExecuteNonQuery();
                    }

                    dbHelper.CommitTransaction();
                    Common.CacheHelper.Remove("Bill");
                    // Read back after commit and cache removal, so the returned bill reflects the
                    // stored row.
                    returnBill = Get(billId);
                    return returnBill;
                }
                catch (Exception e)
                {
                    dbHelper.RollbackTransaction();
                    throw new Exception("更新账单失败", e);
                }
            }
        }
        /// <summary>
        /// 更新账单和账单菜品
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishList"></param>
        /// <returns></returns>
        public Bill UpdateAndInsert(Bill bill, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList, IList<BillDishMaterial> billDishMaterialList)
        {
            Bill retBill = null;
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    // The bill row and all child rows are written in one transaction. An insert
                    // that reports no id throws, the whole call rolls back, and the caller sees
                    // 更新账单失败.
                    dbHelper.BeginTransaction();
                    int billId = bill.Id;
                    // Id 0 marks a new bill: it is inserted and its new id is used for every child
                    // row. Otherwise the existing row is updated in full.
                    if (bill.Id.Equals(0))
                    {
                        billId = billDao.Insert(dbHelper.Command, bill);
                        if (billId <= 0)
                        {
                            throw new Exception();
                        }
                    }
                    else
                    {
                        billDao.Update(dbHelper.Command, bill);
                    }
                    // Each child is stamped with billId before it is written, so the children of a
                    // new bill point at the id just created. An Id of 0 means insert; any other Id
                    // means a full update.
                    foreach (var item in billDishList)
                    {
                        item.BillId = billId;
                        if (item.Id.Equals(0))
                        {
                            int efectRow = billDishDao.Insert(dbHelper.Command, item);
                            if (efectRow <= 0)
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            billDishDao.Update(dbHelper.Command, item);
                        }
                    }
                    foreach (var item in billPackageDishList)
                    {
                        item.BillId = billId;
                        if (item.Id.Equals(0))
                        {
                            int efectRow = billPackageDishDao.Insert(dbHelper.Command, item);
                            if (efectRow < 0)
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            billPackageDishDao.Update(dbHelper.Command, item);
                        }
                    }

                    foreach (var item in billDishMaterialList)
                    {
                        item.BillId = billId;
                        if (item.Id.Equals(0))
                        {
                            int efectRow = billDishMaterialDao.Insert(dbHelper.Command, item);
                            if (efectRow <= 0)
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            // An existing material row whose DishNumber is 0 is deleted instead of
                            // updated, so sending a zero quantity removes that material from the
                            // bill.
                            if (item.DishNumber.Equals(0f))
                            {
                                billDishMaterialDao.Delete(dbHelper.Command, item);
                            }
                            else
                            {
                                billDishMaterialDao.Update(dbHelper.Command, item);
                            }

                        }
                    }
                    dbHelper.CommitTransaction();
                    retBill = billDao.Get(billId);
                    Common.CacheHelper.Remove("Bill");
                    return retBill;
                }
                catch (Exception e)
                {
                    dbHelper.RollbackTransaction();
                    throw new Exception("更新账单失败", e);
                }
            }
        }
        /// <summary>
        /// 更新账单和账单付款方式
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billPaymentList"></param>
        /// <returns></returns>
        public bool UpdateAndInsert(Bill bill, List<BillPayment> billPaymentList)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    // Updates the whole bill row and bulk-inserts the payment list on one
                    // transaction, and any exception rolls both back. The returned true only means
                    // no exception was thrown.
                    dbHelper.BeginTransaction();
                    billDao.Update(dbHelper.Command, bill);
                    billPaymentDao.Insert(dbHelper.Command, billPaymentList);
                    dbHelper.CommitTransaction();
                    return true;
                }
                catch (Exception e)
                {
                    dbHelper.RollbackTransaction();
                    throw new Exception("更新账单失败", e);
                }
            }
        }
        /// <summary>
        /// 更新拆单菜品账单信息
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="breakDishList"></param>
        /// <param name="deleteDishList"></param>
        /// <param name="updateDishList"></param>
        /// <returns></returns>
        public Bill UpdateAndInsert(Bill bill, IList<BillDish> breakDishList, IList<BillDish> deleteDishList, IList<BillDish> updateDishList)
        {
            Bill retBill = null;
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    // Moves dishes into another bill. A bill Id of 0 means a new bill is inserted
                    // to receive them. Otherwise the given bill receives them, and its own row is
                    // not updated here.
                    dbHelper.BeginTransaction();
                    int retBillId = bill.Id;

                    //需要拆分出来的账单菜品
                    if (bill.Id.Equals(0))
                    {
                        retBillId = billDao.Insert(dbHelper.Command, bill);
                        if (retBillId <= 0)
                        {
                            throw new Exception();
                        }
                    }
                    // Each dish to move is inserted again as a new row under the target bill. Its
                    // old BillId and CopyCode are saved first, because the item is overwritten
                    // below and the package and material lookups must still find the rows of the
                    // original dish.
                    foreach (var item in breakDishList)
                    {
                        int oldBillId = item.BillId;
                        string srcCopyCode = item.CopyCode;
                        // A fresh GUID becomes the moved dish's CopyCode, and its copied package
                        // and material rows get the same value, so they stay linked to the new
                        // dish and not to the original. For example, a dish with CopyCode A moved
                        // from bill 5 to bill 9 gets CopyCode G, and its package rows found by
                        // bill 5 and A are reinserted under bill 9 with G.
                        string newCopyCode = Guid.NewGuid().ToString();
                        item.Id = 0;
                        item.BillId = retBillId;
                        item.CopyCode = newCopyCode;

                        int efectdishId = billDishDao.Insert(dbHelper.Command, item);
                        if (efectdishId <= 0)
                        {
                            throw new Exception();
                        }
                        // 拆分套菜
                        if (item.IsPackage)
                        {
                            // Package components are matched on the old bill, the old CopyCode,
                            // and a PackageId equal to the dish's DishId. Each match is reinserted
                            // as a new row; this method does not remove the source rows.
                            Dictionary<string, KeyValuePair<EnumDBCompare, object>> packageDishWhere = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                            packageDishWhere.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, oldBillId));
                            packageDishWhere.Add("CopyCode", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, srcCopyCode));
                            packageDishWhere.Add("PackageId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, item.DishId));
                            IList<BillPackageDish> billPackageDishList = billPackageDishDao.GetList(packageDishWhere);
                            foreach (var packageDishItem in billPackageDishList)
                            {
                                packageDishItem.Id = 0;
                                packageDishItem.BillId = retBillId;
                                packageDishItem.CopyCode = newCopyCode;
                                int result = billPackageDishDao.Insert(dbHelper.Command, packageDishItem);
                                if (result <= 0)
                                {
                                    throw new Exception();
                                }
                            }
                        }
                        // 拆分做法

                        if (item.IsMaterial)
                        {
                            // Materials are matched on the old bill and the old CopyCode only.
                            // Each is reinserted as a new row in the same way as the package
                            // components.
                            Dictionary<string, KeyValuePair<EnumDBCompare, object>> materialWhere = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                            materialWhere.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, oldBillId));
                            materialWhere.Add("CopyCode", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, srcCopyCode));
                            IList<BillDishMaterial> billDishMaterialList = billDishMaterialDao.GetList(materialWhere);
                            foreach (var billDishMaterialItem in billDishMaterialList)
                            {
                                billDishMaterialItem.Id = 0;
                                billDishMaterialItem.BillId = retBillId;
                                billDishMaterialItem.CopyCode = newCopyCode;

                                int result = billDishMaterialDao.Insert(dbHelper.Command, billDishMaterialItem);
                                if (result <= 0)
                                {
                                    throw new Exception();
                                }
                            }
                        }
                    }
                    //拆分后菜品
                    foreach (var item in deleteDishList)
                    {
                        billDishDao.Delete(dbHelper.Command, item);
                    }
                    // After the copies are made, the rows in deleteDishList are deleted and the
                    // rows in updateDishList are fully updated. The count returned by each update
                    // is not checked.
                    foreach (var item in updateDishList)
                    {
                        int efectRow = billDishDao.Update(dbHelper.Command, item);
                    }

                    dbHelper.CommitTransaction();
                    retBill = billDao.Get(retBillId);
                    Common.CacheHelper.Remove("Bill");
                    return retBill;
                }
                catch (Exception e)
                {
                    dbHelper.RollbackTransaction();
                    throw new Exception("更新拆单账单失败", e);
                }
            }
        }
        /// <summary>
        /// 修改合台账单账单信息
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billList"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="billDishMaterialList"></param>
        /// <returns></returns>
        public Bill UpdateAndInsert(Bill bill, IList<Bill> billList, IList<BillDish> billDishList, IList<BillPackageDish> billPackageDishList, IList<BillDishMaterial> billDishMaterialList)
        {
            Bill retBill = null;
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    // Combines bills. An Id of 0 means the combined bill is inserted first. Its
                    // id, retBillId, then becomes the BillId of every copied child row.
                    dbHelper.BeginTransaction();
                    int retBillId = bill.Id;
                    //插入合台账单
                    if (bill.Id.Equals(0))
                    {
                        retBillId = billDao.Insert(dbHelper.Command, bill);
                        if (retBillId <= 0)
                        {
                            throw new Exception();
                        }
                    }
                    //插入合台账单账单菜品
                    foreach (var item in billDishList)
                    {
                        // Each dish is inserted as a new row (Id reset to 0) under the combined
                        // bill, with the combined bill's StartTime. This method leaves the source
                        // rows in place; the package and material loops below do the same.
                        int srcBillDishId = item.Id;
                        item.Id = 0;
                        item.BillId = retBillId;
                        //bill.StartTime未转时区
                        item.BillStartTime = bill.StartTime;
                        int effectRowId = billDishDao.Insert(dbHelper.Command, item);
                        if (effectRowId <= 0)
                        {
                            throw new Exception();
                        }
                    }
                    //插入合台账单账单套菜
                    foreach (var item in billPackageDishList)
                    {
                        item.Id = 0;
                        item.BillId = retBillId;
                        //bill.StartTime未转时区
                        item.BillStartTime = bill.StartTime;
                        int efectRow = billPackageDishDao.Insert(dbHelper.Command, item);
                        if (efectRow <= 0)
                        {
                            throw new Exception();
                        }
                    }
                    //插入合台账单账单做法
                    foreach (var item in billDishMaterialList)
                    {
                        item.Id = 0;
                        item.BillId = retBillId;
                        //bill.StartTime未转时区
                        item.BillStartTime = bill.StartTime;
                        int efectRow = billDishMaterialDao.Insert(dbHelper.Command, item);
                        if (efectRow <= 0)
                        {
                            throw new Exception();
                        }
                    }
                    //修改关联账单
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    // Rewrites ConnectBill for each listed bill. An element equal to "0" stands
                    // for the combined bill, which did not exist yet, and is replaced with its new
                    // id: with retBillId 20, "0,15,16" becomes "20,15,16". Strings without a "0"
                    // element are written back unchanged. A null ConnectBill throws from Split and
                    // rolls back the whole merge.
                    foreach (var item in billList)
                    {
                        param.Clear();
                        string connectBill = item.ConnectBill;
                        List<string> bills = connectBill.Split(',').ToList();
                        if (bills.Any(c => c.Equals("0")))
                        {
                            string updateConnectBill = string.Empty;
                            foreach (string s in bills)
                            {
                                string m = s.Equals("0") ? retBillId.ToString() : s;
                                updateConnectBill = (string.IsNullOrWhiteSpace(updateConnectBill)) ? m : string.Format("{0},{1}", updateConnectBill, m);
                            }
                            connectBill = updateConnectBill;
                        }
                        param.Add("ConnectBill", connectBill);
                        // A listed bill with Id 0 is the combined bill itself, so its ConnectBill
                        // is written onto retBillId.
                        int updateBillId = item.Id;
                        if (item.Id.Equals(0))
                        {
                            updateBillId = retBillId;
                        }
                        billDao.Update(dbHelper.Command, updateBillId, param);
                    }
                    dbHelper.CommitTransaction();
                    retBill = billDao.Get(retBillId);
                    Common.CacheHelper.Remove("Bill");
                    // A null read-back is turned into an exception, so callers get 更新联台账单失败
                    // instead of a null bill. The data was already committed at that point.
                    if (retBill == null)
                    {
                        throw new Exception();
                    }
                    return retBill;
                }
                catch (Exception e)
                {
                    dbHelper.RollbackTransaction();
                    throw new Exception("更新联台账单失败", e);
                }
            }
        }

        /// <summary>
        /// 更新关联账单
        /// </summary>
        /// <param name="billId"></param>
        /// <param name="billList"></param>
        /// <returns></returns>
        public Bill UpdateConnectBill(int billId, IList<Bill> billList)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    // Writes each bill's ConnectBill exactly as given, in one transaction, then
                    // returns the bill for billId read after commit. billId does not have to be
                    // among billList.
                    dbHelper.BeginTransaction();
                    Dictionary<string, object> p = new Dictionary<string, object>();
                    foreach (var item in billList)
                    {
                        p.Clear();
                        p.Add("ConnectBill", item.ConnectBill);
                        billDao.Update(dbHelper.Command, item.Id, p);

                    }
                    dbHelper.CommitTransaction();
                    Common.CacheHelper.Remove("Bill");
                    return Get(billId);
                }
                catch (Exception e)
                {
                    dbHelper.RollbackTransaction();
                    throw new Exception("更新账单联台状态失败", e);
                }
            }
        }

        /// <summary>
        /// Opens bills for tables. Every bill is inserted in one transaction and returned keyed by
        /// TableId. Two bills with the same TableId make Dictionary.Add throw, which rolls back the
        /// whole insert under 开台失败.
        /// </summary>
        public Dictionary<int, Bill> Insert(List<Bill> billList, bool isConnect)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    Dictionary<int, Bill> retBill = new Dictionary<int, Bill>();
                    bool hasTwo = billList.Count > 1;
                    dbHelper.BeginTransaction();
                    foreach (var item in billList)
                    {
                        int id = billDao.Insert(dbHelper.Command, item);
                        if (id <= 0)
                        {
                            throw new Exception("创建新账单失败");
                        }
                        // The generated id is written back onto the caller's Bill object, and that
                        // same instance is stored in the result.
                        item.Id = id;
                        retBill.Add(item.TableId, item);
                    }
                    // Bills are connected only when isConnect is set and more than one bill was
                    // created. Each bill's ConnectBill then lists its own id first, followed by
                    // the other ids. With ids 10, 11 and 12, bill 11 stores 11 followed by 10 and
                    // 12. A single bill keeps whatever ConnectBill it was inserted with.
                    if (isConnect)
                    {
                        if (hasTwo)
                        {
                            Dictionary<string, object> p = new Dictionary<string, object>();
                            foreach (var item in retBill.Values)
                            {
                                Bill retBillItem = item;
                                List<int> bills = retBill.Values.Where(c => c.Id != retBillItem.Id).Select(c => c.Id).ToList<int>();
                                bills.Insert(0, retBillItem.Id);
                                retBillItem.ConnectBill = string.Join<int>(",", bills);
                                p.Clear();
                                p.Add("ConnectBill", retBillItem.ConnectBill);
                                billDao.Update(dbHelper.Command, retBillItem.Id, p);
                            }
                        }
                    }
                    dbHelper.CommitTransaction();
                    Common.CacheHelper.Remove("Bill");
                    return retBill;
                }
                catch (Exception e)
                {
                    dbHelper.RollbackTransaction();
                    throw new Exception("开台失败", e);
                }
            }
        }

        /// <summary>
        /// 查询台号账单
        /// </summary>
        /// <param name="tableId"></param>
        /// <returns></returns>
        public IList<Contracts.Entry.Bill> GetByTableId(int tableId, bool notAborted = true, bool notFinished = true, bool notBooked = true)
        {
            // Loads every bill for the table through the DAO, then filters by state in memory.
            // With the defaults, bills in states 5, 6 and 4 are dropped. Passing notBooked false
            // keeps state 4 rows, and passing all three flags false returns every bill of the
            // table.
            Dictionary<string, KeyValuePair<EnumDBCompare, object>> where = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
            where.Add("TableId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, tableId));
            IList<Bill> retBillList = billDao.GetList(where);
            if (notAborted)
            {
                retBillList = retBillList.Where(l => l.State != 5).ToList();
            }
            if (notFinished)
            {
                retBillList = retBillList.Where(l => l.State != 6).ToList();
            }
            if (notBooked)
            {

                retBillList = retBillList.Where(l => l.State != 4).ToList();
            }
            return retBillList;
        }
        /// <summary>
        /// 更新和插入
        /// </summary>
        /// <param name="billList"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPaymentList"></param>
        /// <param name="billCooperation"></param>
        /// <param name="billFree"></param>
        /// <param name="reconverIsPaying"></param>
        /// <returns></returns>
        public bool UpdateAndInsert(IList<Bill> billList, IList<BillDish> billDishList, IList<BillPayment> billPaymentList, BillCooperation billCooperation, BillFree billFree, List<int> reconverIsPaying = null)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    // Writes bills, dish prices, payments and the optional cooperation and free
                    // records in one transaction. Any failure rolls all of it back and surfaces as
                    // 结账失败.
                    dbHelper.BeginTransaction();
                    foreach (var item in billList)
                    {
                        billDao.Update(dbHelper.Command, item);
                        // A bill whose EndTime is still DateTime.MinValue is not closed. For a
                        // closed bill, the end time is copied onto its dish, package dish and
                        // material rows. It is copied onto its payment rows only when
                        // reconverIsPaying has ids. BillRevert later resets dish BillEndTime to
                        // DateTime.MinValue.
                        if (!item.EndTime.Equals(DateTime.MinValue))
                        {
                            dbHelper.AddParameter("@EndTime", item.EndTime);
                            dbHelper.AddParameter("@BillId", item.Id);
                            string sql = "update t_bill_dish set [BillEndTime]=@EndTime  where [BillId]=@BillId;";
                            dbHelper.Command.CommandText = sql;
                            dbHelper.Command.ExecuteNonQuery();

                            sql = "update t_bill_package_dish set [BillEndTime]=@EndTime  where [BillId]=@BillId;";
                            dbHelper.Command.CommandText = sql;
                            dbHelper.Command.ExecuteNonQuery();

                            sql = "update t_bill_dish_material set [BillEndTime]=@EndTime  where [BillId]=@BillId;";
                            dbHelper.Command.CommandText = sql;
                            dbHelper.Command.ExecuteNonQuery();

                            if (reconverIsPaying != null && reconverIsPaying.Any())
                            {
                                sql = "update t_bill_payment set [BillEndTime]=@EndTime  where [BillId]=@BillId;";
                                dbHelper.Command.CommandText = sql;
                                dbHelper.Command.ExecuteNonQuery();
                            }
                        }
                    }
                    Dictionary<string, object> dicParam = new Dictionary<string, object>();
                    // Only Price, DiscountRate, DiscountRateType and IsPaying are written for each
                    // dish. All other dish columns keep their stored values.
                    foreach (var billDishItem in billDishList)
                    {
                        dicParam.Clear();
                        dicParam.Add("Price", billDishItem.Price);
                        dicParam.Add("DiscountRate", billDishItem.DiscountRate);
                        dicParam.Add("DiscountRateType", billDishItem.DiscountRateType);
                        dicParam.Add("IsPaying", billDishItem.IsPaying);
                        billDishDao.Update(dbHelper.Command, billDishItem.Id, dicParam);
                    }
                    // Payments with Id 0 are inserted. Existing payments have only their Payment
                    // amount updated.
                    foreach (var item in billPaymentList)
                    {
                        if (item.Id.Equals(0))
                        {
                            int billPayMentId = billPaymentDao.Insert(dbHelper.Command, item);
                            if (billPayMentId <= 0)
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            dicParam.Clear();
                            dicParam.Add("Payment", item.Payment);
                            billPaymentDao.Update(dbHelper.Command, item.Id, dicParam);
                        }
                    }
                    // Cooperation and free records are optional and inserted only when given. A
                    // non-positive returned id aborts the whole transaction.
                    if (billCooperation != null)
                    {
                        int billCooperationId = billCooperationDao.Insert(dbHelper.Command, billCooperation);
                        if (billCooperationId <= 0)
                        {
                            throw new Exception();
                        }
                    }

                    if (billFree != null)
                    {
                        int billFreeId = billFreeDao.Insert(dbHelper.Command, billFree);
                        if (billFreeId <= 0)
                        {
                            throw new Exception();
                        }
                    }
                    // Clears IsPaying on every dish of the listed bill ids, not only those in
                    // billDishList. The ids are joined into the IN list, for example [4, 9] gives
                    // "4,9". This runs after the per-dish IsPaying updates above, so for those
                    // bills the cleared value is what remains.
                    if (reconverIsPaying != null && reconverIsPaying.Any())
                    {
                        string proReconverbill = string.Join(",", reconverIsPaying);
                        dbHelper.Command.CommandText = string.Format("update t_bill_dish set [IsPaying]=0  where [BillId] in ({0});", proReconverbill);
                        dbHelper.Command.ExecuteNonQuery();
                    }
                    dbHelper.CommitTransaction();
                    Common.CacheHelper.Remove("Bill");
                    return true;
                }
                catch (Exception e)
                {
                    dbHelper.RollbackTransaction();
                    throw new Exception("结账失败", e);
                }
            }
        }

        /// <summary>
        /// 获得营业额
        /// </summary>
        /// <returns></returns>
        public float GetPaidMoney()
        {
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // Sums Payment over bills in state 6 whose EndTime lies between today's
                    // midnight and the next midnight, both ends included by BETWEEN. When no row
                    // matches, the sum is NULL and 0 is returned; otherwise the total is converted
                    // to float.
                    dbHelper.AddParameter("@State", 6);
                    dbHelper.AddParameter("@StartTime", DateTime.Today);
                    dbHelper.AddParameter("@EndTime", DateTime.Today.AddDays(1));
                    object o = dbHelper.ExecuteScalar("SELECT SUM(`Payment`) FROM t_bill WHERE `State`=@State AND `EndTime` BETWEEN @StartTime AND @EndTime");
                    float amout = 0;
                    if (o != null && o != DBNull.Value)
                    {
                        amout = Convert.ToSingle(o);
                    }
                    return amout;
                }
            }
            catch (Exception e)
            {
                throw new Exception("获取已结账金额失败。", e);
            }
        }

        /// <summary>
        /// Bulk-inserts bills, dishes, payments and package dishes, in that order, on one
        /// transaction, with no per-row id check. Any exception is wrapped as 保存订单失败.
        /// </summary>
        public bool Insert(List<Bill> billList, List<BillDish> billDisheList, List<BillPayment> billPaymentList, List<BillPackageDish> packageDisheList)
        {
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    dbHelper.BeginTransaction();
                    billDao.Insert(dbHelper.Command, billList);
                    billDishDao.Insert(dbHelper.Command, billDisheList);
                    billPaymentDao.Insert(dbHelper.Command, billPaymentList);
                    billPackageDishDao.Insert(dbHelper.Command, packageDisheList);
                    dbHelper.CommitTransaction();
                    Common.CacheHelper.Remove("Bill");
                }
                return true;
            }
            catch (Exception e)
            {
                throw new Exception("保存订单失败。", e);
            }
        }

        /// <summary>
        /// 获取账单的状态
        /// </summary>
        /// <param name="billId"></param>
        /// <returns></returns>
        public int GetStateByBillId(int billId)
        {
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // Returns the first column of the row with that id. An id with no row returns
                    // 0, the same value a stored state of 0 would give.
                    string sql = "select state from t_bill where id=@id";
                    dbHelper.AddParameter("@id", billId);
                    using (DbDataReader reader = dbHelper.ExecuteReader(sql))
                    {
                        if (reader.HasRows)
                        {
                            if (reader.Read())
                            {
                                return Convert.ToInt32(reader[0]);
                            }
                        }
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                throw new Exception("获取账单的状态失败", e);
            }
        }

        /// <summary>
        /// Reads straight from the DAO and does not consult the "Bill" cache.
        /// </summary>
        public Bill Get(int id)
        {
            return billDao.Get(id);
        }

        public IList<Bill> GetAll()
        {
            return billDao.GetAll();
        }

        private IList<Bill> GetList(Dictionary<string, object> dictParam)
        {
            throw new Exception();
        }

        /// <summary>
        /// Removes the cache entry before the full-row update, then returns the DAO's result.
        /// </summary>
        public bool Update(Bill o)
        {
            Common.CacheHelper.Remove("Bill");
            return billDao.Update(o);
        }

        /// <summary>
        /// Partial update of the named columns of one row, with no transaction of its own. The
        /// public single-bill methods above build the column dictionary and call this.
        /// </summary>
        private bool Update(int id, Dictionary<string, object> dictParam)
        {
            return billDao.Update(id, dictParam);
        }

        public bool Delete(Bill o)
        {
            return billDao.Delete(o);
        }

        public bool Delete(int id)
        {
            return billDao.Delete(id);
        }

        /// <summary>
        /// Clears the cache first, then returns the Bill object the DAO hands back.
        /// </summary>
        public Bill Insert(Bill o)
        {
            Common.CacheHelper.Remove("Bill");
            return billDao.Insert(o);
        }

        public void Insert(List<Bill> list)
        {
            billDao.Insert(list);
        }

        /// <summary>
        /// Sets SQLite's AUTOINCREMENT counter for t_bill, so the next inserted bill gets seq + 1:
        /// after seq 500 the next id is 501. The result is the affected row count, which is 0 when
        /// sqlite_sequence has no t_bill row yet; InsertSequence adds that row.
        /// </summary>
        public int UpdateSequence(int seqId)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@seq", seqId);
                dbHelper.AddParameter("@name", "t_bill");
                return dbHelper.ExecuteNonQuery("update sqlite_sequence set seq = @seq where name = @name");
            }
        }
        public int InsertSequence(int seqId)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                // Adds the t_bill counter row to sqlite_sequence, for a database where
                // UpdateSequence finds nothing to update.
                dbHelper.AddParameter("@seq", seqId);
                dbHelper.AddParameter("@name", "t_bill");
                return dbHelper.ExecuteNonQuery("insert into sqlite_sequence(name,seq) values(@name,@seq)");
            }
        }

        public int GetMaxId()
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                // MAX over an empty table is NULL, which is returned as 0.
                object o = dbHelper.ExecuteScalar("SELECT MAX(Id) FROM t_bill");
                return Convert.IsDBNull(o) ? 0 : Convert.ToInt32(o);
            }
        }


        public IList<Contracts.Entry.Bill> GetList(DateTime from, bool sync, int state, int limit)
        {
            try
            {
                // Selects bills whose Sync flag equals sync, whose ModifyTime is at or after from,
                // and whose State equals state. limit is passed to the DAO as the row cap.
                Dictionary<string, KeyValuePair<EnumDBCompare, object>> dict = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                dict.Add("Sync", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, sync));
                dict.Add("ModifyTime", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.GE, from));
                dict.Add("State", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, state));

                return billDao.GetList(dict, limit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新同步状态
        /// </summary>
        /// <param name="idList">ID列表</param>
        /// <param name="sync">true 已同步 false 未同步</param>
        /// <returns></returns>
        public bool UpdateSync(IEnumerable<int> idList, bool sync)
        {
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    try
                    {
                        // All ids share one parameter dictionary and one transaction. On failure
                        // the inner catch rolls back and rethrows, and the outer catch rethrows
                        // again unchanged. An empty idList still returns true.
                        var p = new Dictionary<string, object> { { "Sync", sync } };
                        dbHelper.BeginTransaction();

                        foreach (var id in idList)
                        {
                            billDao.Update(dbHelper.Command, id, p);
                        }
                        dbHelper.CommitTransaction();
                    }
                    catch (Exception)
                    {
                        dbHelper.RollbackTransaction();
                        throw;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取所有未完成的账单列表(未进入结束和撤销)
        /// </summary>
        /// <returns></returns>
        public IList<Bill> GetUnFinishedBillList()
        {
            try
            {
                // Cache-first: while the "Bill" entry exists it is returned without touching the
                // database. Writes in this class that remove the entry make the next call rebuild
                // it.
                if (CacheHelper.Exists("Bill"))
                {
                    return (List<Bill>)CacheHelper.Get("Bill");
                }
                List<Bill> retBills = new List<Bill>();
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // Excludes states 6 and 5, the same two values GetByTableId drops by default
                    // through notFinished and notAborted.
                    dbHelper.AddParameter("@State1", 6);
                    dbHelper.AddParameter("@State2", 5);
                    using (DbDataReader dbReader = dbHelper.ExecuteReader("SELECT IsFromCashRegister,CanDiscountTimingCharge,CashierEmployeeId,DiscountPayment,ReverseCount,ServiceFee,State,MinimumConsumption,TableId,RestTime,ShouldPayment,CashierEmployeeName,EndTime,CustomerNumber,TableZoneName,IsPrivileged,CanDiscountMinimumConsumption,TableCategoryId,RestBillEmployeeId,Memo,BillType,TableName,CustomBillEmployeeName,InvoiceAmount,TableZoneId,TableCategoryName,Payment,EmployeeTitle,DiscountEmployeeId,SerialNumber,EmployeeId,IsFromPad,StrategyGuid,RoundType,SendDishState,RestBillEmployeeName,IsPaying,ModifyTime,IsFromPDA,ConnectBill,CBTFee,PromotionId,Sync,CustomBillEmployeeId,StartTime,RoundAmount,LackMinimumConsumption,DiscountEmployeeName,IsFromMobile,InvoiceNumber,Id,PaymentMemo,PayState,PaySource,PayAmount FROM t_bill WHERE `State`<>@State1 AND `State`<>@State2"))
                    {
                        // Columns are read by position, so each index must match the order of the
                        // SELECT list; for example, 6 is State and 50 is Id. Adding or moving a
                        // column means renumbering here. A NULL in any column read with ToInt32,
                        // ToDecimal, ToBoolean or ToDateTime throws from Convert, while ToString
                        // turns NULL into an empty string.
                        while (dbReader.Read())
                        {
                            //构建账单
                            Bill retBill = new Bill
                            {
                                IsFromCashRegister = Convert.ToBoolean(dbReader[0]),
                                CanDiscountTimingCharge = Convert.ToBoolean(dbReader[1]),
                                CashierEmployeeId = Convert.ToInt32(dbReader[2]),
                                DiscountPayment = Convert.ToDecimal(dbReader[3]),
                                ReverseCount = Convert.ToInt32(dbReader[4]),
                                ServiceFee = Convert.ToDecimal(dbReader[5]),
                                State = Convert.ToInt32(dbReader[6]),
                                MinimumConsumption = Convert.ToDecimal(dbReader[7]),
                                TableId = Convert.ToInt32(dbReader[8]),
                                RestTime = Convert.ToDateTime(dbReader[9]),
                                ShouldPayment = Convert.ToDecimal(dbReader[10]),
                                CashierEmployeeName = Convert.ToString(dbReader[11]),
                                EndTime = Convert.ToDateTime(dbReader[12]),
                                CustomerNumber = Convert.ToInt32(dbReader[13]),
                                TableZoneName = Convert.ToString(dbReader[14]),
                                IsPrivileged = Convert.ToBoolean(dbReader[15]),
                                CanDiscountMinimumConsumption = Convert.ToBoolean(dbReader[16]),
                                TableCategoryId = Convert.ToInt32(dbReader[17]),
                                RestBillEmployeeId = Convert.ToInt32(dbReader[18]),
                                Memo = Convert.ToString(dbReader[19]),
                                BillType = Convert.ToInt32(dbReader[20]),
                                TableName = Convert.ToString(dbReader[21]),
                                CustomBillEmployeeName = Convert.ToString(dbReader[22]),
                                InvoiceAmount = Convert.ToDecimal(dbReader[23]),
                                TableZoneId = Convert.ToInt32(dbReader[24]),
                                TableCategoryName = Convert.ToString(dbReader[25]),
                                Payment = Convert.ToDecimal(dbReader[26]),
                                EmployeeTitle = Convert.ToString(dbReader[27]),
                                DiscountEmployeeId = Convert.ToInt32(dbReader[28]),
                                SerialNumber = Convert.ToString(dbReader[29]),
                                EmployeeId = Convert.ToInt32(dbReader[30]),
                                IsFromPad = Convert.ToBoolean(dbReader[31]),
                                StrategyGuid = Convert.ToString(dbReader[32]),
                                RoundType = Convert.ToInt32(dbReader[33]),
                                SendDishState = Convert.ToBoolean(dbReader[34]),
                                RestBillEmployeeName = Convert.ToString(dbReader[35]),
                                IsPaying = Convert.ToBoolean(dbReader[36]),
                                ModifyTime = Convert.ToDateTime(dbReader[37]),
                                IsFromPDA = Convert.ToBoolean(dbReader[38]),
                                ConnectBill = Convert.ToString(dbReader[39]),
                                CBTFee = Convert.ToDecimal(dbReader[40]),
                                PromotionId = Convert.ToInt32(dbReader[41]),
                                Sync = Convert.ToBoolean(dbReader[42]),
                                CustomBillEmployeeId = Convert.ToInt32(dbReader[43]),
                                StartTime = Convert.ToDateTime(dbReader[44]),
                                RoundAmount = Convert.ToDecimal(dbReader[45]),
                                LackMinimumConsumption = Convert.ToDecimal(dbReader[46]),
                                DiscountEmployeeName = Convert.ToString(dbReader[47]),
                                IsFromMobile = Convert.ToBoolean(dbReader[48]),
                                InvoiceNumber = Convert.ToString(dbReader[49]),
                                Id = Convert.ToInt32(dbReader[50]),
                                PaymentMemo = Convert.ToString(dbReader[51]),
                                PayState = Convert.ToInt32(dbReader[52]),
                                PaySource = Convert.ToString(dbReader[53]),
                                PayAmount = Convert.ToDecimal(dbReader[54]),
                            };

                            retBills.Add(retBill);
                        }
                        // The list is cached only after the reader is exhausted, so a failure part
                        // way through caches nothing.
                        CacheHelper.Set("Bill", retBills);
                        return retBills;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 反结账
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <returns></returns>
        public bool BillRevert(Bill bill, int employeeId, string employeeName, out string msg)
        {
            // Reverse checkout of one bill. The member card reversal runs first, outside the
            // transaction; if it reports failure, the method returns false with msg and no local
            // row has changed. Every later step runs in one transaction. Any exception there rolls
            // back, sets a generic msg and returns false instead of throwing.
            msg = string.Empty;
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                DateTime time = DateTime.Now;
                try
                {
                    //取消会员卡结账
                    IList<BillPayment> billPayments = DALContext.BillPaymentRepository.GetListByBillId(bill.Id);
                    if (billPayments != null)
                    {
                        // The card reversal is requested only when a payment's PaymentTypeName is
                        // exactly 会员卡. Other payment types need no external call.
                        if (billPayments.Any(billPayment => billPayment.PaymentTypeName == "会员卡"))
                        {
                            string result = string.Empty;
                            bool flag = DALContext.CloudRepository.CardConsumeRevert(bill.Id, employeeId, out result);
                            if (!flag)
                            {
                                msg = string.Format("桌台{0}取消会员卡结账错误：{1}!", bill.TableName, result);
                                return false;
                            }
                        }
                    }

                    dbHelper.BeginTransaction();

                    //1. 拷贝账单 处理账单表


                    BillRe retBill = new BillRe();
                    // The history copy is taken before the bill is reset, so it keeps the settled
                    // Payment, DiscountPayment and ShouldPayment values.
                    retBill = CloneBill(bill);

                    // Reopens the bill: state UnKnown, all three amounts zero, ReverseCount up by
                    // one and Sync false. The history copy holds the old count and is raised by
                    // one below, so both rows end with the same value: a count of 1 becomes 2 on
                    // each.
                    bill.State = (int)EnumBillState.UnKnown;
                    bill.Payment = 0;
                    bill.DiscountPayment = 0;
                    bill.ShouldPayment = 0;
                    bill.ReverseCount += 1;
                    bill.Sync = false;
                    billDao.Update(dbHelper.Command, bill);

                    #region 处理状态为“拼台”的账单菜品将结账金额计入到账单菜品金额中
                    // Parameters are cleared first, so only @BillId, and later @MinDate, are bound
                    // on the shared command for the two dish statements.
                    dbHelper.Command.Parameters.Clear();
                    var billId = dbHelper.Command.CreateParameter();
                    billId.ParameterName = "@BillId";
                    billId.Value = bill.Id;
                    dbHelper.Command.Parameters.Add(billId);
                    // Undoes checkout pricing on dishes with a positive price whose
                    // DiscountRateType is neither Rate nor Forgive. The price is divided by
                    // DiscountRate (0 is treated as 1), rounded to 4 places, and DiscountRate is
                    // set to 0. For example, price 80 at rate 0.8 becomes 100, and a rate of 0
                    // leaves the price as it is.
                    dbHelper.Command.CommandText = string.Format("UPDATE t_bill_dish SET price = round([Price]/case when([DiscountRate]==0)  then 1 else [DiscountRate] end ,4),DiscountRate=0 WHERE BillId=@BillId AND Price>0 AND DiscountRateType!={0} AND DiscountRateType!={1} ;", (int)EnumBillDishDiscountType.Rate, (int)EnumBillDishDiscountType.Forgive);
                    dbHelper.Command.ExecuteNonQuery();
                    #endregion

                    var minDate = dbHelper.Command.CreateParameter();
                    minDate.ParameterName = "@MinDate";
                    minDate.Value = DateTime.MinValue;
                    dbHelper.Command.Parameters.Add(minDate);
                    // Resets the dish end time to DateTime.MinValue, the value the checkout method
                    // treats as not closed.
                    dbHelper.Command.CommandText = "UPDATE t_bill_dish SET BillEndTime=@MinDate WHERE BillId=@BillId ;";
                    dbHelper.Command.ExecuteNonQuery();

                    int efectBillReId = 0;
                    retBill.ReverseEmployeeId = employeeId;
                    retBill.ReverseEmployeeName = employeeName;
                    retBill.ReverseTime = time;
                    retBill.ReverseCount += 1;
                    // The history bill's new id links all the history child rows below. A
                    // non-positive id aborts the revert.
                    efectBillReId = billReDao.Insert(dbHelper.Command, retBill);

                    if (efectBillReId <= 0)
                    {
                        throw new Exception();
                    }

                    //2. 拷贝账单付款方式
                    if (billPayments != null)
                    {
                        // Payments are moved, not copied: each goes to the history table under the
                        // history bill id and the live row is deleted, so the reopened bill has no
                        // payments. Dishes, materials, promotions, frees and package dishes below
                        // are only copied, and their live rows stay.
                        foreach (var item in billPayments)
                        {
                            //拷贝付款方式
                            BillRePayment billReRayment = new BillRePayment();
                            billReRayment = CloneBillPayment(item);
                            billReRayment.ReverseTime = time;
                            billReRayment.ReverseEmployeeId = employeeId;
                            billReRayment.ReverseEmployeeName = employeeName;
                            billReRayment.BillId = efectBillReId;

                            int efectBillReRaymentId = billRePaymentDao.Insert(dbHelper.Command, billReRayment);
                            if (efectBillReRaymentId <= 0)
                            {
                                throw new Exception();
                            }
                            //删除原始付款方式
                            billPaymentDao.Delete(dbHelper.Command, item);
                        }
                    }

                    //3.先拷贝账单菜品
                    Dictionary<string, KeyValuePair<EnumDBCompare, object>> where = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                    where.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, bill.Id));
                    // Child rows are found by the live bill id, which the reset above does not
                    // change. Each copy takes the history bill id as BillId, plus the shared
                    // reverse time and employee.
                    IList<BillDish> billDishs = billDishDao.GetList(where);
                    if (billDishs != null)
                    {
                        foreach (var item in billDishs)
                        {
                            BillReDish billReDish = CloneBillDish(item);
                            billReDish.ReverseTime = time;
                            billReDish.ReverseEmployeeId = employeeId;
                            billReDish.ReverseEmployeeName = employeeName;
                            billReDish.BillId = efectBillReId;

                            int efectBillReDishId = billReDishDao.Insert(dbHelper.Command, billReDish);
                            if (efectBillReDishId <= 0)
                            {
                                throw new Exception();
                            }
                        }
                    }


                    //4.再拷贝账单菜品做法

                    Dictionary<string, KeyValuePair<EnumDBCompare, object>> materialWhere = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                    materialWhere.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, bill.Id));
                    IList<BillDishMaterial> billDishMaterials = billDishMaterialDao.GetList(materialWhere);
                    if (billDishMaterials != null)
                    {
                        foreach (var item in billDishMaterials)
                        {
                            BillReDishMaterial billReDishMaterial = CloneBillReDishMaterial(item);
                            billReDishMaterial.ReverseTime = time;
                            billReDishMaterial.ReverseEmployeeId = employeeId;
                            billReDishMaterial.ReverseEmployeeName = employeeName;
                            billReDishMaterial.BillId = efectBillReId;


                            int efectRedMateiralId = billReDishMaterialDao.Insert(dbHelper.Command, billReDishMaterial);
                            if (efectRedMateiralId <= 0)
                            {
                                throw new Exception();
                            }
                        }
                    }

                    //5.拷贝优惠
                    Dictionary<string, KeyValuePair<EnumDBCompare, object>> BillDishPromotionWhere = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                    BillDishPromotionWhere.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, bill.Id));
                    IList<BillDishPromotion> billDishPromotions = billDishPromotionDao.GetList(BillDishPromotionWhere);
                    if (billDishPromotions != null)
                    {
                        foreach (var item in billDishPromotions)
                        {
                            BillReDishPromotion billReDishPromotion = CloneBillReDishPromotion(item);
                            billReDishPromotion.ReverseTime = time;
                            billReDishPromotion.ReverseEmployeeId = employeeId;
                            billReDishPromotion.ReverseEmployeeName = employeeName;
                            billReDishPromotion.BillId = efectBillReId;

                            int efectBillPromotionnId = billReDishPromotionDao.Insert(dbHelper.Command, billReDishPromotion);
                            if (efectBillPromotionnId <= 0)
                            {
                                throw new Exception();
                            }
                        }
                    }

                    //6.拷贝赠送
                    Dictionary<string, KeyValuePair<EnumDBCompare, object>> BillFree = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                    BillFree.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, bill.Id));
                    IList<BillFree> billFrees = billFreeDao.GetList(BillFree);
                    if (billFrees != null)
                    {
                        foreach (var item in billFrees)
                        {
                            BillReFree billReFree = CloneBillReFree(item);
                            billReFree.ReverseTime = time;
                            billReFree.ReverseEmployeeId = employeeId;
                            billReFree.ReverseEmployeeName = employeeName;
                            billReFree.BillId = efectBillReId;

                            int efectBillFreetnId = billReFreeDao.Insert(dbHelper.Command, billReFree);
                            if (efectBillFreetnId <= 0)
                            {
                                throw new Exception();
                            }
                        }
                    }

                    //7.拷贝套菜
                    Dictionary<string, KeyValuePair<EnumDBCompare, object>> BillPackageDish = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                    BillPackageDish.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, bill.Id));
                    IList<BillPackageDish> billPackageDishs = billPackageDishDao.GetList(BillPackageDish);
                    if (billPackageDishs != null)
                    {
                        foreach (var item in billPackageDishs)
                        {
                            BillRePackageDish billRePackageDish = CloneBillRePackageDish(item);
                            billRePackageDish.ReverseTime = time;
                            billRePackageDish.ReverseEmployeeId = employeeId;
                            billRePackageDish.ReverseEmployeeName = employeeName;
                            billRePackageDish.BillId = efectBillReId;

                            int billRePackageDishId = billRePackageDishDao.Insert(dbHelper.Command, billRePackageDish);
                            if (billRePackageDishId <= 0)
                            {
                                throw new Exception();
                            }
                        }

                    }

                    dbHelper.CommitTransaction();
                    Common.CacheHelper.Remove("Bill");
                    return true;
                }
                catch (Exception)
                {
                    // The exception itself is discarded here and only the bill id reaches msg.
                    // BillsRevert, by contrast, also logs the exception.
                    dbHelper.RollbackTransaction();
                    msg = string.Format("账单{0}反结账错误，请重试!", bill.Id);
                    return false;
                }
            }
        }

        /// <summary>
        /// Copies the payment fields into a new history payment with no Id. The caller sets BillId
        /// to the history bill and fills in the reverse fields.
        /// </summary>
        private BillRePayment CloneBillPayment(BillPayment billPayment)
        {
            BillRePayment billReRayment = new BillRePayment
            {
                BillId = billPayment.BillId,
                BillStartTime = billPayment.BillStartTime,
                BillEndTime = billPayment.BillEndTime,
                Payment = billPayment.Payment,
                PaymentMemo = billPayment.PaymentMemo,
                PaymentTypeName = billPayment.PaymentTypeName
            };
            return billReRayment;
        }
        /// <summary>
        /// Maps every bill column to the history bill, with BillId holding the live bill's id. Sync
        /// is forced to false rather than copied. The caller fills in the reverse employee, the
        /// time and the incremented count.
        /// </summary>
        private BillRe CloneBill(Bill bill)
        {
            BillRe retBill = new BillRe();
            retBill.BillId = bill.Id;
            retBill.SerialNumber = bill.SerialNumber;
            retBill.EmployeeId = bill.EmployeeId;
            retBill.EmployeeTitle = bill.EmployeeTitle;
            retBill.TableCategoryId = bill.TableCategoryId;
            retBill.TableCategoryName = bill.TableCategoryName;
            retBill.TableId = bill.TableId;
            retBill.TableName = bill.TableName;
            retBill.TableZoneId = bill.TableZoneId;
            retBill.TableZoneName = bill.TableZoneName;
            retBill.State = bill.State;
            retBill.StartTime = bill.StartTime;
            retBill.EndTime = bill.EndTime;
            retBill.CustomerNumber = bill.CustomerNumber;
            retBill.ShouldPayment = bill.ShouldPayment;
            retBill.DiscountPayment = bill.DiscountPayment;
            retBill.Payment = bill.Payment;
            retBill.PaymentMemo = bill.PaymentMemo;
            retBill.Memo = bill.Memo;
            retBill.ReverseCount = bill.ReverseCount;
            retBill.IsPaying = bill.IsPaying;
            retBill.InvoiceAmount = bill.InvoiceAmount;
            retBill.InvoiceNumber = bill.InvoiceNumber;
            retBill.ConnectBill = bill.ConnectBill;
            retBill.CashierEmployeeId = bill.CashierEmployeeId;
            retBill.CashierEmployeeName = bill.CashierEmployeeName;
            retBill.DiscountEmployeeId = bill.DiscountEmployeeId;
            retBill.DiscountEmployeeName = bill.DiscountEmployeeName;
            retBill.CBTFee = bill.CBTFee;
            retBill.CanDiscountTimingCharge = bill.CanDiscountTimingCharge;
            retBill.MinimumConsumption = bill.MinimumConsumption;
            retBill.LackMinimumConsumption = bill.LackMinimumConsumption;
            retBill.CanDiscountMinimumConsumption = bill.CanDiscountMinimumConsumption;
            retBill.CBTFee = bill.CBTFee;
            retBill.BillType = bill.BillType;
            retBill.CustomBillEmployeeId = bill.CustomBillEmployeeId;
            retBill.CustomBillEmployeeName = bill.CustomBillEmployeeName;
            retBill.ModifyTime = bill.ModifyTime;
            retBill.SendDishState = bill.SendDishState;
            retBill.IsFromCashRegister = bill.IsFromCashRegister;
            retBill.IsFromMobile = bill.IsFromMobile;
            retBill.IsFromPad = bill.IsFromPad;
            retBill.IsFromPDA = bill.IsFromPDA;
            retBill.RestBillEmployeeId = bill.RestBillEmployeeId;
            retBill.RestBillEmployeeName = bill.RestBillEmployeeName;
            retBill.RestTime = bill.RestTime;
            retBill.IsPrivileged = bill.IsPrivileged;
            retBill.PromotionId = bill.PromotionId;
            retBill.StrategyGuid = bill.StrategyGuid;
            retBill.RoundType = bill.RoundType;
            retBill.RoundAmount = bill.RoundAmount;
            retBill.Sync = false;
            return retBill;
        }
        private BillReCooperation CloneBillCooperation(BillCooperation c)
        {
            BillReCooperation cr = new BillReCooperation
            {
                BillId = c.BillId,
                BillStartTime = c.BillStartTime,
                BillEndTime = c.BillEndTime,
                CooperationId = c.CooperationId,
                CooperationName = c.CooperationName,
                CustomerId = c.CustomerId,
                CustomerName = c.CustomerName,
                PayStyle = c.PayStyle,
                IsPaid = c.IsPaid,
                PaidDate = c.PaidDate,
                Memo = c.Memo
            };
            return cr;
        }
        /// <summary>
        /// Field-by-field copy of a dish into its history form. Id is left to the insert, and the
        /// reverse fields are left to the caller.
        /// </summary>
        private BillReDish CloneBillDish(BillDish dish)
        {
            BillReDish billReDish = new BillReDish
            {
                BillId = dish.BillId,
                BillStartTime = dish.BillStartTime,
                BillEndTime = dish.BillEndTime,
                DishId = dish.DishId,
                DishName = dish.DishName,
                Practice = dish.Practice,
                Price = dish.Price,
                Number = dish.Number,
                Taste = dish.Taste,
                State = dish.State,
                EmployeeId = dish.EmployeeId,
                EmployeeName = dish.EmployeeName,
                Unit = dish.Unit,
                CategoryId = dish.CategoryId,
                CategoryName = dish.CategoryName,
                SearchPath = dish.SearchPath,
                IsPackage = dish.IsPackage,
                CopyCode = dish.CopyCode,
                DiscountRate = dish.DiscountRate,
                RetreatEmployeeId = dish.RetreatEmployeeId,
                RetreatEmployeeName = dish.RetreatEmployeeName,
                RetreatMemo = dish.RetreatMemo,
                RetreatTime = dish.RetreatTime,
                SendEmployeeId = dish.SendEmployeeId,
                SendEmployeeName = dish.SendEmployeeName,
                GiftEmployeeId = (int)dish.GiftEmployeeId,
                GiftEmployeeName = dish.GiftEmployeeName,
                OriginalPrice = dish.OriginalPrice,
                IsMinimumConsumption = dish.IsMinimumConsumption,
                IsMaterial = dish.IsMaterial,
                MaterialMemo = dish.MaterialMemo,
                Source = dish.Source,
                IsPaying = dish.IsPaying,
                IsPrivileged = dish.IsPrivileged,
                PromotionId = dish.PromotionId,
                StrategyGuid = dish.StrategyGuid,
                PrivilegeNumber = dish.PrivilegeNumber,
                IsCustomPrice = dish.IsCustomPrice,
                IsPrint = dish.IsPrint,
                IsTempDish = dish.IsTempDish
            };
            return billReDish;
        }

        /// <summary>
        /// Copies only the bill link, the times, CopyCode, and the dish id, name, number and price
        /// of a material row.
        /// </summary>
        private BillReDishMaterial CloneBillReDishMaterial(BillDishMaterial m)
        {
            BillReDishMaterial bmm = new BillReDishMaterial();
            bmm.BillId = m.BillId;
            bmm.BillStartTime = m.BillStartTime;
            bmm.BillEndTime = m.BillEndTime;
            bmm.CopyCode = m.CopyCode;
            bmm.DishId = m.DishId;
            bmm.DishName = m.DishName;
            bmm.DishNumber = m.DishNumber;
            bmm.DishPrice = m.DishPrice;

            return bmm;
        }
        /// <summary>
        /// Copies the promotion link, including BillDishId, which still refers to the live dish row
        /// after the copy.
        /// </summary>
        private BillReDishPromotion CloneBillReDishPromotion(BillDishPromotion p)
        {
            BillReDishPromotion prr = new BillReDishPromotion();
            prr.PromotionId = p.PromotionId;
            prr.PromotionTitle = p.PromotionTitle;
            prr.StrategyGuid = p.StrategyGuid;
            prr.BillId = p.BillId;
            prr.BillStartTime = p.BillStartTime;
            prr.BillEndTime = p.BillEndTime;
            prr.BillDishId = p.BillDishId;
            prr.IsPrivileged = p.IsPrivileged;
            prr.PrivilegeNumber = p.PrivilegeNumber;

            return prr;
        }
        /// <summary>
        /// Copies the free record's bill link, times, customer and memo.
        /// </summary>
        private BillReFree CloneBillReFree(BillFree f)
        {
            BillReFree frr = new BillReFree();
            frr.BillId = f.BillId;
            frr.BillStartTime = f.BillStartTime;
            frr.BillEndTime = f.BillEndTime;
            frr.CustomerId = f.CustomerId;
            frr.CustomerName = f.CustomerName;
            frr.Memo = f.Memo;


            return frr;
        }

        /// <summary>
        /// Copies a package component along with its CopyCode and dish details. ComponentId is cast
        /// to int on the way.
        /// </summary>
        private BillRePackageDish CloneBillRePackageDish(BillPackageDish d)
        {
            BillRePackageDish dr = new BillRePackageDish();
            dr.BillId = d.BillId;
            dr.BillStartTime = d.BillStartTime;
            dr.BillEndTime = d.BillEndTime;
            dr.PackageId = d.PackageId;
            dr.DishId = d.DishId;
            dr.Amount = d.Amount;
            dr.ComponentId = (int)d.ComponentId;
            dr.CopyCode = d.CopyCode;
            dr.DishName = d.DishName;
            dr.DishUnit = d.DishUnit;
            dr.DishPrice = d.DishPrice;
            dr.DishTaste = d.DishTaste;
            dr.DishPractice = d.DishPractice;
            dr.DishSearchPath = d.DishSearchPath;

            return dr;
        }

        /// <summary>
        /// The ids are placed straight into the IN list. Returns the first bill among them with a
        /// member card payment (the bill the cards were charged for), or 0 if there is none.
        /// </summary>
        private int GetBillId(string bills)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                // Only member card payments with a positive amount count, so a bill whose card
                // payment is 0 is never chosen.
                string sqlBillPayment = string.Format("SELECT bp.`BillId` FROM t_bill_payment bp WHERE bp.`PaymentTypeName`='会员卡' AND bp.`Payment`>0 AND bp.`BillId` IN ({0}) LIMIT 1", bills);
                using (DbDataReader reader = dbHelper.ExecuteReader(sqlBillPayment))
                {
                    if (reader.HasRows)
                    {
                        if (reader.Read())
                        {
                            return Convert.ToInt32(reader[0]);
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 子台账单反结账
        /// </summary>
        /// <param name="bills"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        /// <returns></returns>
        public bool BillsRevert(List<Bill> bills, int employeeId, string employeeName, out string msg)
        {
            // Reverse checkout of a group of bills. The payments of every bill are gathered first
            // so that one card reversal can cover the group. All bills are then reopened and
            // copied to history inside a single transaction, so one failing bill rolls back the
            // whole group.
            msg = string.Empty;
            int memberBillId;

            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                DateTime time = DateTime.Now;
                try
                {
                    //取消会员卡结账
                    IList<Bill> retBills = bills;
                    List<BillPayment> allBillPayments = new List<BillPayment>();
                    foreach (Bill b in bills)
                    {
                        allBillPayments.AddRange(DALContext.BillPaymentRepository.GetListByBillId(b.Id));
                    }
                    memberBillId = 0;

                    if (bills == null || !bills.Any())
                    {
                        memberBillId = 0;
                    }
                    string mm = string.Empty;
                    foreach (Bill b in bills)
                    {
                        if (string.IsNullOrWhiteSpace(mm))
                        {
                            mm = b.Id.ToString();
                        }
                        else
                        {
                            mm = string.Format("{0},{1}", b.Id.ToString(), mm);
                        }
                    }
                    // Builds a comma-separated list of all bill ids, newest first: bills 3, 5 and
                    // 7 give "7,5,3". That list is used to find the bill in the group with the
                    // member card payment, and that bill's id is the one passed to the member card
                    // reversal. If no bill matches, 0 is passed.
                    memberBillId = GetBillId(mm);
                    // The reversal is requested once for the whole group, only when some payment's
                    // type is 会员卡, and always with the single id from GetBillId rather than each
                    // bill's own id.
                    if (allBillPayments.Any(o => o.PaymentTypeName == "会员卡"))
                    {
                        string result = string.Empty;
                        bool flag = DALContext.CloudRepository.CardConsumeRevert(memberBillId, employeeId, out result);
                        if (!flag)
                        {
                            msg = string.Format("取消会员卡结账错误：{0}!", result);
                            return false;
                        }
                    }

                    dbHelper.BeginTransaction();


                    //1. 拷贝账单 处理账单表
                    foreach (Bill item in retBills)
                    {
                        // Each bill goes through the same steps as in BillRevert: history copy,
                        // reset of the live row and dish prices, then payments moved and the other
                        // children copied under the new history id.
                        BillRe retBill = new BillRe();
                        retBill = CloneBill(item);

                        item.State = (int)EnumBillState.UnKnown;
                        item.Payment = 0;
                        item.DiscountPayment = 0;
                        item.ShouldPayment = 0;
                        item.ReverseCount += 1;
                        item.Sync = false;
                        billDao.Update(dbHelper.Command, item);

                        #region 处理状态为“拼台”的账单菜品将结账金额计入到账单菜品金额中
                        dbHelper.Command.Parameters.Clear();
                        var billId = dbHelper.Command.CreateParameter();
                        billId.ParameterName = "@BillId";
                        billId.Value = item.Id;
                        dbHelper.Command.Parameters.Add(billId);
                        dbHelper.Command.CommandText = string.Format("UPDATE t_bill_dish SET price = round([Price]/case when([DiscountRate]==0)  then 1 else [DiscountRate] end ,4),DiscountRate=0 WHERE BillId=@BillId AND Price>0 AND DiscountRateType!={0} AND DiscountRateType!={1} ;", (int)EnumBillDishDiscountType.Rate, (int)EnumBillDishDiscountType.Forgive);
                        dbHelper.Command.ExecuteNonQuery();
                        #endregion

                        var minDate = dbHelper.Command.CreateParameter();
                        minDate.ParameterName = "@MinDate";
                        minDate.Value = DateTime.MinValue;
                        dbHelper.Command.Parameters.Add(minDate);
                        dbHelper.Command.CommandText = "UPDATE t_bill_dish SET BillEndTime=@MinDate WHERE BillId=@BillId ;";
                        dbHelper.Command.ExecuteNonQuery();

                        retBill.ReverseEmployeeId = employeeId;
                        retBill.ReverseEmployeeName = employeeName;
                        retBill.ReverseTime = time;
                        retBill.ReverseCount += 1;

                        int efectBillReId = billReDao.Insert(dbHelper.Command, retBill);
                        if (efectBillReId <= 0)
                        {
                            throw new Exception();
                        }

                        //2. 拷贝账单付款方式
                        IList<BillPayment> billPayment = DALContext.BillPaymentRepository.GetListByBillId(item.Id);
                        if (billPayment != null)
                        {
                            foreach (var b in billPayment)
                            {
                                //拷贝付款方式
                                BillRePayment billReRayment = new BillRePayment();
                                billReRayment = CloneBillPayment(b);
                                billReRayment.BillId = efectBillReId;
                                billReRayment.ReverseEmployeeId = employeeId;
                                billReRayment.ReverseEmployeeName = employeeName;
                                int efectBillReRaymentId = billRePaymentDao.Insert(dbHelper.Command, billReRayment);
                                if (efectBillReRaymentId <= 0)
                                {
                                    throw new Exception();
                                }
                                //删除原始付款方式
                                billPaymentDao.Delete(dbHelper.Command, b);
                            }
                        }

                        //3.先拷贝账单菜品
                        Dictionary<string, KeyValuePair<EnumDBCompare, object>> where = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                        where.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, item.Id));
                        IList<BillDish> billDishs = billDishDao.GetList(where);
                        if (billDishs != null)
                        {
                            foreach (var b in billDishs)
                            {
                                BillReDish billReDish = CloneBillDish(b);
                                billReDish.ReverseTime = time;
                                billReDish.ReverseEmployeeId = employeeId;
                                billReDish.ReverseEmployeeName = employeeName;
                                billReDish.BillId = efectBillReId;

                                int efectBillReDishId = billReDishDao.Insert(dbHelper.Command, billReDish);
                                if (efectBillReDishId <= 0)
                                {
                                    throw new Exception();
                                }
                            }
                        }

                        //4.再拷贝账单菜品做法

                        Dictionary<string, KeyValuePair<EnumDBCompare, object>> materialWhere = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                        materialWhere.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, item.Id));
                        IList<BillDishMaterial> billDishMaterials = billDishMaterialDao.GetList(materialWhere);
                        if (billDishMaterials != null)
                        {
                            foreach (var b in billDishMaterials)
                            {
                                BillReDishMaterial billReDishMaterial = CloneBillReDishMaterial(b);
                                billReDishMaterial.ReverseTime = time;
                                billReDishMaterial.ReverseEmployeeId = employeeId;
                                billReDishMaterial.ReverseEmployeeName = employeeName;
                                billReDishMaterial.BillId = efectBillReId;

                                int efectRedMateiralId = billReDishMaterialDao.Insert(dbHelper.Command, billReDishMaterial);
                                if (efectRedMateiralId <= 0)
                                {
                                    throw new Exception();
                                }
                            }
                        }

                        //5.拷贝优惠
                        Dictionary<string, KeyValuePair<EnumDBCompare, object>> BillDishPromotionWhere = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                        BillDishPromotionWhere.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, item.Id));
                        IList<BillDishPromotion> billDishPromotions = billDishPromotionDao.GetList(BillDishPromotionWhere);
                        if (billDishPromotions != null)
                        {
                            foreach (var b in billDishPromotions)
                            {
                                BillReDishPromotion billReDishPromotion = CloneBillReDishPromotion(b);
                                billReDishPromotion.ReverseTime = time;
                                billReDishPromotion.ReverseEmployeeId = employeeId;
                                billReDishPromotion.ReverseEmployeeName = employeeName;
                                billReDishPromotion.BillId = efectBillReId;

                                int efectBillPromotionnId = billReDishPromotionDao.Insert(dbHelper.Command, billReDishPromotion);
                                if (efectBillPromotionnId <= 0)
                                {
                                    throw new Exception();
                                }
                            }
                        }

                        //6.拷贝赠送
                        Dictionary<string, KeyValuePair<EnumDBCompare, object>> BillFree = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                        BillFree.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, item.Id));
                        IList<BillFree> billFrees = billFreeDao.GetList(BillFree);
                        if (billFrees != null)
                        {
                            foreach (var b in billFrees)
                            {
                                BillReFree billReFree = CloneBillReFree(b);
                                billReFree.ReverseTime = time;
                                billReFree.ReverseEmployeeId = employeeId;
                                billReFree.ReverseEmployeeName = employeeName;
                                billReFree.BillId = efectBillReId;

                                int efectBillFreetnId = billReFreeDao.Insert(dbHelper.Command, billReFree);
                                if (efectBillFreetnId <= 0)
                                {
                                    throw new Exception();
                                }
                            }
                        }

                        //7.拷贝套菜
                        Dictionary<string, KeyValuePair<EnumDBCompare, object>> BillPackageDish = new Dictionary<string, KeyValuePair<EnumDBCompare, object>>();
                        BillPackageDish.Add("BillId", new KeyValuePair<EnumDBCompare, object>(EnumDBCompare.EQ, item.Id));
                        IList<BillPackageDish> billPackageDishs = billPackageDishDao.GetList(BillPackageDish);
                        if (billPackageDishs != null)
                        {
                            foreach (var b in billPackageDishs)
                            {
                                BillRePackageDish billRePackageDish = CloneBillRePackageDish(b);
                                billRePackageDish.ReverseTime = time;
                                billRePackageDish.ReverseEmployeeId = employeeId;
                                billRePackageDish.ReverseEmployeeName = employeeName;
                                billRePackageDish.BillId = efectBillReId;

                                int billRePackageDishId = billRePackageDishDao.Insert(dbHelper.Command, billRePackageDish);
                                if (billRePackageDishId <= 0)
                                {
                                    throw new Exception();
                                }
                            }
                        }

                    }


                    dbHelper.CommitTransaction();
                    Common.CacheHelper.Remove("Bill");
                    return true;
                }
                catch (Exception e)
                {
                    // The message lists every table name in the group, and the exception is logged
                    // before the rollback. The method returns false instead of throwing.
                    msg = string.Format("桌台{0}反结账错误，请重试!", bills == null ? string.Empty : string.Join(",", bills.Select(c => c.TableName)));
                    Common.LogHelper.Error(msg + e.ToString());
                    dbHelper.RollbackTransaction();
                    return false;
                }
            }

        }
        /// <summary>
        /// 更新ASDF发票号
        /// </summary>
        /// <param name="bill"></param>
        /// <returns></returns>
        public bool AddBillInvoice(Bill bill)
        {
            // Writes the whole bill row, not only the invoice fields, so the caller's Bill must
            // carry current values for every column.
            return billDao.Update(bill);
        }

        /// <summary>
        /// 自定义账单
        /// </summary>
        /// <param name="bills"></param>
        /// <param name="billFoods"></param>
        /// <returns></returns>
        public bool CustomBills(IList<Bill> bills, IList<BillDish> billFoods)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    // All bills and dishes are fully updated in one transaction. On success both
                    // the "Bill" and "BillDish" cache entries are removed. On failure everything
                    // rolls back and false is returned, with the exception discarded.
                    dbHelper.BeginTransaction();
                    foreach (var item in bills)
                    {
                        billDao.Update(dbHelper.Command, item);
                    }
                    foreach (var item in billFoods)
                    {
                        billDishDao.Update(dbHelper.Command, item);
                    }
                    dbHelper.CommitTransaction();
                    Common.CacheHelper.Remove("Bill");
                    Common.CacheHelper.Remove("BillDish");
                    return true;
                }
                catch (Exception)
                {
                    dbHelper.RollbackTransaction();
                    return false;
                }
            }
        }
        /// <summary>
        /// 取消自定义账单
        /// </summary>
        /// <param name="bills"></param>
        /// <returns></returns>
        public bool CancelCustomBills(IList<Bill> bills)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                try
                {
                    dbHelper.BeginTransaction();
                    foreach (var item in bills)
                    {
                        // Each bill goes back to EnumBillType.Normal. Its dishes flagged IsCustom
                        // = 1 get their OriginalPrice back and the flag cleared: a dish priced 50
                        // with OriginalPrice 68 returns to 68. Dishes without the flag are not
                        // touched.
                        item.BillType = (int)EnumBillType.Normal;
                        billDao.Update(dbHelper.Command, item);

                        // Parameters are cleared after the DAO update, so the dish statement binds
                        // only @BillId.
                        dbHelper.Command.Parameters.Clear();
                        var billId = dbHelper.Command.CreateParameter();
                        billId.ParameterName = "@BillId";
                        billId.Value = item.Id;
                        dbHelper.Command.Parameters.Add(billId);
                        dbHelper.Command.CommandText = "UPDATE t_bill_dish SET IsCustom = 0,Price=OriginalPrice WHERE BillId = @BillId AND IsCustom =1;";
                        dbHelper.Command.ExecuteNonQuery();
                    }
                    dbHelper.CommitTransaction();
                    Common.CacheHelper.Remove("Bill");
                    Common.CacheHelper.Remove("BillDish");
                    return true;
                }
                catch (Exception)
                {
                    dbHelper.RollbackTransaction();
                    return false;
                }
            }
        }
        /// <summary>
        /// 创建索引
        /// </summary>
        public void CreateIndex()
        {
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    // The index is created only when sqlite_master has no index named idx_TableId,
                    // so the method can run repeatedly without a CREATE INDEX error. The index
                    // covers t_bill.TableId, the column GetByTableId filters on.
                    string checkIndex = "SELECT name FROM sqlite_master WHERE type='index' and name='idx_TableId' limit 1; ";
                    string createIndex = "CREATE INDEX [idx_TableId] ON [t_bill] ([TableId] COLLATE BINARY);";
                    bool isExet = true;
                    using (DbDataReader reader = dbHelper.ExecuteReader(checkIndex))
                    {
                        // isExet is true only when the query returned a row, which means the index
                        // already exists.
                        isExet = (reader.HasRows && reader.Read());
                    }
                    if (!isExet)
                    {
                        dbHelper.ExecuteNonQuery(createIndex);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("更新账单失败", e);
            }
        }
    }
}
