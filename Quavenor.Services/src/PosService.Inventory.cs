/*
 * Settles bills and forwards inventory operations for a point-of-sale service. FinishingBill
 * expands the current bill into its group of joined bills and takes the bill that already holds
 * several payment rows as the main one. It then updates every bill in the request and merges the
 * new payment rows into stored rows of the same bill and payment type. Everything is written
 * through one BillRepository call, after which the history-order cache is cleared. The other bill
 * members load, insert, update or revert bills through BillRepository, while every inventory
 * member hands its arguments straight to CloudRepository and returns that result with its out
 * message.
 */
using Newtonsoft.Json;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using static Quavenor.Contracts.QuavenorEnums;
using Quavenor.Contracts.ViewEntry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Web;
using System.Web.Hosting;

namespace Quavenor.Services
{
    public partial class PosService : IPosService
    {
        /// <summary>
        /// Static, so one flag is shared by every PosService instance in the process.
        /// </summary>
        private static bool downloadState = false;
        /// <summary>
        /// Static and created empty, so every instance sees the same list and it starts as an empty
        /// list rather than null.
        /// </summary>
        private static IList<Notice> _currentUnReadNoticeList = new List<Notice>();
        WebClient webClient = new WebClient();
        /// <summary>
        /// Static lock objects belong to the type, not to an instance, so one of them is shared by
        /// all PosService objects in the process.
        /// </summary>
        private readonly static object syncMBill = new object();
        static object locker = new object();
        /// <summary>
        /// "-".PadRight(30, '-') pads the single dash to 30 characters, so with the newline the
        /// string is 31 characters long.
        /// </summary>
        private string separator = string.Concat("-".PadRight(30, '-'), "\n");
        private static object syncRoot = new object();
        /// <summary>
        /// With isComplete false it records a pre-settlement: payments are added and the bills stay
        /// open. With isComplete true it also marks each bill in billList Finished. It returns true
        /// only after the repository write succeeds, and every failure reaches the caller as an
        /// exception, never as false.
        /// </summary>
        public bool FinishingBill(IList<Bill> billList, int currentBillId, int employeeId, string employeeName, decimal shouldPayment, decimal discountPayment, decimal payment, string paymentMemo, decimal invoiceAmount, string invoiceNumber, decimal cbtFee, decimal minimumConsumption, IList<BillDish> billDishList, IList<BillPayment> billPaymentList, int cooperationId, string cooperationName, int customerId, string customerName, bool isComplete)
        {
            try
            {
                // For a pre-settlement, a missing or empty payment list is refused with
                // BillException, whose message reaches the caller unchanged through the first
                // catch below.
                if (!isComplete)//进行预结账添加付款时校验付款金额
                {
                    if (billPaymentList == null || billPaymentList.Count == 0)
                    {
                        throw new BillException("请检查付款信息是否正确。");
                    }
                }
                IList<Bill> billUpdateList = new List<Bill>();
                List<BillPayment> billPaymentModifyList = new List<BillPayment>();
                BillCooperation billCooperation = null;
                BillFree billFree = null;

                #region 判断当前账单是否含有联台账单
                List<BillPayment> currentBillPaymentList = new List<BillPayment>();
                // GetBillById throws when the id is unknown, so a missing bill ends in the generic
                // catch and surfaces as "预结账失败".
                Bill currentBill = GetBillById(currentBillId);

                if (currentBill == null)
                    throw new Exception("获取账单错误");
                IList<string> connectList = new List<string>();
                // ConnectBill holds a comma-separated list of bill ids. A bill with no joins is
                // treated as a group of one, itself.
                if (!string.IsNullOrWhiteSpace(currentBill.ConnectBill))
                {
                    connectList = currentBill.ConnectBill.Split(',').ToList();
                }
                else
                {
                    connectList.Add(currentBillId.ToString());
                }
                foreach (var connectStr in connectList)
                {
                    int connectBillId = 0;
                    // Any entry that is not an integer aborts the whole settlement. For example
                    // "12,".Split(',') yields "12" and "", and the empty entry fails TryParse.
                    if (!int.TryParse(connectStr, out connectBillId))
                        throw new Exception("获取账单错误");

                    // The stored payment rows of every bill in the group are gathered here, so
                    // they can be merged with the new rows further down.
                    var connectBillList = DALContext.BillPaymentRepository.GetListByBillId(connectBillId);
                    // The bill that took an earlier stage holds more than one stored payment row (a
                    // joined bill holds only its 联台结账 折扣 row): it stays the "main bill" that the
                    // comparison further down uses.
                    if (connectBillList.Count > 1)
                    {
                        // For ConnectBill "12,15", where bill 12 has three stored rows and bill 15
                        // has one, currentBillId becomes 12. If several bills have more than one
                        // row, the last one in the list wins. If none does, the id passed in
                        // stays.
                        currentBillId = connectBillId;
                    }
                    currentBillPaymentList.AddRange(connectBillList);
                }
                #endregion

                #region 账单总修改
                List<int> billFinishList = new List<int>();
                // Each bill is reloaded from the repository, so only the fields copied below come
                // from the caller's objects and the rest keep their stored values.
                foreach (var billMode in billList)
                {
                    Bill sourceBill = GetBillById(billMode.Id);
                    if (sourceBill == null)
                    {
                        throw new Exception("无法找到对应账单");
                    }
                    // Finished and canceled bills are refused, which stops the same bill being
                    // settled twice.
                    if (sourceBill.State.Equals(((int)BillState.Finished)))
                    {
                        throw new Exception("账单已经结账，不能重复结账!");
                    }
                    if (sourceBill.State.Equals(((int)BillState.Canceled)))
                    {
                        throw new Exception("账单已作废，不能进行结账");
                    }
                    // The caller's state is taken first and is overridden below only for a final
                    // settlement.
                    sourceBill.State = billMode.State;
                    // Only a final settlement closes a bill: state Finished, Sync false, EndTime
                    // now and the invoice number set. Its id also goes into billFinishList for the
                    // repository.
                    if (isComplete)
                    {
                        sourceBill.State = ((int)BillState.Finished);
                        sourceBill.Sync = false;
                        sourceBill.EndTime = DateTime.Now;
                        sourceBill.InvoiceNumber = invoiceNumber;
                        billFinishList.Add(billMode.Id);
                    }
                    sourceBill.ModifyTime = DateTime.Now;
                    sourceBill.PaymentMemo = paymentMemo;
                    sourceBill.CashierEmployeeId = employeeId;
                    sourceBill.CashierEmployeeName = employeeName;
                    sourceBill.CBTFee = billMode.CBTFee;
                    sourceBill.MinimumConsumption = billMode.MinimumConsumption;
                    sourceBill.LackMinimumConsumption = billMode.LackMinimumConsumption;
                    sourceBill.RoundType = billMode.RoundType;
                    // RoundAmount accumulates across calls: two pre-settlements rounding 0.3 and
                    // then 0.2 leave 0.5. RoundType and the other fields here are overwritten.
                    sourceBill.RoundAmount += billMode.RoundAmount;
                    sourceBill.DiscountEmployeeId = billMode.DiscountEmployeeId;
                    sourceBill.DiscountEmployeeName = billMode.DiscountEmployeeName;
                    //修改主台面账单的一些内容
                    if (billMode.Id == currentBillId)
                    {
                        // The amounts add to the stored totals, so a bill pre-settled with payment
                        // 100 and then settled with payment 50 stores 150. InvoiceAmount is
                        // replaced, not added.
                        sourceBill.ShouldPayment += shouldPayment;
                        sourceBill.DiscountPayment += discountPayment;
                        sourceBill.Payment += payment;
                        sourceBill.InvoiceAmount = invoiceAmount;
                        // Each new payment row is stamped with the current time, the cashier and
                        // the main bill's start and end. EndTime is the new time only when
                        // isComplete set it above; otherwise it is the stored value.
                        foreach (var payment1 in billPaymentList)
                        {
                            payment1.CreateTime = DateTime.Now;
                            payment1.BillStartTime = sourceBill.StartTime;
                            payment1.CreateUser = employeeId;
                            payment1.BillEndTime = sourceBill.EndTime;
                            billPaymentModifyList.Add(payment1);
                        }
                        // currentBill now points at the updated main bill, so the cooperation or
                        // free record below takes its id and times from it.
                        currentBill = sourceBill;
                    }
                    else//修改联台账单的一些内容
                    {
                        // A joined bill adds its own ShouldPayment from billMode but keeps its
                        // Payment and DiscountPayment, and its InvoiceAmount becomes zero. The
                        // money paid is recorded on the main bill only.
                        sourceBill.ShouldPayment += billMode.ShouldPayment;
                        sourceBill.DiscountPayment += Convert.ToDecimal(0);
                        sourceBill.Payment += 0;
                        sourceBill.InvoiceAmount = 0;
                        // Each joined bill needs a "折扣" row in billPaymentList, otherwise the
                        // settlement is refused. Each joined bill gets its own copy of that row.
                        var discountBillPayment = billPaymentList.FirstOrDefault(b => b.PaymentTypeName.Equals("折扣"));
                        if (discountBillPayment == null)
                        {
                            throw new Exception("折扣信息错误");
                        }
                        // Only the type id, name and amount are copied from the first 折扣 row.
                        // Every joined bill therefore gets the same discount amount, its own
                        // BillId and a memo naming the main bill, e.g. "联台结账，结账单号[12]".
                        var connectBillPayment = new BillPayment { PaymentTypeId = discountBillPayment.PaymentTypeId, PaymentTypeName = discountBillPayment.PaymentTypeName, Payment = discountBillPayment.Payment };
                        connectBillPayment.BillId = sourceBill.Id;
                        connectBillPayment.CreateTime = DateTime.Now;
                        connectBillPayment.BillStartTime = sourceBill.StartTime;
                        connectBillPayment.CreateUser = employeeId;
                        connectBillPayment.BillEndTime = sourceBill.EndTime;
                        connectBillPayment.PaymentMemo = string.Format("联台结账，结账单号[{0}]", currentBillId);
                        billPaymentModifyList.Add(connectBillPayment);
                    }
                    // Every bill in billList is queued for update, the main bill and joined bills
                    // alike.
                    billUpdateList.Add(sourceBill);
                }
                #endregion

                #region 新增账单付款 如果存在分账单先分割账单付款，需要合并账单付款类型相同的情况
                //拷贝账单付款数据
                foreach (var paidPayment in currentBillPaymentList)
                {
                    BillPayment billPayment = paidPayment;
                    // A stored row matches a pending row only when both BillId and PaymentTypeId
                    // agree. For each stored row, only the first matching pending row is merged.
                    var currentBillPayment = billPaymentModifyList.FirstOrDefault(bp => bp.BillId.Equals(billPayment.BillId) && bp.PaymentTypeId.Equals(billPayment.PaymentTypeId));
                    if (currentBillPayment != null)
                    {
                        if (paidPayment.PaymentTypeName.Equals("折扣")) //折扣类型取最后一个
                        {
                            // A stored 折扣 of 10 followed by a new one of 15 leaves 15, because the
                            // newer discount replaces the older rather than adding to it.
                            paidPayment.Payment = currentBillPayment.Payment;
                        }
                        else
                        {
                            // Other payment types add up: stored cash of 50 plus new cash of 30
                            // gives 80.
                            paidPayment.Payment += currentBillPayment.Payment;
                        }
                        // The memos are joined with no separator, stored memo first, and an empty
                        // new memo leaves the stored memo unchanged.
                        if (!string.IsNullOrWhiteSpace(currentBillPayment.PaymentMemo))
                            paidPayment.PaymentMemo = string.Format("{0}{1}", paidPayment.PaymentMemo, currentBillPayment.PaymentMemo);
                        // The pending row is swapped for the stored row. The list then carries one
                        // row per bill and payment type, holding the merged amount, instead of
                        // two.
                        billPaymentModifyList.Remove(currentBillPayment);
                        billPaymentModifyList.Add(paidPayment);
                    }
                }

                #endregion

                #region 结账处理免单或协议扣款
                // Cooperation takes precedence. When cooperationId is non-zero a BillCooperation
                // is built even if customerId is set too. A BillFree is built only when
                // cooperationId is zero and customerId is not, and with both zero neither record
                // is written.
                if (!cooperationId.Equals(0))
                {
                    billCooperation = GetNewBillCooperation(currentBill.Id, employeeId, paymentMemo, currentBill.StartTime, currentBill.EndTime, cooperationId, cooperationName, customerId, customerName);

                }
                else if (!customerId.Equals(0))
                {
                    billFree = GetNewBillFree(currentBill.Id, employeeId, paymentMemo, currentBill.StartTime, currentBill.EndTime, customerId, customerName);
                }
                #endregion
                // Bill updates, dishes, payment rows, the optional cooperation or free record and
                // the finished ids all go in one call. A false result is turned into an exception
                // so that it lands in the generic catch.
                var result = DALContext.BillRepository.UpdateAndInsert(billUpdateList, billDishList, billPaymentModifyList, billCooperation, billFree, billFinishList);
                if (!result)
                {
                    throw new Exception();
                }
                // The history-order cache entry is dropped only after a successful write, so the
                // next reader rebuilds it with the new bill states.
                CacheHelper.Remove(EnumCache.HistoryOrder.ToString());
                return true;
            }
            catch (BillException ex)
            {
                // A BillException is logged with its full ToString, and its message reaches the
                // caller unchanged inside a plain Exception.
                LogHelper.Error(ex.ToString());
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                // Every other failure logs only its message and reaches the caller as "预结账失败",
                // with the original exception as the inner exception. This includes a missing
                // bill, a bad id and a false write result.
                LogHelper.Error(ex.Message);
                throw new Exception("预结账失败", ex);
            }
        }

