namespace Quavenor.Services.WSCloud {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSyncPractice", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSyncPracticeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetSyncPracticeRequest() {
        }
        
        public GetSyncPracticeRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSyncTaste", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSyncTasteRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetSyncTasteRequest() {
        }
        
        public GetSyncTasteRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchDishes", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchDishesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetBranchDishesRequest() {
        }
        
        public GetBranchDishesRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchPackageDishes", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchPackageDishesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetBranchPackageDishesRequest() {
        }
        
        public GetBranchPackageDishesRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchPackageCategory", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchPackageCategoryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetBranchPackageCategoryRequest() {
        }
        
        public GetBranchPackageCategoryRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBusinessHoursResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBusinessHoursResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncBusinessHours[] GetBusinessHoursResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBusinessHoursResponse() {
        }
        
        public GetBusinessHoursResponse(Quavenor.Services.WSCloud.SyncBusinessHours[] GetBusinessHoursResult, int messageCode) {
            this.GetBusinessHoursResult = GetBusinessHoursResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBaseDataPaymentType", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBaseDataPaymentTypeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetBaseDataPaymentTypeRequest() {
        }
        
        public GetBaseDataPaymentTypeRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBaseDataPaymentTypeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBaseDataPaymentTypeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncPaymentType[] GetBaseDataPaymentTypeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBaseDataPaymentTypeResponse() {
        }
        
        public GetBaseDataPaymentTypeResponse(Quavenor.Services.WSCloud.SyncPaymentType[] GetBaseDataPaymentTypeResult, int messageCode) {
            this.GetBaseDataPaymentTypeResult = GetBaseDataPaymentTypeResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBaseBranchPaymentType", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBaseBranchPaymentTypeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetBaseBranchPaymentTypeRequest() {
        }
        
        public GetBaseBranchPaymentTypeRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBaseBranchPaymentTypeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBaseBranchPaymentTypeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncPaymentType[] GetBaseBranchPaymentTypeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBaseBranchPaymentTypeResponse() {
        }
        
        public GetBaseBranchPaymentTypeResponse(Quavenor.Services.WSCloud.SyncPaymentType[] GetBaseBranchPaymentTypeResult, int messageCode) {
            this.GetBaseBranchPaymentTypeResult = GetBaseBranchPaymentTypeResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchPaymentType", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchPaymentTypeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool hasBase;
        
        public GetBranchPaymentTypeRequest() {
        }
        
        public GetBranchPaymentTypeRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, bool hasBase) {
            this.WebServiceToken = WebServiceToken;
            this.hasBase = hasBase;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchPaymentTypeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchPaymentTypeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncPaymentType[] GetBranchPaymentTypeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBranchPaymentTypeResponse() {
        }
        
        public GetBranchPaymentTypeResponse(Quavenor.Services.WSCloud.SyncPaymentType[] GetBranchPaymentTypeResult, int messageCode) {
            this.GetBranchPaymentTypeResult = GetBranchPaymentTypeResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadBillWithTotal", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DownloadBillWithTotalRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int pageIndex;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime from;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.DateTime to;
        
        public DownloadBillWithTotalRequest() {
        }
        
        public DownloadBillWithTotalRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int pageIndex, int pageSize, System.DateTime from, System.DateTime to) {
            this.WebServiceToken = WebServiceToken;
            this.pageIndex = pageIndex;
            this.pageSize = pageSize;
            this.from = from;
            this.to = to;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadBillWithTotalResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DownloadBillWithTotalResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncBill[] DownloadBillWithTotalResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int total;
        
        public DownloadBillWithTotalResponse() {
        }
        
        public DownloadBillWithTotalResponse(Quavenor.Services.WSCloud.SyncBill[] DownloadBillWithTotalResult, int messageCode, int total) {
            this.DownloadBillWithTotalResult = DownloadBillWithTotalResult;
            this.messageCode = messageCode;
            this.total = total;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadBill", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DownloadBillRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int pageIndex;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime from;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.DateTime to;
        
        public DownloadBillRequest() {
        }
        
        public DownloadBillRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int pageIndex, int pageSize, System.DateTime from, System.DateTime to) {
            this.WebServiceToken = WebServiceToken;
            this.pageIndex = pageIndex;
            this.pageSize = pageSize;
            this.from = from;
            this.to = to;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadBillResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DownloadBillResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncBill[] DownloadBillResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DownloadBillResponse() {
        }
        
        public DownloadBillResponse(Quavenor.Services.WSCloud.SyncBill[] DownloadBillResult, int messageCode) {
            this.DownloadBillResult = DownloadBillResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadBillById", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DownloadBillByIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int billId;
        
        public DownloadBillByIdRequest() {
        }
        
        public DownloadBillByIdRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int billId) {
            this.WebServiceToken = WebServiceToken;
            this.billId = billId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadBillByIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DownloadBillByIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncBill[] DownloadBillByIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DownloadBillByIdResponse() {
        }
        
        public DownloadBillByIdResponse(Quavenor.Services.WSCloud.SyncBill[] DownloadBillByIdResult, int messageCode) {
            this.DownloadBillByIdResult = DownloadBillByIdResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncCustomPrintBills", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SyncCustomPrintBillsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncCustomPrintBill[] customPrintBills;
        
        public SyncCustomPrintBillsRequest() {
        }
        
        public SyncCustomPrintBillsRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncCustomPrintBill[] customPrintBills) {
            this.WebServiceToken = WebServiceToken;
            this.customPrintBills = customPrintBills;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncCustomPrintBillsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SyncCustomPrintBillsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool SyncCustomPrintBillsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public SyncCustomPrintBillsResponse() {
        }
        
        public SyncCustomPrintBillsResponse(bool SyncCustomPrintBillsResult, int messageCode) {
            this.SyncCustomPrintBillsResult = SyncCustomPrintBillsResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSMS", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendSMSRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int branchId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string phones;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string msg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string memo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public bool isAsync;
        
        public SendSMSRequest() {
        }
        
        public SendSMSRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int branchId, string phones, string msg, string memo, bool isAsync) {
            this.WebServiceToken = WebServiceToken;
            this.branchId = branchId;
            this.phones = phones;
            this.msg = msg;
            this.memo = memo;
            this.isAsync = isAsync;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSMSResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendSMSResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string SendSMSResult;
        
        public SendSMSResponse() {
        }
        
        public SendSMSResponse(string SendSMSResult) {
            this.SendSMSResult = SendSMSResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSMSByBookOK", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendSMSByBookOKRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int branchId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime arriveTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int number;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string spaceTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string branchName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string address;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string tel;
        
        public SendSMSByBookOKRequest() {
        }
        
        public SendSMSByBookOKRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int branchId, string phone, System.DateTime arriveTime, int number, string spaceTitle, string branchName, string address, string tel) {
            this.WebServiceToken = WebServiceToken;
            this.branchId = branchId;
            this.phone = phone;
            this.arriveTime = arriveTime;
            this.number = number;
            this.spaceTitle = spaceTitle;
            this.branchName = branchName;
            this.address = address;
            this.tel = tel;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSMSByBookOKResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendSMSByBookOKResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string SendSMSByBookOKResult;
        
        public SendSMSByBookOKResponse() {
        }
        
        public SendSMSByBookOKResponse(string SendSMSByBookOKResult) {
            this.SendSMSByBookOKResult = SendSMSByBookOKResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSMSByQueueOK", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendSMSByQueueOKRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int branchId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string queueNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string branchName;
        
        public SendSMSByQueueOKRequest() {
        }
        
        public SendSMSByQueueOKRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int branchId, string phone, string queueNumber, string branchName) {
            this.WebServiceToken = WebServiceToken;
            this.branchId = branchId;
            this.phone = phone;
            this.queueNumber = queueNumber;
            this.branchName = branchName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSMSByQueueOKResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendSMSByQueueOKResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string SendSMSByQueueOKResult;
        
        public SendSMSByQueueOKResponse() {
        }
        
        public SendSMSByQueueOKResponse(string SendSMSByQueueOKResult) {
            this.SendSMSByQueueOKResult = SendSMSByQueueOKResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomerById", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCustomerByIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int customerId;
        
        public GetCustomerByIdRequest() {
        }
        
        public GetCustomerByIdRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int customerId) {
            this.WebServiceToken = WebServiceToken;
            this.customerId = customerId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomerByIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCustomerByIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.Customer GetCustomerByIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetCustomerByIdResponse() {
        }
        
        public GetCustomerByIdResponse(Quavenor.Services.WSCloud.Customer GetCustomerByIdResult, int messageCode) {
            this.GetCustomerByIdResult = GetCustomerByIdResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomerByPhoneAndName", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCustomerByPhoneAndNameRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Name;
        
        public GetCustomerByPhoneAndNameRequest() {
        }
        
        public GetCustomerByPhoneAndNameRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string phone, string Name) {
            this.WebServiceToken = WebServiceToken;
            this.phone = phone;
            this.Name = Name;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomerByPhoneAndNameResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCustomerByPhoneAndNameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncCustomer[] GetCustomerByPhoneAndNameResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetCustomerByPhoneAndNameResponse() {
        }
        
        public GetCustomerByPhoneAndNameResponse(Quavenor.Services.WSCloud.SyncCustomer[] GetCustomerByPhoneAndNameResult, int messageCode) {
            this.GetCustomerByPhoneAndNameResult = GetCustomerByPhoneAndNameResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchRealTimeData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchRealTimeDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> lastCachedOnBook;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> lastCachedOnQueue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> lastCachedOnMBill;
        
        public GetBranchRealTimeDataRequest() {
        }
        
        public GetBranchRealTimeDataRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.Nullable<System.DateTime> lastCachedOnBook, System.Nullable<System.DateTime> lastCachedOnQueue, System.Nullable<System.DateTime> lastCachedOnMBill) {
            this.WebServiceToken = WebServiceToken;
            this.lastCachedOnBook = lastCachedOnBook;
            this.lastCachedOnQueue = lastCachedOnQueue;
            this.lastCachedOnMBill = lastCachedOnMBill;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchRealTimeDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchRealTimeDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncRealTimeResult GetBranchRealTimeDataResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBranchRealTimeDataResponse() {
        }
        
        public GetBranchRealTimeDataResponse(Quavenor.Services.WSCloud.SyncRealTimeResult GetBranchRealTimeDataResult, int messageCode) {
            this.GetBranchRealTimeDataResult = GetBranchRealTimeDataResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetQueueByDate", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetQueueByDateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int branchId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime date;
        
        public GetQueueByDateRequest() {
        }
        
        public GetQueueByDateRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int branchId, System.DateTime date) {
            this.WebServiceToken = WebServiceToken;
            this.branchId = branchId;
            this.date = date;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetQueueByDateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetQueueByDateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncQueue[] GetQueueByDateResult;
        
        public GetQueueByDateResponse() {
        }
        
        public GetQueueByDateResponse(Quavenor.Services.WSCloud.SyncQueue[] GetQueueByDateResult) {
            this.GetQueueByDateResult = GetQueueByDateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetQueueByModifyTime", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetQueueByModifyTimeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime modifyTime;
        
        public GetQueueByModifyTimeRequest() {
        }
        
        public GetQueueByModifyTimeRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.DateTime modifyTime) {
            this.WebServiceToken = WebServiceToken;
            this.modifyTime = modifyTime;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetQueueByModifyTimeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetQueueByModifyTimeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncQueue[] GetQueueByModifyTimeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetQueueByModifyTimeResponse() {
        }
        
        public GetQueueByModifyTimeResponse(Quavenor.Services.WSCloud.SyncQueue[] GetQueueByModifyTimeResult, int messageCode) {
            this.GetQueueByModifyTimeResult = GetQueueByModifyTimeResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertQueue", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InsertQueueRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int number;
        
        public InsertQueueRequest() {
        }
        
        public InsertQueueRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string name, string phone, int number) {
            this.WebServiceToken = WebServiceToken;
            this.name = name;
            this.phone = phone;
            this.number = number;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertQueueResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InsertQueueResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncQueue InsertQueueResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public InsertQueueResponse() {
        }
        
        public InsertQueueResponse(Quavenor.Services.WSCloud.SyncQueue InsertQueueResult, int messageCode) {
            this.InsertQueueResult = InsertQueueResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateQueueState", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateQueueStateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int queueId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int state;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int billId;
        
        public UpdateQueueStateRequest() {
        }
        
        public UpdateQueueStateRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int queueId, int state, int billId) {
            this.WebServiceToken = WebServiceToken;
            this.queueId = queueId;
            this.state = state;
            this.billId = billId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateQueueStateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateQueueStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int UpdateQueueStateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateQueueStateResponse() {
        }
        
        public UpdateQueueStateResponse(int UpdateQueueStateResult, int messageCode) {
            this.UpdateQueueStateResult = UpdateQueueStateResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllMBillByBranchIdAndDate", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllMBillByBranchIdAndDateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime date;
        
        public GetAllMBillByBranchIdAndDateRequest() {
        }
        
        public GetAllMBillByBranchIdAndDateRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.DateTime date) {
            this.WebServiceToken = WebServiceToken;
            this.date = date;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllMBillByBranchIdAndDateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllMBillByBranchIdAndDateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncMBill[] GetAllMBillByBranchIdAndDateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetAllMBillByBranchIdAndDateResponse() {
        }
        
        public GetAllMBillByBranchIdAndDateResponse(Quavenor.Services.WSCloud.SyncMBill[] GetAllMBillByBranchIdAndDateResult, int messageCode) {
            this.GetAllMBillByBranchIdAndDateResult = GetAllMBillByBranchIdAndDateResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllMBillByBranchIdAndMidifyTime", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllMBillByBranchIdAndMidifyTimeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime lastModifyTime;
        
        public GetAllMBillByBranchIdAndMidifyTimeRequest() {
        }
        
        public GetAllMBillByBranchIdAndMidifyTimeRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.DateTime lastModifyTime) {
            this.WebServiceToken = WebServiceToken;
            this.lastModifyTime = lastModifyTime;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllMBillByBranchIdAndMidifyTimeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllMBillByBranchIdAndMidifyTimeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncMBill[] GetAllMBillByBranchIdAndMidifyTimeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetAllMBillByBranchIdAndMidifyTimeResponse() {
        }
        
        public GetAllMBillByBranchIdAndMidifyTimeResponse(Quavenor.Services.WSCloud.SyncMBill[] GetAllMBillByBranchIdAndMidifyTimeResult, int messageCode) {
            this.GetAllMBillByBranchIdAndMidifyTimeResult = GetAllMBillByBranchIdAndMidifyTimeResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateMBillState", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateMBillStateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int mbillId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int state;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int billId;
        
        public UpdateMBillStateRequest() {
        }
        
        public UpdateMBillStateRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int mbillId, int state, int billId) {
            this.WebServiceToken = WebServiceToken;
            this.mbillId = mbillId;
            this.state = state;
            this.billId = billId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateMBillStateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateMBillStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int UpdateMBillStateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateMBillStateResponse() {
        }
        
        public UpdateMBillStateResponse(int UpdateMBillStateResult, int messageCode) {
            this.UpdateMBillStateResult = UpdateMBillStateResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateMBillPrintCount", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateMBillPrintCountRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int mbillId;
        
        public UpdateMBillPrintCountRequest() {
        }
        
        public UpdateMBillPrintCountRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int mbillId) {
            this.WebServiceToken = WebServiceToken;
            this.mbillId = mbillId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateMBillPrintCountResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateMBillPrintCountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int UpdateMBillPrintCountResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateMBillPrintCountResponse() {
        }
        
        public UpdateMBillPrintCountResponse(int UpdateMBillPrintCountResult, int messageCode) {
            this.UpdateMBillPrintCountResult = UpdateMBillPrintCountResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RegistBranch", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RegistBranchRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string key;
        
        public RegistBranchRequest() {
        }
        
        public RegistBranchRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string key) {
            this.WebServiceToken = WebServiceToken;
            this.key = key;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RegistBranchResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RegistBranchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int RegistBranchResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public RegistBranchResponse() {
        }
        
        public RegistBranchResponse(int RegistBranchResult, int messageCode) {
            this.RegistBranchResult = RegistBranchResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMaterialBaseInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMaterialBaseInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string key;
        
        public GetMaterialBaseInfoRequest() {
        }
        
        public GetMaterialBaseInfoRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string key) {
            this.WebServiceToken = WebServiceToken;
            this.key = key;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMaterialBaseInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMaterialBaseInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncMaterial[] GetMaterialBaseInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetMaterialBaseInfoResponse() {
        }
        
        public GetMaterialBaseInfoResponse(Quavenor.Services.WSCloud.SyncMaterial[] GetMaterialBaseInfoResult, int messageCode) {
            this.GetMaterialBaseInfoResult = GetMaterialBaseInfoResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMaterialForSaleReturn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMaterialForSaleReturnRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int branchId;
        
        public GetMaterialForSaleReturnRequest() {
        }
        
        public GetMaterialForSaleReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string key, int branchId) {
            this.WebServiceToken = WebServiceToken;
            this.key = key;
            this.branchId = branchId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMaterialForSaleReturnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMaterialForSaleReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncMaterial[] GetMaterialForSaleReturnResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetMaterialForSaleReturnResponse() {
        }
        
        public GetMaterialForSaleReturnResponse(Quavenor.Services.WSCloud.SyncMaterial[] GetMaterialForSaleReturnResult, int messageCode) {
            this.GetMaterialForSaleReturnResult = GetMaterialForSaleReturnResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllMaterial", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllMaterialRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int categoryId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public bool isPur;
        
        public GetAllMaterialRequest() {
        }
        
        public GetAllMaterialRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int categoryId, bool isPur) {
            this.WebServiceToken = WebServiceToken;
            this.categoryId = categoryId;
            this.isPur = isPur;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllMaterialResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllMaterialResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncMaterial[] GetAllMaterialResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetAllMaterialResponse() {
        }
        
        public GetAllMaterialResponse(Quavenor.Services.WSCloud.SyncMaterial[] GetAllMaterialResult, int messageCode) {
            this.GetAllMaterialResult = GetAllMaterialResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllAdjustMaterial", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllAdjustMaterialRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int categoryId;
        
        public GetAllAdjustMaterialRequest() {
        }
        
        public GetAllAdjustMaterialRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int categoryId) {
            this.WebServiceToken = WebServiceToken;
            this.categoryId = categoryId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllAdjustMaterialResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllAdjustMaterialResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncMaterial[] GetAllAdjustMaterialResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetAllAdjustMaterialResponse() {
        }
        
        public GetAllAdjustMaterialResponse(Quavenor.Services.WSCloud.SyncMaterial[] GetAllAdjustMaterialResult, int messageCode) {
            this.GetAllAdjustMaterialResult = GetAllAdjustMaterialResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllMaterialCategory", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllMaterialCategoryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetAllMaterialCategoryRequest() {
        }
        
        public GetAllMaterialCategoryRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllMaterialCategoryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllMaterialCategoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncMaterialCategory[] GetAllMaterialCategoryResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetAllMaterialCategoryResponse() {
        }
        
        public GetAllMaterialCategoryResponse(Quavenor.Services.WSCloud.SyncMaterialCategory[] GetAllMaterialCategoryResult, int messageCode) {
            this.GetAllMaterialCategoryResult = GetAllMaterialCategoryResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWarehouseByBranchId", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetWarehouseByBranchIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int branchId;
        
        public GetWarehouseByBranchIdRequest() {
        }
        
        public GetWarehouseByBranchIdRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int branchId) {
            this.WebServiceToken = WebServiceToken;
            this.branchId = branchId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVendorList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetVendorListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetVendorListRequest() {
        }
        
        public GetVendorListRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPurchaseRequisitionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AddPurchaseRequisitionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool AddPurchaseRequisitionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public AddPurchaseRequisitionResponse() {
        }
        
        public AddPurchaseRequisitionResponse(bool AddPurchaseRequisitionResult, int messageCode) {
            this.AddPurchaseRequisitionResult = AddPurchaseRequisitionResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePurchaseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeletePurchaseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool DeletePurchaseResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DeletePurchaseResponse() {
        }
        
        public DeletePurchaseResponse(bool DeletePurchaseResult, int messageCode) {
            this.DeletePurchaseResult = DeletePurchaseResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPromotions", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetPromotionsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetPromotionsRequest() {
        }
        
        public GetPromotionsRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPromotionsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetPromotionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncPromotion[] GetPromotionsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetPromotionsResponse() {
        }
        
        public GetPromotionsResponse(Quavenor.Services.WSCloud.SyncPromotion[] GetPromotionsResult, int messageCode) {
            this.GetPromotionsResult = GetPromotionsResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPaymentType", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetPaymentTypeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetPaymentTypeRequest() {
        }
        
        public GetPaymentTypeRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPaymentTypeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetPaymentTypeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] GetPaymentTypeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetPaymentTypeResponse() {
        }
        
        public GetPaymentTypeResponse(string[] GetPaymentTypeResult, int messageCode) {
            this.GetPaymentTypeResult = GetPaymentTypeResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllError", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllErrorRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetAllErrorRequest() {
        }
        
        public GetAllErrorRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllErrorResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllErrorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.CardError[] GetAllErrorResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetAllErrorResponse() {
        }
        
        public GetAllErrorResponse(Quavenor.Services.WSCloud.CardError[] GetAllErrorResult, int messageCode) {
            this.GetAllErrorResult = GetAllErrorResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckConnection", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckConnectionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public CheckConnectionRequest() {
        }
        
        public CheckConnectionRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckConnectionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckConnectionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool CheckConnectionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public CheckConnectionResponse() {
        }
        
        public CheckConnectionResponse(bool CheckConnectionResult, int messageCode) {
            this.CheckConnectionResult = CheckConnectionResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMemberById", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMemberByIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int memberId;
        
        public GetMemberByIdRequest() {
        }
        
        public GetMemberByIdRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int memberId) {
            this.WebServiceToken = WebServiceToken;
            this.memberId = memberId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMemberByIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMemberByIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupMember GetMemberByIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetMemberByIdResponse() {
        }
        
        public GetMemberByIdResponse(Quavenor.Services.WSCloud.GroupMember GetMemberByIdResult, int messageCode) {
            this.GetMemberByIdResult = GetMemberByIdResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckMemberByPhone", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckMemberByPhoneRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string phoneNumber;
        
        public CheckMemberByPhoneRequest() {
        }
        
        public CheckMemberByPhoneRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string phoneNumber) {
            this.WebServiceToken = WebServiceToken;
            this.phoneNumber = phoneNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckMemberByPhoneResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckMemberByPhoneResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupMember[] CheckMemberByPhoneResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public CheckMemberByPhoneResponse() {
        }
        
        public CheckMemberByPhoneResponse(Quavenor.Services.WSCloud.GroupMember[] CheckMemberByPhoneResult, int messageCode) {
            this.CheckMemberByPhoneResult = CheckMemberByPhoneResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMemberByName", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMemberByNameRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string memberName;
        
        public GetMemberByNameRequest() {
        }
        
        public GetMemberByNameRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string memberName) {
            this.WebServiceToken = WebServiceToken;
            this.memberName = memberName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMemberByNameResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMemberByNameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupMember[] GetMemberByNameResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetMemberByNameResponse() {
        }
        
        public GetMemberByNameResponse(Quavenor.Services.WSCloud.GroupMember[] GetMemberByNameResult, int messageCode) {
            this.GetMemberByNameResult = GetMemberByNameResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetByNameAndPhone", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetByNameAndPhoneRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string phone;
        
        public GetByNameAndPhoneRequest() {
        }
        
        public GetByNameAndPhoneRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string name, string phone) {
            this.WebServiceToken = WebServiceToken;
            this.name = name;
            this.phone = phone;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetByNameAndPhoneResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetByNameAndPhoneResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupMember[] GetByNameAndPhoneResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetByNameAndPhoneResponse() {
        }
        
        public GetByNameAndPhoneResponse(Quavenor.Services.WSCloud.GroupMember[] GetByNameAndPhoneResult, int messageCode) {
            this.GetByNameAndPhoneResult = GetByNameAndPhoneResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckMember", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckMemberRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string phone;
        
        public CheckMemberRequest() {
        }
        
        public CheckMemberRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string name, string phone) {
            this.WebServiceToken = WebServiceToken;
            this.name = name;
            this.phone = phone;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckMemberResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckMemberResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupMember CheckMemberResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public CheckMemberResponse() {
        }
        
        public CheckMemberResponse(Quavenor.Services.WSCloud.GroupMember CheckMemberResult, int messageCode) {
            this.CheckMemberResult = CheckMemberResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBirthdayMember", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBirthdayMemberRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime beginTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime endTime;
        
        public GetBirthdayMemberRequest() {
        }
        
        public GetBirthdayMemberRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.DateTime beginTime, System.DateTime endTime) {
            this.WebServiceToken = WebServiceToken;
            this.beginTime = beginTime;
            this.endTime = endTime;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBirthdayMemberResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBirthdayMemberResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupMember[] GetBirthdayMemberResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBirthdayMemberResponse() {
        }
        
        public GetBirthdayMemberResponse(Quavenor.Services.WSCloud.GroupMember[] GetBirthdayMemberResult, int messageCode) {
            this.GetBirthdayMemberResult = GetBirthdayMemberResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnableMember", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class EnableMemberRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupMember member;
        
        public EnableMemberRequest() {
        }
        
        public EnableMemberRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.GroupMember member) {
            this.WebServiceToken = WebServiceToken;
            this.member = member;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnableMemberResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class EnableMemberResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int EnableMemberResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public EnableMemberResponse() {
        }
        
        public EnableMemberResponse(int EnableMemberResult, int messageCode) {
            this.EnableMemberResult = EnableMemberResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DisableMember", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DisableMemberRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupMember member;
        
        public DisableMemberRequest() {
        }
        
        public DisableMemberRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.GroupMember member) {
            this.WebServiceToken = WebServiceToken;
            this.member = member;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DisableMemberResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DisableMemberResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int DisableMemberResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DisableMemberResponse() {
        }
        
        public DisableMemberResponse(int DisableMemberResult, int messageCode) {
            this.DisableMemberResult = DisableMemberResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveMember", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SaveMemberRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupMember groupMember;
        
        public SaveMemberRequest() {
        }
        
        public SaveMemberRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.GroupMember groupMember) {
            this.WebServiceToken = WebServiceToken;
            this.groupMember = groupMember;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveMemberResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SaveMemberResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool SaveMemberResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public SaveMemberResponse() {
        }
        
        public SaveMemberResponse(bool SaveMemberResult, int messageCode) {
            this.SaveMemberResult = SaveMemberResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveMemberReturn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SaveMemberReturnRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupMember groupMember;
        
        public SaveMemberReturnRequest() {
        }
        
        public SaveMemberReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.GroupMember groupMember) {
            this.WebServiceToken = WebServiceToken;
            this.groupMember = groupMember;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveMemberReturnResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SaveMemberReturnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupMember SaveMemberReturnResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public SaveMemberReturnResponse() {
        }
        
        public SaveMemberReturnResponse(Quavenor.Services.WSCloud.GroupMember SaveMemberReturnResult, int messageCode) {
            this.SaveMemberReturnResult = SaveMemberReturnResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateMember", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateMemberRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupMember groupMember;
        
        public UpdateMemberRequest() {
        }
        
        public UpdateMemberRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.GroupMember groupMember) {
            this.WebServiceToken = WebServiceToken;
            this.groupMember = groupMember;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateMemberResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateMemberResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int UpdateMemberResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateMemberResponse() {
        }
        
        public UpdateMemberResponse(int UpdateMemberResult, int messageCode) {
            this.UpdateMemberResult = UpdateMemberResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllMember", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllMemberRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetAllMemberRequest() {
        }
        
        public GetAllMemberRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllMemberResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllMemberResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.Customer[] GetAllMemberResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetAllMemberResponse() {
        }
        
        public GetAllMemberResponse(Quavenor.Services.WSCloud.Customer[] GetAllMemberResult, int messageCode) {
            this.GetAllMemberResult = GetAllMemberResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMemberCardCategoryById", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMemberCardCategoryByIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int categoryId;
        
        public GetMemberCardCategoryByIdRequest() {
        }
        
        public GetMemberCardCategoryByIdRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int categoryId) {
            this.WebServiceToken = WebServiceToken;
            this.categoryId = categoryId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllTakeOutByBranchIdAndFilterResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllTakeOutByBranchIdAndFilterResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncTakeOut[] GetAllTakeOutByBranchIdAndFilterResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetAllTakeOutByBranchIdAndFilterResponse() {
        }
        
        public GetAllTakeOutByBranchIdAndFilterResponse(Quavenor.Services.WSCloud.SyncTakeOut[] GetAllTakeOutByBranchIdAndFilterResult, int messageCode) {
            this.GetAllTakeOutByBranchIdAndFilterResult = GetAllTakeOutByBranchIdAndFilterResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertTakeOut", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InsertTakeOutRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncTakeOut syncTakeOut;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public bool feedBack;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public bool noticeSender;
        
        public InsertTakeOutRequest() {
        }
        
        public InsertTakeOutRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncTakeOut syncTakeOut, bool feedBack, bool noticeSender) {
            this.WebServiceToken = WebServiceToken;
            this.syncTakeOut = syncTakeOut;
            this.feedBack = feedBack;
            this.noticeSender = noticeSender;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertTakeOutResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InsertTakeOutResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncTakeOut InsertTakeOutResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public InsertTakeOutResponse() {
        }
        
        public InsertTakeOutResponse(Quavenor.Services.WSCloud.SyncTakeOut InsertTakeOutResult, int messageCode) {
            this.InsertTakeOutResult = InsertTakeOutResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateTakeOutState", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateTakeOutStateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int takeOutId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int state;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public bool feedBack;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public bool noticeSender;
        
        public UpdateTakeOutStateRequest() {
        }
        
        public UpdateTakeOutStateRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int takeOutId, int state, bool feedBack, bool noticeSender) {
            this.WebServiceToken = WebServiceToken;
            this.takeOutId = takeOutId;
            this.state = state;
            this.feedBack = feedBack;
            this.noticeSender = noticeSender;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateTakeOutStateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateTakeOutStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool UpdateTakeOutStateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateTakeOutStateResponse() {
        }
        
        public UpdateTakeOutStateResponse(bool UpdateTakeOutStateResult, int messageCode) {
            this.UpdateTakeOutStateResult = UpdateTakeOutStateResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateTakeOut", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateTakeOutRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncTakeOut syncTakeOut;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public bool feedBack;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public bool noticeSender;
        
        public UpdateTakeOutRequest() {
        }
        
        public UpdateTakeOutRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncTakeOut syncTakeOut, bool feedBack, bool noticeSender) {
            this.WebServiceToken = WebServiceToken;
            this.syncTakeOut = syncTakeOut;
            this.feedBack = feedBack;
            this.noticeSender = noticeSender;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateTakeOutResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateTakeOutResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncTakeOut UpdateTakeOutResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateTakeOutResponse() {
        }
        
        public UpdateTakeOutResponse(Quavenor.Services.WSCloud.SyncTakeOut UpdateTakeOutResult, int messageCode) {
            this.UpdateTakeOutResult = UpdateTakeOutResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveTempDish", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SaveTempDishRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.Simple[] simpleList;
        
        public SaveTempDishRequest() {
        }
        
        public SaveTempDishRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.Simple[] simpleList) {
            this.WebServiceToken = WebServiceToken;
            this.simpleList = simpleList;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveTempDishResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SaveTempDishResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.Simple[] SaveTempDishResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public SaveTempDishResponse() {
        }
        
        public SaveTempDishResponse(Quavenor.Services.WSCloud.Simple[] SaveTempDishResult, int messageCode) {
            this.SaveTempDishResult = SaveTempDishResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveTempPackages", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SaveTempPackagesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.PackageFood[] packageFoods;
        
        public SaveTempPackagesRequest() {
        }
        
        public SaveTempPackagesRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.PackageFood[] packageFoods) {
            this.WebServiceToken = WebServiceToken;
            this.packageFoods = packageFoods;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveTempPackagesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SaveTempPackagesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.PackageFood[] SaveTempPackagesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public SaveTempPackagesResponse() {
        }
        
        public SaveTempPackagesResponse(Quavenor.Services.WSCloud.PackageFood[] SaveTempPackagesResult, int messageCode) {
            this.SaveTempPackagesResult = SaveTempPackagesResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRealTimeFood", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateRealTimeFoodRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.Simple[] simpleList;
        
        public UpdateRealTimeFoodRequest() {
        }
        
        public UpdateRealTimeFoodRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.Simple[] simpleList) {
            this.WebServiceToken = WebServiceToken;
            this.simpleList = simpleList;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRealTimeFoodResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateRealTimeFoodResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.Simple[] UpdateRealTimeFoodResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateRealTimeFoodResponse() {
        }
        
        public UpdateRealTimeFoodResponse(Quavenor.Services.WSCloud.Simple[] UpdateRealTimeFoodResult, int messageCode) {
            this.UpdateRealTimeFoodResult = UpdateRealTimeFoodResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchDepartment", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchDepartmentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetBranchDepartmentRequest() {
        }
        
        public GetBranchDepartmentRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchDepartmentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchDepartmentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncDepartment[] GetBranchDepartmentResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBranchDepartmentResponse() {
        }
        
        public GetBranchDepartmentResponse(Quavenor.Services.WSCloud.SyncDepartment[] GetBranchDepartmentResult, int messageCode) {
            this.GetBranchDepartmentResult = GetBranchDepartmentResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchEmployeeList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchEmployeeListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetBranchEmployeeListRequest() {
        }
        
        public GetBranchEmployeeListRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchEmployeeListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchEmployeeListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncEmployee[] GetBranchEmployeeListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBranchEmployeeListResponse() {
        }
        
        public GetBranchEmployeeListResponse(Quavenor.Services.WSCloud.SyncEmployee[] GetBranchEmployeeListResult, int messageCode) {
            this.GetBranchEmployeeListResult = GetBranchEmployeeListResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVersion", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetVersionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetVersionRequest() {
        }
        
        public GetVersionRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVersionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncVersionControl[] GetVersionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetVersionResponse() {
        }
        
        public GetVersionResponse(Quavenor.Services.WSCloud.SyncVersionControl[] GetVersionResult, int messageCode) {
            this.GetVersionResult = GetVersionResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTableIdByBranchId", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTableIdByBranchIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetTableIdByBranchIdRequest() {
        }
        
        public GetTableIdByBranchIdRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTableIdByBranchIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTableIdByBranchIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupBusiness GetTableIdByBranchIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetTableIdByBranchIdResponse() {
        }
        
        public GetTableIdByBranchIdResponse(Quavenor.Services.WSCloud.GroupBusiness GetTableIdByBranchIdResult, int messageCode) {
            this.GetTableIdByBranchIdResult = GetTableIdByBranchIdResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchInfoByBranchGUID", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchInfoByBranchGUIDRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string branchGUID;
        
        public GetBranchInfoByBranchGUIDRequest() {
        }
        
        public GetBranchInfoByBranchGUIDRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string branchGUID) {
            this.WebServiceToken = WebServiceToken;
            this.branchGUID = branchGUID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchInfoByBranchGUIDResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchInfoByBranchGUIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncBranch GetBranchInfoByBranchGUIDResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBranchInfoByBranchGUIDResponse() {
        }
        
        public GetBranchInfoByBranchGUIDResponse(Quavenor.Services.WSCloud.SyncBranch GetBranchInfoByBranchGUIDResult, int messageCode) {
            this.GetBranchInfoByBranchGUIDResult = GetBranchInfoByBranchGUIDResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetBranchInfoRequest() {
        }
        
        public GetBranchInfoRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncBranch GetBranchInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBranchInfoResponse() {
        }
        
        public GetBranchInfoResponse(Quavenor.Services.WSCloud.SyncBranch GetBranchInfoResult, int messageCode) {
            this.GetBranchInfoResult = GetBranchInfoResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGroupList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetGroupListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string pwd;
        
        public GetGroupListRequest() {
        }
        
        public GetGroupListRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string phone, string pwd) {
            this.WebServiceToken = WebServiceToken;
            this.phone = phone;
            this.pwd = pwd;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGroupListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetGroupListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncGroup[] GetGroupListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string errMsg;
        
        public GetGroupListResponse() {
        }
        
        public GetGroupListResponse(Quavenor.Services.WSCloud.SyncGroup[] GetGroupListResult, string errMsg) {
            this.GetGroupListResult = GetGroupListResult;
            this.errMsg = errMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchAuth", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchAuthRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetBranchAuthRequest() {
        }
        
        public GetBranchAuthRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBranchAuthResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBranchAuthResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetBranchAuthResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBranchAuthResponse() {
        }
        
        public GetBranchAuthResponse(string GetBranchAuthResult, int messageCode) {
            this.GetBranchAuthResult = GetBranchAuthResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTableCategory", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTableCategoryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetTableCategoryRequest() {
        }
        
        public GetTableCategoryRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTableCategoryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTableCategoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncTableCategory[] GetTableCategoryResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetTableCategoryResponse() {
        }
        
        public GetTableCategoryResponse(Quavenor.Services.WSCloud.SyncTableCategory[] GetTableCategoryResult, int messageCode) {
            this.GetTableCategoryResult = GetTableCategoryResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTableZone", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTableZoneRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        public GetTableZoneRequest() {
        }
        
        public GetTableZoneRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTableZoneResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTableZoneResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncTableZone[] GetTableZoneResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetTableZoneResponse() {
        }
        
        public GetTableZoneResponse(Quavenor.Services.WSCloud.SyncTableZone[] GetTableZoneResult, int messageCode) {
            this.GetTableZoneResult = GetTableZoneResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTable", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTableRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int tableCategoryId;
        
        public GetTableRequest() {
        }
        
        public GetTableRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int tableCategoryId) {
            this.WebServiceToken = WebServiceToken;
            this.tableCategoryId = tableCategoryId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTableResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTableResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.SyncTable[] GetTableResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetTableResponse() {
        }
        
        public GetTableResponse(Quavenor.Services.WSCloud.SyncTable[] GetTableResult, int messageCode) {
            this.GetTableResult = GetTableResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDishImage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDishImageRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string imageName;
        
        public GetDishImageRequest() {
        }
        
        public GetDishImageRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string imageName) {
            this.WebServiceToken = WebServiceToken;
            this.imageName = imageName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDishImageResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetDishImageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public byte[] GetDishImageResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetDishImageResponse() {
        }
        
        public GetDishImageResponse(byte[] GetDishImageResult, int messageCode) {
            this.GetDishImageResult = GetDishImageResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateByPrint", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateByPrintRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string print;
        
        public UpdateByPrintRequest() {
        }
        
        public UpdateByPrintRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string print) {
            this.WebServiceToken = WebServiceToken;
            this.print = print;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateByPrintResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateByPrintResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool UpdateByPrintResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateByPrintResponse() {
        }
        
        public UpdateByPrintResponse(bool UpdateByPrintResult, int messageCode) {
            this.UpdateByPrintResult = UpdateByPrintResult;
            this.messageCode = messageCode;
        }
    }
}
