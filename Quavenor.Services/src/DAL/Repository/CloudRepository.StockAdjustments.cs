/*
 * Forwards stock-ticket and purchase-order requests to the cloud SOAP service through SoapClient,
 * passing a fresh GetWebServiceToken() on every call, and converts between the contract types and
 * the Sync wire types with ToObject. Write methods (add, edit, delete, approve, reverse) turn the
 * service's boolean and its numeric result code into a bool plus a user-facing message, where
 * codes 10 and 11 get their own texts. Read methods rebuild each header's Lines list from the wire
 * LineList and set SearchType labels for display. List searches that the service cannot filter
 * fetch everything, filter in memory and then page locally. Every method catches all exceptions
 * and reports them as false or null with a network-check message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavenor.Contracts.ViewEntry;
using Quavenor.Services.WSCloud;

namespace Quavenor.Services.DAL.Repository
{
    public partial class CloudRepository
    {
        #region 配货
        #region 编辑配货

        /// <summary>
        /// Sends an edited ticket to EditDistributionReturn and returns whether the edit stands;
        /// message stays "OK" on success and otherwise holds the text chosen by the result code
        /// below.
        /// </summary>
        public bool EditDistributionReturn(InventoryTicketHeader header, out string message)
        {
            int result = -10;
            bool editResult = true;
            message = "OK";
            try
            {
                // The lines are converted first, and a null Lines list becomes an empty array, so
                // the service always receives a LineList, never null.
                List<SyncInventoryTicketLine> lines = new List<SyncInventoryTicketLine>();
                if (header.Lines != null)
                {
                    foreach (InventoryTicketLine l in header.Lines)
                    {
                        SyncInventoryTicketLine line = l.ToObject<SyncInventoryTicketLine>();
                        lines.Add(line);
                    }
                }

                SyncInventoryTicketHeader syncHeader = header.ToObject<SyncInventoryTicketHeader>();
                // LineList is set after the header conversion, so it replaces whatever that
                // conversion put in the field.
                syncHeader.LineList = lines.ToArray();
                editResult = SoapClient.EditDistributionReturn(GetWebServiceToken(), syncHeader, out result);

                // The code is checked even when the service reported success: a true reply with
                // code 10 or 11 still makes the method return false with the matching text.
                switch (result)
                {
                    // Any other code keeps the service's boolean; only a false reply replaces "OK"
                    // with the failure text.
                    default:
                        if (!editResult)
                        {
                            message = "审核失败!";
                        }
                        break;
                    case 10:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        editResult = false;
                        break;
                    case 11:
                        message = "已删除,不能编辑，请刷新页面!";
                        editResult = false;
                        break;
                }

                return editResult;
            }
            catch (Exception)
            {
                // Reached for exceptions from the conversions as well as from the call, and in
                // every case the caller gets false and this network text.
                editResult = false;
                message = "编辑要货申请失败，请检查网络!";
                return editResult;
            }
        }

        #endregion

        #region 删除配货

        /// <summary>
        /// Deletes a ticket by header id, passing the acting user and time to the service; on
        /// success the message is replaced with a success text.
        /// </summary>
        public bool DeleteDistributionReturn(int headerId, int userId, DateTime time, out string message)
        {
            int result = -10;
            bool deleteResult = true;
            message = "OK";
            try
            {
                deleteResult = SoapClient.DeleteDistributionReturn(GetWebServiceToken(), headerId, userId, time, out result);
                if (deleteResult)
                {
                    message = string.Format("删除成功!");
                }
                else
                {
                    // The result code is read only when the service returned false, so a
                    // successful delete ignores it.
                    switch (result)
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
                return deleteResult;
            }
            catch (Exception)
            {
                // Any exception, including one thrown inside the service call, ends here with
                // false and the network text.
                deleteResult = false;
                message = "删除要货申请失败，请检查网络!";
                return deleteResult;
            }
        }

        #endregion

        #region 审核配货

        /// <summary>
        /// Approves a ticket through the service, which fills both the result code and its own
        /// message.
        /// </summary>
        public bool ApproveDistributionReturn(int headerId, int userId, DateTime time, out string message)
        {
            int result = -10;
            bool approveResult = true;
            message = "OK";
            try
            {
                // The message the service writes here never reaches the caller, because both the
                // success branch and every failure case overwrite it.
                approveResult = SoapClient.ApproveDistributionReturn(GetWebServiceToken(), headerId, userId, time, out result, out message);
                if (approveResult)
                {
                    message = string.Format("审核成功!");
                }
                else
                {
                    // Code 10 means already approved and 11 means deleted, as in every other
                    // inventory call.
                    switch (result)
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
                return approveResult;
            }
            catch (Exception)
            {
                approveResult = false;
                message = "审核要货入库失败，请检查网络!";
                return approveResult;
            }
        }

        #endregion 审核入库

        #region 反审核配货

        /// <summary>
        /// Reverses an approval; it follows the same pattern as approval, and here code 10 is
        /// reported as already reversed rather than already approved.
        /// </summary>
        public bool ReverseDistributionReturn(int headerId, int userId, DateTime time, out string message)
        {
            int result = -10;
            bool reverseResult = true;
            message = "OK";
            try
            {
                // As with approval, the service's own message is overwritten on every path after
                // this call.
                reverseResult = SoapClient.ReverseDistributionReturn(GetWebServiceToken(), headerId, userId, time, out result, out message);
                if (reverseResult)
                {
                    message = string.Format("反审核成功!");
                }
                else
                {
                    switch (result)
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

                return reverseResult;
            }
            catch (Exception)
            {
                reverseResult = false;
                message = "反审核要货入库失败，请检查网络!";
                return reverseResult;
            }
        }

        #endregion 反审核入库
        #endregion

        /// <summary>
        /// Loads one adjustment ticket with its lines; the result code is ignored and SearchType is
        /// left unset, unlike in the list query.
        /// </summary>
        public InventoryTicketHeader GetAdjustment(int headerId, out string message)
        {
            message = string.Empty;
            try
            {
                int result = -10;
                // A reply that cannot be read throws, and the catch block turns that into a null
                // return.
                SyncInventoryTicketHeader syncHeader = SoapClient.GetAdjustment(GetWebServiceToken(), headerId, out result);

                List<InventoryTicketLine> lines = new List<InventoryTicketLine>();
                // A null LineList gives the header an empty Lines list rather than null.
                if (syncHeader.LineList != null)
                {
                    foreach (SyncInventoryTicketLine l in syncHeader.LineList)
                    {
                        InventoryTicketLine line = l.ToObject<InventoryTicketLine>();
                        lines.Add(line);                      
                    }
                }

                InventoryTicketHeader header = syncHeader.ToObject<InventoryTicketHeader>();
                // Lines is assigned after the header conversion, so the converted lines replace
                // anything the conversion set.
                header.Lines = lines;

                return header;
            }
            catch (Exception)
            {
                // Callers can tell this failure from a normal result only by the null return and
                // the non-empty message.
                message = "查询失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        /// Lists adjustment tickets for a date range, with optional filters on branch, approval
        /// state, vendor, warehouse, ticket number and kind; totalCount is the number of matches,
        /// either from the service or, for filtered searches, from local paging.
        /// </summary>
        public List<InventoryTicketHeader> GetAdjustmentList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1, int vendorId = 0, int warehouseId = 0, string number = "", bool? isSpill = null)
        {
            message = string.Empty;
            totalCount = 0;
            try
            {
                int result = -10;
                // The service filters by neither number nor kind, so a filtered list asks it for
                // every ticket and is paged here once filtered.
                bool filtered = !string.IsNullOrEmpty(number) || isSpill != null;
                // The service call's parameter order differs from the purchase list (approveState,
                // vendorId, branchId, warehouseId). Example: number "A1", page 3, rows 20 sends
                // page 1 and int.MaxValue rows, then pages 3 of 20 locally; with no filter it
                // sends page 3 and 20 rows directly.
                SyncInventoryTicketHeader[] syncHeaders = SoapClient.GetAdjustmentList(GetWebServiceToken(), requestDate, requestDateTo, filtered ? 1 : page, filtered ? int.MaxValue : rows, approveState,vendorId, branchId,warehouseId, out result, out totalCount);
                // With number left as "", every ticket whose TicketNo is non-null passes.
                syncHeaders = syncHeaders.Where(h => h.TicketNo.Contains(number)).ToArray();
                // isSpill works as three states: true keeps only code "I" tickets, false keeps
                // only code "O" tickets, and null applies neither filter.
                if (isSpill != null && (bool)isSpill)
                {
                    syncHeaders = syncHeaders.Where(h => h.TransactionCode == "I").ToArray();//报溢
                }
                if (isSpill != null && !(bool)isSpill)
                {
                    syncHeaders = syncHeaders.Where(h => h.TransactionCode == "O").ToArray();//报损
                }
                // Only filtered searches page locally, and TakePage's count replaces the total
                // reported by the service, so the total counts matches rather than every ticket in
                // range.
                if (filtered)
                {
                    syncHeaders = TakePage(syncHeaders, page, rows, out totalCount);
                }
                List<InventoryTicketHeader> headers = new List<InventoryTicketHeader>();
                // Each header gets its own lines list, built from LineList or left empty when
                // LineList is null.
                foreach (SyncInventoryTicketHeader syncHeader in syncHeaders)
                {
                    List<InventoryTicketLine> lines = new List<InventoryTicketLine>();
                    if (syncHeader.LineList != null)
                    {
                        foreach (SyncInventoryTicketLine l in syncHeader.LineList)
                        {
                            InventoryTicketLine line = l.ToObject<InventoryTicketLine>();
                            lines.Add(line);
                        }
                    }

                    InventoryTicketHeader header = syncHeader.ToObject<InventoryTicketHeader>();
                    header.Lines = lines;
                    // Any code other than "I" gets the second label, so a ticket with an
                    // unexpected code still shows as the "O" kind.
                    header.SearchType = header.TransactionCode == "I" ? "报溢单" : "报损单";
                    headers.Add(header);
                }

                return headers;
            }
            catch (Exception)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }

        #region 添加报损报溢
        /// <summary>
        /// Creates an adjustment ticket; the header is converted before the lines here, but the
        /// service receives the same shape as in an edit.
        /// </summary>
        public bool AddAdjustment(InventoryTicketHeader header, out string message)
        {
            int result = -10;
            bool addResult = true;
            message = "OK";
            try
            {
                SyncInventoryTicketHeader syncHeader = header.ToObject<SyncInventoryTicketHeader>();
                List<SyncInventoryTicketLine> lines = new List<SyncInventoryTicketLine>();
                if (header.Lines != null)
                {
                    foreach (InventoryTicketLine l in header.Lines)
                    {
                        SyncInventoryTicketLine line = l.ToObject<SyncInventoryTicketLine>();
                        lines.Add(line);
                    }
                }
                syncHeader.LineList = lines.ToArray();
                // Add uses the same result codes as edit, so a code of 10 or 11 turns even a true
                // reply into false.
                addResult = SoapClient.AddAdjustment(GetWebServiceToken(), syncHeader, out result);
  
                // Any code other than 10 or 11 keeps the service's boolean and replaces "OK" only
                // on failure.
                switch (result)
                {
                    default:
                        if (!addResult)
                        {
                            message = "保存失败!";
                        }
                        break;
                    case 10:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        addResult = false;
                        break;
                    case 11:
                        message = "已删除,不能编辑，请刷新页面!";
                        addResult = false;
                        break;
                 
                }

                return addResult;
            }
            catch (Exception)
            {
                addResult = false;
                // Every exception, from the conversion or the call, returns false with this
                // network text.
                message = "添加要货入库失败，请检查网络!";
                return addResult;
            }
        }
        #endregion

        #region 编辑报损报溢

        /// <summary>
        /// Sends an edited adjustment ticket with all of its lines converted to wire form.
        /// </summary>
        public bool EditAdjustment(InventoryTicketHeader header, out string message)
        {
            int result = -10;
            bool editResult = true;
            message = "OK";
            try
            {
                List<SyncInventoryTicketLine> lines = new List<SyncInventoryTicketLine>();
                // With null Lines the service receives an empty LineList.
                if (header.Lines != null)
                {
                    foreach (InventoryTicketLine l in header.Lines)
                    {
                        SyncInventoryTicketLine line = l.ToObject<SyncInventoryTicketLine>();
                        lines.Add(line);
                    }
                }

                SyncInventoryTicketHeader syncHeader = header.ToObject<SyncInventoryTicketHeader>();
                syncHeader.LineList = lines.ToArray();
                // Codes 10 and 11 below override the boolean returned here.
                editResult = SoapClient.EditAdjustment(GetWebServiceToken(), syncHeader, out result);

               
                // Example: the service returns true with code 11, and the method returns false
                // with the deleted text; with code 0 and true it returns true and "OK".
                switch (result)
                {
                    default:
                        if (!editResult)
                        {
                            message = "编辑失败!";
                        }
                        break;
                    case 10:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        editResult = false;
                        break;
                    case 11:
                        message = "已删除,不能编辑，请刷新页面!";
                        editResult = false;
                        break;
                }

                return editResult;
            }
            catch (Exception)
            {
                editResult = false;
                message = "编辑要货申请失败，请检查网络!";
                return editResult;
            }
        }

        #endregion

        #region 删除报损报溢

        /// <summary>
        /// Deletes an adjustment ticket by header id, passing the acting user and time to the
        /// service.
        /// </summary>
        public bool DeleteAdjustment(int headerId, int userId, DateTime time, out string message)
        {
            int result = -10;
            bool deleteResult = true;
            message = "OK";
            try
            {
                deleteResult = SoapClient.DeleteAdjustment(GetWebServiceToken(), headerId, userId, time, out result);
                if (deleteResult)
                {
                    message = string.Format("删除成功!");
                }
                else
                {
                    // The code picks the failure text only when the service returned false; any
                    // code other than 10 or 11 gives the generic failure text.
                    switch (result)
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
                return deleteResult;
            }
            catch (Exception)
            {
                deleteResult = false;
                message = "删除要货申请失败，请检查网络!";
                return deleteResult;
            }
        }

        #endregion

        #region 审核报损报溢

        /// <summary>
        /// Approves an adjustment ticket; the result code is consulted only when the service
        /// returns false.
        /// </summary>
        public bool ApproveAdjustment(int headerId, int userId, DateTime time, out string message)
        {
            int result = -10;
            bool approveResult = true;
            message = "OK";
            try
            {
                // The service's own message out value is discarded, because every later branch
                // assigns message again.
                approveResult = SoapClient.ApproveAdjustment(GetWebServiceToken(), headerId, userId, time, out result, out message);
                if (approveResult)
                {
                    message = string.Format("审核成功!");
                }
                else
                {
                    switch (result)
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
                return approveResult;
            }
            catch (Exception)
            {
                approveResult = false;
                message = "审核要货入库失败，请检查网络!";
                return approveResult;
            }
        }

        #endregion 审核报损报溢

        #region 反审核报损报溢

        /// <summary>
        /// Reverses approval of an adjustment ticket, mapping code 10 to the already-reversed text
        /// and 11 to the deleted text.
        /// </summary>
        public bool ReverseAdjustment(int headerId, int userId, DateTime time, out string message)
        {
            int result = -10;
            bool reverseResult = true;
            message = "OK";
            try
            {
                // As with approval, the service's message is overwritten on every path.
                reverseResult = SoapClient.ReverseAdjustment(GetWebServiceToken(), headerId, userId, time, out result, out message);
                if (reverseResult)
                {
                    message = string.Format("反审核成功!");
                }
                else
                {
                    switch (result)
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

                return reverseResult;
            }
            catch (Exception)
            {
                reverseResult = false;
                message = "反审核要货入库失败，请检查网络!";
                return reverseResult;
            }
        }

        #endregion 反审核报损报溢

        /// <summary>
        ///[CloudService触样]获取物料库存
        /// </summary>
        public List<BranchInventory> GetMaterialStock(int warehouseId, int categoryId, string materialName, int page, int pageSize, out string message, out int totalCount)
        {
            // Both outs are reset first, so a failed call reports zero rows and the network text.
            message = string.Empty;
            totalCount = 0;
            try
            {
                int result = -10;
                // Paging and filtering by warehouse, category and name are done by the service,
                // and totalCount comes straight from its reply.
                SyncBranchInventory[] syncbranchs = SoapClient.GetMaterialStock(GetWebServiceToken(), warehouseId, categoryId, materialName, page, pageSize, out result, out totalCount);
                List<BranchInventory> branchinventorys = new List<BranchInventory>();

                // Each stock row is converted on its own, so the returned list has the same order
                // and length as the service's array.
                foreach (SyncBranchInventory sync in syncbranchs)
                {
                    BranchInventory branckinv = sync.ToObject<BranchInventory>();
                    branchinventorys.Add(branckinv);
                }
                return branchinventorys;
            }
            catch (Exception)
            {
                message = "查询失败，请检查网络!";
                return null;
            }

        }
   

        /// <summary>
        /// 获取采购申请表头
        /// [CloudService触样]
        /// </summary>
        public PurchaseOrderHeader GePurchaseOrder(int headerId, out string message)
        {
            // On success the message stays empty; only the catch block sets it.
            message = string.Empty;
            try
            {
                int result = -10;
                // The result code is not checked, and the header is rebuilt from whatever the
                // service returns.
                SyncPurchaseOrderHeader syncHeader = SoapClient.GetPurchase(GetWebServiceToken(), headerId, out result);

                List<PurchaseOrderLine> lines = new List<PurchaseOrderLine>();
                if (syncHeader.LineList != null)
                {
                    foreach (SyncPurchaseOrderLine l in syncHeader.LineList)
                    {
                        PurchaseOrderLine line = l.ToObject<PurchaseOrderLine>();
                        lines.Add(line);
                    }
                }

                PurchaseOrderHeader header = syncHeader.ToObject<PurchaseOrderHeader>();
                header.Lines = lines;
                // Every purchase header read here gets the same fixed SearchType label.
                header.SearchType = "采购单";

                return header;
            }
            catch (Exception)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }
        /// <summary>
        ///[CloudService触样]获取采购申请
        ///</summary>
        public List<PurchaseOrderHeader> GetPurchaseOrderList(DateTime? requestDate, DateTime? requestDateTo, out string message, out int totalCount, int page = 1, int rows = 20, int branchId = -1, int approveState = -1,string number="")
        {
            // Lists purchase orders for a date range; searching by order number uses the same
            // fetch-all-then-page approach as the adjustment list.
            message = string.Empty;
            totalCount = 0;
            try
            {
                int result = -10;
                // The service does not filter by number, so a search asks it for every order and
                // is paged here once filtered.
                bool byNumber = !string.IsNullOrEmpty(number);
                // Here branchId comes before approveState, which is a different order from the
                // adjustment list. Example: number "P7", page 2, rows 10 asks for page 1 with
                // int.MaxValue rows, then takes page 2 of 10 locally.
                SyncPurchaseOrderHeader[] syncHeaders = SoapClient.GetPurchaseList(GetWebServiceToken(), requestDate, requestDateTo, byNumber ? 1 : page, byNumber ? int.MaxValue : rows, branchId, approveState, out result, out totalCount);

                if (syncHeaders != null)
                {
                    // A null array makes the method return null with an empty message, the same
                    // return value as a network failure but with no text to show.
                    syncHeaders = syncHeaders.Where(s => s.PoNo.Contains(number)).ToArray();
                    // TakePage's count replaces the service's total only for number searches, so
                    // totalCount then counts matches.
                    if (byNumber)
                    {
                        syncHeaders = TakePage(syncHeaders, page, rows, out totalCount);
                    }
                }
                else { return null; }
                List<PurchaseOrderHeader> headers = new List<PurchaseOrderHeader>();

                // Each order keeps its own lines, and a null LineList gives an empty list.
                foreach (SyncPurchaseOrderHeader syncHeader in syncHeaders)
                {
                    List<PurchaseOrderLine> lines = new List<PurchaseOrderLine>();
                    if (syncHeader.LineList != null)
                    {
                        foreach (SyncPurchaseOrderLine l in syncHeader.LineList)
                        {
                            PurchaseOrderLine line = l.ToObject<PurchaseOrderLine>();
                            lines.Add(line);
                        }
                    }
                    PurchaseOrderHeader header = syncHeader.ToObject<PurchaseOrderHeader>();
                    header.Lines = lines;
                    header.SearchType = "采购单";
                    headers.Add(header);
                }

                return headers;
            }
            catch (Exception)
            {
                message = "查询失败，请检查网络!";
                return null;
            }

        }

        /// <summary>
        ///[CloudService触样]获取有效的采购申请单
        ///</summary>
        public List<PurchaseOrderHeader> GetValidPurchaseOrderList(DateTime reqDate, int top, out string message)
        {
            // Returns the orders the service marks as valid for reqDate, capped at top rows; there
            // is no paging here and no total count.
            message = string.Empty;
            try
            {
                int result = -10;
                // The top limit is applied by the service; the result code is not read.
                SyncPurchaseOrderHeader[] syncHeaders = SoapClient.GetValidPurchaseOrderList(GetWebServiceToken(), reqDate, top, out result);

                List<PurchaseOrderHeader> headers = new List<PurchaseOrderHeader>();

                // Each order is rebuilt with its lines and the fixed purchase label, as in the
                // other purchase reads.
                foreach (SyncPurchaseOrderHeader syncHeader in syncHeaders)
                {
                    List<PurchaseOrderLine> lines = new List<PurchaseOrderLine>();
                    if (syncHeader.LineList != null)
                    {
                        foreach (SyncPurchaseOrderLine l in syncHeader.LineList)
                        {
                            PurchaseOrderLine line = l.ToObject<PurchaseOrderLine>();
                            lines.Add(line);
                        }
                    }
                    PurchaseOrderHeader header = syncHeader.ToObject<PurchaseOrderHeader>();
                    header.Lines = lines;
                    header.SearchType = "采购单";
                    headers.Add(header);
                }

                return headers;
            }
            catch (Exception)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }

        /// <summary>
        ///[CloudService触样]获取采购申请单明细
        /// </summary>
        public List<PurchaseOrderLine> GetPurchaseOrderLineByHeaderId(int headerId, out string message)
        {
            // Returns only the lines of one purchase order, without its header.
            message = string.Empty;
            try
            {
                int result = -10;
                SyncPurchaseOrderLine[] syncLines = SoapClient.GetPurchaseOrderLineByHeaderId(GetWebServiceToken(), headerId, out result);

                List<PurchaseOrderLine> lines = new List<PurchaseOrderLine>();

                // The lines are converted in the service's order, and any exception during the
                // conversion returns null with the network text.
                foreach (SyncPurchaseOrderLine syncline in syncLines)
                {
                    PurchaseOrderLine line = syncline.ToObject<PurchaseOrderLine>();
                    lines.Add(line);
                }
                return lines;
            }
            catch (Exception)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }

        #region 添加采购申请

        /// <summary>
        /// Creates a purchase order, converting the header first and then the lines, and sending an
        /// empty LineList when Lines is null.
        /// </summary>
        public bool AddPurchase(PurchaseOrderHeader header, out string message)
        {
            int result = -10;
            bool addResult = true;
            message = "OK";
            try
            {
                SyncPurchaseOrderHeader syncHeader = header.ToObject<SyncPurchaseOrderHeader>();
                List<SyncPurchaseOrderLine> lines = new List<SyncPurchaseOrderLine>();
                if (header.Lines != null)
                {
                    foreach (PurchaseOrderLine l in header.Lines)
                    {
                        SyncPurchaseOrderLine line = l.ToObject<SyncPurchaseOrderLine>();
                        lines.Add(line);
                    }
                }
                syncHeader.LineList = lines.ToArray();
                // The result codes work as for tickets: 10 and 11 force false whatever the service
                // returned.
                addResult = SoapClient.AddPurchase(GetWebServiceToken(), syncHeader, out result);

                // For purchase orders, as for the tickets, 10 means approved and 11 means deleted.
                switch (result)
                {
                    // Other codes leave the service's boolean unchanged and replace "OK" only on
                    // failure.
                    default:
                        if (!addResult)
                        {
                            message = "保存失败!";
                        }
                        break;
                    case 10:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        addResult = false;
                        break;
                    case 11:
                        message = "已删除,不能编辑，请刷新页面!";
                        addResult = false;
                        break;

                }

                return addResult;
            }
            catch (Exception)
            {
                addResult = false;
                message = "添加采购申请失败，请检查网络!";
                return addResult;
            }
        }

        #endregion

        #region 编辑采购申请

        /// <summary>
        /// Sends an edited purchase order; approveResult holds the edit outcome despite its name.
        /// </summary>
        public bool EditPurchaseOrder(PurchaseOrderHeader pr, out string message)
        {
            int result = -10;
            bool approveResult = true;
            message = "OK";
            try
            {
                SyncPurchaseOrderHeader syncHeader = pr.ToObject<SyncPurchaseOrderHeader>();
                List<SyncPurchaseOrderLine> lines = new List<SyncPurchaseOrderLine>();

                if (pr.Lines != null)
                {
                    foreach (PurchaseOrderLine l in pr.Lines)
                    {
                        SyncPurchaseOrderLine line = l.ToObject<SyncPurchaseOrderLine>();
                        lines.Add(line);
                    }
                }

                syncHeader.LineList = lines.ToArray();

                // The boolean from this call can be overridden below when the code is 10 or 11.
                approveResult = SoapClient.EditPurchase(GetWebServiceToken(), syncHeader, out result);

                // Example: a true reply with code 10 returns false and the approved text, and a
                // false reply with any other code returns the edit-failure text.
                switch (result)
                {
                    default:
                        if (!approveResult)
                        {
                            message = "编辑采购申请失败!";
                        }
                        break;
                    case 10:
                        message = string.Format("已审核,不能编辑，请刷新页面!");
                        approveResult = false;
                        break;
                    case 11:
                        message = "已删除,不能编辑，请刷新页面!";
                        approveResult = false;
                        break;

                }

                return approveResult;
            }
            catch (Exception)
            {
                approveResult = false;
                message = "编辑采购申请失败，请检查网络!";
                return approveResult;
            }
        }

        #endregion

        #region 删除采购申请

        /// <summary>
        /// Deletes a purchase order by header id with the acting user and time; the result code is
        /// read only when the service returns false.
        /// </summary>
        public bool DeletePurchaseOrder(int headerId, int userId, DateTime time, out string message)
        {
            int result = -10;
            bool deleteResult = true;
            message = "OK";
            try
            {
                // A true reply replaces "OK" with the success text, so success always comes with a
                // non-empty message.
                deleteResult = SoapClient.DeletePurchase(GetWebServiceToken(), headerId, userId, time, out result);
                if (deleteResult)
                {
                    message = string.Format("删除成功!");
                }
                else
                {
                    switch (result)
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
                return deleteResult;
            }
            catch (Exception)
            {
                deleteResult = false;
                message = "删除采购申请失败，请检查网络!";
                return deleteResult;
            }
        }


        /// <summary>
        /// Loads one purchase-in ticket with its lines and labels it with the purchase-in
        /// SearchType.
        /// </summary>
        public InventoryTicketHeader GetPurchaseIn(int headerId, out string message)
        {
            message = string.Empty;
            try
            {
                int result = -10;
                // The result code is not checked, and any exception while reading or converting
                // the reply returns null with the network text.
                SyncInventoryTicketHeader syncHeader = SoapClient.GetPurchaseIn(GetWebServiceToken(), headerId, out result);

                List<InventoryTicketLine> lines = new List<InventoryTicketLine>();
                if (syncHeader.LineList != null)
                {
                    foreach (SyncInventoryTicketLine l in syncHeader.LineList)
                    {
                        InventoryTicketLine line = l.ToObject<InventoryTicketLine>();
                        lines.Add(line);
                    }
                }

                InventoryTicketHeader header = syncHeader.ToObject<InventoryTicketHeader>();
                header.Lines = lines;
                // This label is set here for every ticket loaded, because a single-ticket load
                // does not use the "I"/"O" labelling from the adjustment list.
                header.SearchType = "采购入库单";

                return header;
            }
            catch (Exception)
            {
                message = "查询失败，请检查网络!";
                return null;
            }
        }
        #endregion
    }
}