        /// <summary>
        /// 获取当前适用的促销优惠方案列表：此刻在有效期内的方案
        /// </summary>
        public IList<Promotion> GetMarketingList(IList<BillDish> billDishes, Bill bill)
        {
            // Neither billDishes nor bill is read, so the result depends only on the current
            // clock.
            return DALContext.PromotionRepository.GetListByTime(DateTime.Now);
        }

        /// <summary>
        /// Returns true for every input, without reading its arguments or touching any data.
        /// </summary>
        public bool UnFinished(int billId, int employeeId, string employeeName)
        {
            return true;
        }

        /// <summary>
        /// Reads through the repository's Get rather than GetBillById, so an unknown id gives false
        /// with a message instead of an exception. On the other path, msg is whatever the
        /// repository sets.
        /// </summary>
        public bool BillRevert(int billId, int employeeId, string employeeName, out string msg)
        {
            msg = string.Empty;
            var bill =
                DALContext.BillRepository.Get(billId);
            if (bill == null)
            {
                msg = "传入账单有误";
                return false;
            }
            return DALContext.BillRepository.BillRevert(bill, employeeId, employeeName, out msg);
        }

        public bool BillsRevert(List<Bill> bills, int employeeId, string employeeName, out string msg)
        {
            msg = string.Empty;
            // A null or empty list is refused before the repository is called. The bills
            // themselves are neither reloaded nor checked here.
            if (bills == null || bills.Count < 1)
            {
                msg = "传入账单有误";
                return false;
            }
            return DALContext.BillRepository.BillsRevert(bills, employeeId, employeeName, out msg);
        }

