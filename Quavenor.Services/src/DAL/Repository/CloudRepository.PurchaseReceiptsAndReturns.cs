/*
 * Wraps cloud web service calls for purchase receipt and purchase return tickets, after-sale
 * service orders and store notices. Each method gets a token from GetWebServiceToken, calls the
 * matching SoapClient operation, and converts between the local entry types and the Sync wire
 * types with ToObject. Every method catches exceptions and reports failure through its return
 * value, as false, null or an empty list, and most also fill an out message in Chinese. Ticket
 * writes read the service's integer state, where 10 and 11 pick specific refusal texts. The two
 * ticket list queries fetch every ticket when a number is searched, then filter and page the
 * result locally.
 */
using System;
using System.Collections.Generic;
using Quavenor.Services.WSCloud;
using System.Data;
using Quavenor.Common;
using Quavenor.Contracts.ViewEntry;
using System.Linq;
using System.Data.SQLite;
using Newtonsoft.Json;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts;

namespace Quavenor.Services.DAL.Repository
{
    public partial class CloudRepository
    {
        private string url = "";
        private object lockSoapClient = new object();
        private object lockUpdateCloudState = new object();
        private Dictionary<string, object> currentMessage = new Dictionary<string, object>();
        private List<Mbill> currentMBillList = new List<Mbill>();
        private List<ViewBook> currentViewBookList = new List<ViewBook>();
        private List<Book> currentBookList = new List<Book>();
        private static readonly object lockObj = new object();
        private static readonly object bookLock = new object();

