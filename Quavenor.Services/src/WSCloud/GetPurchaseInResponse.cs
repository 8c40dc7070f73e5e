namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetPurchaseInResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetPurchaseInResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader GetPurchaseInResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetPurchaseInResponse() {
        }
        
        public GetPurchaseInResponse(SyncInventoryTicketHeader GetPurchaseInResult, int messageCode) {
            this.GetPurchaseInResult = GetPurchaseInResult;
            this.messageCode = messageCode;
        }
    }
}
