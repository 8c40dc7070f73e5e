namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ReversePurchaseInResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ReversePurchaseInResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ReversePurchaseInResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string err;
        
        public ReversePurchaseInResponse() {
        }
        
        public ReversePurchaseInResponse(bool ReversePurchaseInResult, int messageCode, string err) {
            this.ReversePurchaseInResult = ReversePurchaseInResult;
            this.messageCode = messageCode;
            this.err = err;
        }
    }
}