        /// <summary>
        /// 采购入库单列表
        /// </summary>
        /// <param name="requestDate">开始日期</param>
        /// <param name="requestDateTo">截止日期</param>
        /// <param name="message">消息</param>
        /// <param name="totalCount">结果数</param>
        /// <param name="page">当前页</param>
        /// <param name="rows">记录条数</param>
        /// <param name="branchId">当前门店</param>
        /// <param name="approveState">状态 0=未审核 1=已审核 -1=全部</param>
        /// <param name="vendorId">供货商 0=全部</param>
        /// <param name="warehouseId">仓库ID 0=全部</param>
        /// <param name="number">单据编号</param>
        public List<InventoryTicketHeader> GetPurchaseInList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "")
        {
            // Both out values are set before the try, so they are defined on every path: an empty
            // message and a zero count unless the service call, the paging step or the catch
            // replaces them.
            message = string.Empty;
            totalCount = 0;
            try
            {
                int state = -10;
                // The service does not filter by number, so a search asks it for every ticket and
                // is paged here once filtered.
                bool byNumber = !string.IsNullOrEmpty(number);
                // State starts at -10 only so the out argument has a value; the service overwrites
                // it and this method never reads it.
                SyncInventoryTicketHeader[] ticketList = SoapClient.GetPurchaseInList(this.GetWebServiceToken(), requestDate, requestDateTo, byNumber ? 1 : page, byNumber ? int.MaxValue : rows, approveState, vendorId, branchId, warehouseId, out state, out totalCount);
                // A null array from the service returns null with message still empty, while the
                // catch also returns null but sets the network text, so the message is what
                // separates the two cases.
                if (ticketList != null)
                {
                    // An empty number matches every ticket, because Contains("") is true.
                    ticketList = ticketList.Where(s => s.TicketNo.Contains(number)).ToArray();
                    if (byNumber)
                    {
                        // Worked case: page 2, rows 20, number "A1". The service was asked for
                        // page 1 with int.MaxValue rows, the filter kept only tickets whose number
                        // contains "A1", and TakePage now gets page 2 and rows 20 and writes
                        // totalCount, replacing the count the service returned for the unfiltered
                        // range.
                        ticketList = TakePage(ticketList, page, rows, out totalCount);
                    }
                }
                else
                {
                    return null;
                }
                // Each wire header becomes an InventoryTicketHeader; a header whose LineList is
                // null ends up with an empty Lines list rather than null.
                List<InventoryTicketHeader> result = new List<InventoryTicketHeader>();
                foreach (SyncInventoryTicketHeader temp in ticketList)
                {
                    List<InventoryTicketLine> lineList = new List<InventoryTicketLine>();
                    if (temp.LineList != null)
                    {
                        foreach (SyncInventoryTicketLine line in temp.LineList)
                        {
                            // Lines are converted one at a time and keep the order the service
                            // sent them in.
                            InventoryTicketLine li = line.ToObject<InventoryTicketLine>();
                            lineList.Add(li);
                        }
                    }
                    InventoryTicketHeader he = temp.ToObject<InventoryTicketHeader>();
                    he.Lines = lineList;
                    // Every header from this query carries the receipt label, while GetReturnGoods
                    // and GetReturnGoodsList stamp the return label, so SearchType tells which
                    // kind of query produced a header.
                    he.SearchType = "采购入库单";
                    result.Add(he);
                }
                return result;
            }
            catch (Exception)
            {
                // Any exception lands here, whether from the service call, from the filter
                // reaching a ticket with a null TicketNo, or from a conversion, and the result is
                // null with the network text.
                message = "查询失败，请检查网络!";
                return null;
            }
        }
        /// <summary>
        /// 查询可生成采购商品入库单的采购申请单列表
        /// </summary>
        /// <param name="reqDate">查询记录时间</param>
        /// <param name="top">返回的记录数</param>
        /// <param name="message"></param>
        /// <param name="canPur">可新增</param>
        /// <returns></returns>
        public List<InventoryTicketHeader> GetSourceTicketForPurchaseIn(DateTime reqDate, int top, out string message, bool canPur = false)
        {
            // message stays empty on success; only the catch sets it.
            message = string.Empty;
            try
            {
                int state = -10;
                // Unlike the two list queries, the array is not checked for null: a null result
                // throws in the foreach below and comes back through the catch as null with the
                // query-failed text.
                SyncInventoryTicketHeader[] ticketList = SoapClient.GetSourceTicketForPurchaseIn(this.GetWebServiceToken(), reqDate, top, out state);
                List<InventoryTicketHeader> result = new List<InventoryTicketHeader>();
                foreach (SyncInventoryTicketHeader temp in ticketList)
                {
                    List<InventoryTicketLine> lineList = new List<InventoryTicketLine>();
                    if (temp.LineList != null)
                    {
                        foreach (SyncInventoryTicketLine line in temp.LineList)
                        {
                            InventoryTicketLine li = line.ToObject<InventoryTicketLine>();
                            lineList.Add(li);
                        }
                    }
                    // Conversion works the same way as in GetPurchaseInList, with lines attached
                    // to each header after the header itself is converted.
                    InventoryTicketHeader he = temp.ToObject<InventoryTicketHeader>();
                    he.Lines = lineList;
                    // Source tickets get the same receipt label as the receipt list.
                    he.SearchType = "采购入库单";
                    result.Add(he);
                }
                return result;
            }
            catch (Exception)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }
        /// <summary>
        /// 添加采购入库单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool AddPurchaseIn(InventoryTicketHeader header, out string message)
        {
            // flag starts true and message starts as "OK", so a successful save with an ordinary
            // state returns the service's true with "OK" unchanged.
            int state = -10;
            bool flag = true;
            message = "OK";
            try
            {
                // The header and its lines are converted separately and the lines are attached as
                // LineList; a null Lines list sends an empty array, not null.
                SyncInventoryTicketHeader thd1 = header.ToObject<SyncInventoryTicketHeader>();
                List<SyncInventoryTicketLine> sl = new List<SyncInventoryTicketLine>();
                if (header.Lines != null)
                {
                    foreach (InventoryTicketLine temp in header.Lines)
                    {
                        SyncInventoryTicketLine thd2 = temp.ToObject<SyncInventoryTicketLine>();
                        sl.Add(thd2);
                    }
                }
                thd1.LineList = sl.ToArray();
                flag = SoapClient.AddPurchaseIn(this.GetWebServiceToken(), thd1, out state);
                // States 10 and 11 force failure even when the service returned true: for example,
                // a true result with state 10 returns false with the already-approved text. Any
                // other state keeps the service's flag and sets the save-failed text only when
                // that flag is false.
                switch (state)
                {
                    case 10:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        flag = false;
                        break;
                    case 11:
                        message = "已删除,不能编辑，请刷新页面!";
                        flag = false;
                        break;
                    default:
                        if (!flag)
                        {
                            message = "保存失败!";
                        }
                        break;
                }
                return flag;
            }
            catch (Exception)
            {
                flag = false;
                // A network or conversion exception returns false; nothing was confirmed by the
                // service on this path.
                message = "添加采购入库失败，请检查网络!";
                return flag;
            }
        }
        /// <summary>
        /// 编辑采购入库单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool EditPurchaseIn(InventoryTicketHeader header, out string message)
        {
            // Same flow as AddPurchaseIn but calling EditPurchaseIn; here the lines are converted
            // first and then attached to the converted header.
            int state = -10;
            bool flag = true;
            message = "OK";
            try
            {
                List<SyncInventoryTicketLine> sl = new List<SyncInventoryTicketLine>();
                if (header.Lines != null)
                {
                    foreach (InventoryTicketLine temp in header.Lines)
                    {
                        SyncInventoryTicketLine thd2 = temp.ToObject<SyncInventoryTicketLine>();
                        sl.Add(thd2);
                    }
                }
                SyncInventoryTicketHeader thd1 = header.ToObject<SyncInventoryTicketHeader>();
                thd1.LineList = sl.ToArray();
                // The out state is what the switch below reads, so its value, not only the
                // returned boolean, decides the outcome.
                flag = SoapClient.EditPurchaseIn(this.GetWebServiceToken(), thd1, out state);
                // States 10 and 11 always count as failure. The default branch keeps the boolean
                // the service returned for every other state.
                switch (state)
                {
                    case 10:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        flag = false;
                        break;
                    case 11:
                        message = "已删除,不能编辑，请刷新页面!";
                        flag = false;
                        break;
                    default:
                        if (!flag)
                        {
                            message = "保存失败!";
                        }
                        break;
                }
                return flag;
            }
            catch (Exception)
            {
                flag = false;
                message = "编辑采购入库失败，请检查网络!";
                return flag;
            }
        }
        /// <summary>
        /// 删除采购入库单
        /// </summary>
        /// <param name="headerId">采购入库单头id</param>
        /// <param name="userId">操作员</param>
        /// <param name="time">操作时间</param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool DeletePurchaseIn(int headerId, int userId, DateTime time, out string message)
        {
            // Unlike Add and Edit, this method reads state only when the service returns false, so
            // a true result counts as success whatever state comes back.
            int state = -10;
            bool flag = true;
            message = "OK";
            try
            {
                flag = SoapClient.DeletePurchaseIn(this.GetWebServiceToken(), headerId, userId, time, out state);
                if (flag)
                {
                    message = string.Format("删除成功!");
                }
                else
                {
                    // On failure, state 10 selects the already-approved text, 11 the
                    // already-deleted text, and any other value the plain delete-failed text.
                    switch (state)
                    {
                        case 10:
                            message = "已经审核，不能删除。请刷新页面!";
                            break;
                        case 11:
                            message = "已经删除，不能重复删除。请刷新页面!";
                            break;
                        default:
                            message = "删除失败!";
                            break;
                    }
                }
                return flag;
            }
            catch (Exception)
            {
                // An exception returns false with the network text regardless of what the service
                // may already have done.
                flag = false;
                message = "删除采购申请失败，请检查网络!";
                return flag;
            }
        }
        /// <summary>
        /// 审核采购入库单
        /// </summary>
        /// <param name="headerId">采购入库单頭ID</param>
        /// <param name="userId">审核人</param>
        /// <param name="time">审核时间</param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool ApprovePurchaseIn(int headerId, int userId, DateTime time, out string message)
        {
            // Approval follows the same pattern as deletion: the service's flag decides success,
            // and state only chooses the failure text.
            int state = -10;
            bool flag = true;
            message = "OK";
            try
            {
                flag = SoapClient.ApprovePurchaseIn(this.GetWebServiceToken(), headerId, userId, time, out state);
                if (flag)
                {
                    message = string.Format("审核成功!");
                }
                else
                {
                    // State 10 here means the ticket is already approved, so approving the same
                    // ticket twice returns false with that text.
                    switch (state)
                    {
                        case 10:
                            message = "已经审核，不能重复审核。以刷新页面!";
                            break;
                        case 11:
                            message = "已经删除，不能审核。以刷新页面!";
                            break;
                        default:
                            message = "审核失败!";
                            break;
                    }
                }
                return flag;
            }
            catch (Exception)
            {
                flag = false;
                message = "审核采购入库失败，请检查网络!";
                return flag;
            }
        }
        /// <summary>
        /// 反审核采购入库单
        /// </summary>
        /// <param name="headerId">采购入库单頭ID</param>
        /// <param name="userId">反审核人</param>
        /// <param name="time">反审核时间</param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool ReversePurchaseIn(int headerId, int userId, DateTime time, out string message)
        {
            // Reversal follows the approval pattern, with state read only on failure.
            int state = -10;
            bool flag = true;
            message = "OK";
            try
            {
                // The service's own out message is overwritten in every branch below, so after a
                // completed call the caller sees only one of the local texts.
                flag = SoapClient.ReversePurchaseIn(this.GetWebServiceToken(), headerId, userId, time, out state, out message);
                if (flag)
                {
                    message = string.Format("反审核成功!");
                }
                else
                {
                    // For reversal, state 10 selects the already-reversed text rather than the
                    // already-approved one used by the other operations.
                    switch (state)
                    {
                        case 10:
                            message = "已经反审核，不能重复反审核。以刷新页面!";
                            break;
                        case 11:
                            message = "已经删除，不能反审核。以刷新页面!";
                            break;
                        default:
                            message = "反审核失败!";
                            break;
                    }
                }
                return flag;
            }
            catch (Exception)
            {
                flag = false;
                message = "反审核采购入库失败，请检查网络!";
                return flag;
            }
        }

