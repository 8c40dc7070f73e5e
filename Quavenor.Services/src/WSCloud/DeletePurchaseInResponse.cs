namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="DeletePurchaseInResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeletePurchaseInResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool DeletePurchaseInResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DeletePurchaseInResponse() {
        }
        
        public DeletePurchaseInResponse(bool DeletePurchaseInResult, int messageCode) {
            this.DeletePurchaseInResult = DeletePurchaseInResult;
            this.messageCode = messageCode;
        }
    }
}
