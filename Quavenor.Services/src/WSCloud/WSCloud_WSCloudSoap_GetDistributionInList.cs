namespace Quavenor.Services.WSCloud {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDistributionInList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDistributionInListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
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
        
        public GetDistributionInListRequest() {
        }
        
        public GetDistributionInListRequest(WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId) {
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
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDistributionInListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDistributionInListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader[] GetDistributionInListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int totalCount;
        
        public GetDistributionInListResponse() {
        }
        
        public GetDistributionInListResponse(SyncInventoryTicketHeader[] GetDistributionInListResult, int messageCode, int totalCount) {
            this.GetDistributionInListResult = GetDistributionInListResult;
            this.messageCode = messageCode;
            this.totalCount = totalCount;
        }
    }
}
