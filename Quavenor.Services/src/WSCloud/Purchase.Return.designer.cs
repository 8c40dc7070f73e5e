#pragma warning disable 1591

namespace Quavenor.Services.WSCloud {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddDistributionReturnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AddDistributionReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool AddDistributionReturnResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public AddDistributionReturnResponse() {
        }
        
        public AddDistributionReturnResponse(bool AddDistributionReturnResult, int messageCode) {
            this.AddDistributionReturnResult = AddDistributionReturnResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditDistributionReturn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class EditDistributionReturnRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader;
        
        public EditDistributionReturnRequest() {
        }
        
        public EditDistributionReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader) {
            this.WebServiceToken = WebServiceToken;
            this.syncHeader = syncHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditDistributionReturnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class EditDistributionReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool EditDistributionReturnResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public EditDistributionReturnResponse() {
        }
        
        public EditDistributionReturnResponse(bool EditDistributionReturnResult, int messageCode) {
            this.EditDistributionReturnResult = EditDistributionReturnResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteDistributionReturn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteDistributionReturnRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public DeleteDistributionReturnRequest() {
        }
        
        public DeleteDistributionReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteDistributionReturnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteDistributionReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool DeleteDistributionReturnResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DeleteDistributionReturnResponse() {
        }
        
        public DeleteDistributionReturnResponse(bool DeleteDistributionReturnResult, int messageCode) {
            this.DeleteDistributionReturnResult = DeleteDistributionReturnResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDistributionReturn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDistributionReturnRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        public GetDistributionReturnRequest() {
        }
        
        public GetDistributionReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDistributionReturnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDistributionReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader GetDistributionReturnResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetDistributionReturnResponse() {
        }
        
        public GetDistributionReturnResponse(Quavenor.Services.WSCloud.SyncInventoryTicketHeader GetDistributionReturnResult, int messageCode) {
            this.GetDistributionReturnResult = GetDistributionReturnResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApproveDistributionReturn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ApproveDistributionReturnRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public ApproveDistributionReturnRequest() {
        }
        
        public ApproveDistributionReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.id = id;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApproveDistributionReturnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ApproveDistributionReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ApproveDistributionReturnResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string err;
        
        public ApproveDistributionReturnResponse() {
        }
        
        public ApproveDistributionReturnResponse(bool ApproveDistributionReturnResult, int messageCode, string err) {
            this.ApproveDistributionReturnResult = ApproveDistributionReturnResult;
            this.messageCode = messageCode;
            this.err = err;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReverseDistributionReturn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReverseDistributionReturnRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public ReverseDistributionReturnRequest() {
        }
        
        public ReverseDistributionReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.id = id;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReverseDistributionReturnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReverseDistributionReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ReverseDistributionReturnResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string err;
        
        public ReverseDistributionReturnResponse() {
        }
        
        public ReverseDistributionReturnResponse(bool ReverseDistributionReturnResult, int messageCode, string err) {
            this.ReverseDistributionReturnResult = ReverseDistributionReturnResult;
            this.messageCode = messageCode;
            this.err = err;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDistributionReturnList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDistributionReturnListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Nullable<System.DateTime> TransactionDate;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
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
        
        public GetDistributionReturnListRequest() {
        }
        
        public GetDistributionReturnListRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId) {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDistributionReturnListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDistributionReturnListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader[] GetDistributionReturnListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int totalCount;
        
        public GetDistributionReturnListResponse() {
        }
        
        public GetDistributionReturnListResponse(Quavenor.Services.WSCloud.SyncInventoryTicketHeader[] GetDistributionReturnListResult, int messageCode, int totalCount) {
            this.GetDistributionReturnListResult = GetDistributionReturnListResult;
            this.messageCode = messageCode;
            this.totalCount = totalCount;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPurchaseReturn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AddPurchaseReturnRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader;
        
        public AddPurchaseReturnRequest() {
        }
        
        public AddPurchaseReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader) {
            this.WebServiceToken = WebServiceToken;
            this.syncHeader = syncHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPurchaseReturnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AddPurchaseReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool AddPurchaseReturnResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public AddPurchaseReturnResponse() {
        }
        
        public AddPurchaseReturnResponse(bool AddPurchaseReturnResult, int messageCode) {
            this.AddPurchaseReturnResult = AddPurchaseReturnResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditPurchaseReturn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class EditPurchaseReturnRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader;
        
        public EditPurchaseReturnRequest() {
        }
        
        public EditPurchaseReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader) {
            this.WebServiceToken = WebServiceToken;
            this.syncHeader = syncHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditPurchaseReturnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class EditPurchaseReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool EditPurchaseReturnResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public EditPurchaseReturnResponse() {
        }
        
        public EditPurchaseReturnResponse(bool EditPurchaseReturnResult, int messageCode) {
            this.EditPurchaseReturnResult = EditPurchaseReturnResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePurchaseReturn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeletePurchaseReturnRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public DeletePurchaseReturnRequest() {
        }
        
        public DeletePurchaseReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePurchaseReturnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeletePurchaseReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool DeletePurchaseReturnResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DeletePurchaseReturnResponse() {
        }
        
        public DeletePurchaseReturnResponse(bool DeletePurchaseReturnResult, int messageCode) {
            this.DeletePurchaseReturnResult = DeletePurchaseReturnResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReturnGoods", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetReturnGoodsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        public GetReturnGoodsRequest() {
        }
        
        public GetReturnGoodsRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReturnGoodsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetReturnGoodsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader GetReturnGoodsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetReturnGoodsResponse() {
        }
        
        public GetReturnGoodsResponse(Quavenor.Services.WSCloud.SyncInventoryTicketHeader GetReturnGoodsResult, int messageCode) {
            this.GetReturnGoodsResult = GetReturnGoodsResult;
            this.messageCode = messageCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApprovePurchaseReturn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ApprovePurchaseReturnRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public ApprovePurchaseReturnRequest() {
        }
        
        public ApprovePurchaseReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.id = id;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApprovePurchaseReturnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ApprovePurchaseReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ApprovePurchaseReturnResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string err;
        
        public ApprovePurchaseReturnResponse() {
        }
        
        public ApprovePurchaseReturnResponse(bool ApprovePurchaseReturnResult, int messageCode, string err) {
            this.ApprovePurchaseReturnResult = ApprovePurchaseReturnResult;
            this.messageCode = messageCode;
            this.err = err;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReverseReturnGoods", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReverseReturnGoodsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public ReverseReturnGoodsRequest() {
        }
        
        public ReverseReturnGoodsRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.id = id;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReverseReturnGoodsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReverseReturnGoodsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ReverseReturnGoodsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string err;
        
        public ReverseReturnGoodsResponse() {
        }
        
        public ReverseReturnGoodsResponse(bool ReverseReturnGoodsResult, int messageCode, string err) {
            this.ReverseReturnGoodsResult = ReverseReturnGoodsResult;
            this.messageCode = messageCode;
            this.err = err;
        }
    }
}

#pragma warning restore 1591
