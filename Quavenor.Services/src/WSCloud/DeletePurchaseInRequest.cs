namespace Quavenor.Services.WSCloud {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePurchaseIn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeletePurchaseInRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public DeletePurchaseInRequest() {
        }
        
        public DeletePurchaseInRequest(WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
            this.userId = userId;
            this.time = time;
        }
    }
}
