namespace Quavenor.Services.WSCloud {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditPurchaseIn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EditPurchaseInRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader syncHeader;
        
        public EditPurchaseInRequest() {
        }
        
        public EditPurchaseInRequest(WebServiceToken WebServiceToken, SyncInventoryTicketHeader syncHeader) {
            this.WebServiceToken = WebServiceToken;
            this.syncHeader = syncHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditPurchaseInResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EditPurchaseInResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool EditPurchaseInResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public EditPurchaseInResponse() {
        }
        
        public EditPurchaseInResponse(bool EditPurchaseInResult, int messageCode) {
            this.EditPurchaseInResult = EditPurchaseInResult;
            this.messageCode = messageCode;
        }
    }
}
