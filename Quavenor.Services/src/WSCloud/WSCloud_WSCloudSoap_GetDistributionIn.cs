namespace Quavenor.Services.WSCloud {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDistributionIn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDistributionInRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        public GetDistributionInRequest() {
        }
        
        public GetDistributionInRequest(WebServiceToken WebServiceToken, int headerId) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDistributionInResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetDistributionInResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader GetDistributionInResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetDistributionInResponse() {
        }
        
        public GetDistributionInResponse(SyncInventoryTicketHeader GetDistributionInResult, int messageCode) {
            this.GetDistributionInResult = GetDistributionInResult;
            this.messageCode = messageCode;
        }
    }
}