        #region 采购退货
        /// <summary>
        /// 根据采购入库单头ID获取采购入库单
        /// </summary>
        /// <param name="headerId">采购入库单头ID</param>
        /// <param name="message"></param>
        /// <returns></returns>
        public InventoryTicketHeader GetReturnGoods(int headerId, out string message)
        {
            // Fetches a single receipt ticket by header id, with its lines, for use as a return
            // ticket.
            message = string.Empty;
            try
            {
                int state = -10;
                // A null header from the service throws on the LineList check below and ends in
                // the catch with null and the query-failed text.
                SyncInventoryTicketHeader temp = SoapClient.GetReturnGoods(this.GetWebServiceToken(), headerId, out state);
                List<InventoryTicketLine> lineList = new List<InventoryTicketLine>();
                if (temp.LineList != null)
                {
                    foreach (SyncInventoryTicketLine line in temp.LineList)
                    {
                        InventoryTicketLine li = line.ToObject<InventoryTicketLine>();
                        lineList.Add(li);
                    }
                }
                // Lines are converted first and then attached to the converted header, the same as
                // in the list queries.
                InventoryTicketHeader he = temp.ToObject<InventoryTicketHeader>();
                he.Lines = lineList;
                // Headers from this lookup carry the return label, unlike the receipt queries.
                he.SearchType = "采购退货单";
                return he;
            }
            catch (Exception)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }
        /// <summary>
        /// 采购退货单列表
        /// </summary>
        /// <param name="requestDate">开始日期</param>
        /// <param name="requestDateTo">截止日期</param>
        /// <param name="message">消息</param>
        /// <param name="totalCount">结果数</param>
        /// <param name="page">当前页</param>
        /// <param name="rows">记录条数</param>
        /// <param name="branchId">当前门店</param>
        /// <param name="approveState">状态 0=未审核 1=已审核 -1=全部</param>
        /// <param name="vendorId">供货商 0=全部</param>
        /// <param name="warehouseId">仓库ID 0=全部</param>
        /// <param name="number">单据编号</param>
        public List<InventoryTicketHeader> GetReturnGoodsList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "")
        {
            // Same search-and-page flow as GetPurchaseInList, but calling the return goods list
            // operation and stamping the return label.
            message = string.Empty;
            totalCount = 0;
            try
            {
                int state = -10;
                // As in the receipt list, a search asks for every ticket and is paged here.
                bool byNumber = !string.IsNullOrEmpty(number);
                SyncInventoryTicketHeader[] ticketList = SoapClient.GetReturnGoodsList(this.GetWebServiceToken(), requestDate, requestDateTo, byNumber ? 1 : page, byNumber ? int.MaxValue : rows, approveState, vendorId, branchId, warehouseId, out state, out totalCount);
                // A null array returns null with message left empty; a non-null array always
                // passes through the number filter, and through TakePage only when a number was
                // given.
                if (ticketList != null)
                {
                    ticketList = ticketList.Where(s => s.TicketNo.Contains(number)).ToArray();
                    if (byNumber)
                    {
                        // When a number was searched, TakePage rewrites totalCount from the
                        // filtered tickets, so the count matches the search rather than the whole
                        // date range.
                        ticketList = TakePage(ticketList, page, rows, out totalCount);
                    }
                }
                else
                {
                    return null;
                }
                // Each ticket is converted exactly as in the receipt list, with a null LineList
                // giving an empty Lines list.
                List<InventoryTicketHeader> result = new List<InventoryTicketHeader>();
                foreach (SyncInventoryTicketHeader temp in ticketList)
                {
                    List<InventoryTicketLine> lineList = new List<InventoryTicketLine>();
                    if (temp.LineList != null)
                    {
                        foreach (SyncInventoryTicketLine line in temp.LineList)
                        {
                            InventoryTicketLine li = line.ToObject<InventoryTicketLine>();
                            lineList.Add(li);
                        }
                    }
                    InventoryTicketHeader he = temp.ToObject<InventoryTicketHeader>();
                    he.Lines = lineList;
                    he.SearchType = "采购退货单";
                    result.Add(he);
                }
                // The returned list may be empty when no ticket matches the number, which differs
                // from the null returned when the service sends nothing.
                return result;
            }
            catch (Exception)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }
        /// <summary>
        /// 添加采购退货单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool AddPurchaseReturn(InventoryTicketHeader header, out string message)
        {
            // Mirrors AddPurchaseIn step for step, sending the ticket to AddPurchaseReturn;
            // conversion, state handling and messages follow the same rules.
            int state = -10;
            bool flag = true;
            message = "OK";
            try
            {
                SyncInventoryTicketHeader thd1 = header.ToObject<SyncInventoryTicketHeader>();
                List<SyncInventoryTicketLine> sl = new List<SyncInventoryTicketLine>();
                if (header.Lines != null)
                {
                    foreach (InventoryTicketLine temp in header.Lines)
                    {
                        SyncInventoryTicketLine thd2 = temp.ToObject<SyncInventoryTicketLine>();
                        sl.Add(thd2);
                    }
                }
                thd1.LineList = sl.ToArray();
                flag = SoapClient.AddPurchaseReturn(this.GetWebServiceToken(), thd1, out state);
                // States 10 and 11 force false even after a true result; other states keep the
                // service's flag.
                switch (state)
                {
                    case 10:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        flag = false;
                        break;
                    case 11:
                        message = "已删除,不能编辑，请刷新页面!";
                        flag = false;
                        break;
                    default:
                        if (!flag)
                        {
                            message = "保存失败!";
                        }
                        break;
                }
                return flag;
            }
            catch (Exception)
            {
                flag = false;
                message = "添加采购入库失败，请检查网络!";
                return flag;
            }
        }
        /// <summary>
        /// 编辑采购退货单
        /// </summary>
        /// <param name="header"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool EditPurchaseReturn(InventoryTicketHeader header, out string message)
        {
            // Mirrors EditPurchaseIn, converting lines before the header and calling
            // EditPurchaseReturn.
            int state = -10;
            bool flag = true;
            message = "OK";
            try
            {
                List<SyncInventoryTicketLine> sl = new List<SyncInventoryTicketLine>();
                if (header.Lines != null)
                {
                    foreach (InventoryTicketLine temp in header.Lines)
                    {
                        SyncInventoryTicketLine thd2 = temp.ToObject<SyncInventoryTicketLine>();
                        sl.Add(thd2);
                    }
                }
                SyncInventoryTicketHeader thd1 = header.ToObject<SyncInventoryTicketHeader>();
                thd1.LineList = sl.ToArray();
                flag = SoapClient.EditPurchaseReturn(this.GetWebServiceToken(), thd1, out state);
                // Same state rules as EditPurchaseIn: 10 and 11 force false and any other state
                // keeps the service's flag.
                switch (state)
                {
                    case 10:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        flag = false;
                        break;
                    case 11:
                        message = "已删除,不能编辑，请刷新页面!";
                        flag = false;
                        break;
                    default:
                        if (!flag)
                        {
                            message = "审核失败!";
                        }
                        break;
                }
                return flag;
            }
            catch (Exception)
            {
                flag = false;
                message = "编辑采购退货失败，请检查网络!";
                return flag;
            }
        }
        /// <summary>
        /// 删除采购退货单
        /// </summary>
        /// <param name="headerId">采购退货单头id</param>
        /// <param name="userId">操作员</param>
        /// <param name="time">操作时间</param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool DeletePurchaseReturn(int headerId, int userId, DateTime time, out string message)
        {
            // Same flow as DeletePurchaseIn: the service's flag decides success and state only
            // chooses the failure text.
            int state = -10;
            bool flag = true;
            message = "OK";
            try
            {
                flag = SoapClient.DeletePurchaseReturn(this.GetWebServiceToken(), headerId, userId, time, out state);
                if (flag)
                {
                    message = string.Format("删除成功!");
                }
                else
                {
                    // State 10 here selects the already-approved text and 11 the already-deleted
                    // text, as for receipt deletion.
                    switch (state)
                    {
                        case 10:
                            message = "已经审核，不能删除。请刷新页面!";
                            break;
                        case 11:
                            message = "已经删除，不能重复删除。请刷新页面!";
                            break;
                        default:
                            message = "删除失败!";
                            break;
                    }
                }
                return flag;
            }
            catch (Exception)
            {
                flag = false;
                message = "删除采购退货失败，请检查网络!";
                return flag;
            }
        }
        /// <summary>
        /// 审核采购退货单
        /// </summary>
        /// <param name="headerId">采购退货单頭ID</param>
        /// <param name="userId">审核人</param>
        /// <param name="time">审核时间</param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool ApprovePurchaseReturn(int headerId, int userId, DateTime time, out string message)
        {
            // Same flow as ApprovePurchaseIn, except the service also returns an out message.
            int state = -10;
            bool flag = true;
            message = "OK";
            try
            {
                // The service's out message is discarded on every path after the call, as in
                // ReversePurchaseIn, because each branch below assigns a local text.
                flag = SoapClient.ApprovePurchaseReturn(this.GetWebServiceToken(), headerId, userId, time, out state, out message);
                if (flag)
                {
                    message = string.Format("审核成功!");
                }
                else
                {
                    // Only a false result reaches this switch; a true result is success even when
                    // state is 10 or 11.
                    switch (state)
                    {
                        case 10:
                            message = "已经审核，不能重复审核。以刷新页面!";
                            break;
                        case 11:
                            message = "已经删除，不能审核。以刷新页面!";
                            break;
                        default:
                            message = "审核失败!";
                            break;
                    }
                }
                return flag;
            }
            catch (Exception)
            {
                flag = false;
                message = "审核采购退货失败，请检查网络!";
                return flag;
            }
        }
        /// <summary>
        /// 反审核采购退货单
        /// </summary>
        /// <param name="headerId">采购退货单頭ID</param>
        /// <param name="userId">反审核人</param>
        /// <param name="time">反审核时间</param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool ReverseReturnGoods(int headerId, int userId, DateTime time, out string message)
        {
            // Same flow as ReversePurchaseIn, calling ReverseReturnGoods.
            int state = -10;
            bool flag = true;
            message = "OK";
            try
            {
                // As in the other reversal, the message the service writes is replaced by a local
                // text on every path that completes the call.
                flag = SoapClient.ReverseReturnGoods(this.GetWebServiceToken(), headerId, userId, time, out state, out message);
                if (flag)
                {
                    message = string.Format("反审核成功!");
                }
                else
                {
                    // State 10 selects the already-reversed text and 11 the already-deleted text.
                    switch (state)
                    {
                        case 10:
                            message = "已经反审核，不能重复反审核。以刷新页面!";
                            break;
                        case 11:
                            message = "已经删除，不能反审核。以刷新页面!";
                            break;
                        default:
                            message = "反审核失败!";
                            break;
                    }
                }
                return flag;
            }
            catch (Exception)
            {
                flag = false;
                message = "反审核采购退货失败，请检查网络!";
                return flag;
            }
        }
        #endregion


        /// <summary>
        /// Fetches one page of after-sale service records filtered by time range, application,
        /// state and group, and converts each record to ServiceOrder.
        /// </summary>
        public IList<ServiceOrder> GetServiceOrderList(DateTime startTime, DateTime endTime, string application, int state, int group, out int total, out string msg, int page = 1, int rows = 10)
        {
            int flag = -10;
            msg = string.Empty;
            total = 0;
            try
            {
                // page and rows are passed straight to the service, which does the paging and
                // writes total; no local filtering happens here.
                SyncAfterSaleService[] afterSaleList = SoapClient.GetServiceListByBranchId(
                              this.GetWebServiceToken(),
                              startTime,
                              endTime,
                              application,
                              state,
                              group,
                              page,
                              rows,
                              out total,
                              out flag);
                // Both a null and an empty array return null, so an empty page looks like a
                // failure except that msg stays empty; total still holds whatever the service
                // wrote.
                if (afterSaleList == null || afterSaleList.Count() == 0)
                {
                    return null;
                }
                else
                {
                    IList<ServiceOrder> result = new List<ServiceOrder>();
                    ServiceOrder service;
                    foreach (SyncAfterSaleService saleService in afterSaleList)
                    {
                        // Each record is converted separately, so the result keeps the service's
                        // order.
                        service = saleService.ToObject<ServiceOrder>();
                        result.Add(service);
                    }
                    return result;
                }
            }
            catch (Exception)
            {
                // An exception returns null with the network text.
                msg = "查询售后服务申请记录失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// Rates a finished service record; success is decided by the call's return value alone,
        /// where 0 means updated and any other value gives false with the data-integrity text.
        /// </summary>
        public bool EvaluateService(int serviceId, int evaluate, int groupId, out string msg)
        {
            int flag = 0;
            msg = string.Empty;
            try
            {
                int state = SoapClient.EvaluateService(this.GetWebServiceToken(), serviceId, evaluate, groupId, out flag);
                if (state == 0)
                {
                    msg = "更新成功！"; return true;
                }
                else
                {
                    msg = "更新失败，数据完整性！"; return false;
                }
            }
            catch (Exception)
            {
                // An exception returns false with the network text, so callers can tell a network
                // failure from a refused update only by msg.
                msg = "更新失败，请检查网络！";
                return false;
            }
        }
        /// <summary>
        /// 更新门店通知已读标志
        /// </summary>
        /// <param name="noticeId">门店通知Id</param>
        /// <returns></returns>
        public bool UpdateNoticeRead(int noticeId)
        {
            try
            {
                // A return code of 0 means the notice was marked read; any other code returns
                // false without logging.
                int flag = SoapClient.UpdateNoticeRead(this.GetWebServiceToken(), noticeId);
                if (flag == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // Only an exception is logged here; a non-zero code from the service is not.
                LogHelper.Error("更新门店通知失败！");
                return false;
            }
        }
        /// <summary>
        /// 获取门店通知列表
        /// </summary>
        /// <param name="isOnlyUnRead">是否只获取未读通知</param>
        /// <returns></returns>
        public List<Notice> GetNoticeListByBranchId(bool isOnlyUnRead)
        {
            // The list is created before the try, so callers always get a non-null list.
            List<Notice> noticeList = new List<Notice>();
            try
            {
                int flag = 0;
                // flag receives the service's status, but the result depends only on the returned
                // notices.
                IList<WSCloud.GroupNotice> temp = SoapClient.GetNoticeListByBranchId(this.GetWebServiceToken(), isOnlyUnRead, out flag);
                if (temp != null)
                {
                    foreach (var notice in temp)
                    {
                        // If a conversion throws partway through, the notices added so far stay in
                        // the list that is returned.
                        noticeList.Add(notice.ToObject<Notice>());
                    }
                }
            }
            catch (Exception)
            {
            }
            // The catch is empty, so an empty list can mean either no notices or a failed call.
            return noticeList;
        }
        /// <summary>
        /// 分页获取门店通知列表
        /// </summary>
        /// <param name="isOnlyUnRead"></param>
        /// <returns></returns>
        public List<Notice> GetNoticeListByPage(bool? isOnlyUnRead, DateTime startTime, DateTime endTime, int page, int rows, int from, out int total)
        {
            // total starts at 0, so it stays 0 whenever the service never assigns it.
            List<Notice> noticeList = new List<Notice>();
            total = 0;
            try
            {
                int flag = 0;
                // isOnlyUnRead is nullable here and goes to the service unchanged, along with the
                // date range, page, rows and from values; the paging happens on the service side.
                IList<WSCloud.GroupNotice> temp = SoapClient.GetNoticeListByPage(this.GetWebServiceToken(), isOnlyUnRead, startTime, endTime, page, rows, from, out total, out flag);
                if (temp != null)
                {
                    foreach (var notice in temp)
                    {
                        // As in GetNoticeListByBranchId, notices converted before an exception are
                        // kept.
                        noticeList.Add(notice.ToObject<Notice>());
                    }
                }
            }
            catch (Exception)
            {
            }
            // Failures are swallowed, so this returns an empty or partly filled list instead of
            // signalling an error.
            return noticeList;
        }
    }
}
