namespace Quavenor.Services.WSCloud {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GroupService5_4_0SoapClient : System.ServiceModel.ClientBase<Quavenor.Services.WSCloud.GroupService5_4_0Soap>, Quavenor.Services.WSCloud.GroupService5_4_0Soap {
        
        public GroupService5_4_0SoapClient() {
        }
        
        public GroupService5_4_0SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GroupService5_4_0SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GroupService5_4_0SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GroupService5_4_0SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.GetPurchaseListResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.GetPurchaseList(Quavenor.Services.WSCloud.GetPurchaseListRequest request) {
            return base.Channel.GetPurchaseList(request);
        }
        
        public Quavenor.Services.WSCloud.SyncPurchaseOrderHeader[] GetPurchaseList(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.Nullable<System.DateTime> RequestDate, System.Nullable<System.DateTime> RequestDateTo, int page, int rows, int BranchId, int ApproveState, out int messageCode, out int totalCount) {
            Quavenor.Services.WSCloud.GetPurchaseListRequest inValue = new Quavenor.Services.WSCloud.GetPurchaseListRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.RequestDate = RequestDate;
            inValue.RequestDateTo = RequestDateTo;
            inValue.page = page;
            inValue.rows = rows;
            inValue.BranchId = BranchId;
            inValue.ApproveState = ApproveState;
            Quavenor.Services.WSCloud.GetPurchaseListResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).GetPurchaseList(inValue);
            messageCode = retVal.messageCode;
            totalCount = retVal.totalCount;
            return retVal.GetPurchaseListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.GetValidPurchaseOrderListResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.GetValidPurchaseOrderList(Quavenor.Services.WSCloud.GetValidPurchaseOrderListRequest request) {
            return base.Channel.GetValidPurchaseOrderList(request);
        }
        
        public Quavenor.Services.WSCloud.SyncPurchaseOrderHeader[] GetValidPurchaseOrderList(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.DateTime reqDate, int top, out int messageCode) {
            Quavenor.Services.WSCloud.GetValidPurchaseOrderListRequest inValue = new Quavenor.Services.WSCloud.GetValidPurchaseOrderListRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.reqDate = reqDate;
            inValue.top = top;
            Quavenor.Services.WSCloud.GetValidPurchaseOrderListResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).GetValidPurchaseOrderList(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetValidPurchaseOrderListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.GetPurchaseOrderLineByHeaderIdResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.GetPurchaseOrderLineByHeaderId(Quavenor.Services.WSCloud.GetPurchaseOrderLineByHeaderIdRequest request) {
            return base.Channel.GetPurchaseOrderLineByHeaderId(request);
        }
        
        public Quavenor.Services.WSCloud.SyncPurchaseOrderLine[] GetPurchaseOrderLineByHeaderId(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId, out int messageCode) {
            Quavenor.Services.WSCloud.GetPurchaseOrderLineByHeaderIdRequest inValue = new Quavenor.Services.WSCloud.GetPurchaseOrderLineByHeaderIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            Quavenor.Services.WSCloud.GetPurchaseOrderLineByHeaderIdResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).GetPurchaseOrderLineByHeaderId(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetPurchaseOrderLineByHeaderIdResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.AddDistributionInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.AddDistributionIn(Quavenor.Services.WSCloud.AddDistributionInRequest request) {
            return base.Channel.AddDistributionIn(request);
        }
        
        public bool AddDistributionIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader, out int messageCode) {
            Quavenor.Services.WSCloud.AddDistributionInRequest inValue = new Quavenor.Services.WSCloud.AddDistributionInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            Quavenor.Services.WSCloud.AddDistributionInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).AddDistributionIn(inValue);
            messageCode = retVal.messageCode;
            return retVal.AddDistributionInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.EditDistributionInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.EditDistributionIn(Quavenor.Services.WSCloud.EditDistributionInRequest request) {
            return base.Channel.EditDistributionIn(request);
        }
        
        public bool EditDistributionIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader, out int messageCode) {
            Quavenor.Services.WSCloud.EditDistributionInRequest inValue = new Quavenor.Services.WSCloud.EditDistributionInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            Quavenor.Services.WSCloud.EditDistributionInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).EditDistributionIn(inValue);
            messageCode = retVal.messageCode;
            return retVal.EditDistributionInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.DeleteDistributionInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.DeleteDistributionIn(Quavenor.Services.WSCloud.DeleteDistributionInRequest request) {
            return base.Channel.DeleteDistributionIn(request);
        }
        
