namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetSourceTicketForPurchaseInResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSourceTicketForPurchaseInResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader[] GetSourceTicketForPurchaseInResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetSourceTicketForPurchaseInResponse() {
        }
        
        public GetSourceTicketForPurchaseInResponse(SyncInventoryTicketHeader[] GetSourceTicketForPurchaseInResult, int messageCode) {
            this.GetSourceTicketForPurchaseInResult = GetSourceTicketForPurchaseInResult;
            this.messageCode = messageCode;
        }
    }
}
