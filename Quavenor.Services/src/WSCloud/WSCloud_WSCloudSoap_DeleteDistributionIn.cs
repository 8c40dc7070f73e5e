namespace Quavenor.Services.WSCloud {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteDistributionIn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteDistributionInRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public DeleteDistributionInRequest() {
        }
        
        public DeleteDistributionInRequest(WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteDistributionInResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteDistributionInResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool DeleteDistributionInResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DeleteDistributionInResponse() {
        }
        
        public DeleteDistributionInResponse(bool DeleteDistributionInResult, int messageCode) {
            this.DeleteDistributionInResult = DeleteDistributionInResult;
            this.messageCode = messageCode;
        }
    }
}
