namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="DeleteAdjustment", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteAdjustmentRequest {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int headerId;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public DeleteAdjustmentRequest() {
        }
        
        public DeleteAdjustmentRequest(WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
            this.userId = userId;
            this.time = time;
        }
    }
}
