namespace Quavenor.Services.WSCloud {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSaleOrderLineByHeaderId", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSaleOrderLineByHeaderIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        public GetSaleOrderLineByHeaderIdRequest() {
        }
        
        public GetSaleOrderLineByHeaderIdRequest(WebServiceToken WebServiceToken, int headerId) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSaleOrderLineByHeaderIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSaleOrderLineByHeaderIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketLine[] GetSaleOrderLineByHeaderIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetSaleOrderLineByHeaderIdResponse() {
        }
        
        public GetSaleOrderLineByHeaderIdResponse(SyncInventoryTicketLine[] GetSaleOrderLineByHeaderIdResult, int messageCode) {
            this.GetSaleOrderLineByHeaderIdResult = GetSaleOrderLineByHeaderIdResult;
            this.messageCode = messageCode;
        }
    }
}