        /// <summary>
        /// Any exception from the repository becomes false, with its message in msg. A false
        /// returned by the repository itself leaves msg empty.
        /// </summary>
        public bool AddBillInvoice(Bill bill, out string msg)
        {
            msg = string.Empty;
            try
            {
                return DALContext.BillRepository.AddBillInvoice(bill);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// On failure the error is logged and null is returned, so callers must handle null as well
        /// as an empty list.
        /// </summary>
        public IList<Bill> GetUnFinishedBillList()
        {
            IList<Bill> billlist = null;
            try
            {
                billlist = DALContext.BillRepository.GetUnFinishedBillList();
                return billlist;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            return billlist;
        }

        /// <summary>
        /// Never returns null: a missing bill throws "无此账单", and FinishingBill depends on that.
        /// </summary>
        public Bill GetBillById(int billId)
        {
            Bill newBill = DALContext.BillRepository.Get(billId);
            if (newBill == null)
            {
                throw new Exception("无此账单");
            }
            return newBill;
        }

        /// <summary>
        /// Returns the same instance after the update, or null on any exception. The exception is
        /// neither logged nor rethrown.
        /// </summary>
        public Bill UpdateBillInformation(Bill bill)
        {
            try
            {
                DALContext.BillRepository.Update(bill);
                return bill;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Id 0 marks a new bill: it is inserted and the object the repository returns comes back.
        /// Any other id updates the passed bill and returns it. A null bill returns null without
        /// touching the repository.
        /// </summary>
        public Bill InsertOrUpdateBill(Bill bill)
        {
            if (bill == null) return null;
            if (bill.Id == 0)
            {
                return DALContext.BillRepository.Insert(bill);
            }
            else
            {
                DALContext.BillRepository.Update(bill);
                return bill;
            }
        }

        /// <summary>
        /// Both bill lists go to the repository as given; no checks are made here.
        /// </summary>
        public bool CustomBills(IList<Bill> bills, IList<BillDish> billFoods)
        {
            return DALContext.BillRepository.CustomBills(bills, billFoods);
        }

        public bool CancelCustomBills(IList<Bill> bills)
        {
            return DALContext.BillRepository.CancelCustomBills(bills);
        }

        #region 进销存

        #region 原料领用
        /// <summary>
        /// From here on, each member forwards its arguments unchanged to CloudRepository and
        /// returns its result and out message. This layer adds no checks, logging or exception
        /// handling, so repository exceptions reach the caller.
        /// </summary>
        public List<Material> Inventory_GetMaterialBaseInfo(string key, out string message)
        {
            return DALContext.CloudRepository.GetMaterialBaseInfo(key, out message);
        }
        public List<Material> Inventory_GetMaterialForSaleReturn(string key, int branchId, out string message)
        {
            return DALContext.CloudRepository.GetMaterialForSaleReturn(key, branchId, out message);
        }
        #endregion

        #region 基础资料
        /// <summary>
        /// isPur is false when the caller omits it and is passed on exactly as given.
        /// </summary>
        public List<Material> Inventory_GetAllMaterial(int categoryId, out string message, bool isPur = false)
        {
            return DALContext.CloudRepository.GetAllMaterial(categoryId, out message, isPur);
        }

        public List<Material> Inventory_GetAllAdjustMaterial(int categoryId, out string message)
        {
            return DALContext.CloudRepository.GetAllAdjustMaterial(categoryId, out message);
        }

        public List<MaterialCategory> Inventory_GetAllMaterialCategory(out string message)
        {
            return DALContext.CloudRepository.GetAllMaterialCategory(out message);
        }

        public List<Warehouse> Inventory_GetWarehouseByBranchId(int branchId, out string message)
        {
            return DALContext.CloudRepository.GetWarehouseByBranchId(branchId, out message);
        }

        public List<Vendor> Inventory_GetVendorList(out string message)
        {
            return DALContext.CloudRepository.GetVendorList(out message);
        }

        #endregion

        #region 申购单
        public PurchaseRequisitionHeader Inventory_GetPurchaseRequisition(int headerId, out string message)
        {
            return DALContext.CloudRepository.GetPurchaseRequisition(headerId, out message);
        }

        /// <summary>
        /// When the caller omits them, page 1, rows 20, branchId -1, approveState -1 and an empty
        /// number are used and reach the repository unchanged. totalCount is filled by the
        /// repository alongside the returned page.
        /// </summary>
        public List<PurchaseRequisitionHeader> Inventory_GetPurchaseRequisitionList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, string number = "")
        {
            return DALContext.CloudRepository.GetPurchaseRequisitionList(requestDate, requestDateTo, out message, out totalCount, page, rows, branchId, approveState, number);
        }
        /// <summary>
        /// reqDate and top are forwarded as given; this layer applies no limit of its own to top.
        /// </summary>
        public List<PurchaseRequisitionHeader> Inventory_GetValidPurchaseRequisitionList(DateTime reqDate, int top, out string message)
        {
            return DALContext.CloudRepository.GetValidPurchaseRequisitionList(reqDate, top, out message);
        }

        public List<PurchaseRequisitionLine> Inventory_GetPurchaseRequisitionLineByHeaderId(int headerId, out string message)
        {
            return DALContext.CloudRepository.GetPurchaseRequisitionLineByHeaderId(headerId, out message);
        }

        public bool Inventory_AddPurchaseRequisition(PurchaseRequisitionHeader pr, out string message)
        {
            return DALContext.CloudRepository.AddPurchaseRequisition(pr, out message);
        }

        public bool Inventory_EditPurchaseRequisition(PurchaseRequisitionHeader pr, out string message)
        {
            return DALContext.CloudRepository.EditPurchaseRequisition(pr, out message);
        }


        /// <summary>
        /// The caller supplies the time of the deletion, because this layer never stamps the
        /// current time itself.
        /// </summary>
        public bool Inventory_DeletePurchaseRequisition(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.DeletePurchaseRequisition(headerId, userId, time, out message);
        }
        #endregion

        #region 配送单

        #region 配送入库
        public InventoryTicketHeader Inventory_GetDistributionIn(int headerId, out string message)
        {
            return DALContext.CloudRepository.GetDistributionIn(headerId, out message);
        }

        /// <summary>
        /// Uses the same paging defaults as the requisition list, plus vendorId 0 and warehouseId
        /// 0.
        /// </summary>
        public List<InventoryTicketHeader> Inventory_GetDistributionInList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "")
        {
            return DALContext.CloudRepository.GetDistributionInList(requestDate, requestDateTo, out message, out totalCount, page, rows, branchId, approveState, vendorId, warehouseId, number);
        }

        #region 通过销售单生成配送入库
        /// <summary>
        /// canPur is false when omitted. The returned headers are sources from which a
        /// distribution-in ticket can be built.
        /// </summary>
        public List<InventoryTicketHeader> Inventory_GetSourceTicketForDistributionIn(DateTime reqDate, int top, out string message, bool canPur = false)
        {
            return DALContext.CloudRepository.GetSourceTicketForDistributionIn(reqDate, top, out message, canPur);
        }

        /// <summary>
        /// The lines for a sale order header come back typed as PurchaseRequisitionLine, as the
        /// repository returns them.
        /// </summary>
        public List<PurchaseRequisitionLine> Inventory_GetSaleOrderLineByHeaderId(int headerId, out string message)
        {
            return DALContext.CloudRepository.GetSaleOrderLineByHeaderId(headerId, out message);
        }
        #endregion

        public bool Inventory_AddDistributionIn(InventoryTicketHeader header, out string message)
        {
            return DALContext.CloudRepository.AddDistributionIn(header, out message);
        }
        public bool Inventory_EditDistributionIn(InventoryTicketHeader header, out string message)
        {
            return DALContext.CloudRepository.EditDistributionIn(header, out message);
        }

        public bool Inventory_DeleteDistributionIn(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.DeleteDistributionIn(headerId, userId, time, out message);
        }

        /// <summary>
        /// Approve and reverse take the user id and time from the caller, as delete does, and
        /// forward them unchanged.
        /// </summary>
        public bool Inventory_ApproveDistributionIn(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.ApproveDistributionIn(headerId, userId, time, out message);
        }

        public bool Inventory_ReverseDistributionIn(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.ReverseDistributionIn(headerId, userId, time, out message);
        }
        #endregion

        #region 配送退货
        public InventoryTicketHeader Inventory_GetDistributionReturn(int headerId, out string message)
        {
            return DALContext.CloudRepository.GetDistributionReturn(headerId, out message);
        }
        /// <summary>
        /// Uses the same defaults as the distribution-in list: page 1, rows 20, branchId -1,
        /// approveState -1, vendorId 0, warehouseId 0 and an empty number.
        /// </summary>
        public List<InventoryTicketHeader> Inventory_GetDistributionReturnList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "")
        {
            return DALContext.CloudRepository.GetDistributionReturnList(requestDate, requestDateTo, out message, out totalCount, page, rows, branchId, approveState, vendorId, warehouseId, number);
        }

        public bool Inventory_AddDistributionReturn(InventoryTicketHeader header, out string message)
        {
            return DALContext.CloudRepository.AddDistributionReturn(header, out message);
        }
        public bool Inventory_EditDistributionReturn(InventoryTicketHeader header, out string message)
        {
            return DALContext.CloudRepository.EditDistributionReturn(header, out message);
        }

        public bool Inventory_DeleteDistributionReturn(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.DeleteDistributionReturn(headerId, userId, time, out message);
        }

        public bool Inventory_ApproveDistributionReturn(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.ApproveDistributionReturn(headerId, userId, time, out message);
        }

        public bool Inventory_ReverseDistributionReturn(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.ReverseDistributionReturn(headerId, userId, time, out message);
        }
        #endregion

        #endregion

        #region 盘点单
        public InventoryTicketHeader Inventory_GetAdjustment(int headerId, out string message)
        {
            return DALContext.CloudRepository.GetAdjustment(headerId, out message);
        }

        /// <summary>
        /// Besides the usual paging and filter defaults, isSpill is null when omitted and is passed
        /// on as a nullable flag.
        /// </summary>
        public List<InventoryTicketHeader> Inventory_GetAdjustmentList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "", bool? isSpill = null)
        {
            return DALContext.CloudRepository.GetAdjustmentList(requestDate, requestDateTo, out message, out totalCount, page, rows, branchId, approveState, vendorId, warehouseId, number, isSpill);
        }

        public bool Inventory_AddAdjustment(InventoryTicketHeader header, out string message)
        {
            return DALContext.CloudRepository.AddAdjustment(header, out message);
        }
        public bool Inventory_EditAdjustment(InventoryTicketHeader header, out string message)
        {
            return DALContext.CloudRepository.EditAdjustment(header, out message);
        }

        public bool Inventory_DeleteAdjustment(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.DeleteAdjustment(headerId, userId, time, out message);
        }

        public bool Inventory_ApproveAdjustment(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.ApproveAdjustment(headerId, userId, time, out message);
        }

        public bool Inventory_ReverseAdjustment(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.ReverseAdjustment(headerId, userId, time, out message);
        }
        #endregion

        #region 基础资料
        /// <summary>
        /// Unlike the ticket lists, page and pageSize have no defaults here, so every call must
        /// supply them. totalCount comes back from the repository.
        /// </summary>
        public List<BranchInventory> Inventory_GetMaterialStock(int warehouseId, int categoryId, string materialName, int page, int pageSize, out string message,out int totalCount)
        {
            return DALContext.CloudRepository.GetMaterialStock(warehouseId, categoryId, materialName,page,pageSize, out message,out totalCount);
        }
        #endregion

        #region 采购单
        /// <summary>
        /// Forwards to the repository member of the same name with the header id alone.
        /// </summary>
        public PurchaseOrderHeader Inventory_GePurchaseOrder(int headerId, out string message)
        {
            return DALContext.CloudRepository.GePurchaseOrder(headerId, out message);
        }

        /// <summary>
        /// Uses the same paging defaults as the requisition list, with no vendor or warehouse
        /// filter.
        /// </summary>
        public List<PurchaseOrderHeader> Inventory_GetPurchaseOrderList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, string number = "")
        {
            return DALContext.CloudRepository.GetPurchaseOrderList(requestDate, requestDateTo, out message, out totalCount, page, rows, branchId, approveState, number);
        }
        public List<PurchaseOrderHeader> Inventory_GetValidPurchaseOrderList(DateTime reqDate, int top, out string message)
        {
            return DALContext.CloudRepository.GetValidPurchaseOrderList(reqDate, top, out message);
        }

