namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetAdjustmentListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetAdjustmentListResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader[] GetAdjustmentListResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int totalCount;
        
        public GetAdjustmentListResponse() {
        }
        
        public GetAdjustmentListResponse(SyncInventoryTicketHeader[] GetAdjustmentListResult, int messageCode, int totalCount) {
            this.GetAdjustmentListResult = GetAdjustmentListResult;
            this.messageCode = messageCode;
            this.totalCount = totalCount;
        }
    }
}
