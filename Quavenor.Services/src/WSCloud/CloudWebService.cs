using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Quavenor.Services.WSCloud
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TransferAccount", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class TransferAccountRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupCard cardFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Quavenor.Services.WSCloud.GroupCard cardTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public double amount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public double invoice;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int operateId;
        
        public TransferAccountRequest() {
        }
        
        public TransferAccountRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.GroupCard cardFrom, Quavenor.Services.WSCloud.GroupCard cardTo, double amount, double invoice, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.cardFrom = cardFrom;
            this.cardTo = cardTo;
            this.amount = amount;
            this.invoice = invoice;
            this.operateId = operateId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TransferAccountResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class TransferAccountResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int TransferAccountResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public TransferAccountResponse() {
        }
        
        public TransferAccountResponse(int TransferAccountResult, int messageCode) {
            this.TransferAccountResult = TransferAccountResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangePassword", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangePasswordRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupCard card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string oldPass;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string newPass;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int operateId;
        
        public ChangePasswordRequest() {
        }
        
        public ChangePasswordRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.GroupCard card, string oldPass, string newPass, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.card = card;
            this.oldPass = oldPass;
            this.newPass = newPass;
            this.operateId = operateId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangePasswordResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangePasswordResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int ChangePasswordResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public ChangePasswordResponse() {
        }
        
        public ChangePasswordResponse(int ChangePasswordResult, int messageCode) {
            this.ChangePasswordResult = ChangePasswordResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearPassword", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ClearPasswordRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupCard card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int operateId;
        
        public ClearPasswordRequest() {
        }
        
        public ClearPasswordRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.GroupCard card, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.card = card;
            this.operateId = operateId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearPasswordResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ClearPasswordResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int ClearPasswordResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public ClearPasswordResponse() {
        }
        
        public ClearPasswordResponse(int ClearPasswordResult, int messageCode) {
            this.ClearPasswordResult = ClearPasswordResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MakeUpInvoice", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class MakeUpInvoiceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupCard memberCard;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public double amount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int operateId;
        
        public MakeUpInvoiceRequest() {
        }
        
        public MakeUpInvoiceRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.GroupCard memberCard, double amount, int operateId) {
            this.WebServiceToken = WebServiceToken;
            this.memberCard = memberCard;
            this.amount = amount;
            this.operateId = operateId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MakeUpInvoiceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class MakeUpInvoiceResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int MakeUpInvoiceResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public MakeUpInvoiceResponse() {
        }
        
        public MakeUpInvoiceResponse(int MakeUpInvoiceResult, int messageCode) {
            this.MakeUpInvoiceResult = MakeUpInvoiceResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMemberCardByMemberId", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMemberCardByMemberIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int memberId;
        
        public GetMemberCardByMemberIdRequest() {
        }
        
        public GetMemberCardByMemberIdRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int memberId) {
            this.WebServiceToken = WebServiceToken;
            this.memberId = memberId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMemberCardByMemberIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMemberCardByMemberIdResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupCard[] GetMemberCardByMemberIdResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int message;
        
        public GetMemberCardByMemberIdResponse() {
        }
        
        public GetMemberCardByMemberIdResponse(Quavenor.Services.WSCloud.GroupCard[] GetMemberCardByMemberIdResult, int messageCode, int message) {
            this.GetMemberCardByMemberIdResult = GetMemberCardByMemberIdResult;
            this.messageCode = messageCode;
            this.message = message;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardByNumber", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetCardByNumberRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string cardNumber;
        
        public GetCardByNumberRequest() {
        }
        
        public GetCardByNumberRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string cardNumber) {
            this.WebServiceToken = WebServiceToken;
            this.cardNumber = cardNumber;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardByNumberResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetCardByNumberResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupCard[] GetCardByNumberResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int message;
        
        public GetCardByNumberResponse() {
        }
        
        public GetCardByNumberResponse(Quavenor.Services.WSCloud.GroupCard[] GetCardByNumberResult, int messageCode, int message) {
            this.GetCardByNumberResult = GetCardByNumberResult;
            this.messageCode = messageCode;
            this.message = message;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardByPage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetCardByPageRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string cardNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int categoryId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string state;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int rows;
        
        public GetCardByPageRequest() {
        }
        
        public GetCardByPageRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string cardNumber, string name, string phone, int categoryId, string state, int page, int rows) {
            this.WebServiceToken = WebServiceToken;
            this.cardNumber = cardNumber;
            this.name = name;
            this.phone = phone;
            this.categoryId = categoryId;
            this.state = state;
            this.page = page;
            this.rows = rows;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardByPageResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetCardByPageResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupCard[] GetCardByPageResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int total;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int messageCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int message;
        
        public GetCardByPageResponse() {
        }
        
        public GetCardByPageResponse(Quavenor.Services.WSCloud.GroupCard[] GetCardByPageResult, int total, int messageCode, int message) {
            this.GetCardByPageResult = GetCardByPageResult;
            this.total = total;
            this.messageCode = messageCode;
            this.message = message;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetShortCardByNumber", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetShortCardByNumberRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string cardNumber;
        
        public GetShortCardByNumberRequest() {
        }
        
        public GetShortCardByNumberRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, string cardNumber) {
            this.WebServiceToken = WebServiceToken;
            this.cardNumber = cardNumber;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetShortCardByNumberResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetShortCardByNumberResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.ShortCard[] GetShortCardByNumberResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int message;
        
        public GetShortCardByNumberResponse() {
        }
        
        public GetShortCardByNumberResponse(Quavenor.Services.WSCloud.ShortCard[] GetShortCardByNumberResult, int messageCode, int message) {
            this.GetShortCardByNumberResult = GetShortCardByNumberResult;
            this.messageCode = messageCode;
            this.message = message;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CardConsume", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CardConsumeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.ShortCard[] cards;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string paymentType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string memo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int operateId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int operateBillId;
        
        public CardConsumeRequest() {
        }
        
        public CardConsumeRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.ShortCard[] cards, string paymentType, string memo, int operateId, int operateBillId) {
            this.WebServiceToken = WebServiceToken;
            this.cards = cards;
            this.paymentType = paymentType;
            this.memo = memo;
            this.operateId = operateId;
            this.operateBillId = operateBillId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CardConsumeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CardConsumeResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int CardConsumeResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public CardConsumeResponse() {
        }
        
        public CardConsumeResponse(int CardConsumeResult, int messageCode) {
            this.CardConsumeResult = CardConsumeResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CardConsume2", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CardConsume2Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.ShortCard[] cards;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string paymentType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string memo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int operateId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int operateBillId;
        
        public CardConsume2Request() {
        }
        
        public CardConsume2Request(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.ShortCard[] cards, string paymentType, string memo, int operateId, int operateBillId) {
            this.WebServiceToken = WebServiceToken;
            this.cards = cards;
            this.paymentType = paymentType;
            this.memo = memo;
            this.operateId = operateId;
            this.operateBillId = operateBillId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CardConsume2Response", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CardConsume2Response {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int CardConsume2Result;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Quavenor.Services.WSCloud.SCardRecord[] cardrecords;
        
        public CardConsume2Response() {
        }
        
        public CardConsume2Response(int CardConsume2Result, int messageCode, Quavenor.Services.WSCloud.SCardRecord[] cardrecords) {
            this.CardConsume2Result = CardConsume2Result;
            this.messageCode = messageCode;
            this.cardrecords = cardrecords;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CardScoreConsume", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CardScoreConsumeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.CardScore[] cards;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string memo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int operateId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int exchangeId;
        
        public CardScoreConsumeRequest() {
        }
        
        public CardScoreConsumeRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.CardScore[] cards, string memo, int operateId, int exchangeId) {
            this.WebServiceToken = WebServiceToken;
            this.cards = cards;
            this.memo = memo;
            this.operateId = operateId;
            this.exchangeId = exchangeId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CardScoreConsumeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CardScoreConsumeResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int CardScoreConsumeResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public CardScoreConsumeResponse() {
        }
        
        public CardScoreConsumeResponse(int CardScoreConsumeResult, int messageCode) {
            this.CardScoreConsumeResult = CardScoreConsumeResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CardConsumeCancel", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CardConsumeCancelRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int operateId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int operateBillId;
        
        public CardConsumeCancelRequest() {
        }
        
        public CardConsumeCancelRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int operateId, int operateBillId) {
            this.WebServiceToken = WebServiceToken;
            this.operateId = operateId;
            this.operateBillId = operateBillId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CardConsumeCancelResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CardConsumeCancelResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int CardConsumeCancelResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public CardConsumeCancelResponse() {
        }
        
        public CardConsumeCancelResponse(int CardConsumeCancelResult, int messageCode) {
            this.CardConsumeCancelResult = CardConsumeCancelResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardByBill", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetCardByBillRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int billId;
        
        public GetCardByBillRequest() {
        }
        
        public GetCardByBillRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int billId) {
            this.WebServiceToken = WebServiceToken;
            this.billId = billId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardByBillResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetCardByBillResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Quavenor.Services.WSCloud.GroupCard GetCardByBillResult;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetCardByBillResponse() {
        }
        
        public GetCardByBillResponse(Quavenor.Services.WSCloud.GroupCard GetCardByBillResult, int messageCode) {
            this.GetCardByBillResult = GetCardByBillResult;
            this.messageCode = messageCode;
        }
    }
}
