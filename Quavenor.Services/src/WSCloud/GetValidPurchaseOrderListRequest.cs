namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System;
    
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetValidPurchaseOrderList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetValidPurchaseOrderListRequest {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime reqDate;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int top;
        
        public GetValidPurchaseOrderListRequest() {
        }
        
        public GetValidPurchaseOrderListRequest(WebServiceToken WebServiceToken, System.DateTime reqDate, int top) {
            this.WebServiceToken = WebServiceToken;
            this.reqDate = reqDate;
            this.top = top;
        }
    }
}
