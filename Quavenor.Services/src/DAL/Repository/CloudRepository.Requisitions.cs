/*
 * Wraps the cloud SOAP service for purchase requisitions, distribution-in tickets and
 * distribution-return tickets, converting between the service's types and the contract types in
 * both directions. Reads get a token from GetWebServiceToken, call SoapClient, turn each reply
 * header and its LineList into a contract header with a Lines list, and stamp a SearchType label
 * on it. Writes go the other way: the contract header and its Lines become Sync types, and the
 * service's bool and BackNo code are turned into one bool plus a user message. Every public method
 * catches all exceptions and reports failure as null or false with a network-error message instead
 * of throwing. List methods page on the service, except when a number search is given; then they
 * fetch every row and page locally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Contracts.ViewEntry;
using System.Xml.Serialization;
using System.Data;
using Quavenor.Common.Base;
using Quavenor.Services.WSCloud;

namespace Quavenor.Services.DAL.Repository
{
    public partial class CloudRepository
    {
        #region 要货申请
        /// <summary>
        /// Fetches one requisition by id and returns it as a contract header with its lines
        /// attached. On any exception it returns null and sets message, so callers test for null
        /// rather than catch.
        /// </summary>
        public PurchaseRequisitionHeader GetPurchaseRequisition(int headerId, out string message)
        {
            message = string.Empty;
            try
            {
                // backNo is an out argument, so the service call assigns it and this starting
                // value is never read; this method does not look at the returned code at all.
                int backNo = (int)AppEnum.BackNo.操作成功;
                var returnObj = SoapClient.GetPurchaseRequisition(GetWebServiceToken(), headerId, out backNo);

                List<PurchaseRequisitionLine> lines = new List<PurchaseRequisitionLine>();
                // The service may leave LineList null. In that case the check leaves Lines as an
                // empty list, so consumers of this method never get null Lines on a successful
                // read.
                if (returnObj.LineList != null)
                {
                    foreach (var line in returnObj.LineList)
                    {
                        PurchaseRequisitionLine item = ConvertClass.ToObject<PurchaseRequisitionLine>(line);
                        lines.Add(item);
                    }
                }
                // The header is converted separately from its lines. Assigning Lines right after
                // replaces whatever the conversion put in that property with the list built above.
                var headerObj = ConvertClass.ToObject<PurchaseRequisitionHeader>(returnObj);
                headerObj.Lines = lines;
                // SearchType tells consumers which kind of document this header is. Every
                // requisition read in this region sets the same label.
                headerObj.SearchType = "要货单";
                return headerObj;
            }
            catch (Exception e)
            {
                // message is only set on this path. On success it stays empty, so an empty message
                // together with a non-null result means the call went through.
                message = "查询失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// Returns one page of requisition headers, each with its lines, for the date range and the
        /// branch and approval filters. totalCount carries the count that goes with the page.
        /// branchId and approveState default to -1 and are forwarded unchanged.
        /// </summary>
        public List<PurchaseRequisitionHeader> GetPurchaseRequisitionList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, string number = "")
        {
            message = string.Empty;
            // totalCount is cleared before the call so that it holds 0 if the service call itself
            // throws.
            totalCount = 0;
            try
            {
                // The service does not filter by number, so a search asks it for every
                // requisition and is paged here once filtered.
                bool byNumber = !string.IsNullOrEmpty(number);
                int backNo = (int)AppEnum.BackNo.操作成功;
                // Example: page 3, rows 20 and an empty number send page 3 and 20 rows and keep
                // the service's totalCount. Page 3, rows 20 and number "A1" send page 1 and
                // int.MaxValue rows, so every row in range comes back in one reply before local
                // paging.
                var returnArray = SoapClient.GetPurchaseRequisitionList(GetWebServiceToken(),
                    requestDate, requestDateTo, byNumber ? 1 : page, byNumber ? int.MaxValue : rows, branchId, approveState, out backNo, out totalCount);

                // This filter runs even without a number. Contains("") is true for any non-null
                // string, so an empty number keeps every row and the service page passes through
                // unchanged. The match is ordinal and case-sensitive, and it hits anywhere inside
                // PrNo, not only at its start.
                returnArray=returnArray.Where(s=>s.PrNo.Contains(number)).ToArray();
                if (byNumber)
                {
                    // TakePage gets the filtered array with the caller's page and rows. Its out
                    // argument overwrites the totalCount the service reported, so in a number
                    // search the total comes from TakePage and not from the service.
                    returnArray = TakePage(returnArray, page, rows, out totalCount);
                }

                List<PurchaseRequisitionHeader> headers = new List<PurchaseRequisitionHeader>();

                // Each header's lines are converted inside this loop, so every header keeps its
                // own line list; a null LineList gives that header an empty list.
                foreach (var item in returnArray)
                {
                    List<PurchaseRequisitionLine> lines = new List<PurchaseRequisitionLine>();
                    if (item.LineList != null)
                    {
                        foreach (var line in item.LineList)
                        {
                            PurchaseRequisitionLine itemdetail = ConvertClass.ToObject<PurchaseRequisitionLine>(line);
                            lines.Add(itemdetail);
                        }
                    }
                    var pr = ConvertClass.ToObject<PurchaseRequisitionHeader>(item);
                    pr.Lines = lines;
                    pr.SearchType = "要货单";
                    headers.Add(pr);
                }
                return headers;
            }
            catch (Exception e)
            {
                // totalCount keeps whatever was last assigned before the throw: 0 if the service
                // call failed, or the service's count if a later step failed.
                message = "查询失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// Loads the requisitions the service returns for reqDate, with top forwarded unchanged. No
        /// paging, number filter or totalCount applies here; the reply is only converted.
        /// </summary>
        public List<PurchaseRequisitionHeader> GetValidPurchaseRequisitionList(DateTime reqDate, int top, out string message)
        {
            message = string.Empty;
            try
            {
                int backNo = (int)AppEnum.BackNo.操作成功;
                // Unlike the LineList checks below, returnArray itself is iterated without a null
                // check. A null reply therefore ends in the catch, and the method returns null
                // with the network message.
                var returnArray = SoapClient.GetValidPurchaseRequisitionList(GetWebServiceToken(), reqDate, top, out backNo);

                List<PurchaseRequisitionHeader> headers = new List<PurchaseRequisitionHeader>();




                foreach (var item in returnArray)
                {
                    List<PurchaseRequisitionLine> lines = new List<PurchaseRequisitionLine>();
                    if (item.LineList != null)
                    {
                        foreach (var line in item.LineList)
                        {
                            PurchaseRequisitionLine itemdetail = ConvertClass.ToObject<PurchaseRequisitionLine>(line);
                            lines.Add(itemdetail);
                        }
                    }
                    var pr = ConvertClass.ToObject<PurchaseRequisitionHeader>(item);
                    pr.Lines = lines;
                    pr.SearchType = "要货单";
                    headers.Add(pr);
                }
                return headers;
            }
            catch (Exception e)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }


        /// <summary>
        /// Fetches only the lines of one requisition, without its header. The result is a new list
        /// in the order the service returned, and it is empty when the reply array is empty.
        /// </summary>
        public List<PurchaseRequisitionLine> GetPurchaseRequisitionLineByHeaderId(int headerId, out string message)
        {
            message = string.Empty;
            try
            {
                int backNo = (int)AppEnum.BackNo.操作成功;
                var returnArray = SoapClient.GetPurchaseRequisitionLineByHeaderId(GetWebServiceToken(), headerId, out backNo);
                List<PurchaseRequisitionLine> lines = new List<PurchaseRequisitionLine>();
                foreach (var line in returnArray)
                {
                    PurchaseRequisitionLine itemdetail = ConvertClass.ToObject<PurchaseRequisitionLine>(line);
                    lines.Add(itemdetail);
                }
                return lines;
            }
            catch (Exception e)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// PR : Purchase Requisition (采购要货单）
        /// </summary>
        /// <param name="pr">PurchaseRequisitionHeader</param>
        public bool AddPurchaseRequisition(PurchaseRequisitionHeader pr, out string message)
        {
            // The save flow converts the contract header to a Sync header and each line to a Sync
            // line, attaches them as LineList and sends them. The service's bool is then adjusted
            // by backNo. message starts as "OK" and keeps that value on success.
            int backNo = (int)AppEnum.BackNo.操作成功;
            bool isSucceee = true;
            message = "OK";
            try
            {
                var front = ConvertClass.ToObject<SyncPurchaseRequisitionHeader>(pr);
                List<SyncPurchaseRequisitionLine> list = new List<SyncPurchaseRequisitionLine>();
                if (pr.Lines != null)
                {
                    foreach (PurchaseRequisitionLine line in pr.Lines)
                    {
                        var backend = ConvertClass.ToObject<SyncPurchaseRequisitionLine>(line);
                        list.Add(backend);
                    }
                }
                // A null Lines on the input still sends an empty LineList array, not null.
                front.LineList = list.ToArray();
                isSucceee = SoapClient.AddPurchaseRequisition(GetWebServiceToken(), front, out backNo);
                // The two state codes override the service's answer. Even a true result becomes
                // false when backNo is 已审核 or 已删除, and the caller gets a refresh prompt. Any other
                // code keeps the service's bool, and only a false result gets the generic
                // save-failed text.
                switch (backNo)
                {
                    case (int)AppEnum.BackNo.已审核:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        isSucceee = false;
                        break;
                    case (int)AppEnum.BackNo.已删除:
                        message = "已删除,不能编辑，请刷新页面!";
                        isSucceee = false;
                        break;
                    default:
                        if (!isSucceee)
                        {
                            message = "保存失败!";
                        }
                        break;
                }
                return isSucceee;
            }
            catch (Exception e)
            {
                // Any exception during conversion or the call lands here, so the caller always
                // gets a bool and a message rather than an exception.
                isSucceee = false;
                message = "添加要货申请失败，请检查网络!";
                return isSucceee;
            }
        }

        /// <summary>
        /// PR : Purchase Requisition (采购要货单）
        /// </summary>
        /// <param name="pr">PurchaseRequisitionHeader</param>
        public bool EditPurchaseRequisition(PurchaseRequisitionHeader pr, out string message)
        {
            // Follows the same conversion and the same backNo mapping as AddPurchaseRequisition,
            // case for case, but calls the service's edit operation. Changing the mapping in one
            // method leaves the two out of step.
            int backNo = (int)AppEnum.BackNo.操作成功;
            bool isSucceee = true;
            message = "OK";
            try
            {
                var front = ConvertClass.ToObject<SyncPurchaseRequisitionHeader>(pr);
                List<SyncPurchaseRequisitionLine> list = new List<SyncPurchaseRequisitionLine>();
                if (pr.Lines != null)
                {
                    foreach (PurchaseRequisitionLine line in pr.Lines)
                    {
                        var backend = ConvertClass.ToObject<SyncPurchaseRequisitionLine>(line);
                        list.Add(backend);
                    }
                }
                front.LineList = list.ToArray();
                isSucceee = SoapClient.EditPurchaseRequisition(GetWebServiceToken(), front, out backNo);
                switch (backNo)
                {
                    case (int)AppEnum.BackNo.已审核:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        isSucceee = false;
                        break;
                    case (int)AppEnum.BackNo.已删除:
                        message = "已删除,不能编辑，请刷新页面!";
                        isSucceee = false;
                        break;
                    default:
                        if (!isSucceee)
                        {
                            message = "保存失败!";
                        }
                        break;
                }
                return isSucceee;
            }
            catch (Exception e)
            {
                isSucceee = false;
                message = "编辑要货申请失败，请检查网络!";
                return isSucceee;
            }
        }

        /// <summary>
        /// Forwards headerId, userId and time with the token. Here the service's bool alone decides
        /// the outcome, and backNo is read only after a failure, to pick the message.
        /// </summary>
        public bool DeletePurchaseRequisition(int headerId, int userId, DateTime time, out string message)
        {
            int backNo = (int)AppEnum.BackNo.操作成功;
            bool isSucceee = true;
            message = "OK";
            try
            {
                isSucceee = SoapClient.DeletePurchaseRequisition(GetWebServiceToken(), headerId, userId, time, out backNo);
                // On success the success text is set whatever backNo holds. A true result is never
                // turned to false here, unlike in the save methods.
                if (isSucceee)
                {
                    message = string.Format("删除成功!");
                }
                else
                {
                    // For a failed delete: 已审核 gives the already-approved text, 已删除 gives the
                    // already-deleted text, and every other code gives the generic delete-failed
                    // text.
                    switch (backNo)
                    {
                        case (int)AppEnum.BackNo.已审核:
                            message= "已经审核，不能删除。请刷新页面!";
                            break;
                        case (int)AppEnum.BackNo.已删除:
                            message = "已经删除，不能重复删除。请刷新页面!";
                            break;
                        default:
                            message = "删除失败!";
                            break;
                    }
                }
                return isSucceee;
            }
            catch (Exception e)
            {
                isSucceee = false;
                message = "删除要货申请失败，请检查网络!";
                return isSucceee;
            }
        }


        #endregion

        #region 要货入库
        /// <summary>
        /// Reads one distribution-in ticket by id along the same path as GetPurchaseRequisition,
        /// but with inventory ticket types. The returned header carries the distribution-in label.
        /// </summary>
        public InventoryTicketHeader GetDistributionIn(int headerId, out string message)
        {
            message = string.Empty;
            try
            {
                int backNO = (int)AppEnum.BackNo.操作成功;
                // backNO is assigned by the service and not read afterwards in this method.
                var returnObj = SoapClient.GetDistributionIn(GetWebServiceToken(), headerId, out backNO);
            
                List<InventoryTicketLine> lines = new List<InventoryTicketLine>();
                if (returnObj.LineList != null)
                {
                    foreach (var line in returnObj.LineList)
                    {
                        InventoryTicketLine item = ConvertClass.ToObject<InventoryTicketLine>(line);
                        lines.Add(item);
                    }
                }
                var headerObj = ConvertClass.ToObject<InventoryTicketHeader>(returnObj);
                headerObj.Lines = lines;
                    headerObj.SearchType = "要货入库单";

                return headerObj;
            }
            catch (Exception e)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// Pages distribution-in tickets the same way as the requisition list. The service argument
        /// order differs, though: approveState, vendorId, branchId, warehouseId, whereas the
        /// requisition list passes branchId before approveState. vendorId and warehouseId default
        /// to 0 and are forwarded unchanged.
        /// </summary>
        public List<InventoryTicketHeader> GetDistributionInList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "")
        {
            message = string.Empty;
            totalCount = 0;
            try
            {
                // The service does not filter by number, so a search asks it for every ticket and
                // is paged here once filtered.
                bool byNumber = !string.IsNullOrEmpty(number);
                int backNo = (int)AppEnum.BackNo.操作成功;
                var returnArray = SoapClient.GetDistributionInList(GetWebServiceToken(),
                    requestDate, requestDateTo, byNumber ? 1 : page, byNumber ? int.MaxValue : rows, approveState, vendorId, branchId, warehouseId, out backNo, out totalCount);

                // Matches on TicketNo with the same ordinal, substring behaviour. An empty number
                // keeps every row with a non-null TicketNo.
                returnArray=returnArray.Where(s=>s.TicketNo.Contains(number)).ToArray();
                if (byNumber)
                {
                    // As in the requisition list, the total for a number search comes from
                    // TakePage's out argument and replaces the service's count.
                    returnArray = TakePage(returnArray, page, rows, out totalCount);
                }

                List<InventoryTicketHeader> headers = new List<InventoryTicketHeader>();

                foreach (var item in returnArray)
                {
                    List<InventoryTicketLine> lines = new List<InventoryTicketLine>();
                    if (item.LineList != null)
                    {
                        foreach (var line in item.LineList)
                        {
                            InventoryTicketLine itemdetail = ConvertClass.ToObject<InventoryTicketLine>(line);
                            lines.Add(itemdetail);
                        }
                    }
                    var pr = ConvertClass.ToObject<InventoryTicketHeader>(item);
                    pr.Lines = lines;
                    pr.SearchType = "要货入库单";
                    headers.Add(pr);
                }
                return headers;
            }
            catch (Exception e)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }
        /// <summary>
        /// Loads the tickets the service returns for reqDate, top and canPur, each with its lines.
        /// canPur defaults to false and is forwarded unchanged. These headers get the same
        /// distribution-in label as real distribution-in tickets, so consumers cannot tell them
        /// apart by SearchType.
        /// </summary>
        public List<InventoryTicketHeader> GetSourceTicketForDistributionIn(DateTime reqDate, int top, out string message, bool canPur = false)
        {
            message = string.Empty;
            try
            {
                int backNo = (int)AppEnum.BackNo.操作成功;
                var returnArray = SoapClient.GetSourceTicketForDistributionIn(GetWebServiceToken(),
                    reqDate, top, canPur, out backNo);
                List<InventoryTicketHeader> headers = new List<InventoryTicketHeader>();

                foreach (var item in returnArray)
                {
                    List<InventoryTicketLine> lines = new List<InventoryTicketLine>();
                    if (item.LineList != null)
                    {
                        foreach (var line in item.LineList)
                        {
                            InventoryTicketLine itemdetail = ConvertClass.ToObject<InventoryTicketLine>(line);
                            lines.Add(itemdetail);
                        }
                    }
                    var saleOrder = ConvertClass.ToObject<InventoryTicketHeader>(item);
                    saleOrder.Lines = lines;
                    saleOrder.SearchType = "要货入库单";
                    headers.Add(saleOrder);
                }
                return headers;
            }
            catch (Exception e)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// Converts each returned line into PurchaseRequisitionLine, the same contract type used
        /// for requisition lines. As in GetPurchaseRequisitionLineByHeaderId, the reply array is
        /// iterated without a null check.
        /// </summary>
        public List<PurchaseRequisitionLine> GetSaleOrderLineByHeaderId(int headerId, out string message)
        {
            message = string.Empty;
            try
            {
                int backNo = (int)AppEnum.BackNo.操作成功;
                var returnArray = SoapClient.GetSaleOrderLineByHeaderId(GetWebServiceToken(), headerId, out backNo);
                List<PurchaseRequisitionLine> lines = new List<PurchaseRequisitionLine>();
                foreach (var line in returnArray)
                {
                    PurchaseRequisitionLine itemdetail = ConvertClass.ToObject<PurchaseRequisitionLine>(line);
                    lines.Add(itemdetail);
                }
                return lines;
            }
            catch (Exception e)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// Saves a new distribution-in ticket with the same conversion and result mapping as
        /// AddPurchaseRequisition, using inventory ticket Sync types.
        /// </summary>
        public bool AddDistributionIn(InventoryTicketHeader header, out string message)
        {
            int backNo = (int)AppEnum.BackNo.操作成功;
            bool isSucceee = true;
            message = "OK";
            try
            {
                var front = ConvertClass.ToObject<SyncInventoryTicketHeader>(header);
                List<SyncInventoryTicketLine> list = new List<SyncInventoryTicketLine>();
                if (header.Lines != null)
                {
                    foreach (InventoryTicketLine line in header.Lines)
                    {
                        var backend = ConvertClass.ToObject<SyncInventoryTicketLine>(line);
                        list.Add(backend);
                    }
                }
                front.LineList = list.ToArray();
                isSucceee = SoapClient.AddDistributionIn(GetWebServiceToken(), front, out backNo);
                // 已审核 and 已删除 force false whatever the service returned. Any other code keeps the
                // service's bool, and only false gets the save-failed text.
                switch (backNo)
                {
                    case (int)AppEnum.BackNo.已审核:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        isSucceee = false;
                        break;
                    case (int)AppEnum.BackNo.已删除:
                        message = "已删除,不能编辑，请刷新页面!";
                        isSucceee = false;
                        break;
                    default:
                        if (!isSucceee)
                        {
                            message = "保存失败!";
                        }
                        break;
                }
                return isSucceee;
            }
            catch (Exception e)
            {
                isSucceee = false;
                message = "添加要货入库失败，请检查网络!";
                return isSucceee;
            }
        }

        /// <summary>
        /// The lines are converted before the header here. The two conversions do not depend on
        /// each other, so the order does not change the Sync object that is sent.
        /// </summary>
        public bool EditDistributionIn(InventoryTicketHeader header, out string message)
        {
            int backNo = (int)AppEnum.BackNo.操作成功;
            bool isSucceee = true;
            message = "OK";
            try
            {
                List<SyncInventoryTicketLine> list = new List<SyncInventoryTicketLine>();
                if (header.Lines != null)
                {
                    foreach (InventoryTicketLine line in header.Lines)
                    {
                        var backend = ConvertClass.ToObject<SyncInventoryTicketLine>(line);
                        list.Add(backend);
                    }
                }
                var front = ConvertClass.ToObject<SyncInventoryTicketHeader>(header);
                front.LineList = list.ToArray();
                isSucceee = SoapClient.EditDistributionIn(GetWebServiceToken(), front, out backNo);
                switch (backNo)
                {
                    case (int)AppEnum.BackNo.已审核:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        isSucceee = false;
                        break;
                    case (int)AppEnum.BackNo.已删除:
                        message = "已删除,不能编辑，请刷新页面!";
                        isSucceee = false;
                        break;
                    default:
                        // Any code other than the two state codes reports success here, whatever
                        // bool the service returned, and message stays "OK". This differs from the
                        // other save methods, which keep the service's bool.
                        isSucceee = true;

                        break;
                }
                return isSucceee;
            }
            catch (Exception e)
            {
                isSucceee = false;
                message = "编辑要货申请失败，请检查网络!";
                return isSucceee;
            }
        }

        /// <summary>
        /// Deletes a distribution-in ticket with the same shape as DeletePurchaseRequisition.
        /// backNo chooses the message only when the service returns false.
        /// </summary>
        public bool DeleteDistributionIn(int headerId, int userId, DateTime time, out string message)
        {
            int backNo = (int)AppEnum.BackNo.操作成功;
            bool isSucceee = true;
            message = "OK";
            try
            {
                isSucceee = SoapClient.DeleteDistributionIn(GetWebServiceToken(), headerId, userId, time, out backNo);
                if (isSucceee)
                {
                    message = string.Format("删除成功!");
                }
                else
                {
                    switch (backNo)
                    {
                        case (int)AppEnum.BackNo.已审核:
                            message = "已经审核，不能删除。请刷新页面!";
                            break;
                        case (int)AppEnum.BackNo.已删除:
                            message = "已经删除，不能重复删除。请刷新页面!";
                            break;
                        default:
                            message = "删除失败!";
                            break;
                    }
                }
                return isSucceee;
            }
            catch (Exception e)
            {
                isSucceee = false;
                message = "删除要货申请失败，请检查网络!";
                return isSucceee;
            }
        }

        /// <summary>
        /// Approves a ticket. The service's bool decides the result. On failure, 已审核 maps to the
        /// already-approved text, 已删除 maps to the already-deleted text, and any other code gives
        /// the generic approve-failed text.
        /// </summary>
        public bool ApproveDistributionIn(int headerId, int userId, DateTime time, out string message)
        {
            int backNo = (int)AppEnum.BackNo.操作成功;
            bool isSucceee = true;
            message = "OK";
            try
            {
                isSucceee = SoapClient.ApproveDistributionIn(GetWebServiceToken(), headerId, userId, time, out backNo);
                if (isSucceee)
                {
                    message = string.Format("审核成功!");
                }
                else
                {
                    switch (backNo)
                    {
                        case (int)AppEnum.BackNo.已审核:
                            message = "已经审核，不能重复审核。以刷新页面!";
                            break;
                        case (int)AppEnum.BackNo.已删除:
                            message = "已经删除，不能审核。以刷新页面!";
                            break;
                        default:
                            message = "审核失败!";
                            break;
                    }
                }
                return isSucceee;
            }
            catch (Exception e)
            {
                isSucceee = false;
                message = "审核要货入库失败，请检查网络!";
                return isSucceee;
            }
        }

        public bool ReverseDistributionIn(int headerId, int userId, DateTime time, out string message)
        {
            int backNo = (int)AppEnum.BackNo.操作成功;
            bool isSucceee = true;
            message = "OK";
            try
            {
                // The service also writes message through an out argument. Both branches below
                // replace it, as does the catch, so the caller only ever sees the fixed texts set
                // in this method.
                isSucceee = SoapClient.ReverseDistributionIn(GetWebServiceToken(), headerId, userId, time,out backNo,out message);
                if (isSucceee)
                {
                    message = string.Format("反审核成功!");
                }
                else
                {
                    switch (backNo)
                    {
                        // The 已审核 code is shown here with the already-reversed text. The same enum
                        // member therefore reads differently in approve and reverse.
                        case (int)AppEnum.BackNo.已审核:
                            message = "已经反审核，不能重复反审核。以刷新页面!";
                            break;
                        case (int)AppEnum.BackNo.已删除:
                            message = "已经删除，不能反审核。以刷新页面!";
                            break;
                        default:
                            message = "反审核失败!";
                            break;
                    }
                }
                return isSucceee;
            }
            catch (Exception e)
            {
                isSucceee = false;
                message = "反审核要货入库失败，请检查网络!";
                return isSucceee;
            }
        }
        #endregion


        #region 要货退货单
        /// <summary>
        /// 要货退货单
        /// </summary>
        public InventoryTicketHeader GetDistributionReturn(int headerId, out string message)
        {
            // Reads one distribution-return ticket by id along the same path as GetDistributionIn.
            // Only the SearchType label on the result differs.
            message = string.Empty;
            try
            {
                int backNO = (int)AppEnum.BackNo.操作成功;
                var returnObj = SoapClient.GetDistributionReturn(GetWebServiceToken(), headerId, out backNO);

                List<InventoryTicketLine> lines = new List<InventoryTicketLine>();
                if (returnObj.LineList != null)
                {
                    foreach (var line in returnObj.LineList)
                    {
                        InventoryTicketLine item = ConvertClass.ToObject<InventoryTicketLine>(line);
                        lines.Add(item);
                    }
                }
                var headerObj = ConvertClass.ToObject<InventoryTicketHeader>(returnObj);
                headerObj.Lines = lines;
                headerObj.SearchType = "要货退货单";

                return headerObj;
            }
            catch (Exception e)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// 要货退货单
        /// </summary>
        public List<InventoryTicketHeader> GetDistributionReturnList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "")
        {
            // Uses the same argument order, defaults and number-search paging as
            // GetDistributionInList, against the service's return-ticket list.
            message = string.Empty;
            totalCount = 0;
            try
            {
                // The service does not filter by number, so a search asks it for every ticket and
                // is paged here once filtered.
                bool byNumber = !string.IsNullOrEmpty(number);
                int backNo = (int)AppEnum.BackNo.操作成功;
                var returnArray = SoapClient.GetDistributionReturnList(GetWebServiceToken(),
                    requestDate, requestDateTo, byNumber ? 1 : page, byNumber ? int.MaxValue : rows, approveState, vendorId, branchId, warehouseId, out backNo, out totalCount);

                // An empty number keeps every row. A non-empty number keeps rows whose TicketNo
                // contains it, using an ordinal, case-sensitive match.
                returnArray = returnArray.Where(s => s.TicketNo.Contains(number)).ToArray();
                if (byNumber)
                {
                    returnArray = TakePage(returnArray, page, rows, out totalCount);
                }

                List<InventoryTicketHeader> headers = new List<InventoryTicketHeader>();

                foreach (var item in returnArray)
                {
                    List<InventoryTicketLine> lines = new List<InventoryTicketLine>();
                    if (item.LineList != null)
                    {
                        foreach (var line in item.LineList)
                        {
                            InventoryTicketLine itemdetail = ConvertClass.ToObject<InventoryTicketLine>(line);
                            lines.Add(itemdetail);
                        }
                    }
                    var pr = ConvertClass.ToObject<InventoryTicketHeader>(item);
                    pr.Lines = lines;
                    pr.SearchType = "要货退货单";
                    headers.Add(pr);
                }
                return headers;
            }
            catch (Exception e)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// Saves a new distribution-return ticket with the same conversion as AddDistributionIn.
        /// Lines become Sync lines, and a null Lines sends an empty array.
        /// </summary>
        public bool AddDistributionReturn(InventoryTicketHeader header, out string message)
            {
                int backNo = (int)AppEnum.BackNo.操作成功;
                bool isSucceee = true;
                message = "OK";
                try
                {
                    var front = ConvertClass.ToObject<SyncInventoryTicketHeader>(header);
                    List<SyncInventoryTicketLine> list = new List<SyncInventoryTicketLine>();
                    if (header.Lines != null)
                    {
                        foreach (InventoryTicketLine line in header.Lines)
                        {
                            var backend = ConvertClass.ToObject<SyncInventoryTicketLine>(line);
                            list.Add(backend);
                        }
                    }
                    front.LineList = list.ToArray();
                    isSucceee = SoapClient.AddDistributionReturn(GetWebServiceToken(), front, out backNo);
                    // As in the other add methods, 已审核 and 已删除 force false. Any other code keeps
                    // the service's bool and adds the save-failed text only when it is false.
                    switch (backNo)
                    {
                        case (int)AppEnum.BackNo.已审核:
                            message = string.Format("已审核,不能编辑，请刷新页面!");
                            isSucceee = false;
                            break;
                        case (int)AppEnum.BackNo.已删除:
                            message = "已删除,不能编辑，请刷新页面!";
                            isSucceee = false;
                            break;
                        default:
                            if (!isSucceee)
                            {
                                message = "保存失败!";
                            }
                            break;
                    }
                    return isSucceee;
                }
                catch (Exception e)
                {
                    // Exceptions from conversion or from the service call end here, so the method
                    // returns false with a fixed message and never throws to its caller.
                    isSucceee = false;
                    message = "添加要货入库失败，请检查网络!";
                    return isSucceee;
                }
            }

        #endregion
    }
}
