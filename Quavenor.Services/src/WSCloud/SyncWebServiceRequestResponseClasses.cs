#pragma warning disable 1591

namespace Quavenor.Services.WSCloud {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWarehouseByBranchIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetWarehouseByBranchIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncWarehouse[] GetWarehouseByBranchIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetWarehouseByBranchIdResponse() {
        }
        
        public GetWarehouseByBranchIdResponse(SyncWarehouse[] GetWarehouseByBranchIdResult, int messageCode) {
            this.GetWarehouseByBranchIdResult = GetWarehouseByBranchIdResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVendorListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetVendorListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncVendor[] GetVendorListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetVendorListResponse() {
        }
        
        public GetVendorListResponse(SyncVendor[] GetVendorListResult, int messageCode) {
            this.GetVendorListResult = GetVendorListResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPurchaseRequisition", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddPurchaseRequisitionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncPurchaseRequisitionHeader syncPr;
        
        public AddPurchaseRequisitionRequest() {
        }
        
        public AddPurchaseRequisitionRequest(WebServiceToken WebServiceToken, SyncPurchaseRequisitionHeader syncPr) {
            this.WebServiceToken = WebServiceToken;
            this.syncPr = syncPr;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditPurchaseRequisition", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EditPurchaseRequisitionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncPurchaseRequisitionHeader syncPr;
        
        public EditPurchaseRequisitionRequest() {
        }
        
        public EditPurchaseRequisitionRequest(WebServiceToken WebServiceToken, SyncPurchaseRequisitionHeader syncPr) {
            this.WebServiceToken = WebServiceToken;
            this.syncPr = syncPr;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditPurchaseRequisitionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EditPurchaseRequisitionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool EditPurchaseRequisitionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public EditPurchaseRequisitionResponse() {
        }
        
        public EditPurchaseRequisitionResponse(bool EditPurchaseRequisitionResult, int messageCode) {
            this.EditPurchaseRequisitionResult = EditPurchaseRequisitionResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePurchaseRequisition", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeletePurchaseRequisitionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public DeletePurchaseRequisitionRequest() {
        }
        
        public DeletePurchaseRequisitionRequest(WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePurchaseRequisitionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeletePurchaseRequisitionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool DeletePurchaseRequisitionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DeletePurchaseRequisitionResponse() {
        }
        
        public DeletePurchaseRequisitionResponse(bool DeletePurchaseRequisitionResult, int messageCode) {
            this.DeletePurchaseRequisitionResult = DeletePurchaseRequisitionResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPurchaseRequisition", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetPurchaseRequisitionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        public GetPurchaseRequisitionRequest() {
        }
        
        public GetPurchaseRequisitionRequest(WebServiceToken WebServiceToken, int headerId) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPurchaseRequisitionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetPurchaseRequisitionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncPurchaseRequisitionHeader GetPurchaseRequisitionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetPurchaseRequisitionResponse() {
        }
        
        public GetPurchaseRequisitionResponse(SyncPurchaseRequisitionHeader GetPurchaseRequisitionResult, int messageCode) {
            this.GetPurchaseRequisitionResult = GetPurchaseRequisitionResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPurchaseRequisitionList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetPurchaseRequisitionListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> RequestDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> RequestDateTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int rows;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int BranchId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int ApproveState;
        
        public GetPurchaseRequisitionListRequest() {
        }
        
        public GetPurchaseRequisitionListRequest(WebServiceToken WebServiceToken, System.Nullable<System.DateTime> RequestDate, System.Nullable<System.DateTime> RequestDateTo, int page, int rows, int BranchId, int ApproveState) {
            this.WebServiceToken = WebServiceToken;
            this.RequestDate = RequestDate;
            this.RequestDateTo = RequestDateTo;
            this.page = page;
            this.rows = rows;
            this.BranchId = BranchId;
            this.ApproveState = ApproveState;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPurchaseRequisitionListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetPurchaseRequisitionListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncPurchaseRequisitionHeader[] GetPurchaseRequisitionListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int totalCount;
        
        public GetPurchaseRequisitionListResponse() {
        }
        
        public GetPurchaseRequisitionListResponse(SyncPurchaseRequisitionHeader[] GetPurchaseRequisitionListResult, int messageCode, int totalCount) {
            this.GetPurchaseRequisitionListResult = GetPurchaseRequisitionListResult;
            this.messageCode = messageCode;
            this.totalCount = totalCount;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetValidPurchaseRequisitionList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetValidPurchaseRequisitionListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime reqDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int top;
        
        public GetValidPurchaseRequisitionListRequest() {
        }
        
        public GetValidPurchaseRequisitionListRequest(WebServiceToken WebServiceToken, System.DateTime reqDate, int top) {
            this.WebServiceToken = WebServiceToken;
            this.reqDate = reqDate;
            this.top = top;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetValidPurchaseRequisitionListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetValidPurchaseRequisitionListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncPurchaseRequisitionHeader[] GetValidPurchaseRequisitionListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetValidPurchaseRequisitionListResponse() {
        }
        
        public GetValidPurchaseRequisitionListResponse(SyncPurchaseRequisitionHeader[] GetValidPurchaseRequisitionListResult, int messageCode) {
            this.GetValidPurchaseRequisitionListResult = GetValidPurchaseRequisitionListResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPurchaseRequisitionLineByHeaderId", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetPurchaseRequisitionLineByHeaderIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        public GetPurchaseRequisitionLineByHeaderIdRequest() {
        }
        
        public GetPurchaseRequisitionLineByHeaderIdRequest(WebServiceToken WebServiceToken, int headerId) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPurchaseRequisitionLineByHeaderIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetPurchaseRequisitionLineByHeaderIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncPurchaseRequisitionLine[] GetPurchaseRequisitionLineByHeaderIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetPurchaseRequisitionLineByHeaderIdResponse() {
        }
        
        public GetPurchaseRequisitionLineByHeaderIdResponse(SyncPurchaseRequisitionLine[] GetPurchaseRequisitionLineByHeaderIdResult, int messageCode) {
            this.GetPurchaseRequisitionLineByHeaderIdResult = GetPurchaseRequisitionLineByHeaderIdResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPurchase", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddPurchaseRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncPurchaseOrderHeader syncPo;
        
        public AddPurchaseRequest() {
        }
        
        public AddPurchaseRequest(WebServiceToken WebServiceToken, SyncPurchaseOrderHeader syncPo) {
            this.WebServiceToken = WebServiceToken;
            this.syncPo = syncPo;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPurchaseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddPurchaseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool AddPurchaseResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public AddPurchaseResponse() {
        }
        
        public AddPurchaseResponse(bool AddPurchaseResult, int messageCode) {
            this.AddPurchaseResult = AddPurchaseResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditPurchase", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EditPurchaseRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncPurchaseOrderHeader syncPo;
        
        public EditPurchaseRequest() {
        }
        
        public EditPurchaseRequest(WebServiceToken WebServiceToken, SyncPurchaseOrderHeader syncPo) {
            this.WebServiceToken = WebServiceToken;
            this.syncPo = syncPo;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditPurchaseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EditPurchaseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool EditPurchaseResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public EditPurchaseResponse() {
        }
        
        public EditPurchaseResponse(bool EditPurchaseResult, int messageCode) {
            this.EditPurchaseResult = EditPurchaseResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePurchase", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeletePurchaseRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public DeletePurchaseRequest() {
        }
        
        public DeletePurchaseRequest(WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPurchase", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetPurchaseRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        public GetPurchaseRequest() {
        }
        
        public GetPurchaseRequest(WebServiceToken WebServiceToken, int headerId) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPurchaseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetPurchaseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncPurchaseOrderHeader GetPurchaseResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetPurchaseResponse() {
        }
        
        public GetPurchaseResponse(SyncPurchaseOrderHeader GetPurchaseResult, int messageCode) {
            this.GetPurchaseResult = GetPurchaseResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchEmpByLoginInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetBranchEmpByLoginInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string loginName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string loginPwd;
        
        public GetBranchEmpByLoginInfoRequest() {
        }
        
        public GetBranchEmpByLoginInfoRequest(WebServiceToken WebServiceToken, string loginName, string loginPwd) {
            this.WebServiceToken = WebServiceToken;
            this.loginName = loginName;
            this.loginPwd = loginPwd;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchEmpByLoginInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetBranchEmpByLoginInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncEmployee GetBranchEmpByLoginInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBranchEmpByLoginInfoResponse() {
        }
        
        public GetBranchEmpByLoginInfoResponse(SyncEmployee GetBranchEmpByLoginInfoResult, int messageCode) {
            this.GetBranchEmpByLoginInfoResult = GetBranchEmpByLoginInfoResult;
            this.messageCode = messageCode;
        }
    }
}

#pragma warning restore 1591
