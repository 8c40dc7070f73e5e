namespace Quavenor.Services.WSCloud {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSourceTicketForDistributionIn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSourceTicketForDistributionInRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int top;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public bool canPur;
        
        public GetSourceTicketForDistributionInRequest() {
        }
        
        public GetSourceTicketForDistributionInRequest(WebServiceToken WebServiceToken, System.DateTime date, int top, bool canPur) {
            this.WebServiceToken = WebServiceToken;
            this.date = date;
            this.top = top;
            this.canPur = canPur;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSourceTicketForDistributionInResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSourceTicketForDistributionInResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader[] GetSourceTicketForDistributionInResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetSourceTicketForDistributionInResponse() {
        }
        
        public GetSourceTicketForDistributionInResponse(SyncInventoryTicketHeader[] GetSourceTicketForDistributionInResult, int messageCode) {
            this.GetSourceTicketForDistributionInResult = GetSourceTicketForDistributionInResult;
            this.messageCode = messageCode;
        }
    }
}
