namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.ServiceModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetMemberCardCategoryByIdResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetMemberCardCategoryByIdResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public CardCategory GetMemberCardCategoryByIdResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public GetMemberCardCategoryByIdResponse() {
        }

        /// <remarks/>
        public GetMemberCardCategoryByIdResponse(CardCategory GetMemberCardCategoryByIdResult, int messageCode) {
            this.GetMemberCardCategoryByIdResult = GetMemberCardCategoryByIdResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetAllMemberCardCategory", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetAllMemberCardCategoryRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        public GetAllMemberCardCategoryRequest() {
        }

        /// <remarks/>
        public GetAllMemberCardCategoryRequest(WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetAllMemberCardCategoryResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetAllMemberCardCategoryResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public CardCategory[] GetAllMemberCardCategoryResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public GetAllMemberCardCategoryResponse() {
        }

        /// <remarks/>
        public GetAllMemberCardCategoryResponse(CardCategory[] GetAllMemberCardCategoryResult, int messageCode) {
            this.GetAllMemberCardCategoryResult = GetAllMemberCardCategoryResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetGroupCardCategoryById", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetGroupCardCategoryByIdRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int categoryId;

        /// <remarks/>
        public GetGroupCardCategoryByIdRequest() {
        }

        /// <remarks/>
        public GetGroupCardCategoryByIdRequest(WebServiceToken WebServiceToken, int categoryId) {
            this.WebServiceToken = WebServiceToken;
            this.categoryId = categoryId;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetGroupCardCategoryByIdResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetGroupCardCategoryByIdResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupCardCategory GetGroupCardCategoryByIdResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public GetGroupCardCategoryByIdResponse() {
        }

        /// <remarks/>
        public GetGroupCardCategoryByIdResponse(GroupCardCategory GetGroupCardCategoryByIdResult, int messageCode) {
            this.GetGroupCardCategoryByIdResult = GetGroupCardCategoryByIdResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "Consume", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ConsumeRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string cardNumber;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public double amount;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string password;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string paymentType;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string memo;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int operateId;

        /// <remarks/>
        public ConsumeRequest() {
        }

        /// <remarks/>
        public ConsumeRequest(WebServiceToken WebServiceToken, string cardNumber, double amount, string password, string paymentType, string memo, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.cardNumber = cardNumber;
            this.amount = amount;
            this.password = password;
            this.paymentType = paymentType;
            this.memo = memo;
            this.operateId = operateId;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ConsumeResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ConsumeResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int ConsumeResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public ConsumeResponse() {
        }

        /// <remarks/>
        public ConsumeResponse(int ConsumeResult, int messageCode) {
            this.ConsumeResult = ConsumeResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "OpenMemberCard", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class OpenMemberCardRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupCard memberCard;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public GroupMember member;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int operateId;

        /// <remarks/>
        public OpenMemberCardRequest() {
        }

        /// <remarks/>
        public OpenMemberCardRequest(WebServiceToken WebServiceToken, GroupCard memberCard, GroupMember member, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.memberCard = memberCard;
            this.member = member;
            this.operateId = operateId;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "OpenMemberCardResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class OpenMemberCardResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int OpenMemberCardResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public OpenMemberCardResponse() {
        }

        /// <remarks/>
        public OpenMemberCardResponse(int OpenMemberCardResult, int messageCode) {
            this.OpenMemberCardResult = OpenMemberCardResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ModifyMemberCard", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ModifyMemberCardRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupCard memberCard;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public GroupMember member;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int operateId;

        /// <remarks/>
        public ModifyMemberCardRequest() {
        }

        /// <remarks/>
        public ModifyMemberCardRequest(WebServiceToken WebServiceToken, GroupCard memberCard, GroupMember member, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.memberCard = memberCard;
            this.member = member;
            this.operateId = operateId;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ModifyMemberCardResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ModifyMemberCardResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int ModifyMemberCardResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public ModifyMemberCardResponse() {
        }

        /// <remarks/>
        public ModifyMemberCardResponse(int ModifyMemberCardResult, int messageCode) {
            this.ModifyMemberCardResult = ModifyMemberCardResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RechargeMemberCard", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class RechargeMemberCardRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupCard memberCard;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public double money;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public double faceMoney;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string paymentType;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int operateId;

        /// <remarks/>
        public RechargeMemberCardRequest() {
        }

        /// <remarks/>
        public RechargeMemberCardRequest(WebServiceToken WebServiceToken, GroupCard memberCard, double money, double faceMoney, string paymentType, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.memberCard = memberCard;
            this.money = money;
            this.faceMoney = faceMoney;
            this.paymentType = paymentType;
            this.operateId = operateId;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RechargeMemberCardResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class RechargeMemberCardResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int RechargeMemberCardResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public RechargeMemberCardResponse() {
        }

        /// <remarks/>
        public RechargeMemberCardResponse(int RechargeMemberCardResult, int messageCode) {
            this.RechargeMemberCardResult = RechargeMemberCardResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RechargeGroupCard", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class RechargeGroupCardRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupCard memberCard;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public double money;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public double faceMoney;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string paymentType;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public bool defaultStyle;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int operateId;

        /// <remarks/>
        public RechargeGroupCardRequest() {
        }

        /// <remarks/>
        public RechargeGroupCardRequest(WebServiceToken WebServiceToken, GroupCard memberCard, double money, double faceMoney, string paymentType, bool defaultStyle, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.memberCard = memberCard;
            this.money = money;
            this.faceMoney = faceMoney;
            this.paymentType = paymentType;
            this.defaultStyle = defaultStyle;
            this.operateId = operateId;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RechargeGroupCardResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class RechargeGroupCardResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int RechargeGroupCardResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public RechargeGroupCardResponse() {
        }

        /// <remarks/>
        public RechargeGroupCardResponse(int RechargeGroupCardResult, int messageCode) {
            this.RechargeGroupCardResult = RechargeGroupCardResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "FreezeMemberCard", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class FreezeMemberCardRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupCard memberCard;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int operateId;

        /// <remarks/>
        public FreezeMemberCardRequest() {
        }

        /// <remarks/>
        public FreezeMemberCardRequest(WebServiceToken WebServiceToken, GroupCard memberCard, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.memberCard = memberCard;
            this.operateId = operateId;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "FreezeMemberCardResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class FreezeMemberCardResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int FreezeMemberCardResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public FreezeMemberCardResponse() {
        }

        /// <remarks/>
        public FreezeMemberCardResponse(int FreezeMemberCardResult, int messageCode) {
            this.FreezeMemberCardResult = FreezeMemberCardResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "UnFreezeMemberCard", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UnFreezeMemberCardRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupCard memberCard;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int operateId;

        /// <remarks/>
        public UnFreezeMemberCardRequest() {
        }

        /// <remarks/>
        public UnFreezeMemberCardRequest(WebServiceToken WebServiceToken, GroupCard memberCard, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.memberCard = memberCard;
            this.operateId = operateId;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "UnFreezeMemberCardResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UnFreezeMemberCardResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int UnFreezeMemberCardResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public UnFreezeMemberCardResponse() {
        }

        /// <remarks/>
        public UnFreezeMemberCardResponse(int UnFreezeMemberCardResult, int messageCode) {
            this.UnFreezeMemberCardResult = UnFreezeMemberCardResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "UnsubscribeMemberCard", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UnsubscribeMemberCardRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupCard memberCard;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int operateId;

        /// <remarks/>
        public UnsubscribeMemberCardRequest() {
        }

        /// <remarks/>
        public UnsubscribeMemberCardRequest(WebServiceToken WebServiceToken, GroupCard memberCard, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.memberCard = memberCard;
            this.operateId = operateId;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "UnsubscribeMemberCardResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UnsubscribeMemberCardResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int UnsubscribeMemberCardResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public UnsubscribeMemberCardResponse() {
        }

        /// <remarks/>
        public UnsubscribeMemberCardResponse(int UnsubscribeMemberCardResult, int messageCode) {
            this.UnsubscribeMemberCardResult = UnsubscribeMemberCardResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ReportLostMemberCard", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ReportLostMemberCardRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupCard memberCard;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int operateId;

        /// <remarks/>
        public ReportLostMemberCardRequest() {
        }

        /// <remarks/>
        public ReportLostMemberCardRequest(WebServiceToken WebServiceToken, GroupCard memberCard, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.memberCard = memberCard;
            this.operateId = operateId;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ReportLostMemberCardResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ReportLostMemberCardResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int ReportLostMemberCardResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public ReportLostMemberCardResponse() {
        }

        /// <remarks/>
        public ReportLostMemberCardResponse(int ReportLostMemberCardResult, int messageCode) {
            this.ReportLostMemberCardResult = ReportLostMemberCardResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ReuseLostMemberCard", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ReuseLostMemberCardRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupCard memberCard;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int operateId;

        /// <remarks/>
        public ReuseLostMemberCardRequest() {
        }

        /// <remarks/>
        public ReuseLostMemberCardRequest(WebServiceToken WebServiceToken, GroupCard memberCard, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.memberCard = memberCard;
            this.operateId = operateId;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ReuseLostMemberCardResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ReuseLostMemberCardResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int ReuseLostMemberCardResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public ReuseLostMemberCardResponse() {
        }

        /// <remarks/>
        public ReuseLostMemberCardResponse(int ReuseLostMemberCardResult, int messageCode) {
            this.ReuseLostMemberCardResult = ReuseLostMemberCardResult;
            this.messageCode = messageCode;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "TransferMember", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class TransferMemberRequest {

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupCard memberCard;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public GroupMember newMember;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int operateId;

        /// <remarks/>
        public TransferMemberRequest() {
        }

        /// <remarks/>
        public TransferMemberRequest(WebServiceToken WebServiceToken, GroupCard memberCard, GroupMember newMember, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.memberCard = memberCard;
            this.newMember = newMember;
            this.operateId = operateId;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "TransferMemberResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class TransferMemberResponse {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int TransferMemberResult;

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        /// <remarks/>
        public TransferMemberResponse() {
        }

        /// <remarks/>
        public TransferMemberResponse(int TransferMemberResult, int messageCode) {
            this.TransferMemberResult = TransferMemberResult;
            this.messageCode = messageCode;
        }
    }
}
