namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetPurchaseOrderLineByHeaderIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetPurchaseOrderLineByHeaderIdResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncPurchaseOrderLine[] GetPurchaseOrderLineByHeaderIdResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetPurchaseOrderLineByHeaderIdResponse() {
        }
        
        public GetPurchaseOrderLineByHeaderIdResponse(SyncPurchaseOrderLine[] GetPurchaseOrderLineByHeaderIdResult, int messageCode) {
            this.GetPurchaseOrderLineByHeaderIdResult = GetPurchaseOrderLineByHeaderIdResult;
            this.messageCode = messageCode;
        }
    }
}
