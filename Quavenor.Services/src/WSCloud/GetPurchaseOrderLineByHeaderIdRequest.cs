namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetPurchaseOrderLineByHeaderId", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetPurchaseOrderLineByHeaderIdRequest {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        public GetPurchaseOrderLineByHeaderIdRequest() {
        }
        
        public GetPurchaseOrderLineByHeaderIdRequest(WebServiceToken WebServiceToken, int headerId) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
        }
    }
}
