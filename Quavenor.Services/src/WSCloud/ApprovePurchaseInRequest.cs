namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ApprovePurchaseIn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ApprovePurchaseInRequest {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int id;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public ApprovePurchaseInRequest() {
        }
        
        public ApprovePurchaseInRequest(WebServiceToken WebServiceToken, int id, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.id = id;
            this.userId = userId;
            this.time = time;
        }
    }
}
