namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetAdjustmentList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetAdjustmentListRequest {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Nullable<System.DateTime> TransactionDate;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Nullable<System.DateTime> TransactionDateTo;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int page;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int pageSize;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int ApproveState;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int VendorId;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int BranchId;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public int WarehouseId;
        
        public GetAdjustmentListRequest() {
        }
        
        public GetAdjustmentListRequest(WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId) {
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
}
