namespace Quavenor.Services.WSCloud {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPurchaseIn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddPurchaseInRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader syncHeader;
        
        public AddPurchaseInRequest() {
        }
        
        public AddPurchaseInRequest(WebServiceToken WebServiceToken, SyncInventoryTicketHeader syncHeader) {
            this.WebServiceToken = WebServiceToken;
            this.syncHeader = syncHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPurchaseInResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddPurchaseInResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool AddPurchaseInResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public AddPurchaseInResponse() {
        }
        
        public AddPurchaseInResponse(bool AddPurchaseInResult, int messageCode) {
            this.AddPurchaseInResult = AddPurchaseInResult;
            this.messageCode = messageCode;
        }
    }
}