        public List<PurchaseOrderLine> Inventory_GetPurchaseOrderLineByHeaderId(int headerId, out string message)
        {
            return DALContext.CloudRepository.GetPurchaseOrderLineByHeaderId(headerId, out message);
        }

        public bool Inventory_AddPurchase(PurchaseOrderHeader pr, out string message)
        {
            return DALContext.CloudRepository.AddPurchase(pr, out message);
        }

        public bool Inventory_EditPurchaseOrder(PurchaseOrderHeader pr, out string message)
        {
            return DALContext.CloudRepository.EditPurchaseOrder(pr, out message);
        }


        /// <summary>
        /// As with the other deletions, the user id and time come from the caller.
        /// </summary>
        public bool Inventory_DeletePurchaseOrder(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.DeletePurchaseOrder(headerId, userId, time, out message);
        }
        #endregion

        #region 入库单

        #region 采购入库
        public InventoryTicketHeader Inventory_GetPurchaseIn(int headerId, out string message)
        {
            return DALContext.CloudRepository.GetPurchaseIn(headerId, out message);
        }

        /// <summary>
        /// Uses the same paging and filter defaults as the distribution lists.
        /// </summary>
        public List<InventoryTicketHeader> Inventory_GetPurchaseInList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "")
        {
            return DALContext.CloudRepository.GetPurchaseInList(requestDate, requestDateTo, out message, out totalCount, page, rows, branchId, approveState, vendorId, warehouseId, number);
        }