        public bool DeleteDistributionIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time, out int messageCode) {
            Quavenor.Services.WSCloud.DeleteDistributionInRequest inValue = new Quavenor.Services.WSCloud.DeleteDistributionInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            inValue.userId = userId;
            inValue.time = time;
            Quavenor.Services.WSCloud.DeleteDistributionInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).DeleteDistributionIn(inValue);
            messageCode = retVal.messageCode;
            return retVal.DeleteDistributionInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.GetDistributionInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.GetDistributionIn(Quavenor.Services.WSCloud.GetDistributionInRequest request) {
            return base.Channel.GetDistributionIn(request);
        }
        
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader GetDistributionIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId, out int messageCode) {
            Quavenor.Services.WSCloud.GetDistributionInRequest inValue = new Quavenor.Services.WSCloud.GetDistributionInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            Quavenor.Services.WSCloud.GetDistributionInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).GetDistributionIn(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetDistributionInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.ApproveDistributionInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.ApproveDistributionIn(Quavenor.Services.WSCloud.ApproveDistributionInRequest request) {
            return base.Channel.ApproveDistributionIn(request);
        }
        
        public bool ApproveDistributionIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode) {
            Quavenor.Services.WSCloud.ApproveDistributionInRequest inValue = new Quavenor.Services.WSCloud.ApproveDistributionInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            Quavenor.Services.WSCloud.ApproveDistributionInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).ApproveDistributionIn(inValue);
            messageCode = retVal.messageCode;
            return retVal.ApproveDistributionInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.ReverseDistributionInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.ReverseDistributionIn(Quavenor.Services.WSCloud.ReverseDistributionInRequest request) {
            return base.Channel.ReverseDistributionIn(request);
        }
        
        public bool ReverseDistributionIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode, out string err) {
            Quavenor.Services.WSCloud.ReverseDistributionInRequest inValue = new Quavenor.Services.WSCloud.ReverseDistributionInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            Quavenor.Services.WSCloud.ReverseDistributionInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).ReverseDistributionIn(inValue);
            messageCode = retVal.messageCode;
            err = retVal.err;
            return retVal.ReverseDistributionInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.GetDistributionInListResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.GetDistributionInList(Quavenor.Services.WSCloud.GetDistributionInListRequest request) {
            return base.Channel.GetDistributionInList(request);
        }
        
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader[] GetDistributionInList(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId, out int messageCode, out int totalCount) {
            Quavenor.Services.WSCloud.GetDistributionInListRequest inValue = new Quavenor.Services.WSCloud.GetDistributionInListRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.TransactionDate = TransactionDate;
            inValue.TransactionDateTo = TransactionDateTo;
            inValue.page = page;
            inValue.pageSize = pageSize;
            inValue.ApproveState = ApproveState;
            inValue.VendorId = VendorId;
            inValue.BranchId = BranchId;
            inValue.WarehouseId = WarehouseId;
            Quavenor.Services.WSCloud.GetDistributionInListResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).GetDistributionInList(inValue);
            messageCode = retVal.messageCode;
            totalCount = retVal.totalCount;
            return retVal.GetDistributionInListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.GetSourceTicketForDistributionInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.GetSourceTicketForDistributionIn(Quavenor.Services.WSCloud.GetSourceTicketForDistributionInRequest request) {
            return base.Channel.GetSourceTicketForDistributionIn(request);
        }
        
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader[] GetSourceTicketForDistributionIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.DateTime date, int top, bool canPur, out int messageCode) {
            Quavenor.Services.WSCloud.GetSourceTicketForDistributionInRequest inValue = new Quavenor.Services.WSCloud.GetSourceTicketForDistributionInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.date = date;
            inValue.top = top;
            inValue.canPur = canPur;
            Quavenor.Services.WSCloud.GetSourceTicketForDistributionInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).GetSourceTicketForDistributionIn(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetSourceTicketForDistributionInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.GetSaleOrderLineByHeaderIdResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.GetSaleOrderLineByHeaderId(Quavenor.Services.WSCloud.GetSaleOrderLineByHeaderIdRequest request) {
            return base.Channel.GetSaleOrderLineByHeaderId(request);
        }
        
        public Quavenor.Services.WSCloud.SyncInventoryTicketLine[] GetSaleOrderLineByHeaderId(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId, out int messageCode) {
            Quavenor.Services.WSCloud.GetSaleOrderLineByHeaderIdRequest inValue = new Quavenor.Services.WSCloud.GetSaleOrderLineByHeaderIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            Quavenor.Services.WSCloud.GetSaleOrderLineByHeaderIdResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).GetSaleOrderLineByHeaderId(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetSaleOrderLineByHeaderIdResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.AddPurchaseInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.AddPurchaseIn(Quavenor.Services.WSCloud.AddPurchaseInRequest request) {
            return base.Channel.AddPurchaseIn(request);
        }
        
        public bool AddPurchaseIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader, out int messageCode) {
            Quavenor.Services.WSCloud.AddPurchaseInRequest inValue = new Quavenor.Services.WSCloud.AddPurchaseInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            Quavenor.Services.WSCloud.AddPurchaseInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).AddPurchaseIn(inValue);
            messageCode = retVal.messageCode;
            return retVal.AddPurchaseInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.EditPurchaseInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.EditPurchaseIn(Quavenor.Services.WSCloud.EditPurchaseInRequest request) {
            return base.Channel.EditPurchaseIn(request);
        }
        
        public bool EditPurchaseIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader, out int messageCode) {
            Quavenor.Services.WSCloud.EditPurchaseInRequest inValue = new Quavenor.Services.WSCloud.EditPurchaseInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            Quavenor.Services.WSCloud.EditPurchaseInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).EditPurchaseIn(inValue);
            messageCode = retVal.messageCode;
            return retVal.EditPurchaseInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.DeletePurchaseInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.DeletePurchaseIn(Quavenor.Services.WSCloud.DeletePurchaseInRequest request) {
            return base.Channel.DeletePurchaseIn(request);
        }
        
        public bool DeletePurchaseIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time, out int messageCode) {
            Quavenor.Services.WSCloud.DeletePurchaseInRequest inValue = new Quavenor.Services.WSCloud.DeletePurchaseInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            inValue.userId = userId;
            inValue.time = time;
            Quavenor.Services.WSCloud.DeletePurchaseInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).DeletePurchaseIn(inValue);
            messageCode = retVal.messageCode;
            return retVal.DeletePurchaseInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.GetPurchaseInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.GetPurchaseIn(Quavenor.Services.WSCloud.GetPurchaseInRequest request) {
            return base.Channel.GetPurchaseIn(request);
        }
        
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader GetPurchaseIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId, out int messageCode) {
            Quavenor.Services.WSCloud.GetPurchaseInRequest inValue = new Quavenor.Services.WSCloud.GetPurchaseInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            Quavenor.Services.WSCloud.GetPurchaseInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).GetPurchaseIn(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetPurchaseInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.ApprovePurchaseInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.ApprovePurchaseIn(Quavenor.Services.WSCloud.ApprovePurchaseInRequest request) {
            return base.Channel.ApprovePurchaseIn(request);
        }
        
        public bool ApprovePurchaseIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode) {
            Quavenor.Services.WSCloud.ApprovePurchaseInRequest inValue = new Quavenor.Services.WSCloud.ApprovePurchaseInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            Quavenor.Services.WSCloud.ApprovePurchaseInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).ApprovePurchaseIn(inValue);
            messageCode = retVal.messageCode;
            return retVal.ApprovePurchaseInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.ReversePurchaseInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.ReversePurchaseIn(Quavenor.Services.WSCloud.ReversePurchaseInRequest request) {
            return base.Channel.ReversePurchaseIn(request);
        }
        
        public bool ReversePurchaseIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode, out string err) {
            Quavenor.Services.WSCloud.ReversePurchaseInRequest inValue = new Quavenor.Services.WSCloud.ReversePurchaseInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            Quavenor.Services.WSCloud.ReversePurchaseInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).ReversePurchaseIn(inValue);
            messageCode = retVal.messageCode;
            err = retVal.err;
            return retVal.ReversePurchaseInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.GetPurchaseInListResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.GetPurchaseInList(Quavenor.Services.WSCloud.GetPurchaseInListRequest request) {
            return base.Channel.GetPurchaseInList(request);
        }
        
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader[] GetPurchaseInList(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId, out int messageCode, out int totalCount) {
            Quavenor.Services.WSCloud.GetPurchaseInListRequest inValue = new Quavenor.Services.WSCloud.GetPurchaseInListRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.TransactionDate = TransactionDate;
            inValue.TransactionDateTo = TransactionDateTo;
            inValue.page = page;
            inValue.pageSize = pageSize;
            inValue.ApproveState = ApproveState;
            inValue.VendorId = VendorId;
            inValue.BranchId = BranchId;
            inValue.WarehouseId = WarehouseId;
            Quavenor.Services.WSCloud.GetPurchaseInListResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).GetPurchaseInList(inValue);
            messageCode = retVal.messageCode;
            totalCount = retVal.totalCount;
            return retVal.GetPurchaseInListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.GetSourceTicketForPurchaseInResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.GetSourceTicketForPurchaseIn(Quavenor.Services.WSCloud.GetSourceTicketForPurchaseInRequest request) {
            return base.Channel.GetSourceTicketForPurchaseIn(request);
        }
        
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader[] GetSourceTicketForPurchaseIn(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.DateTime date, int top, out int messageCode) {
            Quavenor.Services.WSCloud.GetSourceTicketForPurchaseInRequest inValue = new Quavenor.Services.WSCloud.GetSourceTicketForPurchaseInRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.date = date;
            inValue.top = top;
            Quavenor.Services.WSCloud.GetSourceTicketForPurchaseInResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).GetSourceTicketForPurchaseIn(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetSourceTicketForPurchaseInResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.AddAdjustmentResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.AddAdjustment(Quavenor.Services.WSCloud.AddAdjustmentRequest request) {
            return base.Channel.AddAdjustment(request);
        }
        
        public bool AddAdjustment(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader, out int messageCode) {
            Quavenor.Services.WSCloud.AddAdjustmentRequest inValue = new Quavenor.Services.WSCloud.AddAdjustmentRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            Quavenor.Services.WSCloud.AddAdjustmentResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).AddAdjustment(inValue);
            messageCode = retVal.messageCode;
            return retVal.AddAdjustmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.EditAdjustmentResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.EditAdjustment(Quavenor.Services.WSCloud.EditAdjustmentRequest request) {
            return base.Channel.EditAdjustment(request);
        }
        
        public bool EditAdjustment(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader, out int messageCode) {
            Quavenor.Services.WSCloud.EditAdjustmentRequest inValue = new Quavenor.Services.WSCloud.EditAdjustmentRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            Quavenor.Services.WSCloud.EditAdjustmentResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).EditAdjustment(inValue);
            messageCode = retVal.messageCode;
            return retVal.EditAdjustmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.DeleteAdjustmentResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.DeleteAdjustment(Quavenor.Services.WSCloud.DeleteAdjustmentRequest request) {
            return base.Channel.DeleteAdjustment(request);
        }
        
        public bool DeleteAdjustment(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time, out int messageCode) {
            Quavenor.Services.WSCloud.DeleteAdjustmentRequest inValue = new Quavenor.Services.WSCloud.DeleteAdjustmentRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            inValue.userId = userId;
            inValue.time = time;
            Quavenor.Services.WSCloud.DeleteAdjustmentResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).DeleteAdjustment(inValue);
            messageCode = retVal.messageCode;
            return retVal.DeleteAdjustmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.GetAdjustmentResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.GetAdjustment(Quavenor.Services.WSCloud.GetAdjustmentRequest request) {
            return base.Channel.GetAdjustment(request);
        }
        
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader GetAdjustment(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId, out int messageCode) {
            Quavenor.Services.WSCloud.GetAdjustmentRequest inValue = new Quavenor.Services.WSCloud.GetAdjustmentRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            Quavenor.Services.WSCloud.GetAdjustmentResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).GetAdjustment(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAdjustmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.ApproveAdjustmentResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.ApproveAdjustment(Quavenor.Services.WSCloud.ApproveAdjustmentRequest request) {
            return base.Channel.ApproveAdjustment(request);
        }
        
        public bool ApproveAdjustment(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode, out string err) {
            Quavenor.Services.WSCloud.ApproveAdjustmentRequest inValue = new Quavenor.Services.WSCloud.ApproveAdjustmentRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            Quavenor.Services.WSCloud.ApproveAdjustmentResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).ApproveAdjustment(inValue);
            messageCode = retVal.messageCode;
            err = retVal.err;
            return retVal.ApproveAdjustmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.ReverseAdjustmentResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.ReverseAdjustment(Quavenor.Services.WSCloud.ReverseAdjustmentRequest request) {
            return base.Channel.ReverseAdjustment(request);
        }
        
        public bool ReverseAdjustment(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode, out string err) {
            Quavenor.Services.WSCloud.ReverseAdjustmentRequest inValue = new Quavenor.Services.WSCloud.ReverseAdjustmentRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            Quavenor.Services.WSCloud.ReverseAdjustmentResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).ReverseAdjustment(inValue);
            messageCode = retVal.messageCode;
            err = retVal.err;
            return retVal.ReverseAdjustmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quavenor.Services.WSCloud.GetAdjustmentListResponse Quavenor.Services.WSCloud.GroupService5_4_0Soap.GetAdjustmentList(Quavenor.Services.WSCloud.GetAdjustmentListRequest request) {
            return base.Channel.GetAdjustmentList(request);
        }
        
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader[] GetAdjustmentList(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId, out int messageCode, out int totalCount) {
            Quavenor.Services.WSCloud.GetAdjustmentListRequest inValue = new Quavenor.Services.WSCloud.GetAdjustmentListRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.TransactionDate = TransactionDate;
            inValue.TransactionDateTo = TransactionDateTo;
            inValue.page = page;
            inValue.pageSize = pageSize;
            inValue.ApproveState = ApproveState;
            inValue.VendorId = VendorId;
            inValue.BranchId = BranchId;
            inValue.WarehouseId = WarehouseId;
            Quavenor.Services.WSCloud.GetAdjustmentListResponse retVal = ((Quavenor.Services.WSCloud.GroupService5_4_0Soap)(this)).GetAdjustmentList(inValue);
            messageCode = retVal.messageCode;
            totalCount = retVal.totalCount;
            return retVal.GetAdjustmentListResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddDistributionReturnResponse GroupService5_4_0Soap.AddDistributionReturn(AddDistributionReturnRequest request) {
            return base.Channel.AddDistributionReturn(request);
        }

        public bool AddDistributionReturn(WebServiceToken WebServiceToken, SyncInventoryTicketHeader syncHeader, out int messageCode) {
            AddDistributionReturnRequest inValue = new AddDistributionReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            AddDistributionReturnResponse retVal = ((GroupService5_4_0Soap)(this)).AddDistributionReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.AddDistributionReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EditDistributionReturnResponse GroupService5_4_0Soap.EditDistributionReturn(EditDistributionReturnRequest request) {
            return base.Channel.EditDistributionReturn(request);
        }

        public bool EditDistributionReturn(WebServiceToken WebServiceToken, SyncInventoryTicketHeader syncHeader, out int messageCode) {
            EditDistributionReturnRequest inValue = new EditDistributionReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            EditDistributionReturnResponse retVal = ((GroupService5_4_0Soap)(this)).EditDistributionReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.EditDistributionReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteDistributionReturnResponse GroupService5_4_0Soap.DeleteDistributionReturn(DeleteDistributionReturnRequest request) {
            return base.Channel.DeleteDistributionReturn(request);
        }

        public bool DeleteDistributionReturn(WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time, out int messageCode) {
            DeleteDistributionReturnRequest inValue = new DeleteDistributionReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            inValue.userId = userId;
            inValue.time = time;
            DeleteDistributionReturnResponse retVal = ((GroupService5_4_0Soap)(this)).DeleteDistributionReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.DeleteDistributionReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDistributionReturnResponse GroupService5_4_0Soap.GetDistributionReturn(GetDistributionReturnRequest request) {
            return base.Channel.GetDistributionReturn(request);
        }

        public SyncInventoryTicketHeader GetDistributionReturn(WebServiceToken WebServiceToken, int headerId, out int messageCode) {
            GetDistributionReturnRequest inValue = new GetDistributionReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            GetDistributionReturnResponse retVal = ((GroupService5_4_0Soap)(this)).GetDistributionReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetDistributionReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApproveDistributionReturnResponse GroupService5_4_0Soap.ApproveDistributionReturn(ApproveDistributionReturnRequest request) {
            return base.Channel.ApproveDistributionReturn(request);
        }

        public bool ApproveDistributionReturn(WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode, out string err) {
            ApproveDistributionReturnRequest inValue = new ApproveDistributionReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            ApproveDistributionReturnResponse retVal = ((GroupService5_4_0Soap)(this)).ApproveDistributionReturn(inValue);
            messageCode = retVal.messageCode;
            err = retVal.err;
            return retVal.ApproveDistributionReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReverseDistributionReturnResponse GroupService5_4_0Soap.ReverseDistributionReturn(ReverseDistributionReturnRequest request) {
            return base.Channel.ReverseDistributionReturn(request);
        }

        public bool ReverseDistributionReturn(WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode, out string err) {
            ReverseDistributionReturnRequest inValue = new ReverseDistributionReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            ReverseDistributionReturnResponse retVal = ((GroupService5_4_0Soap)(this)).ReverseDistributionReturn(inValue);
            messageCode = retVal.messageCode;
            err = retVal.err;
            return retVal.ReverseDistributionReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDistributionReturnListResponse GroupService5_4_0Soap.GetDistributionReturnList(GetDistributionReturnListRequest request) {
            return base.Channel.GetDistributionReturnList(request);
        }

        public SyncInventoryTicketHeader[] GetDistributionReturnList(WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId, out int messageCode, out int totalCount) {
            GetDistributionReturnListRequest inValue = new GetDistributionReturnListRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.TransactionDate = TransactionDate;
            inValue.TransactionDateTo = TransactionDateTo;
            inValue.page = page;
            inValue.pageSize = pageSize;
            inValue.ApproveState = ApproveState;
            inValue.VendorId = VendorId;
            inValue.BranchId = BranchId;
            inValue.WarehouseId = WarehouseId;
            GetDistributionReturnListResponse retVal = ((GroupService5_4_0Soap)(this)).GetDistributionReturnList(inValue);
            messageCode = retVal.messageCode;
            totalCount = retVal.totalCount;
            return retVal.GetDistributionReturnListResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddPurchaseReturnResponse GroupService5_4_0Soap.AddPurchaseReturn(AddPurchaseReturnRequest request) {
            return base.Channel.AddPurchaseReturn(request);
        }

        public bool AddPurchaseReturn(WebServiceToken WebServiceToken, SyncInventoryTicketHeader syncHeader, out int messageCode) {
            AddPurchaseReturnRequest inValue = new AddPurchaseReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            AddPurchaseReturnResponse retVal = ((GroupService5_4_0Soap)(this)).AddPurchaseReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.AddPurchaseReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EditPurchaseReturnResponse GroupService5_4_0Soap.EditPurchaseReturn(EditPurchaseReturnRequest request) {
            return base.Channel.EditPurchaseReturn(request);
        }

        public bool EditPurchaseReturn(WebServiceToken WebServiceToken, SyncInventoryTicketHeader syncHeader, out int messageCode) {
            EditPurchaseReturnRequest inValue = new EditPurchaseReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            EditPurchaseReturnResponse retVal = ((GroupService5_4_0Soap)(this)).EditPurchaseReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.EditPurchaseReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeletePurchaseReturnResponse GroupService5_4_0Soap.DeletePurchaseReturn(DeletePurchaseReturnRequest request) {
            return base.Channel.DeletePurchaseReturn(request);
        }

        public bool DeletePurchaseReturn(WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time, out int messageCode) {
            DeletePurchaseReturnRequest inValue = new DeletePurchaseReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            inValue.userId = userId;
            inValue.time = time;
            DeletePurchaseReturnResponse retVal = ((GroupService5_4_0Soap)(this)).DeletePurchaseReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.DeletePurchaseReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReturnGoodsResponse GroupService5_4_0Soap.GetReturnGoods(GetReturnGoodsRequest request) {
            return base.Channel.GetReturnGoods(request);
        }

        public SyncInventoryTicketHeader GetReturnGoods(WebServiceToken WebServiceToken, int headerId, out int messageCode) {
            GetReturnGoodsRequest inValue = new GetReturnGoodsRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            GetReturnGoodsResponse retVal = ((GroupService5_4_0Soap)(this)).GetReturnGoods(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetReturnGoodsResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApprovePurchaseReturnResponse GroupService5_4_0Soap.ApprovePurchaseReturn(ApprovePurchaseReturnRequest request) {
            return base.Channel.ApprovePurchaseReturn(request);
        }

        public bool ApprovePurchaseReturn(WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode, out string err) {
            ApprovePurchaseReturnRequest inValue = new ApprovePurchaseReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            ApprovePurchaseReturnResponse retVal = ((GroupService5_4_0Soap)(this)).ApprovePurchaseReturn(inValue);
            messageCode = retVal.messageCode;
            err = retVal.err;
            return retVal.ApprovePurchaseReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReverseReturnGoodsResponse GroupService5_4_0Soap.ReverseReturnGoods(ReverseReturnGoodsRequest request) {
            return base.Channel.ReverseReturnGoods(request);
        }

        public bool ReverseReturnGoods(WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode, out string err) {
            ReverseReturnGoodsRequest inValue = new ReverseReturnGoodsRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            ReverseReturnGoodsResponse retVal = ((GroupService5_4_0Soap)(this)).ReverseReturnGoods(inValue);
            messageCode = retVal.messageCode;
            err = retVal.err;
            return retVal.ReverseReturnGoodsResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReturnGoodsListResponse GroupService5_4_0Soap.GetReturnGoodsList(GetReturnGoodsListRequest request) {
            return base.Channel.GetReturnGoodsList(request);
        }

        public SyncInventoryTicketHeader[] GetReturnGoodsList(WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId, out int messageCode, out int totalCount) {
            GetReturnGoodsListRequest inValue = new GetReturnGoodsListRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.TransactionDate = TransactionDate;
            inValue.TransactionDateTo = TransactionDateTo;
            inValue.page = page;
            inValue.pageSize = pageSize;
            inValue.ApproveState = ApproveState;
            inValue.VendorId = VendorId;
            inValue.BranchId = BranchId;
            inValue.WarehouseId = WarehouseId;
            GetReturnGoodsListResponse retVal = ((GroupService5_4_0Soap)(this)).GetReturnGoodsList(inValue);
            messageCode = retVal.messageCode;
            totalCount = retVal.totalCount;
            return retVal.GetReturnGoodsListResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddSaleReturnResponse GroupService5_4_0Soap.AddSaleReturn(AddSaleReturnRequest request) {
            return base.Channel.AddSaleReturn(request);
        }

        public bool AddSaleReturn(WebServiceToken WebServiceToken, SyncInventoryTicketHeader syncHeader, out int messageCode) {
            AddSaleReturnRequest inValue = new AddSaleReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            AddSaleReturnResponse retVal = ((GroupService5_4_0Soap)(this)).AddSaleReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.AddSaleReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EditSaleReturnResponse GroupService5_4_0Soap.EditSaleReturn(EditSaleReturnRequest request) {
            return base.Channel.EditSaleReturn(request);
        }

        public bool EditSaleReturn(WebServiceToken WebServiceToken, SyncInventoryTicketHeader syncHeader, out int messageCode) {
            EditSaleReturnRequest inValue = new EditSaleReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            EditSaleReturnResponse retVal = ((GroupService5_4_0Soap)(this)).EditSaleReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.EditSaleReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteSaleReturnResponse GroupService5_4_0Soap.DeleteSaleReturn(DeleteSaleReturnRequest request) {
            return base.Channel.DeleteSaleReturn(request);
        }

        public bool DeleteSaleReturn(WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time, out int messageCode) {
            DeleteSaleReturnRequest inValue = new DeleteSaleReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            inValue.userId = userId;
            inValue.time = time;
            DeleteSaleReturnResponse retVal = ((GroupService5_4_0Soap)(this)).DeleteSaleReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.DeleteSaleReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSaleReturnResponse GroupService5_4_0Soap.GetSaleReturn(GetSaleReturnRequest request) {
            return base.Channel.GetSaleReturn(request);
        }

        public SyncInventoryTicketHeader GetSaleReturn(WebServiceToken WebServiceToken, int headerId, out int messageCode) {
            GetSaleReturnRequest inValue = new GetSaleReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            GetSaleReturnResponse retVal = ((GroupService5_4_0Soap)(this)).GetSaleReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetSaleReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApproveSaleReturnResponse GroupService5_4_0Soap.ApproveSaleReturn(ApproveSaleReturnRequest request) {
            return base.Channel.ApproveSaleReturn(request);
        }

        public bool ApproveSaleReturn(WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode) {
            ApproveSaleReturnRequest inValue = new ApproveSaleReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            ApproveSaleReturnResponse retVal = ((GroupService5_4_0Soap)(this)).ApproveSaleReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.ApproveSaleReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReverseSaleReturnResponse GroupService5_4_0Soap.ReverseSaleReturn(ReverseSaleReturnRequest request) {
            return base.Channel.ReverseSaleReturn(request);
        }

        public bool ReverseSaleReturn(WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode) {
            ReverseSaleReturnRequest inValue = new ReverseSaleReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            ReverseSaleReturnResponse retVal = ((GroupService5_4_0Soap)(this)).ReverseSaleReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.ReverseSaleReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSaleReturnListResponse GroupService5_4_0Soap.GetSaleReturnList(GetSaleReturnListRequest request) {
            return base.Channel.GetSaleReturnList(request);
        }

        public SyncInventoryTicketHeader[] GetSaleReturnList(WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId, out int messageCode, out int totalCount) {
            GetSaleReturnListRequest inValue = new GetSaleReturnListRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.TransactionDate = TransactionDate;
            inValue.TransactionDateTo = TransactionDateTo;
            inValue.page = page;
            inValue.pageSize = pageSize;
            inValue.ApproveState = ApproveState;
            inValue.VendorId = VendorId;
            inValue.BranchId = BranchId;
            inValue.WarehouseId = WarehouseId;
            GetSaleReturnListResponse retVal = ((GroupService5_4_0Soap)(this)).GetSaleReturnList(inValue);
            messageCode = retVal.messageCode;
            totalCount = retVal.totalCount;
            return retVal.GetSaleReturnListResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddTransferResponse GroupService5_4_0Soap.AddTransfer(AddTransferRequest request) {
            return base.Channel.AddTransfer(request);
        }

        public bool AddTransfer(WebServiceToken WebServiceToken, SyncInventoryTicketHeader syncHeader, out int messageCode) {
            AddTransferRequest inValue = new AddTransferRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            AddTransferResponse retVal = ((GroupService5_4_0Soap)(this)).AddTransfer(inValue);
            messageCode = retVal.messageCode;
            return retVal.AddTransferResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EditTransferResponse GroupService5_4_0Soap.EditTransfer(EditTransferRequest request) {
            return base.Channel.EditTransfer(request);
        }

        public bool EditTransfer(WebServiceToken WebServiceToken, SyncInventoryTicketHeader syncHeader, out int messageCode) {
            EditTransferRequest inValue = new EditTransferRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncHeader = syncHeader;
            EditTransferResponse retVal = ((GroupService5_4_0Soap)(this)).EditTransfer(inValue);
            messageCode = retVal.messageCode;
            return retVal.EditTransferResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteTransferResponse GroupService5_4_0Soap.DeleteTransfer(DeleteTransferRequest request) {
            return base.Channel.DeleteTransfer(request);
        }

        public bool DeleteTransfer(WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time, out int messageCode) {
            DeleteTransferRequest inValue = new DeleteTransferRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            inValue.userId = userId;
            inValue.time = time;
            DeleteTransferResponse retVal = ((GroupService5_4_0Soap)(this)).DeleteTransfer(inValue);
            messageCode = retVal.messageCode;
            return retVal.DeleteTransferResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTransferResponse GroupService5_4_0Soap.GetTransfer(GetTransferRequest request) {
            return base.Channel.GetTransfer(request);
        }

        public SyncInventoryTicketHeader GetTransfer(WebServiceToken WebServiceToken, int headerId, out int messageCode) {
            GetTransferRequest inValue = new GetTransferRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            GetTransferResponse retVal = ((GroupService5_4_0Soap)(this)).GetTransfer(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetTransferResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApproveTransferResponse GroupService5_4_0Soap.ApproveTransfer(ApproveTransferRequest request) {
            return base.Channel.ApproveTransfer(request);
        }

        public bool ApproveTransfer(WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode, out string err) {
            ApproveTransferRequest inValue = new ApproveTransferRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            ApproveTransferResponse retVal = ((GroupService5_4_0Soap)(this)).ApproveTransfer(inValue);
            messageCode = retVal.messageCode;
            err = retVal.err;
            return retVal.ApproveTransferResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReverseTransferResponse GroupService5_4_0Soap.ReverseTransfer(ReverseTransferRequest request) {
            return base.Channel.ReverseTransfer(request);
        }

        public bool ReverseTransfer(WebServiceToken WebServiceToken, int id, int userId, System.DateTime time, out int messageCode, out string err) {
            ReverseTransferRequest inValue = new ReverseTransferRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            inValue.userId = userId;
            inValue.time = time;
            ReverseTransferResponse retVal = ((GroupService5_4_0Soap)(this)).ReverseTransfer(inValue);
            messageCode = retVal.messageCode;
            err = retVal.err;
            return retVal.ReverseTransferResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTransferListResponse GroupService5_4_0Soap.GetTransferList(GetTransferListRequest request) {
            return base.Channel.GetTransferList(request);
        }

        public SyncInventoryTicketHeader[] GetTransferList(WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId, out int messageCode, out int totalCount) {
            GetTransferListRequest inValue = new GetTransferListRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.TransactionDate = TransactionDate;
            inValue.TransactionDateTo = TransactionDateTo;
            inValue.page = page;
            inValue.pageSize = pageSize;
            inValue.ApproveState = ApproveState;
            inValue.VendorId = VendorId;
            inValue.BranchId = BranchId;
            inValue.WarehouseId = WarehouseId;
            GetTransferListResponse retVal = ((GroupService5_4_0Soap)(this)).GetTransferList(inValue);
            messageCode = retVal.messageCode;
            totalCount = retVal.totalCount;
            return retVal.GetTransferListResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMaterialStockResponse GroupService5_4_0Soap.GetMaterialStock(GetMaterialStockRequest request) {
            return base.Channel.GetMaterialStock(request);
        }

        public SyncBranchInventory[] GetMaterialStock(WebServiceToken WebServiceToken, int warehouseId, int categoryId, string materialName, int page, int pageSize, out int messageCode, out int totalCount) {
            GetMaterialStockRequest inValue = new GetMaterialStockRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.warehouseId = warehouseId;
            inValue.categoryId = categoryId;
            inValue.materialName = materialName;
            inValue.page = page;
            inValue.pageSize = pageSize;
            GetMaterialStockResponse retVal = ((GroupService5_4_0Soap)(this)).GetMaterialStock(inValue);
            messageCode = retVal.messageCode;
            totalCount = retVal.totalCount;
            return retVal.GetMaterialStockResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNoticeListByBranchIdResponse GroupService5_4_0Soap.GetNoticeListByBranchId(GetNoticeListByBranchIdRequest request) {
            return base.Channel.GetNoticeListByBranchId(request);
        }

        public GroupNotice[] GetNoticeListByBranchId(WebServiceToken WebServiceToken, bool isOnlyUnRead, out int messageCode) {
            GetNoticeListByBranchIdRequest inValue = new GetNoticeListByBranchIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.isOnlyUnRead = isOnlyUnRead;
            GetNoticeListByBranchIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetNoticeListByBranchId(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetNoticeListByBranchIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateNoticeReadResponse GroupService5_4_0Soap.UpdateNoticeRead(UpdateNoticeReadRequest request) {
            return base.Channel.UpdateNoticeRead(request);
        }

        public int UpdateNoticeRead(WebServiceToken WebServiceToken, int noticeId) {
            UpdateNoticeReadRequest inValue = new UpdateNoticeReadRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.noticeId = noticeId;
            UpdateNoticeReadResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateNoticeRead(inValue);
            return retVal.messageCode;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNoticeListByPageResponse GroupService5_4_0Soap.GetNoticeListByPage(GetNoticeListByPageRequest request) {
            return base.Channel.GetNoticeListByPage(request);
        }

        public GroupNotice[] GetNoticeListByPage(WebServiceToken WebServiceToken, System.Nullable<bool> isOnlyUnRead, System.DateTime startTime, System.DateTime endTime, int page, int rows, int from, out int total, out int messageCode) {
            GetNoticeListByPageRequest inValue = new GetNoticeListByPageRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.isOnlyUnRead = isOnlyUnRead;
            inValue.startTime = startTime;
            inValue.endTime = endTime;
            inValue.page = page;
            inValue.rows = rows;
            inValue.from = from;
            GetNoticeListByPageResponse retVal = ((GroupService5_4_0Soap)(this)).GetNoticeListByPage(inValue);
            total = retVal.total;
            messageCode = retVal.messageCode;
            return retVal.GetNoticeListByPageResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetServiceListByBranchIdResponse GroupService5_4_0Soap.GetServiceListByBranchId(GetServiceListByBranchIdRequest request) {
            return base.Channel.GetServiceListByBranchId(request);
        }

        public SyncAfterSaleService[] GetServiceListByBranchId(WebServiceToken WebServiceToken, System.DateTime startTime, System.DateTime endTime, string applicationUser, int state, int groupId, int page, int rows, out int total, out int messageCode) {
            GetServiceListByBranchIdRequest inValue = new GetServiceListByBranchIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.startTime = startTime;
            inValue.endTime = endTime;
            inValue.applicationUser = applicationUser;
            inValue.state = state;
            inValue.groupId = groupId;
            inValue.page = page;
            inValue.rows = rows;
            GetServiceListByBranchIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetServiceListByBranchId(inValue);
            total = retVal.total;
            messageCode = retVal.messageCode;
            return retVal.GetServiceListByBranchIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvaluateServiceResponse GroupService5_4_0Soap.EvaluateService(EvaluateServiceRequest request) {
            return base.Channel.EvaluateService(request);
        }

        public int EvaluateService(WebServiceToken WebServiceToken, int serviceId, int evaluate, int groupId, out int messageCode) {
            EvaluateServiceRequest inValue = new EvaluateServiceRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.serviceId = serviceId;
            inValue.evaluate = evaluate;
            inValue.groupId = groupId;
            EvaluateServiceResponse retVal = ((GroupService5_4_0Soap)(this)).EvaluateService(inValue);
            messageCode = retVal.messageCode;
            return retVal.EvaluateServiceResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteServiceResponse GroupService5_4_0Soap.DeleteService(DeleteServiceRequest request) {
            return base.Channel.DeleteService(request);
        }

        public int DeleteService(WebServiceToken WebServiceToken, int serviceId, int groupId, out int messageCode) {
            DeleteServiceRequest inValue = new DeleteServiceRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.serviceId = serviceId;
            inValue.groupId = groupId;
            DeleteServiceResponse retVal = ((GroupService5_4_0Soap)(this)).DeleteService(inValue);
            messageCode = retVal.messageCode;
            return retVal.DeleteServiceResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateBranchPrintSettingResponse GroupService5_4_0Soap.UpdateBranchPrintSetting(UpdateBranchPrintSettingRequest request) {
            return base.Channel.UpdateBranchPrintSetting(request);
        }

        public bool UpdateBranchPrintSetting(WebServiceToken WebServiceToken, string printSetting, out int messageCode) {
            UpdateBranchPrintSettingRequest inValue = new UpdateBranchPrintSettingRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.printSetting = printSetting;
            UpdateBranchPrintSettingResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateBranchPrintSetting(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateBranchPrintSettingResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownLoadByPrintResponse GroupService5_4_0Soap.DownLoadByPrint(DownLoadByPrintRequest request) {
            return base.Channel.DownLoadByPrint(request);
        }

        public string DownLoadByPrint(WebServiceToken WebServiceToken, out int messageCode) {
            DownLoadByPrintRequest inValue = new DownLoadByPrintRequest();
            inValue.WebServiceToken = WebServiceToken;
            DownLoadByPrintResponse retVal = ((GroupService5_4_0Soap)(this)).DownLoadByPrint(inValue);
            messageCode = retVal.messageCode;
            return retVal.DownLoadByPrintResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncSoftVersionResponse GroupService5_4_0Soap.SyncSoftVersion(SyncSoftVersionRequest request) {
            return base.Channel.SyncSoftVersion(request);
        }

        public bool SyncSoftVersion(WebServiceToken WebServiceToken, string version, out int messageCode) {
            SyncSoftVersionRequest inValue = new SyncSoftVersionRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.version = version;
            SyncSoftVersionResponse retVal = ((GroupService5_4_0Soap)(this)).SyncSoftVersion(inValue);
            messageCode = retVal.messageCode;
            return retVal.SyncSoftVersionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSyncCooperationByBranchResponse GroupService5_4_0Soap.GetSyncCooperationByBranch(GetSyncCooperationByBranchRequest request) {
            return base.Channel.GetSyncCooperationByBranch(request);
        }

        public SyncCooperation[] GetSyncCooperationByBranch(WebServiceToken WebServiceToken, out int messageCode) {
            GetSyncCooperationByBranchRequest inValue = new GetSyncCooperationByBranchRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetSyncCooperationByBranchResponse retVal = ((GroupService5_4_0Soap)(this)).GetSyncCooperationByBranch(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetSyncCooperationByBranchResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSyncFreeCustomerByBranchResponse GroupService5_4_0Soap.GetSyncFreeCustomerByBranch(GetSyncFreeCustomerByBranchRequest request) {
            return base.Channel.GetSyncFreeCustomerByBranch(request);
        }

        public SyncFreeCustomer[] GetSyncFreeCustomerByBranch(WebServiceToken WebServiceToken, out int messageCode) {
            GetSyncFreeCustomerByBranchRequest inValue = new GetSyncFreeCustomerByBranchRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetSyncFreeCustomerByBranchResponse retVal = ((GroupService5_4_0Soap)(this)).GetSyncFreeCustomerByBranch(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetSyncFreeCustomerByBranchResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSyncCustomerByBranchResponse GroupService5_4_0Soap.GetSyncCustomerByBranch(GetSyncCustomerByBranchRequest request) {
            return base.Channel.GetSyncCustomerByBranch(request);
        }

        public SyncCustomer[] GetSyncCustomerByBranch(WebServiceToken WebServiceToken, out int messageCode) {
            GetSyncCustomerByBranchRequest inValue = new GetSyncCustomerByBranchRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetSyncCustomerByBranchResponse retVal = ((GroupService5_4_0Soap)(this)).GetSyncCustomerByBranch(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetSyncCustomerByBranchResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSyncPracticeResponse GroupService5_4_0Soap.GetSyncPractice(GetSyncPracticeRequest request) {
            return base.Channel.GetSyncPractice(request);
        }

        public SyncPractice[] GetSyncPractice(WebServiceToken WebServiceToken, out int messageCode) {
            GetSyncPracticeRequest inValue = new GetSyncPracticeRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetSyncPracticeResponse retVal = ((GroupService5_4_0Soap)(this)).GetSyncPractice(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetSyncPracticeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSyncTasteResponse GroupService5_4_0Soap.GetSyncTaste(GetSyncTasteRequest request) {
            return base.Channel.GetSyncTaste(request);
        }

        public SyncTaste[] GetSyncTaste(WebServiceToken WebServiceToken, out int messageCode) {
            GetSyncTasteRequest inValue = new GetSyncTasteRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetSyncTasteResponse retVal = ((GroupService5_4_0Soap)(this)).GetSyncTaste(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetSyncTasteResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadPadSkinResponse GroupService5_4_0Soap.DownloadPadSkin(DownloadPadSkinRequest request) {
            return base.Channel.DownloadPadSkin(request);
        }

        public byte[] DownloadPadSkin(WebServiceToken WebServiceToken, string skinApkName, out int messageCode) {
            DownloadPadSkinRequest inValue = new DownloadPadSkinRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.skinApkName = skinApkName;
            DownloadPadSkinResponse retVal = ((GroupService5_4_0Soap)(this)).DownloadPadSkin(inValue);
            messageCode = retVal.messageCode;
            return retVal.DownloadPadSkinResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchDishesResponse GroupService5_4_0Soap.GetBranchDishes(GetBranchDishesRequest request) {
            return base.Channel.GetBranchDishes(request);
        }

        public Simple[] GetBranchDishes(WebServiceToken WebServiceToken, out int messageCode) {
            GetBranchDishesRequest inValue = new GetBranchDishesRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetBranchDishesResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchDishes(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBranchDishesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchPackageDishesResponse GroupService5_4_0Soap.GetBranchPackageDishes(GetBranchPackageDishesRequest request) {
            return base.Channel.GetBranchPackageDishes(request);
        }

        public Complex[] GetBranchPackageDishes(WebServiceToken WebServiceToken, out int messageCode, out string errMsg) {
            GetBranchPackageDishesRequest inValue = new GetBranchPackageDishesRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetBranchPackageDishesResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchPackageDishes(inValue);
            messageCode = retVal.messageCode;
            errMsg = retVal.errMsg;
            return retVal.GetBranchPackageDishesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchPackageCategoryResponse GroupService5_4_0Soap.GetBranchPackageCategory(GetBranchPackageCategoryRequest request) {
            return base.Channel.GetBranchPackageCategory(request);
        }

        public SyncPackageCategory[] GetBranchPackageCategory(WebServiceToken WebServiceToken, out int messageCode) {
            GetBranchPackageCategoryRequest inValue = new GetBranchPackageCategoryRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetBranchPackageCategoryResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchPackageCategory(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBranchPackageCategoryResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDishCategoryResponse GroupService5_4_0Soap.GetDishCategory(GetDishCategoryRequest request) {
            return base.Channel.GetDishCategory(request);
        }

        public SyncDishCategory[] GetDishCategory(WebServiceToken WebServiceToken, out int messageCode) {
            GetDishCategoryRequest inValue = new GetDishCategoryRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetDishCategoryResponse retVal = ((GroupService5_4_0Soap)(this)).GetDishCategory(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetDishCategoryResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchPackageDishResponse GroupService5_4_0Soap.GetBranchPackageDish(GetBranchPackageDishRequest request) {
            return base.Channel.GetBranchPackageDish(request);
        }

        public SyncPackageDish[] GetBranchPackageDish(WebServiceToken WebServiceToken, out int messageCode) {
            GetBranchPackageDishRequest inValue = new GetBranchPackageDishRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetBranchPackageDishResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchPackageDish(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBranchPackageDishResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchPackageComponentResponse GroupService5_4_0Soap.GetBranchPackageComponent(GetBranchPackageComponentRequest request) {
            return base.Channel.GetBranchPackageComponent(request);
        }

        public SyncPackageComponent[] GetBranchPackageComponent(WebServiceToken WebServiceToken, out int messageCode) {
            GetBranchPackageComponentRequest inValue = new GetBranchPackageComponentRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetBranchPackageComponentResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchPackageComponent(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBranchPackageComponentResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCookbookResponse GroupService5_4_0Soap.GetCookbook(GetCookbookRequest request) {
            return base.Channel.GetCookbook(request);
        }

        public Cookbook GetCookbook(WebServiceToken WebServiceToken, out int messageCode) {
            GetCookbookRequest inValue = new GetCookbookRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetCookbookResponse retVal = ((GroupService5_4_0Soap)(this)).GetCookbook(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetCookbookResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetImageResponse GroupService5_4_0Soap.GetImage(GetImageRequest request) {
            return base.Channel.GetImage(request);
        }

        public byte[] GetImage(WebServiceToken WebServiceToken, string imageName, int file, out int messageCode) {
            GetImageRequest inValue = new GetImageRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.imageName = imageName;
            inValue.file = file;
            GetImageResponse retVal = ((GroupService5_4_0Soap)(this)).GetImage(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetImageResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CopyRelationDataBillResponse GroupService5_4_0Soap.CopyRelationDataBill(CopyRelationDataBillRequest request) {
            return base.Channel.CopyRelationDataBill(request);
        }

        public bool CopyRelationDataBill(WebServiceToken WebServiceToken, SyncBill bill, out int messageCode) {
            CopyRelationDataBillRequest inValue = new CopyRelationDataBillRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.bill = bill;
            CopyRelationDataBillResponse retVal = ((GroupService5_4_0Soap)(this)).CopyRelationDataBill(inValue);
            messageCode = retVal.messageCode;
            return retVal.CopyRelationDataBillResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CopyRelationDataBillBatchWithStockResponse GroupService5_4_0Soap.CopyRelationDataBillBatchWithStock(CopyRelationDataBillBatchWithStockRequest request) {
            return base.Channel.CopyRelationDataBillBatchWithStock(request);
        }

        public int[] CopyRelationDataBillBatchWithStock(WebServiceToken WebServiceToken, SyncBill[] bills, out int messageCode) {
            CopyRelationDataBillBatchWithStockRequest inValue = new CopyRelationDataBillBatchWithStockRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.bills = bills;
            CopyRelationDataBillBatchWithStockResponse retVal = ((GroupService5_4_0Soap)(this)).CopyRelationDataBillBatchWithStock(inValue);
            messageCode = retVal.messageCode;
            return retVal.CopyRelationDataBillBatchWithStockResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CopyRelationDataBillBatchResponse GroupService5_4_0Soap.CopyRelationDataBillBatch(CopyRelationDataBillBatchRequest request) {
            return base.Channel.CopyRelationDataBillBatch(request);
        }

        public int[] CopyRelationDataBillBatch(WebServiceToken WebServiceToken, SyncBill[] bills, out int messageCode) {
            CopyRelationDataBillBatchRequest inValue = new CopyRelationDataBillBatchRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.bills = bills;
            CopyRelationDataBillBatchResponse retVal = ((GroupService5_4_0Soap)(this)).CopyRelationDataBillBatch(inValue);
            messageCode = retVal.messageCode;
            return retVal.CopyRelationDataBillBatchResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WriteSyncTimeResponse GroupService5_4_0Soap.WriteSyncTime(WriteSyncTimeRequest request) {
            return base.Channel.WriteSyncTime(request);
        }

        public bool WriteSyncTime(WebServiceToken WebServiceToken, SyncDataControl syncDataControl, out int messageCode) {
            WriteSyncTimeRequest inValue = new WriteSyncTimeRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncDataControl = syncDataControl;
            WriteSyncTimeResponse retVal = ((GroupService5_4_0Soap)(this)).WriteSyncTime(inValue);
            messageCode = retVal.messageCode;
            return retVal.WriteSyncTimeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CopyRelationDataQueueResponse GroupService5_4_0Soap.CopyRelationDataQueue(CopyRelationDataQueueRequest request) {
            return base.Channel.CopyRelationDataQueue(request);
        }

        public bool CopyRelationDataQueue(WebServiceToken WebServiceToken, SyncQueue[] queues, out int messageCode) {
            CopyRelationDataQueueRequest inValue = new CopyRelationDataQueueRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.queues = queues;
            CopyRelationDataQueueResponse retVal = ((GroupService5_4_0Soap)(this)).CopyRelationDataQueue(inValue);
            messageCode = retVal.messageCode;
            return retVal.CopyRelationDataQueueResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncBillReverseToGroupResponse GroupService5_4_0Soap.SyncBillReverseToGroup(SyncBillReverseToGroupRequest request) {
            return base.Channel.SyncBillReverseToGroup(request);
        }

        public bool SyncBillReverseToGroup(WebServiceToken WebServiceToken, SyncBillReverse[] billreverse, out int messageCode) {
            SyncBillReverseToGroupRequest inValue = new SyncBillReverseToGroupRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.billreverse = billreverse;
            SyncBillReverseToGroupResponse retVal = ((GroupService5_4_0Soap)(this)).SyncBillReverseToGroup(inValue);
            messageCode = retVal.messageCode;
            return retVal.SyncBillReverseToGroupResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncReversePaymentToGroupResponse GroupService5_4_0Soap.SyncReversePaymentToGroup(SyncReversePaymentToGroupRequest request) {
            return base.Channel.SyncReversePaymentToGroup(request);
        }

        public bool SyncReversePaymentToGroup(WebServiceToken WebServiceToken, SyncReversePayment[] reversePayments, out int messageCode) {
            SyncReversePaymentToGroupRequest inValue = new SyncReversePaymentToGroupRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.reversePayments = reversePayments;
            SyncReversePaymentToGroupResponse retVal = ((GroupService5_4_0Soap)(this)).SyncReversePaymentToGroup(inValue);
            messageCode = retVal.messageCode;
            return retVal.SyncReversePaymentToGroupResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncBillCooperationToGroupResponse GroupService5_4_0Soap.SyncBillCooperationToGroup(SyncBillCooperationToGroupRequest request) {
            return base.Channel.SyncBillCooperationToGroup(request);
        }

        public bool SyncBillCooperationToGroup(WebServiceToken WebServiceToken, SyncBillCooperation[] billCooperation, out int messageCode) {
            SyncBillCooperationToGroupRequest inValue = new SyncBillCooperationToGroupRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.billCooperation = billCooperation;
            SyncBillCooperationToGroupResponse retVal = ((GroupService5_4_0Soap)(this)).SyncBillCooperationToGroup(inValue);
            messageCode = retVal.messageCode;
            return retVal.SyncBillCooperationToGroupResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncBillFreeToGroupResponse GroupService5_4_0Soap.SyncBillFreeToGroup(SyncBillFreeToGroupRequest request) {
            return base.Channel.SyncBillFreeToGroup(request);
        }

        public bool SyncBillFreeToGroup(WebServiceToken WebServiceToken, SyncBillFree[] billFrees, out int messageCode) {
            SyncBillFreeToGroupRequest inValue = new SyncBillFreeToGroupRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.billFrees = billFrees;
            SyncBillFreeToGroupResponse retVal = ((GroupService5_4_0Soap)(this)).SyncBillFreeToGroup(inValue);
            messageCode = retVal.messageCode;
            return retVal.SyncBillFreeToGroupResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPostersByBranchIdResponse GroupService5_4_0Soap.GetPostersByBranchId(GetPostersByBranchIdRequest request) {
            return base.Channel.GetPostersByBranchId(request);
        }

        public GroupPoster[] GetPostersByBranchId(WebServiceToken WebServiceToken, out int messageCode) {
            GetPostersByBranchIdRequest inValue = new GetPostersByBranchIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetPostersByBranchIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetPostersByBranchId(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetPostersByBranchIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSurveyByBranchIdResponse GroupService5_4_0Soap.GetSurveyByBranchId(GetSurveyByBranchIdRequest request) {
            return base.Channel.GetSurveyByBranchId(request);
        }

        public GroupSurvey[] GetSurveyByBranchId(WebServiceToken WebServiceToken, out int messageCode) {
            GetSurveyByBranchIdRequest inValue = new GetSurveyByBranchIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetSurveyByBranchIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetSurveyByBranchId(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetSurveyByBranchIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateSurveyResultResponse GroupService5_4_0Soap.UpdateSurveyResult(UpdateSurveyResultRequest request) {
            return base.Channel.UpdateSurveyResult(request);
        }

        public bool UpdateSurveyResult(WebServiceToken WebServiceToken, SurveyResult[] resultList, out int messageCode) {
            UpdateSurveyResultRequest inValue = new UpdateSurveyResultRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.resultList = resultList;
            UpdateSurveyResultResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateSurveyResult(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateSurveyResultResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncDishToGroupResponse GroupService5_4_0Soap.SyncDishToGroup(SyncDishToGroupRequest request) {
            return base.Channel.SyncDishToGroup(request);
        }

        public bool SyncDishToGroup(WebServiceToken WebServiceToken, Simple[] simples, out int messageCode) {
            SyncDishToGroupRequest inValue = new SyncDishToGroupRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.simples = simples;
            SyncDishToGroupResponse retVal = ((GroupService5_4_0Soap)(this)).SyncDishToGroup(inValue);
            messageCode = retVal.messageCode;
            return retVal.SyncDishToGroupResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEmployeeToGroupResponse GroupService5_4_0Soap.SyncEmployeeToGroup(SyncEmployeeToGroupRequest request) {
            return base.Channel.SyncEmployeeToGroup(request);
        }

        public bool SyncEmployeeToGroup(WebServiceToken WebServiceToken, SyncEmployee[] syncEmployees, out int messageCode) {
            SyncEmployeeToGroupRequest inValue = new SyncEmployeeToGroupRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncEmployees = syncEmployees;
            SyncEmployeeToGroupResponse retVal = ((GroupService5_4_0Soap)(this)).SyncEmployeeToGroup(inValue);
            messageCode = retVal.messageCode;
            return retVal.SyncEmployeeToGroupResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncEmployeePwdToGroupResponse GroupService5_4_0Soap.SyncEmployeePwdToGroup(SyncEmployeePwdToGroupRequest request) {
            return base.Channel.SyncEmployeePwdToGroup(request);
        }

        public bool SyncEmployeePwdToGroup(WebServiceToken WebServiceToken, SyncEmployee syncEmployee, out int messageCode) {
            SyncEmployeePwdToGroupRequest inValue = new SyncEmployeePwdToGroupRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncEmployee = syncEmployee;
            SyncEmployeePwdToGroupResponse retVal = ((GroupService5_4_0Soap)(this)).SyncEmployeePwdToGroup(inValue);
            messageCode = retVal.messageCode;
            return retVal.SyncEmployeePwdToGroupResult;
        }

        public System.DateTime GetAppServerDateTime() {
            return base.Channel.GetAppServerDateTime();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardDiscountRulesResponse GroupService5_4_0Soap.GetCardDiscountRules(GetCardDiscountRulesRequest request) {
            return base.Channel.GetCardDiscountRules(request);
        }

        public DiscountRule[] GetCardDiscountRules(WebServiceToken WebServiceToken, out int messageCode) {
            GetCardDiscountRulesRequest inValue = new GetCardDiscountRulesRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetCardDiscountRulesResponse retVal = ((GroupService5_4_0Soap)(this)).GetCardDiscountRules(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetCardDiscountRulesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEvaluatesResponse GroupService5_4_0Soap.GetEvaluates(GetEvaluatesRequest request) {
            return base.Channel.GetEvaluates(request);
        }

        public Evaluate[] GetEvaluates(WebServiceToken WebServiceToken, out int messageCode) {
            GetEvaluatesRequest inValue = new GetEvaluatesRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetEvaluatesResponse retVal = ((GroupService5_4_0Soap)(this)).GetEvaluates(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetEvaluatesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncBillEvaluatesResponse GroupService5_4_0Soap.SyncBillEvaluates(SyncBillEvaluatesRequest request) {
            return base.Channel.SyncBillEvaluates(request);
        }

        public bool SyncBillEvaluates(WebServiceToken WebServiceToken, SyncEvaluateBill[] evaluateBills, out int messageCode) {
            SyncBillEvaluatesRequest inValue = new SyncBillEvaluatesRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.evaluateBills = evaluateBills;
            SyncBillEvaluatesResponse retVal = ((GroupService5_4_0Soap)(this)).SyncBillEvaluates(inValue);
            messageCode = retVal.messageCode;
            return retVal.SyncBillEvaluatesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBusinessHoursResponse GroupService5_4_0Soap.GetBusinessHours(GetBusinessHoursRequest request) {
            return base.Channel.GetBusinessHours(request);
        }

        public SyncBusinessHours[] GetBusinessHours(WebServiceToken WebServiceToken, out int messageCode) {
            GetBusinessHoursRequest inValue = new GetBusinessHoursRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetBusinessHoursResponse retVal = ((GroupService5_4_0Soap)(this)).GetBusinessHours(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBusinessHoursResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBaseDataPaymentTypeResponse GroupService5_4_0Soap.GetBaseDataPaymentType(GetBaseDataPaymentTypeRequest request) {
            return base.Channel.GetBaseDataPaymentType(request);
        }

        public SyncPaymentType[] GetBaseDataPaymentType(WebServiceToken WebServiceToken, out int messageCode) {
            GetBaseDataPaymentTypeRequest inValue = new GetBaseDataPaymentTypeRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetBaseDataPaymentTypeResponse retVal = ((GroupService5_4_0Soap)(this)).GetBaseDataPaymentType(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBaseDataPaymentTypeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBaseBranchPaymentTypeResponse GroupService5_4_0Soap.GetBaseBranchPaymentType(GetBaseBranchPaymentTypeRequest request) {
            return base.Channel.GetBaseBranchPaymentType(request);
        }

        public SyncPaymentType[] GetBaseBranchPaymentType(WebServiceToken WebServiceToken, out int messageCode) {
            GetBaseBranchPaymentTypeRequest inValue = new GetBaseBranchPaymentTypeRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetBaseBranchPaymentTypeResponse retVal = ((GroupService5_4_0Soap)(this)).GetBaseBranchPaymentType(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBaseBranchPaymentTypeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchPaymentTypeResponse GroupService5_4_0Soap.GetBranchPaymentType(GetBranchPaymentTypeRequest request) {
            return base.Channel.GetBranchPaymentType(request);
        }

        public SyncPaymentType[] GetBranchPaymentType(WebServiceToken WebServiceToken, bool hasBase, out int messageCode) {
            GetBranchPaymentTypeRequest inValue = new GetBranchPaymentTypeRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.hasBase = hasBase;
            GetBranchPaymentTypeResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchPaymentType(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBranchPaymentTypeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadBillWithTotalResponse GroupService5_4_0Soap.DownloadBillWithTotal(DownloadBillWithTotalRequest request) {
            return base.Channel.DownloadBillWithTotal(request);
        }

        public SyncBill[] DownloadBillWithTotal(WebServiceToken WebServiceToken, int pageIndex, int pageSize, System.DateTime from, System.DateTime to, out int messageCode, out int total) {
            DownloadBillWithTotalRequest inValue = new DownloadBillWithTotalRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.pageIndex = pageIndex;
            inValue.pageSize = pageSize;
            inValue.from = from;
            inValue.to = to;
            DownloadBillWithTotalResponse retVal = ((GroupService5_4_0Soap)(this)).DownloadBillWithTotal(inValue);
            messageCode = retVal.messageCode;
            total = retVal.total;
            return retVal.DownloadBillWithTotalResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadBillResponse GroupService5_4_0Soap.DownloadBill(DownloadBillRequest request) {
            return base.Channel.DownloadBill(request);
        }

        public SyncBill[] DownloadBill(WebServiceToken WebServiceToken, int pageIndex, int pageSize, System.DateTime from, System.DateTime to, out int messageCode) {
            DownloadBillRequest inValue = new DownloadBillRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.pageIndex = pageIndex;
            inValue.pageSize = pageSize;
            inValue.from = from;
            inValue.to = to;
            DownloadBillResponse retVal = ((GroupService5_4_0Soap)(this)).DownloadBill(inValue);
            messageCode = retVal.messageCode;
            return retVal.DownloadBillResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadBillByIdResponse GroupService5_4_0Soap.DownloadBillById(DownloadBillByIdRequest request) {
            return base.Channel.DownloadBillById(request);
        }

        public SyncBill[] DownloadBillById(WebServiceToken WebServiceToken, int billId, out int messageCode) {
            DownloadBillByIdRequest inValue = new DownloadBillByIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.billId = billId;
            DownloadBillByIdResponse retVal = ((GroupService5_4_0Soap)(this)).DownloadBillById(inValue);
            messageCode = retVal.messageCode;
            return retVal.DownloadBillByIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncCustomPrintBillsResponse GroupService5_4_0Soap.SyncCustomPrintBills(SyncCustomPrintBillsRequest request) {
            return base.Channel.SyncCustomPrintBills(request);
        }

        public bool SyncCustomPrintBills(WebServiceToken WebServiceToken, SyncCustomPrintBill[] customPrintBills, out int messageCode) {
            SyncCustomPrintBillsRequest inValue = new SyncCustomPrintBillsRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.customPrintBills = customPrintBills;
            SyncCustomPrintBillsResponse retVal = ((GroupService5_4_0Soap)(this)).SyncCustomPrintBills(inValue);
            messageCode = retVal.messageCode;
            return retVal.SyncCustomPrintBillsResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendSMSResponse GroupService5_4_0Soap.SendSMS(SendSMSRequest request) {
            return base.Channel.SendSMS(request);
        }

        public string SendSMS(WebServiceToken WebServiceToken, int branchId, string phones, string msg, string memo, bool isAsync) {
            SendSMSRequest inValue = new SendSMSRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.branchId = branchId;
            inValue.phones = phones;
            inValue.msg = msg;
            inValue.memo = memo;
            inValue.isAsync = isAsync;
            SendSMSResponse retVal = ((GroupService5_4_0Soap)(this)).SendSMS(inValue);
            return retVal.SendSMSResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendSMSByBookOKResponse GroupService5_4_0Soap.SendSMSByBookOK(SendSMSByBookOKRequest request) {
            return base.Channel.SendSMSByBookOK(request);
        }

        public string SendSMSByBookOK(WebServiceToken WebServiceToken, int branchId, string phone, System.DateTime arriveTime, int number, string spaceTitle, string branchName, string address, string tel) {
            SendSMSByBookOKRequest inValue = new SendSMSByBookOKRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.branchId = branchId;
            inValue.phone = phone;
            inValue.arriveTime = arriveTime;
            inValue.number = number;
            inValue.spaceTitle = spaceTitle;
            inValue.branchName = branchName;
            inValue.address = address;
            inValue.tel = tel;
            SendSMSByBookOKResponse retVal = ((GroupService5_4_0Soap)(this)).SendSMSByBookOK(inValue);
            return retVal.SendSMSByBookOKResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendSMSByQueueOKResponse GroupService5_4_0Soap.SendSMSByQueueOK(SendSMSByQueueOKRequest request) {
            return base.Channel.SendSMSByQueueOK(request);
        }

        public string SendSMSByQueueOK(WebServiceToken WebServiceToken, int branchId, string phone, string queueNumber, string branchName) {
            SendSMSByQueueOKRequest inValue = new SendSMSByQueueOKRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.branchId = branchId;
            inValue.phone = phone;
            inValue.queueNumber = queueNumber;
            inValue.branchName = branchName;
            SendSMSByQueueOKResponse retVal = ((GroupService5_4_0Soap)(this)).SendSMSByQueueOK(inValue);
            return retVal.SendSMSByQueueOKResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCustomerByIdResponse GroupService5_4_0Soap.GetCustomerById(GetCustomerByIdRequest request) {
            return base.Channel.GetCustomerById(request);
        }

        public Customer GetCustomerById(WebServiceToken WebServiceToken, int customerId, out int messageCode) {
            GetCustomerByIdRequest inValue = new GetCustomerByIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.customerId = customerId;
            GetCustomerByIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetCustomerById(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetCustomerByIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCustomerByPhoneAndNameResponse GroupService5_4_0Soap.GetCustomerByPhoneAndName(GetCustomerByPhoneAndNameRequest request) {
            return base.Channel.GetCustomerByPhoneAndName(request);
        }

        public SyncCustomer[] GetCustomerByPhoneAndName(WebServiceToken WebServiceToken, string phone, string Name, out int messageCode) {
            GetCustomerByPhoneAndNameRequest inValue = new GetCustomerByPhoneAndNameRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.phone = phone;
            inValue.Name = Name;
            GetCustomerByPhoneAndNameResponse retVal = ((GroupService5_4_0Soap)(this)).GetCustomerByPhoneAndName(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetCustomerByPhoneAndNameResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchRealTimeDataResponse GroupService5_4_0Soap.GetBranchRealTimeData(GetBranchRealTimeDataRequest request) {
            return base.Channel.GetBranchRealTimeData(request);
        }

        public SyncRealTimeResult GetBranchRealTimeData(WebServiceToken WebServiceToken, System.Nullable<System.DateTime> lastCachedOnBook, System.Nullable<System.DateTime> lastCachedOnQueue, System.Nullable<System.DateTime> lastCachedOnMBill, out int messageCode) {
            GetBranchRealTimeDataRequest inValue = new GetBranchRealTimeDataRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.lastCachedOnBook = lastCachedOnBook;
            inValue.lastCachedOnQueue = lastCachedOnQueue;
            inValue.lastCachedOnMBill = lastCachedOnMBill;
            GetBranchRealTimeDataResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchRealTimeData(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBranchRealTimeDataResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetQueueByDateResponse GroupService5_4_0Soap.GetQueueByDate(GetQueueByDateRequest request) {
            return base.Channel.GetQueueByDate(request);
        }

        public SyncQueue[] GetQueueByDate(WebServiceToken WebServiceToken, int branchId, System.DateTime date) {
            GetQueueByDateRequest inValue = new GetQueueByDateRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.branchId = branchId;
            inValue.date = date;
            GetQueueByDateResponse retVal = ((GroupService5_4_0Soap)(this)).GetQueueByDate(inValue);
            return retVal.GetQueueByDateResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetQueueByModifyTimeResponse GroupService5_4_0Soap.GetQueueByModifyTime(GetQueueByModifyTimeRequest request) {
            return base.Channel.GetQueueByModifyTime(request);
        }

        public SyncQueue[] GetQueueByModifyTime(WebServiceToken WebServiceToken, System.DateTime modifyTime, out int messageCode) {
            GetQueueByModifyTimeRequest inValue = new GetQueueByModifyTimeRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.modifyTime = modifyTime;
            GetQueueByModifyTimeResponse retVal = ((GroupService5_4_0Soap)(this)).GetQueueByModifyTime(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetQueueByModifyTimeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InsertQueueResponse GroupService5_4_0Soap.InsertQueue(InsertQueueRequest request) {
            return base.Channel.InsertQueue(request);
        }

        public SyncQueue InsertQueue(WebServiceToken WebServiceToken, string name, string phone, int number, out int messageCode) {
            InsertQueueRequest inValue = new InsertQueueRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.name = name;
            inValue.phone = phone;
            inValue.number = number;
            InsertQueueResponse retVal = ((GroupService5_4_0Soap)(this)).InsertQueue(inValue);
            messageCode = retVal.messageCode;
            return retVal.InsertQueueResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateQueueStateResponse GroupService5_4_0Soap.UpdateQueueState(UpdateQueueStateRequest request) {
            return base.Channel.UpdateQueueState(request);
        }

        public int UpdateQueueState(WebServiceToken WebServiceToken, int queueId, int state, int billId, out int messageCode) {
            UpdateQueueStateRequest inValue = new UpdateQueueStateRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.queueId = queueId;
            inValue.state = state;
            inValue.billId = billId;
            UpdateQueueStateResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateQueueState(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateQueueStateResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllMBillByBranchIdAndDateResponse GroupService5_4_0Soap.GetAllMBillByBranchIdAndDate(GetAllMBillByBranchIdAndDateRequest request) {
            return base.Channel.GetAllMBillByBranchIdAndDate(request);
        }

        public SyncMBill[] GetAllMBillByBranchIdAndDate(WebServiceToken WebServiceToken, System.DateTime date, out int messageCode) {
            GetAllMBillByBranchIdAndDateRequest inValue = new GetAllMBillByBranchIdAndDateRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.date = date;
            GetAllMBillByBranchIdAndDateResponse retVal = ((GroupService5_4_0Soap)(this)).GetAllMBillByBranchIdAndDate(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAllMBillByBranchIdAndDateResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllMBillByBranchIdAndMidifyTimeResponse GroupService5_4_0Soap.GetAllMBillByBranchIdAndMidifyTime(GetAllMBillByBranchIdAndMidifyTimeRequest request) {
            return base.Channel.GetAllMBillByBranchIdAndMidifyTime(request);
        }

        public SyncMBill[] GetAllMBillByBranchIdAndMidifyTime(WebServiceToken WebServiceToken, System.DateTime lastModifyTime, out int messageCode) {
            GetAllMBillByBranchIdAndMidifyTimeRequest inValue = new GetAllMBillByBranchIdAndMidifyTimeRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.lastModifyTime = lastModifyTime;
            GetAllMBillByBranchIdAndMidifyTimeResponse retVal = ((GroupService5_4_0Soap)(this)).GetAllMBillByBranchIdAndMidifyTime(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAllMBillByBranchIdAndMidifyTimeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateMBillStateResponse GroupService5_4_0Soap.UpdateMBillState(UpdateMBillStateRequest request) {
            return base.Channel.UpdateMBillState(request);
        }

        public int UpdateMBillState(WebServiceToken WebServiceToken, int mbillId, int state, int billId, out int messageCode) {
            UpdateMBillStateRequest inValue = new UpdateMBillStateRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.mbillId = mbillId;
            inValue.state = state;
            inValue.billId = billId;
            UpdateMBillStateResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateMBillState(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateMBillStateResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateMBillPrintCountResponse GroupService5_4_0Soap.UpdateMBillPrintCount(UpdateMBillPrintCountRequest request) {
            return base.Channel.UpdateMBillPrintCount(request);
        }

        public int UpdateMBillPrintCount(WebServiceToken WebServiceToken, int mbillId, out int messageCode) {
            UpdateMBillPrintCountRequest inValue = new UpdateMBillPrintCountRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.mbillId = mbillId;
            UpdateMBillPrintCountResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateMBillPrintCount(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateMBillPrintCountResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RegistBranchResponse GroupService5_4_0Soap.RegistBranch(RegistBranchRequest request) {
            return base.Channel.RegistBranch(request);
        }

        public int RegistBranch(WebServiceToken WebServiceToken, string key, out int messageCode) {
            RegistBranchRequest inValue = new RegistBranchRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.key = key;
            RegistBranchResponse retVal = ((GroupService5_4_0Soap)(this)).RegistBranch(inValue);
            messageCode = retVal.messageCode;
            return retVal.RegistBranchResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMaterialBaseInfoResponse GroupService5_4_0Soap.GetMaterialBaseInfo(GetMaterialBaseInfoRequest request) {
            return base.Channel.GetMaterialBaseInfo(request);
        }

        public SyncMaterial[] GetMaterialBaseInfo(WebServiceToken WebServiceToken, string key, out int messageCode) {
            GetMaterialBaseInfoRequest inValue = new GetMaterialBaseInfoRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.key = key;
            GetMaterialBaseInfoResponse retVal = ((GroupService5_4_0Soap)(this)).GetMaterialBaseInfo(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetMaterialBaseInfoResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMaterialForSaleReturnResponse GroupService5_4_0Soap.GetMaterialForSaleReturn(GetMaterialForSaleReturnRequest request) {
            return base.Channel.GetMaterialForSaleReturn(request);
        }

        public SyncMaterial[] GetMaterialForSaleReturn(WebServiceToken WebServiceToken, string key, int branchId, out int messageCode) {
            GetMaterialForSaleReturnRequest inValue = new GetMaterialForSaleReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.key = key;
            inValue.branchId = branchId;
            GetMaterialForSaleReturnResponse retVal = ((GroupService5_4_0Soap)(this)).GetMaterialForSaleReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetMaterialForSaleReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllMaterialResponse GroupService5_4_0Soap.GetAllMaterial(GetAllMaterialRequest request) {
            return base.Channel.GetAllMaterial(request);
        }

        public SyncMaterial[] GetAllMaterial(WebServiceToken WebServiceToken, int categoryId, bool isPur, out int messageCode) {
            GetAllMaterialRequest inValue = new GetAllMaterialRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.categoryId = categoryId;
            inValue.isPur = isPur;
            GetAllMaterialResponse retVal = ((GroupService5_4_0Soap)(this)).GetAllMaterial(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAllMaterialResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllAdjustMaterialResponse GroupService5_4_0Soap.GetAllAdjustMaterial(GetAllAdjustMaterialRequest request) {
            return base.Channel.GetAllAdjustMaterial(request);
        }

        public SyncMaterial[] GetAllAdjustMaterial(WebServiceToken WebServiceToken, int categoryId, out int messageCode) {
            GetAllAdjustMaterialRequest inValue = new GetAllAdjustMaterialRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.categoryId = categoryId;
            GetAllAdjustMaterialResponse retVal = ((GroupService5_4_0Soap)(this)).GetAllAdjustMaterial(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAllAdjustMaterialResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllMaterialCategoryResponse GroupService5_4_0Soap.GetAllMaterialCategory(GetAllMaterialCategoryRequest request) {
            return base.Channel.GetAllMaterialCategory(request);
        }

        public SyncMaterialCategory[] GetAllMaterialCategory(WebServiceToken WebServiceToken, out int messageCode) {
            GetAllMaterialCategoryRequest inValue = new GetAllMaterialCategoryRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetAllMaterialCategoryResponse retVal = ((GroupService5_4_0Soap)(this)).GetAllMaterialCategory(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAllMaterialCategoryResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWarehouseByBranchIdResponse GroupService5_4_0Soap.GetWarehouseByBranchId(GetWarehouseByBranchIdRequest request) {
            return base.Channel.GetWarehouseByBranchId(request);
        }

        public SyncWarehouse[] GetWarehouseByBranchId(WebServiceToken WebServiceToken, int branchId, out int messageCode) {
            GetWarehouseByBranchIdRequest inValue = new GetWarehouseByBranchIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.branchId = branchId;
            GetWarehouseByBranchIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetWarehouseByBranchId(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetWarehouseByBranchIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVendorListResponse GroupService5_4_0Soap.GetVendorList(GetVendorListRequest request) {
            return base.Channel.GetVendorList(request);
        }

        public SyncVendor[] GetVendorList(WebServiceToken WebServiceToken, out int messageCode) {
            GetVendorListRequest inValue = new GetVendorListRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetVendorListResponse retVal = ((GroupService5_4_0Soap)(this)).GetVendorList(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetVendorListResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddPurchaseRequisitionResponse GroupService5_4_0Soap.AddPurchaseRequisition(AddPurchaseRequisitionRequest request) {
            return base.Channel.AddPurchaseRequisition(request);
        }

        public bool AddPurchaseRequisition(WebServiceToken WebServiceToken, SyncPurchaseRequisitionHeader syncPr, out int messageCode) {
            AddPurchaseRequisitionRequest inValue = new AddPurchaseRequisitionRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncPr = syncPr;
            AddPurchaseRequisitionResponse retVal = ((GroupService5_4_0Soap)(this)).AddPurchaseRequisition(inValue);
            messageCode = retVal.messageCode;
            return retVal.AddPurchaseRequisitionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EditPurchaseRequisitionResponse GroupService5_4_0Soap.EditPurchaseRequisition(EditPurchaseRequisitionRequest request) {
            return base.Channel.EditPurchaseRequisition(request);
        }

        public bool EditPurchaseRequisition(WebServiceToken WebServiceToken, SyncPurchaseRequisitionHeader syncPr, out int messageCode) {
            EditPurchaseRequisitionRequest inValue = new EditPurchaseRequisitionRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncPr = syncPr;
            EditPurchaseRequisitionResponse retVal = ((GroupService5_4_0Soap)(this)).EditPurchaseRequisition(inValue);
            messageCode = retVal.messageCode;
            return retVal.EditPurchaseRequisitionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeletePurchaseRequisitionResponse GroupService5_4_0Soap.DeletePurchaseRequisition(DeletePurchaseRequisitionRequest request) {
            return base.Channel.DeletePurchaseRequisition(request);
        }

        public bool DeletePurchaseRequisition(WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time, out int messageCode) {
            DeletePurchaseRequisitionRequest inValue = new DeletePurchaseRequisitionRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            inValue.userId = userId;
            inValue.time = time;
            DeletePurchaseRequisitionResponse retVal = ((GroupService5_4_0Soap)(this)).DeletePurchaseRequisition(inValue);
            messageCode = retVal.messageCode;
            return retVal.DeletePurchaseRequisitionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPurchaseRequisitionResponse GroupService5_4_0Soap.GetPurchaseRequisition(GetPurchaseRequisitionRequest request) {
            return base.Channel.GetPurchaseRequisition(request);
        }

        public SyncPurchaseRequisitionHeader GetPurchaseRequisition(WebServiceToken WebServiceToken, int headerId, out int messageCode) {
            GetPurchaseRequisitionRequest inValue = new GetPurchaseRequisitionRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            GetPurchaseRequisitionResponse retVal = ((GroupService5_4_0Soap)(this)).GetPurchaseRequisition(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetPurchaseRequisitionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPurchaseRequisitionListResponse GroupService5_4_0Soap.GetPurchaseRequisitionList(GetPurchaseRequisitionListRequest request) {
            return base.Channel.GetPurchaseRequisitionList(request);
        }

        public SyncPurchaseRequisitionHeader[] GetPurchaseRequisitionList(WebServiceToken WebServiceToken, System.Nullable<System.DateTime> RequestDate, System.Nullable<System.DateTime> RequestDateTo, int page, int rows, int BranchId, int ApproveState, out int messageCode, out int totalCount) {
            GetPurchaseRequisitionListRequest inValue = new GetPurchaseRequisitionListRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.RequestDate = RequestDate;
            inValue.RequestDateTo = RequestDateTo;
            inValue.page = page;
            inValue.rows = rows;
            inValue.BranchId = BranchId;
            inValue.ApproveState = ApproveState;
            GetPurchaseRequisitionListResponse retVal = ((GroupService5_4_0Soap)(this)).GetPurchaseRequisitionList(inValue);
            messageCode = retVal.messageCode;
            totalCount = retVal.totalCount;
            return retVal.GetPurchaseRequisitionListResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetValidPurchaseRequisitionListResponse GroupService5_4_0Soap.GetValidPurchaseRequisitionList(GetValidPurchaseRequisitionListRequest request) {
            return base.Channel.GetValidPurchaseRequisitionList(request);
        }

        public SyncPurchaseRequisitionHeader[] GetValidPurchaseRequisitionList(WebServiceToken WebServiceToken, System.DateTime reqDate, int top, out int messageCode) {
            GetValidPurchaseRequisitionListRequest inValue = new GetValidPurchaseRequisitionListRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.reqDate = reqDate;
            inValue.top = top;
            GetValidPurchaseRequisitionListResponse retVal = ((GroupService5_4_0Soap)(this)).GetValidPurchaseRequisitionList(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetValidPurchaseRequisitionListResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPurchaseRequisitionLineByHeaderIdResponse GroupService5_4_0Soap.GetPurchaseRequisitionLineByHeaderId(GetPurchaseRequisitionLineByHeaderIdRequest request) {
            return base.Channel.GetPurchaseRequisitionLineByHeaderId(request);
        }

        public SyncPurchaseRequisitionLine[] GetPurchaseRequisitionLineByHeaderId(WebServiceToken WebServiceToken, int headerId, out int messageCode) {
            GetPurchaseRequisitionLineByHeaderIdRequest inValue = new GetPurchaseRequisitionLineByHeaderIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            GetPurchaseRequisitionLineByHeaderIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetPurchaseRequisitionLineByHeaderId(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetPurchaseRequisitionLineByHeaderIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddPurchaseResponse GroupService5_4_0Soap.AddPurchase(AddPurchaseRequest request) {
            return base.Channel.AddPurchase(request);
        }

        public bool AddPurchase(WebServiceToken WebServiceToken, SyncPurchaseOrderHeader syncPo, out int messageCode) {
            AddPurchaseRequest inValue = new AddPurchaseRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncPo = syncPo;
            AddPurchaseResponse retVal = ((GroupService5_4_0Soap)(this)).AddPurchase(inValue);
            messageCode = retVal.messageCode;
            return retVal.AddPurchaseResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EditPurchaseResponse GroupService5_4_0Soap.EditPurchase(EditPurchaseRequest request) {
            return base.Channel.EditPurchase(request);
        }

        public bool EditPurchase(WebServiceToken WebServiceToken, SyncPurchaseOrderHeader syncPo, out int messageCode) {
            EditPurchaseRequest inValue = new EditPurchaseRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncPo = syncPo;
            EditPurchaseResponse retVal = ((GroupService5_4_0Soap)(this)).EditPurchase(inValue);
            messageCode = retVal.messageCode;
            return retVal.EditPurchaseResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeletePurchaseResponse GroupService5_4_0Soap.DeletePurchase(DeletePurchaseRequest request) {
            return base.Channel.DeletePurchase(request);
        }

        public bool DeletePurchase(WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time, out int messageCode) {
            DeletePurchaseRequest inValue = new DeletePurchaseRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            inValue.userId = userId;
            inValue.time = time;
            DeletePurchaseResponse retVal = ((GroupService5_4_0Soap)(this)).DeletePurchase(inValue);
            messageCode = retVal.messageCode;
            return retVal.DeletePurchaseResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPurchaseResponse GroupService5_4_0Soap.GetPurchase(GetPurchaseRequest request) {
            return base.Channel.GetPurchase(request);
        }

        public SyncPurchaseOrderHeader GetPurchase(WebServiceToken WebServiceToken, int headerId, out int messageCode) {
            GetPurchaseRequest inValue = new GetPurchaseRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.headerId = headerId;
            GetPurchaseResponse retVal = ((GroupService5_4_0Soap)(this)).GetPurchase(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetPurchaseResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchEmpByLoginInfoResponse GroupService5_4_0Soap.GetBranchEmpByLoginInfo(GetBranchEmpByLoginInfoRequest request) {
            return base.Channel.GetBranchEmpByLoginInfo(request);
        }

        public SyncEmployee GetBranchEmpByLoginInfo(WebServiceToken WebServiceToken, string loginName, string loginPwd, out int messageCode) {
            GetBranchEmpByLoginInfoRequest inValue = new GetBranchEmpByLoginInfoRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.loginName = loginName;
            inValue.loginPwd = loginPwd;
            GetBranchEmpByLoginInfoResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchEmpByLoginInfo(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBranchEmpByLoginInfoResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPromotionsResponse GroupService5_4_0Soap.GetPromotions(GetPromotionsRequest request) {
            return base.Channel.GetPromotions(request);
        }

        public SyncPromotion[] GetPromotions(WebServiceToken WebServiceToken, out int messageCode) {
            GetPromotionsRequest inValue = new GetPromotionsRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetPromotionsResponse retVal = ((GroupService5_4_0Soap)(this)).GetPromotions(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetPromotionsResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPaymentTypeResponse GroupService5_4_0Soap.GetPaymentType(GetPaymentTypeRequest request) {
            return base.Channel.GetPaymentType(request);
        }

        public string[] GetPaymentType(WebServiceToken WebServiceToken, out int messageCode) {
            GetPaymentTypeRequest inValue = new GetPaymentTypeRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetPaymentTypeResponse retVal = ((GroupService5_4_0Soap)(this)).GetPaymentType(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetPaymentTypeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllErrorResponse GroupService5_4_0Soap.GetAllError(GetAllErrorRequest request) {
            return base.Channel.GetAllError(request);
        }

        public CardError[] GetAllError(WebServiceToken WebServiceToken, out int messageCode) {
            GetAllErrorRequest inValue = new GetAllErrorRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetAllErrorResponse retVal = ((GroupService5_4_0Soap)(this)).GetAllError(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAllErrorResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckConnectionResponse GroupService5_4_0Soap.CheckConnection(CheckConnectionRequest request) {
            return base.Channel.CheckConnection(request);
        }

        public bool CheckConnection(WebServiceToken WebServiceToken, out int messageCode) {
            CheckConnectionRequest inValue = new CheckConnectionRequest();
            inValue.WebServiceToken = WebServiceToken;
            CheckConnectionResponse retVal = ((GroupService5_4_0Soap)(this)).CheckConnection(inValue);
            messageCode = retVal.messageCode;
            return retVal.CheckConnectionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMemberByIdResponse GroupService5_4_0Soap.GetMemberById(GetMemberByIdRequest request) {
            return base.Channel.GetMemberById(request);
        }

        public GroupMember GetMemberById(WebServiceToken WebServiceToken, int memberId, out int messageCode) {
            GetMemberByIdRequest inValue = new GetMemberByIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberId = memberId;
            GetMemberByIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetMemberById(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetMemberByIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckMemberByPhoneResponse GroupService5_4_0Soap.CheckMemberByPhone(CheckMemberByPhoneRequest request) {
            return base.Channel.CheckMemberByPhone(request);
        }

        public GroupMember[] CheckMemberByPhone(WebServiceToken WebServiceToken, string phoneNumber, out int messageCode) {
            CheckMemberByPhoneRequest inValue = new CheckMemberByPhoneRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.phoneNumber = phoneNumber;
            CheckMemberByPhoneResponse retVal = ((GroupService5_4_0Soap)(this)).CheckMemberByPhone(inValue);
            messageCode = retVal.messageCode;
            return retVal.CheckMemberByPhoneResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMemberByNameResponse GroupService5_4_0Soap.GetMemberByName(GetMemberByNameRequest request) {
            return base.Channel.GetMemberByName(request);
        }

        public GroupMember[] GetMemberByName(WebServiceToken WebServiceToken, string memberName, out int messageCode) {
            GetMemberByNameRequest inValue = new GetMemberByNameRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberName = memberName;
            GetMemberByNameResponse retVal = ((GroupService5_4_0Soap)(this)).GetMemberByName(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetMemberByNameResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetByNameAndPhoneResponse GroupService5_4_0Soap.GetByNameAndPhone(GetByNameAndPhoneRequest request) {
            return base.Channel.GetByNameAndPhone(request);
        }

        public GroupMember[] GetByNameAndPhone(WebServiceToken WebServiceToken, string name, string phone, out int messageCode) {
            GetByNameAndPhoneRequest inValue = new GetByNameAndPhoneRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.name = name;
            inValue.phone = phone;
            GetByNameAndPhoneResponse retVal = ((GroupService5_4_0Soap)(this)).GetByNameAndPhone(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetByNameAndPhoneResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckMemberResponse GroupService5_4_0Soap.CheckMember(CheckMemberRequest request) {
            return base.Channel.CheckMember(request);
        }

        public GroupMember CheckMember(WebServiceToken WebServiceToken, string name, string phone, out int messageCode) {
            CheckMemberRequest inValue = new CheckMemberRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.name = name;
            inValue.phone = phone;
            CheckMemberResponse retVal = ((GroupService5_4_0Soap)(this)).CheckMember(inValue);
            messageCode = retVal.messageCode;
            return retVal.CheckMemberResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBirthdayMemberResponse GroupService5_4_0Soap.GetBirthdayMember(GetBirthdayMemberRequest request) {
            return base.Channel.GetBirthdayMember(request);
        }

        public GroupMember[] GetBirthdayMember(WebServiceToken WebServiceToken, System.DateTime beginTime, System.DateTime endTime, out int messageCode) {
            GetBirthdayMemberRequest inValue = new GetBirthdayMemberRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.beginTime = beginTime;
            inValue.endTime = endTime;
            GetBirthdayMemberResponse retVal = ((GroupService5_4_0Soap)(this)).GetBirthdayMember(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBirthdayMemberResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnableMemberResponse GroupService5_4_0Soap.EnableMember(EnableMemberRequest request) {
            return base.Channel.EnableMember(request);
        }

        public int EnableMember(WebServiceToken WebServiceToken, GroupMember member, out int messageCode) {
            EnableMemberRequest inValue = new EnableMemberRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.member = member;
            EnableMemberResponse retVal = ((GroupService5_4_0Soap)(this)).EnableMember(inValue);
            messageCode = retVal.messageCode;
            return retVal.EnableMemberResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DisableMemberResponse GroupService5_4_0Soap.DisableMember(DisableMemberRequest request) {
            return base.Channel.DisableMember(request);
        }

        public int DisableMember(WebServiceToken WebServiceToken, GroupMember member, out int messageCode) {
            DisableMemberRequest inValue = new DisableMemberRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.member = member;
            DisableMemberResponse retVal = ((GroupService5_4_0Soap)(this)).DisableMember(inValue);
            messageCode = retVal.messageCode;
            return retVal.DisableMemberResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveMemberResponse GroupService5_4_0Soap.SaveMember(SaveMemberRequest request) {
            return base.Channel.SaveMember(request);
        }

        public bool SaveMember(WebServiceToken WebServiceToken, GroupMember groupMember, out int messageCode) {
            SaveMemberRequest inValue = new SaveMemberRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.groupMember = groupMember;
            SaveMemberResponse retVal = ((GroupService5_4_0Soap)(this)).SaveMember(inValue);
            messageCode = retVal.messageCode;
            return retVal.SaveMemberResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveMemberReturnResponse GroupService5_4_0Soap.SaveMemberReturn(SaveMemberReturnRequest request) {
            return base.Channel.SaveMemberReturn(request);
        }

        public GroupMember SaveMemberReturn(WebServiceToken WebServiceToken, GroupMember groupMember, out int messageCode) {
            SaveMemberReturnRequest inValue = new SaveMemberReturnRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.groupMember = groupMember;
            SaveMemberReturnResponse retVal = ((GroupService5_4_0Soap)(this)).SaveMemberReturn(inValue);
            messageCode = retVal.messageCode;
            return retVal.SaveMemberReturnResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateMemberResponse GroupService5_4_0Soap.UpdateMember(UpdateMemberRequest request) {
            return base.Channel.UpdateMember(request);
        }

        public int UpdateMember(WebServiceToken WebServiceToken, GroupMember groupMember, out int messageCode) {
            UpdateMemberRequest inValue = new UpdateMemberRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.groupMember = groupMember;
            UpdateMemberResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateMember(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateMemberResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllMemberResponse GroupService5_4_0Soap.GetAllMember(GetAllMemberRequest request) {
            return base.Channel.GetAllMember(request);
        }

        public Customer[] GetAllMember(WebServiceToken WebServiceToken, out int messageCode) {
            GetAllMemberRequest inValue = new GetAllMemberRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetAllMemberResponse retVal = ((GroupService5_4_0Soap)(this)).GetAllMember(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAllMemberResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMemberCardCategoryByIdResponse GroupService5_4_0Soap.GetMemberCardCategoryById(GetMemberCardCategoryByIdRequest request) {
            return base.Channel.GetMemberCardCategoryById(request);
        }

        public CardCategory GetMemberCardCategoryById(WebServiceToken WebServiceToken, int categoryId, out int messageCode) {
            GetMemberCardCategoryByIdRequest inValue = new GetMemberCardCategoryByIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.categoryId = categoryId;
            GetMemberCardCategoryByIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetMemberCardCategoryById(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetMemberCardCategoryByIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllMemberCardCategoryResponse GroupService5_4_0Soap.GetAllMemberCardCategory(GetAllMemberCardCategoryRequest request) {
            return base.Channel.GetAllMemberCardCategory(request);
        }

        public CardCategory[] GetAllMemberCardCategory(WebServiceToken WebServiceToken, out int messageCode) {
            GetAllMemberCardCategoryRequest inValue = new GetAllMemberCardCategoryRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetAllMemberCardCategoryResponse retVal = ((GroupService5_4_0Soap)(this)).GetAllMemberCardCategory(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAllMemberCardCategoryResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetGroupCardCategoryByIdResponse GroupService5_4_0Soap.GetGroupCardCategoryById(GetGroupCardCategoryByIdRequest request) {
            return base.Channel.GetGroupCardCategoryById(request);
        }

        public GroupCardCategory GetGroupCardCategoryById(WebServiceToken WebServiceToken, int categoryId, out int messageCode) {
            GetGroupCardCategoryByIdRequest inValue = new GetGroupCardCategoryByIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.categoryId = categoryId;
            GetGroupCardCategoryByIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetGroupCardCategoryById(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetGroupCardCategoryByIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConsumeResponse GroupService5_4_0Soap.Consume(ConsumeRequest request) {
            return base.Channel.Consume(request);
        }

        public int Consume(WebServiceToken WebServiceToken, string cardNumber, double amount, string password, string paymentType, string memo, int operateId, out int messageCode) {
            ConsumeRequest inValue = new ConsumeRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.cardNumber = cardNumber;
            inValue.amount = amount;
            inValue.password = password;
            inValue.paymentType = paymentType;
            inValue.memo = memo;
            inValue.operateId = operateId;
            ConsumeResponse retVal = ((GroupService5_4_0Soap)(this)).Consume(inValue);
            messageCode = retVal.messageCode;
            return retVal.ConsumeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OpenMemberCardResponse GroupService5_4_0Soap.OpenMemberCard(OpenMemberCardRequest request) {
            return base.Channel.OpenMemberCard(request);
        }

        public int OpenMemberCard(WebServiceToken WebServiceToken, GroupCard memberCard, GroupMember member, int operateId, out int messageCode) {
            OpenMemberCardRequest inValue = new OpenMemberCardRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberCard = memberCard;
            inValue.member = member;
            inValue.operateId = operateId;
            OpenMemberCardResponse retVal = ((GroupService5_4_0Soap)(this)).OpenMemberCard(inValue);
            messageCode = retVal.messageCode;
            return retVal.OpenMemberCardResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModifyMemberCardResponse GroupService5_4_0Soap.ModifyMemberCard(ModifyMemberCardRequest request) {
            return base.Channel.ModifyMemberCard(request);
        }

        public int ModifyMemberCard(WebServiceToken WebServiceToken, GroupCard memberCard, GroupMember member, int operateId, out int messageCode) {
            ModifyMemberCardRequest inValue = new ModifyMemberCardRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberCard = memberCard;
            inValue.member = member;
            inValue.operateId = operateId;
            ModifyMemberCardResponse retVal = ((GroupService5_4_0Soap)(this)).ModifyMemberCard(inValue);
            messageCode = retVal.messageCode;
            return retVal.ModifyMemberCardResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RechargeMemberCardResponse GroupService5_4_0Soap.RechargeMemberCard(RechargeMemberCardRequest request) {
            return base.Channel.RechargeMemberCard(request);
        }

        public int RechargeMemberCard(WebServiceToken WebServiceToken, GroupCard memberCard, double money, double faceMoney, string paymentType, int operateId, out int messageCode) {
            RechargeMemberCardRequest inValue = new RechargeMemberCardRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberCard = memberCard;
            inValue.money = money;
            inValue.faceMoney = faceMoney;
            inValue.paymentType = paymentType;
            inValue.operateId = operateId;
            RechargeMemberCardResponse retVal = ((GroupService5_4_0Soap)(this)).RechargeMemberCard(inValue);
            messageCode = retVal.messageCode;
            return retVal.RechargeMemberCardResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RechargeGroupCardResponse GroupService5_4_0Soap.RechargeGroupCard(RechargeGroupCardRequest request) {
            return base.Channel.RechargeGroupCard(request);
        }

        public int RechargeGroupCard(WebServiceToken WebServiceToken, GroupCard memberCard, double money, double faceMoney, string paymentType, bool defaultStyle, int operateId, out int messageCode) {
            RechargeGroupCardRequest inValue = new RechargeGroupCardRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberCard = memberCard;
            inValue.money = money;
            inValue.faceMoney = faceMoney;
            inValue.paymentType = paymentType;
            inValue.defaultStyle = defaultStyle;
            inValue.operateId = operateId;
            RechargeGroupCardResponse retVal = ((GroupService5_4_0Soap)(this)).RechargeGroupCard(inValue);
            messageCode = retVal.messageCode;
            return retVal.RechargeGroupCardResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FreezeMemberCardResponse GroupService5_4_0Soap.FreezeMemberCard(FreezeMemberCardRequest request) {
            return base.Channel.FreezeMemberCard(request);
        }

        public int FreezeMemberCard(WebServiceToken WebServiceToken, GroupCard memberCard, int operateId, out int messageCode) {
            FreezeMemberCardRequest inValue = new FreezeMemberCardRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberCard = memberCard;
            inValue.operateId = operateId;
            FreezeMemberCardResponse retVal = ((GroupService5_4_0Soap)(this)).FreezeMemberCard(inValue);
            messageCode = retVal.messageCode;
            return retVal.FreezeMemberCardResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnFreezeMemberCardResponse GroupService5_4_0Soap.UnFreezeMemberCard(UnFreezeMemberCardRequest request) {
            return base.Channel.UnFreezeMemberCard(request);
        }

        public int UnFreezeMemberCard(WebServiceToken WebServiceToken, GroupCard memberCard, int operateId, out int messageCode) {
            UnFreezeMemberCardRequest inValue = new UnFreezeMemberCardRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberCard = memberCard;
            inValue.operateId = operateId;
            UnFreezeMemberCardResponse retVal = ((GroupService5_4_0Soap)(this)).UnFreezeMemberCard(inValue);
            messageCode = retVal.messageCode;
            return retVal.UnFreezeMemberCardResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnsubscribeMemberCardResponse GroupService5_4_0Soap.UnsubscribeMemberCard(UnsubscribeMemberCardRequest request) {
            return base.Channel.UnsubscribeMemberCard(request);
        }

        public int UnsubscribeMemberCard(WebServiceToken WebServiceToken, GroupCard memberCard, int operateId, out int messageCode) {
            UnsubscribeMemberCardRequest inValue = new UnsubscribeMemberCardRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberCard = memberCard;
            inValue.operateId = operateId;
            UnsubscribeMemberCardResponse retVal = ((GroupService5_4_0Soap)(this)).UnsubscribeMemberCard(inValue);
            messageCode = retVal.messageCode;
            return retVal.UnsubscribeMemberCardResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReportLostMemberCardResponse GroupService5_4_0Soap.ReportLostMemberCard(ReportLostMemberCardRequest request) {
            return base.Channel.ReportLostMemberCard(request);
        }

        public int ReportLostMemberCard(WebServiceToken WebServiceToken, GroupCard memberCard, int operateId, out int messageCode) {
            ReportLostMemberCardRequest inValue = new ReportLostMemberCardRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberCard = memberCard;
            inValue.operateId = operateId;
            ReportLostMemberCardResponse retVal = ((GroupService5_4_0Soap)(this)).ReportLostMemberCard(inValue);
            messageCode = retVal.messageCode;
            return retVal.ReportLostMemberCardResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReuseLostMemberCardResponse GroupService5_4_0Soap.ReuseLostMemberCard(ReuseLostMemberCardRequest request) {
            return base.Channel.ReuseLostMemberCard(request);
        }

        public int ReuseLostMemberCard(WebServiceToken WebServiceToken, GroupCard memberCard, int operateId, out int messageCode) {
            ReuseLostMemberCardRequest inValue = new ReuseLostMemberCardRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberCard = memberCard;
            inValue.operateId = operateId;
            ReuseLostMemberCardResponse retVal = ((GroupService5_4_0Soap)(this)).ReuseLostMemberCard(inValue);
            messageCode = retVal.messageCode;
            return retVal.ReuseLostMemberCardResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TransferMemberResponse GroupService5_4_0Soap.TransferMember(TransferMemberRequest request) {
            return base.Channel.TransferMember(request);
        }

        public int TransferMember(WebServiceToken WebServiceToken, GroupCard memberCard, GroupMember newMember, int operateId, out int messageCode) {
            TransferMemberRequest inValue = new TransferMemberRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberCard = memberCard;
            inValue.newMember = newMember;
            inValue.operateId = operateId;
            TransferMemberResponse retVal = ((GroupService5_4_0Soap)(this)).TransferMember(inValue);
            messageCode = retVal.messageCode;
            return retVal.TransferMemberResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TransferAccountResponse GroupService5_4_0Soap.TransferAccount(TransferAccountRequest request) {
            return base.Channel.TransferAccount(request);
        }

        public int TransferAccount(WebServiceToken WebServiceToken, GroupCard cardFrom, GroupCard cardTo, double amount, double invoice, int operateId, out int messageCode) {
            TransferAccountRequest inValue = new TransferAccountRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.cardFrom = cardFrom;
            inValue.cardTo = cardTo;
            inValue.amount = amount;
            inValue.invoice = invoice;
            inValue.operateId = operateId;
            TransferAccountResponse retVal = ((GroupService5_4_0Soap)(this)).TransferAccount(inValue);
            messageCode = retVal.messageCode;
            return retVal.TransferAccountResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangePasswordResponse GroupService5_4_0Soap.ChangePassword(ChangePasswordRequest request) {
            return base.Channel.ChangePassword(request);
        }

        public int ChangePassword(WebServiceToken WebServiceToken, GroupCard card, string oldPass, string newPass, int operateId, out int messageCode) {
            ChangePasswordRequest inValue = new ChangePasswordRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.card = card;
            inValue.oldPass = oldPass;
            inValue.newPass = newPass;
            inValue.operateId = operateId;
            ChangePasswordResponse retVal = ((GroupService5_4_0Soap)(this)).ChangePassword(inValue);
            messageCode = retVal.messageCode;
            return retVal.ChangePasswordResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearPasswordResponse GroupService5_4_0Soap.ClearPassword(ClearPasswordRequest request) {
            return base.Channel.ClearPassword(request);
        }

        public int ClearPassword(WebServiceToken WebServiceToken, GroupCard card, int operateId, out int messageCode) {
            ClearPasswordRequest inValue = new ClearPasswordRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.card = card;
            inValue.operateId = operateId;
            ClearPasswordResponse retVal = ((GroupService5_4_0Soap)(this)).ClearPassword(inValue);
            messageCode = retVal.messageCode;
            return retVal.ClearPasswordResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MakeUpInvoiceResponse GroupService5_4_0Soap.MakeUpInvoice(MakeUpInvoiceRequest request) {
            return base.Channel.MakeUpInvoice(request);
        }

        public int MakeUpInvoice(WebServiceToken WebServiceToken, GroupCard memberCard, double amount, int operateId, out int messageCode) {
            MakeUpInvoiceRequest inValue = new MakeUpInvoiceRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberCard = memberCard;
            inValue.amount = amount;
            inValue.operateId = operateId;
            MakeUpInvoiceResponse retVal = ((GroupService5_4_0Soap)(this)).MakeUpInvoice(inValue);
            messageCode = retVal.messageCode;
            return retVal.MakeUpInvoiceResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMemberCardByMemberIdResponse GroupService5_4_0Soap.GetMemberCardByMemberId(GetMemberCardByMemberIdRequest request) {
            return base.Channel.GetMemberCardByMemberId(request);
        }

        public GroupCard[] GetMemberCardByMemberId(WebServiceToken WebServiceToken, int memberId, out int messageCode, out int message) {
            GetMemberCardByMemberIdRequest inValue = new GetMemberCardByMemberIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.memberId = memberId;
            GetMemberCardByMemberIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetMemberCardByMemberId(inValue);
            messageCode = retVal.messageCode;
            message = retVal.message;
            return retVal.GetMemberCardByMemberIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardByNumberResponse GroupService5_4_0Soap.GetCardByNumber(GetCardByNumberRequest request) {
            return base.Channel.GetCardByNumber(request);
        }

        public GroupCard[] GetCardByNumber(WebServiceToken WebServiceToken, string cardNumber, out int messageCode, out int message) {
            GetCardByNumberRequest inValue = new GetCardByNumberRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.cardNumber = cardNumber;
            GetCardByNumberResponse retVal = ((GroupService5_4_0Soap)(this)).GetCardByNumber(inValue);
            messageCode = retVal.messageCode;
            message = retVal.message;
            return retVal.GetCardByNumberResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardByPageResponse GroupService5_4_0Soap.GetCardByPage(GetCardByPageRequest request) {
            return base.Channel.GetCardByPage(request);
        }

        public GroupCard[] GetCardByPage(WebServiceToken WebServiceToken, string cardNumber, string name, string phone, int categoryId, string state, int page, int rows, out int total, out int messageCode, out int message) {
            GetCardByPageRequest inValue = new GetCardByPageRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.cardNumber = cardNumber;
            inValue.name = name;
            inValue.phone = phone;
            inValue.categoryId = categoryId;
            inValue.state = state;
            inValue.page = page;
            inValue.rows = rows;
            GetCardByPageResponse retVal = ((GroupService5_4_0Soap)(this)).GetCardByPage(inValue);
            total = retVal.total;
            messageCode = retVal.messageCode;
            message = retVal.message;
            return retVal.GetCardByPageResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetShortCardByNumberResponse GroupService5_4_0Soap.GetShortCardByNumber(GetShortCardByNumberRequest request) {
            return base.Channel.GetShortCardByNumber(request);
        }

        public ShortCard[] GetShortCardByNumber(WebServiceToken WebServiceToken, string cardNumber, out int messageCode, out int message) {
            GetShortCardByNumberRequest inValue = new GetShortCardByNumberRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.cardNumber = cardNumber;
            GetShortCardByNumberResponse retVal = ((GroupService5_4_0Soap)(this)).GetShortCardByNumber(inValue);
            messageCode = retVal.messageCode;
            message = retVal.message;
            return retVal.GetShortCardByNumberResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CardConsumeResponse GroupService5_4_0Soap.CardConsume(CardConsumeRequest request) {
            return base.Channel.CardConsume(request);
        }

        public int CardConsume(WebServiceToken WebServiceToken, ShortCard[] cards, string paymentType, string memo, int operateId, int operateBillId, out int messageCode) {
            CardConsumeRequest inValue = new CardConsumeRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.cards = cards;
            inValue.paymentType = paymentType;
            inValue.memo = memo;
            inValue.operateId = operateId;
            inValue.operateBillId = operateBillId;
            CardConsumeResponse retVal = ((GroupService5_4_0Soap)(this)).CardConsume(inValue);
            messageCode = retVal.messageCode;
            return retVal.CardConsumeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CardConsume2Response GroupService5_4_0Soap.CardConsume2(CardConsume2Request request) {
            return base.Channel.CardConsume2(request);
        }

        public int CardConsume2(WebServiceToken WebServiceToken, ShortCard[] cards, string paymentType, string memo, int operateId, int operateBillId, out int messageCode, out SCardRecord[] cardrecords) {
            CardConsume2Request inValue = new CardConsume2Request();
            inValue.WebServiceToken = WebServiceToken;
            inValue.cards = cards;
            inValue.paymentType = paymentType;
            inValue.memo = memo;
            inValue.operateId = operateId;
            inValue.operateBillId = operateBillId;
            CardConsume2Response retVal = ((GroupService5_4_0Soap)(this)).CardConsume2(inValue);
            messageCode = retVal.messageCode;
            cardrecords = retVal.cardrecords;
            return retVal.CardConsume2Result;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CardScoreConsumeResponse GroupService5_4_0Soap.CardScoreConsume(CardScoreConsumeRequest request) {
            return base.Channel.CardScoreConsume(request);
        }

        public int CardScoreConsume(WebServiceToken WebServiceToken, CardScore[] cards, string memo, int operateId, int exchangeId, out int messageCode) {
            CardScoreConsumeRequest inValue = new CardScoreConsumeRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.cards = cards;
            inValue.memo = memo;
            inValue.operateId = operateId;
            inValue.exchangeId = exchangeId;
            CardScoreConsumeResponse retVal = ((GroupService5_4_0Soap)(this)).CardScoreConsume(inValue);
            messageCode = retVal.messageCode;
            return retVal.CardScoreConsumeResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CardConsumeCancelResponse GroupService5_4_0Soap.CardConsumeCancel(CardConsumeCancelRequest request) {
            return base.Channel.CardConsumeCancel(request);
        }

        public int CardConsumeCancel(WebServiceToken WebServiceToken, int operateId, int operateBillId, out int messageCode) {
            CardConsumeCancelRequest inValue = new CardConsumeCancelRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.operateId = operateId;
            inValue.operateBillId = operateBillId;
            CardConsumeCancelResponse retVal = ((GroupService5_4_0Soap)(this)).CardConsumeCancel(inValue);
            messageCode = retVal.messageCode;
            return retVal.CardConsumeCancelResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardByBillResponse GroupService5_4_0Soap.GetCardByBill(GetCardByBillRequest request) {
            return base.Channel.GetCardByBill(request);
        }

        public GroupCard GetCardByBill(WebServiceToken WebServiceToken, int billId, out int messageCode) {
            GetCardByBillRequest inValue = new GetCardByBillRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.billId = billId;
            GetCardByBillResponse retVal = ((GroupService5_4_0Soap)(this)).GetCardByBill(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetCardByBillResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMemberCardRecordByCardNumberResponse GroupService5_4_0Soap.GetMemberCardRecordByCardNumber(GetMemberCardRecordByCardNumberRequest request) {
            return base.Channel.GetMemberCardRecordByCardNumber(request);
        }

        public GroupCardRecord[] GetMemberCardRecordByCardNumber(WebServiceToken WebServiceToken, string cardNumber, out int messageCode) {
            GetMemberCardRecordByCardNumberRequest inValue = new GetMemberCardRecordByCardNumberRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.cardNumber = cardNumber;
            GetMemberCardRecordByCardNumberResponse retVal = ((GroupService5_4_0Soap)(this)).GetMemberCardRecordByCardNumber(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetMemberCardRecordByCardNumberResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMemberCardRecordByPageResponse GroupService5_4_0Soap.GetMemberCardRecordByPage(GetMemberCardRecordByPageRequest request) {
            return base.Channel.GetMemberCardRecordByPage(request);
        }

        public GroupCardRecord[] GetMemberCardRecordByPage(WebServiceToken WebServiceToken, int cardId, out int messageCode) {
            GetMemberCardRecordByPageRequest inValue = new GetMemberCardRecordByPageRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.cardId = cardId;
            GetMemberCardRecordByPageResponse retVal = ((GroupService5_4_0Soap)(this)).GetMemberCardRecordByPage(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetMemberCardRecordByPageResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardConsumeReportResponse GroupService5_4_0Soap.GetCardConsumeReport(GetCardConsumeReportRequest request) {
            return base.Channel.GetCardConsumeReport(request);
        }

        public CardRecordReport[] GetCardConsumeReport(WebServiceToken WebServiceToken, System.DateTime startTime, System.DateTime endTime, out int messageCode) {
            GetCardConsumeReportRequest inValue = new GetCardConsumeReportRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.startTime = startTime;
            inValue.endTime = endTime;
            GetCardConsumeReportResponse retVal = ((GroupService5_4_0Soap)(this)).GetCardConsumeReport(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetCardConsumeReportResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardRechargeReportResponse GroupService5_4_0Soap.GetCardRechargeReport(GetCardRechargeReportRequest request) {
            return base.Channel.GetCardRechargeReport(request);
        }

        public CardRecordReport[] GetCardRechargeReport(WebServiceToken WebServiceToken, System.DateTime startTime, System.DateTime endTime, out int messageCode) {
            GetCardRechargeReportRequest inValue = new GetCardRechargeReportRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.startTime = startTime;
            inValue.endTime = endTime;
            GetCardRechargeReportResponse retVal = ((GroupService5_4_0Soap)(this)).GetCardRechargeReport(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetCardRechargeReportResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InsertBookResponse GroupService5_4_0Soap.InsertBook(InsertBookRequest request) {
            return base.Channel.InsertBook(request);
        }

        public SyncBook InsertBook(WebServiceToken WebServiceToken, SyncBook syncbook, out int messageCode) {
            InsertBookRequest inValue = new InsertBookRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncbook = syncbook;
            InsertBookResponse retVal = ((GroupService5_4_0Soap)(this)).InsertBook(inValue);
            messageCode = retVal.messageCode;
            return retVal.InsertBookResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateBookResponse GroupService5_4_0Soap.UpdateBook(UpdateBookRequest request) {
            return base.Channel.UpdateBook(request);
        }

        public SyncBook UpdateBook(WebServiceToken WebServiceToken, SyncBook syncbook, out int messageCode) {
            UpdateBookRequest inValue = new UpdateBookRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncbook = syncbook;
            UpdateBookResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateBook(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateBookResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateBookStateResponse GroupService5_4_0Soap.UpdateBookState(UpdateBookStateRequest request) {
            return base.Channel.UpdateBookState(request);
        }

        public bool UpdateBookState(WebServiceToken WebServiceToken, SyncBook syncbook, out int messageCode) {
            UpdateBookStateRequest inValue = new UpdateBookStateRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncbook = syncbook;
            UpdateBookStateResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateBookState(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateBookStateResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateBookStateLightResponse GroupService5_4_0Soap.UpdateBookStateLight(UpdateBookStateLightRequest request) {
            return base.Channel.UpdateBookStateLight(request);
        }

        public bool UpdateBookStateLight(WebServiceToken WebServiceToken, int bookId, int state, out int messageCode) {
            UpdateBookStateLightRequest inValue = new UpdateBookStateLightRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.bookId = bookId;
            inValue.state = state;
            UpdateBookStateLightResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateBookStateLight(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateBookStateLightResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllBookByBranchIdAndDateResponse GroupService5_4_0Soap.GetAllBookByBranchIdAndDate(GetAllBookByBranchIdAndDateRequest request) {
            return base.Channel.GetAllBookByBranchIdAndDate(request);
        }

        public SyncBook[] GetAllBookByBranchIdAndDate(WebServiceToken WebServiceToken, System.DateTime date, out int messageCode) {
            GetAllBookByBranchIdAndDateRequest inValue = new GetAllBookByBranchIdAndDateRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.date = date;
            GetAllBookByBranchIdAndDateResponse retVal = ((GroupService5_4_0Soap)(this)).GetAllBookByBranchIdAndDate(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAllBookByBranchIdAndDateResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllBookByBranchIdAndModifyDateResponse GroupService5_4_0Soap.GetAllBookByBranchIdAndModifyDate(GetAllBookByBranchIdAndModifyDateRequest request) {
            return base.Channel.GetAllBookByBranchIdAndModifyDate(request);
        }

        public SyncBook[] GetAllBookByBranchIdAndModifyDate(WebServiceToken WebServiceToken, System.DateTime lastDateTime, out int messageCode) {
            GetAllBookByBranchIdAndModifyDateRequest inValue = new GetAllBookByBranchIdAndModifyDateRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.lastDateTime = lastDateTime;
            GetAllBookByBranchIdAndModifyDateResponse retVal = ((GroupService5_4_0Soap)(this)).GetAllBookByBranchIdAndModifyDate(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAllBookByBranchIdAndModifyDateResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBooksResponse GroupService5_4_0Soap.GetBooks(GetBooksRequest request) {
            return base.Channel.GetBooks(request);
        }

        public SyncBook[] GetBooks(WebServiceToken WebServiceToken, System.DateTime dayStart, System.DateTime dayTo, out int messageCode) {
            GetBooksRequest inValue = new GetBooksRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.dayStart = dayStart;
            inValue.dayTo = dayTo;
            GetBooksResponse retVal = ((GroupService5_4_0Soap)(this)).GetBooks(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBooksResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBooksByBranchIdAndPhoneResponse GroupService5_4_0Soap.GetBooksByBranchIdAndPhone(GetBooksByBranchIdAndPhoneRequest request) {
            return base.Channel.GetBooksByBranchIdAndPhone(request);
        }

        public SyncBook[] GetBooksByBranchIdAndPhone(WebServiceToken WebServiceToken, string phone, int page, int size, out int messageCode) {
            GetBooksByBranchIdAndPhoneRequest inValue = new GetBooksByBranchIdAndPhoneRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.phone = phone;
            inValue.page = page;
            inValue.size = size;
            GetBooksByBranchIdAndPhoneResponse retVal = ((GroupService5_4_0Soap)(this)).GetBooksByBranchIdAndPhone(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBooksByBranchIdAndPhoneResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBookByIdResponse GroupService5_4_0Soap.GetBookById(GetBookByIdRequest request) {
            return base.Channel.GetBookById(request);
        }

        public SyncBook GetBookById(WebServiceToken WebServiceToken, int id, out int messageCode) {
            GetBookByIdRequest inValue = new GetBookByIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.id = id;
            GetBookByIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetBookById(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBookByIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllTakeOutByBranchIdAndDateResponse GroupService5_4_0Soap.GetAllTakeOutByBranchIdAndDate(GetAllTakeOutByBranchIdAndDateRequest request) {
            return base.Channel.GetAllTakeOutByBranchIdAndDate(request);
        }

        public SyncTakeOut[] GetAllTakeOutByBranchIdAndDate(WebServiceToken WebServiceToken, System.DateTime date, out int messageCode) {
            GetAllTakeOutByBranchIdAndDateRequest inValue = new GetAllTakeOutByBranchIdAndDateRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.date = date;
            GetAllTakeOutByBranchIdAndDateResponse retVal = ((GroupService5_4_0Soap)(this)).GetAllTakeOutByBranchIdAndDate(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAllTakeOutByBranchIdAndDateResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllTakeOutByBranchIdAndFilterResponse GroupService5_4_0Soap.GetAllTakeOutByBranchIdAndFilter(GetAllTakeOutByBranchIdAndFilterRequest request) {
            return base.Channel.GetAllTakeOutByBranchIdAndFilter(request);
        }

        public SyncTakeOut[] GetAllTakeOutByBranchIdAndFilter(WebServiceToken WebServiceToken, System.DateTime date, int[] states, int id, out int messageCode) {
            GetAllTakeOutByBranchIdAndFilterRequest inValue = new GetAllTakeOutByBranchIdAndFilterRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.date = date;
            inValue.states = states;
            inValue.id = id;
            GetAllTakeOutByBranchIdAndFilterResponse retVal = ((GroupService5_4_0Soap)(this)).GetAllTakeOutByBranchIdAndFilter(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetAllTakeOutByBranchIdAndFilterResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InsertTakeOutResponse GroupService5_4_0Soap.InsertTakeOut(InsertTakeOutRequest request) {
            return base.Channel.InsertTakeOut(request);
        }

        public SyncTakeOut InsertTakeOut(WebServiceToken WebServiceToken, SyncTakeOut syncTakeOut, bool feedBack, bool noticeSender, out int messageCode) {
            InsertTakeOutRequest inValue = new InsertTakeOutRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncTakeOut = syncTakeOut;
            inValue.feedBack = feedBack;
            inValue.noticeSender = noticeSender;
            InsertTakeOutResponse retVal = ((GroupService5_4_0Soap)(this)).InsertTakeOut(inValue);
            messageCode = retVal.messageCode;
            return retVal.InsertTakeOutResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateTakeOutStateResponse GroupService5_4_0Soap.UpdateTakeOutState(UpdateTakeOutStateRequest request) {
            return base.Channel.UpdateTakeOutState(request);
        }

        public bool UpdateTakeOutState(WebServiceToken WebServiceToken, int takeOutId, int state, bool feedBack, bool noticeSender, out int messageCode) {
            UpdateTakeOutStateRequest inValue = new UpdateTakeOutStateRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.takeOutId = takeOutId;
            inValue.state = state;
            inValue.feedBack = feedBack;
            inValue.noticeSender = noticeSender;
            UpdateTakeOutStateResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateTakeOutState(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateTakeOutStateResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateTakeOutResponse GroupService5_4_0Soap.UpdateTakeOut(UpdateTakeOutRequest request) {
            return base.Channel.UpdateTakeOut(request);
        }

        public SyncTakeOut UpdateTakeOut(WebServiceToken WebServiceToken, SyncTakeOut syncTakeOut, bool feedBack, bool noticeSender, out int messageCode) {
            UpdateTakeOutRequest inValue = new UpdateTakeOutRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.syncTakeOut = syncTakeOut;
            inValue.feedBack = feedBack;
            inValue.noticeSender = noticeSender;
            UpdateTakeOutResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateTakeOut(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateTakeOutResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveTempDishResponse GroupService5_4_0Soap.SaveTempDish(SaveTempDishRequest request) {
            return base.Channel.SaveTempDish(request);
        }

        public Simple[] SaveTempDish(WebServiceToken WebServiceToken, Simple[] simpleList, out int messageCode) {
            SaveTempDishRequest inValue = new SaveTempDishRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.simpleList = simpleList;
            SaveTempDishResponse retVal = ((GroupService5_4_0Soap)(this)).SaveTempDish(inValue);
            messageCode = retVal.messageCode;
            return retVal.SaveTempDishResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveTempPackagesResponse GroupService5_4_0Soap.SaveTempPackages(SaveTempPackagesRequest request) {
            return base.Channel.SaveTempPackages(request);
        }

        public PackageFood[] SaveTempPackages(WebServiceToken WebServiceToken, PackageFood[] packageFoods, out int messageCode) {
            SaveTempPackagesRequest inValue = new SaveTempPackagesRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.packageFoods = packageFoods;
            SaveTempPackagesResponse retVal = ((GroupService5_4_0Soap)(this)).SaveTempPackages(inValue);
            messageCode = retVal.messageCode;
            return retVal.SaveTempPackagesResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateRealTimeFoodResponse GroupService5_4_0Soap.UpdateRealTimeFood(UpdateRealTimeFoodRequest request) {
            return base.Channel.UpdateRealTimeFood(request);
        }

        public Simple[] UpdateRealTimeFood(WebServiceToken WebServiceToken, Simple[] simpleList, out int messageCode) {
            UpdateRealTimeFoodRequest inValue = new UpdateRealTimeFoodRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.simpleList = simpleList;
            UpdateRealTimeFoodResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateRealTimeFood(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateRealTimeFoodResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchDepartmentResponse GroupService5_4_0Soap.GetBranchDepartment(GetBranchDepartmentRequest request) {
            return base.Channel.GetBranchDepartment(request);
        }

        public SyncDepartment[] GetBranchDepartment(WebServiceToken WebServiceToken, out int messageCode) {
            GetBranchDepartmentRequest inValue = new GetBranchDepartmentRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetBranchDepartmentResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchDepartment(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBranchDepartmentResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchEmployeeListResponse GroupService5_4_0Soap.GetBranchEmployeeList(GetBranchEmployeeListRequest request) {
            return base.Channel.GetBranchEmployeeList(request);
        }

        public SyncEmployee[] GetBranchEmployeeList(WebServiceToken WebServiceToken, out int messageCode) {
            GetBranchEmployeeListRequest inValue = new GetBranchEmployeeListRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetBranchEmployeeListResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchEmployeeList(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBranchEmployeeListResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVersionResponse GroupService5_4_0Soap.GetVersion(GetVersionRequest request) {
            return base.Channel.GetVersion(request);
        }

        public SyncVersionControl[] GetVersion(WebServiceToken WebServiceToken, out int messageCode) {
            GetVersionRequest inValue = new GetVersionRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetVersionResponse retVal = ((GroupService5_4_0Soap)(this)).GetVersion(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetVersionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTableIdByBranchIdResponse GroupService5_4_0Soap.GetTableIdByBranchId(GetTableIdByBranchIdRequest request) {
            return base.Channel.GetTableIdByBranchId(request);
        }

        public GroupBusiness GetTableIdByBranchId(WebServiceToken WebServiceToken, out int messageCode) {
            GetTableIdByBranchIdRequest inValue = new GetTableIdByBranchIdRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetTableIdByBranchIdResponse retVal = ((GroupService5_4_0Soap)(this)).GetTableIdByBranchId(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetTableIdByBranchIdResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchInfoByBranchGUIDResponse GroupService5_4_0Soap.GetBranchInfoByBranchGUID(GetBranchInfoByBranchGUIDRequest request) {
            return base.Channel.GetBranchInfoByBranchGUID(request);
        }

        public SyncBranch GetBranchInfoByBranchGUID(WebServiceToken WebServiceToken, string branchGUID, out int messageCode) {
            GetBranchInfoByBranchGUIDRequest inValue = new GetBranchInfoByBranchGUIDRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.branchGUID = branchGUID;
            GetBranchInfoByBranchGUIDResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchInfoByBranchGUID(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBranchInfoByBranchGUIDResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchInfoResponse GroupService5_4_0Soap.GetBranchInfo(GetBranchInfoRequest request) {
            return base.Channel.GetBranchInfo(request);
        }

        public SyncBranch GetBranchInfo(WebServiceToken WebServiceToken, out int messageCode) {
            GetBranchInfoRequest inValue = new GetBranchInfoRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetBranchInfoResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchInfo(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBranchInfoResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetGroupListResponse GroupService5_4_0Soap.GetGroupList(GetGroupListRequest request) {
            return base.Channel.GetGroupList(request);
        }

        public SyncGroup[] GetGroupList(WebServiceToken WebServiceToken, string phone, string pwd, out string errMsg) {
            GetGroupListRequest inValue = new GetGroupListRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.phone = phone;
            inValue.pwd = pwd;
            GetGroupListResponse retVal = ((GroupService5_4_0Soap)(this)).GetGroupList(inValue);
            errMsg = retVal.errMsg;
            return retVal.GetGroupListResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBranchAuthResponse GroupService5_4_0Soap.GetBranchAuth(GetBranchAuthRequest request) {
            return base.Channel.GetBranchAuth(request);
        }

        public string GetBranchAuth(WebServiceToken WebServiceToken, out int messageCode) {
            GetBranchAuthRequest inValue = new GetBranchAuthRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetBranchAuthResponse retVal = ((GroupService5_4_0Soap)(this)).GetBranchAuth(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetBranchAuthResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTableCategoryResponse GroupService5_4_0Soap.GetTableCategory(GetTableCategoryRequest request) {
            return base.Channel.GetTableCategory(request);
        }

        public SyncTableCategory[] GetTableCategory(WebServiceToken WebServiceToken, out int messageCode) {
            GetTableCategoryRequest inValue = new GetTableCategoryRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetTableCategoryResponse retVal = ((GroupService5_4_0Soap)(this)).GetTableCategory(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetTableCategoryResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTableZoneResponse GroupService5_4_0Soap.GetTableZone(GetTableZoneRequest request) {
            return base.Channel.GetTableZone(request);
        }

        public SyncTableZone[] GetTableZone(WebServiceToken WebServiceToken, out int messageCode) {
            GetTableZoneRequest inValue = new GetTableZoneRequest();
            inValue.WebServiceToken = WebServiceToken;
            GetTableZoneResponse retVal = ((GroupService5_4_0Soap)(this)).GetTableZone(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetTableZoneResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTableResponse GroupService5_4_0Soap.GetTable(GetTableRequest request) {
            return base.Channel.GetTable(request);
        }

        public SyncTable[] GetTable(WebServiceToken WebServiceToken, int tableCategoryId, out int messageCode) {
            GetTableRequest inValue = new GetTableRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.tableCategoryId = tableCategoryId;
            GetTableResponse retVal = ((GroupService5_4_0Soap)(this)).GetTable(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetTableResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDishImageResponse GroupService5_4_0Soap.GetDishImage(GetDishImageRequest request) {
            return base.Channel.GetDishImage(request);
        }

        public byte[] GetDishImage(WebServiceToken WebServiceToken, string imageName, out int messageCode) {
            GetDishImageRequest inValue = new GetDishImageRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.imageName = imageName;
            GetDishImageResponse retVal = ((GroupService5_4_0Soap)(this)).GetDishImage(inValue);
            messageCode = retVal.messageCode;
            return retVal.GetDishImageResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateByPrintResponse GroupService5_4_0Soap.UpdateByPrint(UpdateByPrintRequest request) {
            return base.Channel.UpdateByPrint(request);
        }

        public bool UpdateByPrint(WebServiceToken WebServiceToken, string print, out int messageCode) {
            UpdateByPrintRequest inValue = new UpdateByPrintRequest();
            inValue.WebServiceToken = WebServiceToken;
            inValue.print = print;
            UpdateByPrintResponse retVal = ((GroupService5_4_0Soap)(this)).UpdateByPrint(inValue);
            messageCode = retVal.messageCode;
            return retVal.UpdateByPrintResult;
        }
    }
}
