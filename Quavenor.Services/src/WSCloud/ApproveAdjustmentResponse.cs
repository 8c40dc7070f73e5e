namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ApproveAdjustmentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ApproveAdjustmentResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ApproveAdjustmentResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string err;
        
        public ApproveAdjustmentResponse() {
        }
        
        public ApproveAdjustmentResponse(bool ApproveAdjustmentResult, int messageCode, string err) {
            this.ApproveAdjustmentResult = ApproveAdjustmentResult;
            this.messageCode = messageCode;
            this.err = err;
        }
    }
}
