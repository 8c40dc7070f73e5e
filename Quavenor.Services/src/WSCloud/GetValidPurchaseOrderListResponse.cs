namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetValidPurchaseOrderListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetValidPurchaseOrderListResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncPurchaseOrderHeader[] GetValidPurchaseOrderListResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetValidPurchaseOrderListResponse() {
        }
        
        public GetValidPurchaseOrderListResponse(SyncPurchaseOrderHeader[] GetValidPurchaseOrderListResult, int messageCode) {
            this.GetValidPurchaseOrderListResult = GetValidPurchaseOrderListResult;
            this.messageCode = messageCode;
        }
    }
}
