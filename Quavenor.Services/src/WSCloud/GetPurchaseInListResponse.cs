namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetPurchaseInListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetPurchaseInListResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader[] GetPurchaseInListResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int totalCount;
        
        public GetPurchaseInListResponse() {
        }
        
        public GetPurchaseInListResponse(SyncInventoryTicketHeader[] GetPurchaseInListResult, int messageCode, int totalCount) {
            this.GetPurchaseInListResult = GetPurchaseInListResult;
            this.messageCode = messageCode;
            this.totalCount = totalCount;
        }
    }
}
