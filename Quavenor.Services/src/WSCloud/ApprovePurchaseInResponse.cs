namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ApprovePurchaseInResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ApprovePurchaseInResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ApprovePurchaseInResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public ApprovePurchaseInResponse() {
        }
        
        public ApprovePurchaseInResponse(bool ApprovePurchaseInResult, int messageCode) {
            this.ApprovePurchaseInResult = ApprovePurchaseInResult;
            this.messageCode = messageCode;
        }
    }
}
