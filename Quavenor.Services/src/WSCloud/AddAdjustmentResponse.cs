namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="AddAdjustmentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddAdjustmentResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool AddAdjustmentResult;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public AddAdjustmentResponse() {
        }
        
        public AddAdjustmentResponse(bool AddAdjustmentResult, int messageCode) {
            this.AddAdjustmentResult = AddAdjustmentResult;
            this.messageCode = messageCode;
        }
    }
}
