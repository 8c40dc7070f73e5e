namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetAdjustmentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetAdjustmentResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader GetAdjustmentResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetAdjustmentResponse() {
        }
        
        public GetAdjustmentResponse(SyncInventoryTicketHeader GetAdjustmentResult, int messageCode) {
            this.GetAdjustmentResult = GetAdjustmentResult;
            this.messageCode = messageCode;
        }
    }
}
