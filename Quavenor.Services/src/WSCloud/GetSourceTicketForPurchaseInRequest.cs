namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetSourceTicketForPurchaseIn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSourceTicketForPurchaseInRequest {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime date;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int top;
        
        public GetSourceTicketForPurchaseInRequest() {
        }
        
        public GetSourceTicketForPurchaseInRequest(WebServiceToken WebServiceToken, System.DateTime date, int top) {
            this.WebServiceToken = WebServiceToken;
            this.date = date;
            this.top = top;
        }
    }
}
