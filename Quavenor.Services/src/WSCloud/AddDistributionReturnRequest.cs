namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="AddDistributionReturn", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddDistributionReturnRequest {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader syncHeader;
        
        public AddDistributionReturnRequest() {
        }
        
        public AddDistributionReturnRequest(WebServiceToken WebServiceToken, SyncInventoryTicketHeader syncHeader) {
            this.WebServiceToken = WebServiceToken;
            this.syncHeader = syncHeader;
        }
    }
}