        #region 通过采购单生成采购入库单
        /// <summary>
        /// canPur is false when omitted. The returned headers are sources from which a purchase-in
        /// ticket can be built.
        /// </summary>
        public List<InventoryTicketHeader> Inventory_GetSourceTicketForPurchaseIn(DateTime reqDate, int top, out string message, bool canPur = false)
        {
            return DALContext.CloudRepository.GetSourceTicketForPurchaseIn(reqDate, top, out message, canPur);
        }
        #endregion

        public bool Inventory_AddPurchaseIn(InventoryTicketHeader header, out string message)
        {
            return DALContext.CloudRepository.AddPurchaseIn(header, out message);
        }
        public bool Inventory_EditPurchaseIn(InventoryTicketHeader header, out string message)
        {
            return DALContext.CloudRepository.EditPurchaseIn(header, out message);
        }

        public bool Inventory_DeletePurchaseIn(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.DeletePurchaseIn(headerId, userId, time, out message);
        }

        /// <summary>
        /// Approval takes the caller's user id and time and forwards them unchanged.
        /// </summary>
        public bool Inventory_ApprovePurchaseIn(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.ApprovePurchaseIn(headerId, userId, time, out message);
        }

        public bool Inventory_ReversePurchaseIn(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.ReversePurchaseIn(headerId, userId, time, out message);
        }
        #endregion

