namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="DeleteAdjustmentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteAdjustmentResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool DeleteAdjustmentResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DeleteAdjustmentResponse() {
        }
        
        public DeleteAdjustmentResponse(bool DeleteAdjustmentResult, int messageCode) {
            this.DeleteAdjustmentResult = DeleteAdjustmentResult;
            this.messageCode = messageCode;
        }
    }
}
