namespace Quavenor.Services.WSCloud {
    using System;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReverseTransfer", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ReverseTransferRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public ReverseTransferRequest() {
        }
        
        public ReverseTransferRequest(WebServiceToken WebServiceToken, int id, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.id = id;
            this.userId = userId;
            this.time = time;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReverseTransferResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ReverseTransferResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ReverseTransferResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string err;
        
        public ReverseTransferResponse() {
        }
        
        public ReverseTransferResponse(bool ReverseTransferResult, int messageCode, string err) {
            this.ReverseTransferResult = ReverseTransferResult;
            this.messageCode = messageCode;
            this.err = err;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransferList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetTransferListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> TransactionDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> TransactionDateTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int ApproveState;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int VendorId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int BranchId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public int WarehouseId;
        
        public GetTransferListRequest() {
        }
        
        public GetTransferListRequest(WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId) {
            this.WebServiceToken = WebServiceToken;
            this.TransactionDate = TransactionDate;
            this.TransactionDateTo = TransactionDateTo;
            this.page = page;
            this.pageSize = pageSize;
            this.ApproveState = ApproveState;
            this.VendorId = VendorId;
            this.BranchId = BranchId;
            this.WarehouseId = WarehouseId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransferListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetTransferListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader[] GetTransferListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int totalCount;
        
        public GetTransferListResponse() {
        }
        
        public GetTransferListResponse(SyncInventoryTicketHeader[] GetTransferListResult, int messageCode, int totalCount) {
            this.GetTransferListResult = GetTransferListResult;
            this.messageCode = messageCode;
            this.totalCount = totalCount;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMaterialStock", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMaterialStockRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int warehouseId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int categoryId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string materialName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int pageSize;
        
        public GetMaterialStockRequest() {
        }
        
        public GetMaterialStockRequest(WebServiceToken WebServiceToken, int warehouseId, int categoryId, string materialName, int page, int pageSize) {
            this.WebServiceToken = WebServiceToken;
            this.warehouseId = warehouseId;
            this.categoryId = categoryId;
            this.materialName = materialName;
            this.page = page;
            this.pageSize = pageSize;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMaterialStockResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMaterialStockResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncBranchInventory[] GetMaterialStockResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int totalCount;
        
        public GetMaterialStockResponse() {
        }
        
        public GetMaterialStockResponse(SyncBranchInventory[] GetMaterialStockResult, int messageCode, int totalCount) {
            this.GetMaterialStockResult = GetMaterialStockResult;
            this.messageCode = messageCode;
            this.totalCount = totalCount;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNoticeListByBranchId", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetNoticeListByBranchIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool isOnlyUnRead;
        
        public GetNoticeListByBranchIdRequest() {
        }
        
        public GetNoticeListByBranchIdRequest(WebServiceToken WebServiceToken, bool isOnlyUnRead) {
            this.WebServiceToken = WebServiceToken;
            this.isOnlyUnRead = isOnlyUnRead;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNoticeListByBranchIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetNoticeListByBranchIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupNotice[] GetNoticeListByBranchIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetNoticeListByBranchIdResponse() {
        }
        
        public GetNoticeListByBranchIdResponse(GroupNotice[] GetNoticeListByBranchIdResult, int messageCode) {
            this.GetNoticeListByBranchIdResult = GetNoticeListByBranchIdResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateNoticeRead", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateNoticeReadRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int noticeId;
        
        public UpdateNoticeReadRequest() {
        }
        
        public UpdateNoticeReadRequest(WebServiceToken WebServiceToken, int noticeId) {
            this.WebServiceToken = WebServiceToken;
            this.noticeId = noticeId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateNoticeReadResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateNoticeReadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int messageCode;
        
        public UpdateNoticeReadResponse() {
        }
        
        public UpdateNoticeReadResponse(int messageCode) {
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNoticeListByPage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetNoticeListByPageRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> isOnlyUnRead;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime startTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime endTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int rows;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int from;
        
        public GetNoticeListByPageRequest() {
        }
        
        public GetNoticeListByPageRequest(WebServiceToken WebServiceToken, System.Nullable<bool> isOnlyUnRead, System.DateTime startTime, System.DateTime endTime, int page, int rows, int from) {
            this.WebServiceToken = WebServiceToken;
            this.isOnlyUnRead = isOnlyUnRead;
            this.startTime = startTime;
            this.endTime = endTime;
            this.page = page;
            this.rows = rows;
            this.from = from;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNoticeListByPageResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetNoticeListByPageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupNotice[] GetNoticeListByPageResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int total;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int messageCode;
        
        public GetNoticeListByPageResponse() {
        }
        
        public GetNoticeListByPageResponse(GroupNotice[] GetNoticeListByPageResult, int total, int messageCode) {
            this.GetNoticeListByPageResult = GetNoticeListByPageResult;
            this.total = total;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetServiceListByBranchId", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetServiceListByBranchIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime startTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime endTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string applicationUser;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int state;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int groupId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int rows;
        
        public GetServiceListByBranchIdRequest() {
        }
        
        public GetServiceListByBranchIdRequest(WebServiceToken WebServiceToken, System.DateTime startTime, System.DateTime endTime, string applicationUser, int state, int groupId, int page, int rows) {
            this.WebServiceToken = WebServiceToken;
            this.startTime = startTime;
            this.endTime = endTime;
            this.applicationUser = applicationUser;
            this.state = state;
            this.groupId = groupId;
            this.page = page;
            this.rows = rows;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetServiceListByBranchIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetServiceListByBranchIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncAfterSaleService[] GetServiceListByBranchIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int total;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int messageCode;
        
        public GetServiceListByBranchIdResponse() {
        }
        
        public GetServiceListByBranchIdResponse(SyncAfterSaleService[] GetServiceListByBranchIdResult, int total, int messageCode) {
            this.GetServiceListByBranchIdResult = GetServiceListByBranchIdResult;
            this.total = total;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EvaluateService", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EvaluateServiceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int serviceId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int evaluate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int groupId;
        
        public EvaluateServiceRequest() {
        }
        
        public EvaluateServiceRequest(WebServiceToken WebServiceToken, int serviceId, int evaluate, int groupId) {
            this.WebServiceToken = WebServiceToken;
            this.serviceId = serviceId;
            this.evaluate = evaluate;
            this.groupId = groupId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EvaluateServiceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EvaluateServiceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int EvaluateServiceResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public EvaluateServiceResponse() {
        }
        
        public EvaluateServiceResponse(int EvaluateServiceResult, int messageCode) {
            this.EvaluateServiceResult = EvaluateServiceResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteService", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteServiceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int serviceId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int groupId;
        
        public DeleteServiceRequest() {
        }
        
        public DeleteServiceRequest(WebServiceToken WebServiceToken, int serviceId, int groupId) {
            this.WebServiceToken = WebServiceToken;
            this.serviceId = serviceId;
            this.groupId = groupId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteServiceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteServiceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int DeleteServiceResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DeleteServiceResponse() {
        }
        
        public DeleteServiceResponse(int DeleteServiceResult, int messageCode) {
            this.DeleteServiceResult = DeleteServiceResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBranchPrintSetting", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateBranchPrintSettingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string printSetting;
        
        public UpdateBranchPrintSettingRequest() {
        }
        
        public UpdateBranchPrintSettingRequest(WebServiceToken WebServiceToken, string printSetting) {
            this.WebServiceToken = WebServiceToken;
            this.printSetting = printSetting;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBranchPrintSettingResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateBranchPrintSettingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool UpdateBranchPrintSettingResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateBranchPrintSettingResponse() {
        }
        
        public UpdateBranchPrintSettingResponse(bool UpdateBranchPrintSettingResult, int messageCode) {
            this.UpdateBranchPrintSettingResult = UpdateBranchPrintSettingResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownLoadByPrint", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownLoadByPrintRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        public DownLoadByPrintRequest() {
        }
        
        public DownLoadByPrintRequest(WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownLoadByPrintResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownLoadByPrintResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string DownLoadByPrintResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DownLoadByPrintResponse() {
        }
        
        public DownLoadByPrintResponse(string DownLoadByPrintResult, int messageCode) {
            this.DownLoadByPrintResult = DownLoadByPrintResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncSoftVersion", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SyncSoftVersionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string version;
        
        public SyncSoftVersionRequest() {
        }
        
        public SyncSoftVersionRequest(WebServiceToken WebServiceToken, string version) {
            this.WebServiceToken = WebServiceToken;
            this.version = version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncSoftVersionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SyncSoftVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool SyncSoftVersionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public SyncSoftVersionResponse() {
        }
        
        public SyncSoftVersionResponse(bool SyncSoftVersionResult, int messageCode) {
            this.SyncSoftVersionResult = SyncSoftVersionResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSyncCooperationByBranch", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSyncCooperationByBranchRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        public GetSyncCooperationByBranchRequest() {
        }
        
        public GetSyncCooperationByBranchRequest(WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSyncCooperationByBranchResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSyncCooperationByBranchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncCooperation[] GetSyncCooperationByBranchResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetSyncCooperationByBranchResponse() {
        }
        
        public GetSyncCooperationByBranchResponse(SyncCooperation[] GetSyncCooperationByBranchResult, int messageCode) {
            this.GetSyncCooperationByBranchResult = GetSyncCooperationByBranchResult;
            this.messageCode = messageCode;
        }
    }
}