        #endregion

        #region 退货单

        public InventoryTicketHeader Inventory_GetReturnGoods(int headerId, out string message)
        {
            return DALContext.CloudRepository.GetReturnGoods(headerId, out message);
        }

        /// <summary>
        /// Uses the same paging and filter defaults as the other inventory ticket lists.
        /// </summary>
        public List<InventoryTicketHeader> Inventory_GetReturnGoodsList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "")
        {
            return DALContext.CloudRepository.GetReturnGoodsList(requestDate, requestDateTo, out message, out totalCount, page, rows, branchId, approveState, vendorId, warehouseId, number);
        }

        public bool Inventory_AddPurchaseReturn(InventoryTicketHeader header, out string message)
        {
            return DALContext.CloudRepository.AddPurchaseReturn(header, out message);
        }
        public bool Inventory_EditPurchaseReturn(InventoryTicketHeader header, out string message)
        {
            return DALContext.CloudRepository.EditPurchaseReturn(header, out message);
        }

        public bool Inventory_DeletePurchaseReturn(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.DeletePurchaseReturn(headerId, userId, time, out message);
        }

        public bool Inventory_ApprovePurchaseReturn(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.ApprovePurchaseReturn(headerId, userId, time, out message);
        }

        /// <summary>
        /// Reversal, like approval, takes the caller's user id and time and forwards them
        /// unchanged.
        /// </summary>
        public bool Inventory_ReverseReturnGoods(int headerId, int userId, DateTime time, out string message)
        {
            return DALContext.CloudRepository.ReverseReturnGoods(headerId, userId, time, out message);
        }
        #endregion

        #endregion
    }
}
