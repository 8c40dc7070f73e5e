/*
 * These members of the partial PosService class hand service-order, notice and printing requests
 * to repositories on DALContext and to the PrinterSetting singleton. Unread notices are kept in
 * the _currentUnReadNoticeList field: Cloud_FreshNoticeCache fills it from the repository, and the
 * unread getters read that cached list without asking the repository again. Bill, kitchen and card
 * printing pass their data to PrinterSetting.Instance with a fixed document title. The printer log
 * and queue methods read and change PrinterLog and PrinterQueue records, and re-queuing rebuilds a
 * queue row from its log. Several methods catch every exception and report failure through null,
 * false or a message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Common;
using Quavenor.Contracts;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services.Printer;

namespace Quavenor.Services
{
    /// <summary>
    ///     方案服务
    /// </summary>
    public partial class PosService : IPosService
    {
        #region 服务工单

        /// <summary>
        ///     根据时间段获取云基础数据中的服务申请单
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="application">工单分类</param>
        /// <param name="total"></param>
        /// <param name="msg"></param>
        /// <param name="state"></param>
        /// <param name="group">组别</param>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        public List<ServiceOrder> Cloud_GetServiceOrderList(DateTime startTime, DateTime endTime,
            string application,
            int state, int group,
            out int total, out string msg, int page = 1,
            int rows = 10)
        {
            // Both out parameters are set before the try so the catch path can return. A call that
            // throws before the repository assigns them leaves total at 0 and msg empty.
            total = 0;
            msg = string.Empty;
            try
            {
                // ToList runs inside the try, so an error raised while the repository's sequence
                // is enumerated is caught here too.
                return
                    DALContext.CloudRepository.GetServiceOrderList(startTime, endTime, application, state, group,
                        out total, out msg, page, rows).ToList();
            }
            catch (Exception)
            {
                // Any exception gives null, not an empty list, so callers must check for null. msg
                // does not describe the exception.
                return null;
            }
        }

        /// <summary>
        ///     评价
        /// </summary>
        /// <param name="serviceId"></param>
        /// <param name="evaluate"></param>
        /// <param name="groupId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool EvaluateService(int serviceId, int evaluate, int groupId, out string msg)
        {
            // On success, msg and the result both come from the repository; only the exception
            // path writes its own message.
            try
            {
                return DALContext.CloudRepository.EvaluateService(serviceId, evaluate, groupId, out msg);
            }
            catch (Exception)
            {
                // msg is assigned here because the repository may have thrown before it set the
                // out parameter.
                msg = "更新失败！";
                return false;
            }
        }

        #endregion

        #region 公告

        /// <summary>
        ///     获取站内所有未读公告列表
        /// </summary>
        /// <returns></returns>
        public IList<Notice> Cloud_GetNoticeUnRead()
        {
            // Returns the field's own list reference, filled by the last Cloud_FreshNoticeCache.
            // Notices read since then still appear until the next refresh.
            return _currentUnReadNoticeList;
        }

        /// <summary>
        ///     获取站内公告列表
        /// </summary>
        /// <param name="isOnlyUnRead">是否只获取未读记录</param>
        /// <returns></returns>
        public List<Notice> Cloud_GetNoticeAll(bool isOnlyUnRead)
        {
            // Goes straight to the repository and leaves the unread cache as it was.
            return GetNoticeFromGroup(isOnlyUnRead);
        }

        /// <summary>
        ///     获取站内所有未读公告数量
        /// </summary>
        /// <returns></returns>
        public int Cloud_GetNoticeUnReadCount()
        {
            // The null-conditional gives 0 when the cache field is null.
            return _currentUnReadNoticeList?.Count ?? 0;
        }

        /// <summary>
        ///     获取最先插入的一条未读公告
        /// </summary>
        /// <returns></returns>
        public Notice GetNoticeUnReadFirst()
        {
            // Uses the order of the cached list, so "first" means first in the list the repository
            // last returned. An empty cache gives null.
            if (_currentUnReadNoticeList.Count > 0)
            {
                return _currentUnReadNoticeList[0];
            }
            return null;
        }

        /// <summary>
        ///     设置公告为已读
        /// </summary>
        /// <param name="noticeId"></param>
        /// <returns></returns>
        public bool Cloud_UpdateNoticeRead(int noticeId)
        {
            // Only the repository is updated. The notice stays in the cached unread list and its
            // count until Cloud_FreshNoticeCache runs again.
            return DALContext.CloudRepository.UpdateNoticeRead(noticeId);
        }

        /// <summary>
        ///     刷新站内公告缓存
        /// </summary>
        /// <returns></returns>
        public bool Cloud_FreshNoticeCache()
        {
            // The lock is taken on the list object the field holds at entry, before the field is
            // replaced below.
            lock (_currentUnReadNoticeList)
            {
                // The whole cache is replaced with the repository's current unread notices rather
                // than merged.
                _currentUnReadNoticeList = GetNoticeFromGroup(true);

                // A null result becomes an empty list, so the count and first-notice readers see
                // no notices, and false reports that the refresh failed.
                if (_currentUnReadNoticeList == null)
                {
                    _currentUnReadNoticeList = new List<Notice>();
                    return false;
                }
            }
            // True whenever the repository returned a list, even an empty one.
            return true;
        }

        /// <summary>
        ///     获取分公司下的所有新公告
        /// </summary>
        /// <param name="isOnlyUnRead"></param>
        /// <returns></returns>
        List<Notice> GetNoticeFromGroup(bool isOnlyUnRead)
        {
            // Only the unread flag is passed. No branch argument is given, so the repository
            // chooses which notices apply.
            return DALContext.CloudRepository.GetNoticeListByBranchId(isOnlyUnRead);
        }

        /// <summary>
        ///     获取分公司下的公告信息
        /// </summary>
        /// <param name="isOnlyUnRead">是否只获取未读信息</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="page">第几页</param>
        /// <param name="rows">每页行数</param>
        /// <param name="from">数据来源</param>
        /// <param name="total">总行数</param>
        /// <returns></returns>
        public List<Notice> Cloud_GetNoticeListByPage(bool? isOnlyUnRead, DateTime startTime, DateTime endTime,
            int page, int rows, int from, out int total)
        {
            // Every filter is passed through unchanged, including a null isOnlyUnRead, and the
            // repository sets total.
            return DALContext.CloudRepository.GetNoticeListByPage(isOnlyUnRead, startTime, endTime, page, rows, from,
                out total);
        }

        #endregion

        #region 打印相关

        /// <summary>
        ///     打印，结账单
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPaymentList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="branch"></param>
        /// <param name="computerIp"></param>
        public void Printer_PrintBill(Bill bill, List<BillDish> billDishList,
            List<BillPayment> billPaymentList, List<BillPackageDish> billPackageDishList,
            Branch branch, string computerIp)
        {
            // The title string selects the document kind. The null in the seventh argument is the
            // transfer-table slot, which only the transfer notice fills.
            PrinterSetting.Instance.PrintBill("结账单", bill, billDishList, billPaymentList,
                billPackageDishList, branch, null, computerIp);
        }

        /// <summary>
        ///     打印，预结账单
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishList"></param>
        /// <param name="billPaymentList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="branch"></param>
        /// <param name="computerIp"></param>
        public void Printer_PrintPreBill(Bill bill, List<BillDish> billDishList,
            List<BillPayment> billPaymentList, List<BillPackageDish> billPackageDishList,
            Branch branch, string computerIp)
        {
            // Identical to the final-bill call except for the title, so both slips are built from
            // the same bill data.
            PrinterSetting.Instance.PrintBill("预结账单", bill, billDishList, billPaymentList,
                billPackageDishList, branch, null, computerIp);
        }

        /// <summary>
        ///     打印转台进出单据
        /// </summary>
        /// <param name="bill">被转台的订单</param>
        /// <param name="billDishList">菜品列表</param>
        /// <param name="billPackageDishList">套餐菜品列表</param>
        /// <param name="transferTable">被转台的台位</param>
        /// <param name="computerIp"></param>
        public void Printer_PrintTransferTableNotify(Bill bill, List<BillDish> billDishList,
            List<BillPackageDish> billPackageDishList, string transferTable, string computerIp)
        {
            // No payments or branch are passed. The target table travels in the slot the bill
            // prints leave null.
            PrinterSetting.Instance.PrintBill("转台通知单", bill, billDishList, null,
                billPackageDishList, null, transferTable, computerIp);
        }

        /// <summary>
        ///     打印厨房小票，菜品配置
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishLIst"></param>
        /// <param name="billPaymentList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="branch"></param>
        /// <param name="computerIp"></param>
        public void Printer_PrintKitchenTicketForPrepare(Bill bill, List<BillDish> billDishLIst,
            List<BillPayment> billPaymentList, List<BillPackageDish> billPackageDishList,
            Branch branch, string computerIp)
        {
            // Each kitchen-ticket variant calls its own PrinterSetting method with the same
            // arguments and a null transfer-table slot.
            PrinterSetting.Instance.PrintKitchenTicketForPrepare(bill, billDishLIst, billPaymentList,
                billPackageDishList, branch, null, computerIp);
        }

        /// <summary>
        ///     打印厨房小票，直接按照类別返回打印
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishLIst"></param>
        /// <param name="billPaymentList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="branch"></param>
        /// <param name="computerIp"></param>
        public void Printer_PrintKitchenTicketForRequired(Bill bill, List<BillDish> billDishLIst,
            List<BillPayment> billPaymentList, List<BillPackageDish> billPackageDishList,
            Branch branch, string computerIp)
        {
            // Same arguments as the prepare ticket, but a different PrinterSetting method decides
            // the layout.
            PrinterSetting.Instance.PrintKitchenTicketForRequired(bill, billDishLIst, billPaymentList,
                billPackageDishList, branch, null, computerIp);
        }

        /// <summary>
        ///     打印厨房小票,催菜单
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="billDishLIst"></param>
        /// <param name="billPaymentList"></param>
        /// <param name="billPackageDishList"></param>
        /// <param name="branch"></param>
        /// <param name="computerIp"></param>
        public void Printer_PrintKitchenTicketForReminder(Bill bill, List<BillDish> billDishLIst,
            List<BillPayment> billPaymentList, List<BillPackageDish> billPackageDishList,
            Branch branch, string computerIp)
        {
            // Forwards to PrintKitchenTicketForRemained with the same argument order as the other
            // kitchen tickets.
            PrinterSetting.Instance.PrintKitchenTicketForRemained(bill, billDishLIst, billPaymentList,
                billPackageDishList, branch, null, computerIp);
        }

        /// <summary>
        ///     打印会员卡信息单
        /// </summary>
        /// <param name="parseObject"></param>
        /// <param name="branch"></param>
        /// <param name="tips"></param>
        /// <param name="printerTitle"></param>
        /// <param name="hasTitle"></param>
        /// <param name="computerIp"></param>
        public void Printer_PrintCardInformation(string printerTitle, bool hasTitle, Dictionary<string, string> parseObject,
            Branch branch, string tips, string computerIp)
        {
            // Formatting and printing are two separate steps. The content is built under a fixed
            // document title, and printerTitle only chooses where the finished string is sent.
            var printContent = PrinterSetting.Instance.GetCardPrintFormat("会员卡信息单", hasTitle, parseObject, branch, tips);
            PrinterSetting.Instance.PrintCard(printerTitle, printContent, computerIp);
        }
        /// <summary>
        ///     打印会员卡充值单
        /// </summary>
        /// <param name="parseObject"></param>
        /// <param name="branch"></param>
        /// <param name="tips"></param>
        /// <param name="printerTitle"></param>
        /// <param name="hasTitle"></param>
        /// <param name="computerIp"></param>
        public void Printer_PrintCardReCharge(string printerTitle, bool hasTitle, Dictionary<string, string> parseObject,
            Branch branch, string tips, string computerIp)
        {
            // Formats with the same fixed title as the card information slip, so identical inputs
            // produce identical content.
            var printContent = PrinterSetting.Instance.GetCardPrintFormat("会员卡信息单", hasTitle, parseObject, branch, tips);
            PrinterSetting.Instance.PrintCard(printerTitle, printContent, computerIp);
        }
        /// <summary>
        /// 打印电子会员卡信息
        /// </summary>
        /// <param name="hasTitle"></param>
        /// <param name="dicObject"></param>
        /// <param name="branch"></param>
        /// <param name="computerIp"></param>
        public void Printer_PrintVisualCard(bool hasTitle, Dictionary<string, string> dicObject, Branch branch,
            string computerIp)
        {
        }

        /// <summary>
        ///     转单打印
        /// </summary>
        /// <param name="printerTitle"></param>
        /// <param name="printContent"></param>
        /// <param name="computerIp"></param>
        public void Printer_PrintTranfer(string printerTitle, string printContent, string computerIp)
        {
            // The content is already formatted and is passed through unchanged.
            PrinterSetting.Instance.PrintTransfer(printerTitle, printContent, computerIp);
        }

        /// <summary>
        ///     获取打印记录
        /// </summary>
        /// <param name="date"></param>
        /// <param name="tableName"></param>
        /// <param name="billId"></param>
        /// <param name="employeeName"></param>
        /// <returns></returns>
        public IList<PrinterLog> Printer_GetPrinterLogList(DateTime date, string tableName, int billId,
            string employeeName)
        {
            // Keeps only the calendar date and rebuilds the day's bounds. For example, any time on
            // a given day becomes 00:00:00 and 23:59:59 of that same day. The upper bound carries
            // no fractional seconds.
            var from = DateTime.Parse(date.ToString("yyyy-MM-dd") + " 00:00:00");
            var to = DateTime.Parse(date.ToString("yyyy-MM-dd") + " 23:59:59");
            return DALContext.PrinterLogRepository.GetList(from, to, tableName, billId, employeeName);
        }

        /// <summary>
        ///     获取打印记录状态
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public IList<PrinterLog> Printer_GetPrinterLogListByState(int state)
        {
            // The state is a raw int; elsewhere in this class PrinterLogState values are cast to
            // int before being passed.
            return DALContext.PrinterLogRepository.GetListByState(state);
        }

        /// <summary>
        ///     是否打印出现故障
        /// </summary>
        /// <returns></returns>
        public bool Printer_IsPrintError()
        {
            try
            {
                // A count above zero of logs in the PrintError state means a fault. A failing
                // query returns false, which looks the same as having no errors.
                return DALContext.PrinterLogRepository.GetCountByState((int)PrinterLogState.PrintError) > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///     获取打印记录信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PrinterLog Printer_GetPrinterLog(int id)
        {
            // Looks up a log by its own id, not by queue id.
            return DALContext.PrinterLogRepository.Get(id);
        }

        /// <summary>
        ///     放弃打印
        /// </summary>
        /// <param name="printerQueueId"></param>
        /// <returns></returns>
        public bool Printer_GiveUpPrint(int printerQueueId)
        {
            // Marks the logs tied to this queue id as Stop and returns the repository's result. No
            // queue call is made.
            return
                DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(printerQueueId,
                    (int)PrinterLogState.Stop);
        }

        /// <summary>
        ///     重新加入打印列队
        /// </summary>
        /// <returns></returns>
        public bool Printer_ReJoinPrintQueue(int printerQueueId)
        {
            try
            {
                // The state change runs first and its result is ignored. If a later step throws,
                // this change stays in place while the method returns false.
                DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(printerQueueId,
                    (int)PrinterLogState.IsRejoin);
                // Single throws unless exactly one log has this queue id; the catch turns that
                // into false.
                var printLog = DALContext.PrinterLogRepository.GetListByQueueId(printerQueueId).Single();
                // The new queue row reuses the original queue id and copies the printer, computer
                // address and text from the log, so the same content is printed again.
                var newPrintLog = new PrinterQueue
                {
                    PrinterTitle = printLog.PrinterTitle,
                    ComputerIp = printLog.ComputerIp,
                    Id = printerQueueId,
                    State = (int)PrinterQueueState.IsRejoin,
                    Text = printLog.Text
                };
                DALContext.PrinterQueueRepository.Insert(newPrintLog);
                // True only when the update, the lookup and the insert all finished without
                // throwing.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///     删除打印记录
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public bool Printer_DeletePrinterLog(DateTime from, DateTime to)
        {
            // The range bounds are used as given, unlike the log list query, which expands a
            // single date to a whole day.
            return DALContext.PrinterLogRepository.Delete(from, to);
        }

        /// <summary>
        ///     添加打印记录
        /// </summary>
        /// <returns></returns>
        public PrinterLog Printer_AddPrinterLog(PrinterLog pl)
        {
            // Returns whatever the repository's insert gives back.
            return DALContext.PrinterLogRepository.Insert(pl);
        }

        /// <summary>
        ///     修改打印记录状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public bool Printer_UpdatePrinterLogState(int id, int state)
        {
            // Selects the log by its own id, whereas Printer_UpdatePrinterLogStateByQueueId
            // selects logs by the queue id they were printed from.
            return DALContext.PrinterLogRepository.UpdateState(id, state);
        }

        /// <summary>
        ///     改写打印记录状态
        /// </summary>
        /// <param name="printerQueueId"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public bool Printer_UpdatePrinterLogStateByQueueId(int printerQueueId, int state)
        {
            // This is the same repository call that giving up and re-queuing use, with the state
            // supplied by the caller.
            return DALContext.PrinterLogRepository.UpdatePrinterLogStateByPrinterQueueId(printerQueueId, state);
        }

        /// <summary>
        ///     获取打印列队
        /// </summary>
        /// <returns></returns>
        public IList<PrinterQueue> Printer_GetPrinterQueueList()
        {
            // Returns every queue row with no filter on state.
            return DALContext.PrinterQueueRepository.GetAll();
        }

        /// <summary>
        ///     删除打印列队
        /// </summary>
        public bool Printer_DeletePrinterQueue(int id)
        {
            // Only the queue row is deleted; no printer log call is made.
            return DALContext.PrinterQueueRepository.Delete(id);
        }

        /// <summary>
        ///     获取打印列队详细信息
        /// </summary>
        /// <returns></returns>
        public PrinterQueue Printer_GetPrinterQueue(int id)
        {
            // Looks up a single queue row by id; the same id is shared with the rows rebuilt when
            // re-queuing.
            return DALContext.PrinterQueueRepository.Get(id);
        }

        #endregion
    }
}
