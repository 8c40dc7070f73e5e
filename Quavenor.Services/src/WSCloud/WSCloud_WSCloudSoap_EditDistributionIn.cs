namespace Quavenor.Services.WSCloud {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditDistributionIn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EditDistributionInRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader syncHeader;
        
        public EditDistributionInRequest() {
        }
        
        public EditDistributionInRequest(WebServiceToken WebServiceToken, SyncInventoryTicketHeader syncHeader) {
            this.WebServiceToken = WebServiceToken;
            this.syncHeader = syncHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditDistributionInResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EditDistributionInResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool EditDistributionInResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public EditDistributionInResponse() {
        }
        
        public EditDistributionInResponse(bool EditDistributionInResult, int messageCode) {
            this.EditDistributionInResult = EditDistributionInResult;
            this.messageCode = messageCode;
        }
    }
}
