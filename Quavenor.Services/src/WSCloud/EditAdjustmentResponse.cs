namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="EditAdjustmentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EditAdjustmentResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool EditAdjustmentResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public EditAdjustmentResponse() {
        }
        
        public EditAdjustmentResponse(bool EditAdjustmentResult, int messageCode) {
            this.EditAdjustmentResult = EditAdjustmentResult;
            this.messageCode = messageCode;
        }
    }
}
