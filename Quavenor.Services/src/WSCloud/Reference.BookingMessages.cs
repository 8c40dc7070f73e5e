namespace Quavenor.Services.WSCloud {
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetMemberCardRecordByCardNumber", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMemberCardRecordByCardNumberRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public string cardNumber;
        
        public GetMemberCardRecordByCardNumberRequest()
        {
        }
        
        public GetMemberCardRecordByCardNumberRequest(WebServiceToken WebServiceToken, string cardNumber)
        {
            this.WebServiceToken = WebServiceToken;
            this.cardNumber = cardNumber;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetMemberCardRecordByCardNumberResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMemberCardRecordByCardNumberResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public GroupCardRecord[] GetMemberCardRecordByCardNumberResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetMemberCardRecordByCardNumberResponse()
        {
        }
        
        public GetMemberCardRecordByCardNumberResponse(GroupCardRecord[] GetMemberCardRecordByCardNumberResult, int messageCode)
        {
            this.GetMemberCardRecordByCardNumberResult = GetMemberCardRecordByCardNumberResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetMemberCardRecordByPage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMemberCardRecordByPageRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public int cardId;
        
        public GetMemberCardRecordByPageRequest()
        {
        }
        
        public GetMemberCardRecordByPageRequest(WebServiceToken WebServiceToken, int cardId)
        {
            this.WebServiceToken = WebServiceToken;
            this.cardId = cardId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetMemberCardRecordByPageResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMemberCardRecordByPageResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public GroupCardRecord[] GetMemberCardRecordByPageResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetMemberCardRecordByPageResponse()
        {
        }
        
        public GetMemberCardRecordByPageResponse(GroupCardRecord[] GetMemberCardRecordByPageResult, int messageCode)
        {
            this.GetMemberCardRecordByPageResult = GetMemberCardRecordByPageResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetCardConsumeReport", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCardConsumeReportRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime startTime;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime endTime;
        
        public GetCardConsumeReportRequest()
        {
        }
        
        public GetCardConsumeReportRequest(WebServiceToken WebServiceToken, System.DateTime startTime, System.DateTime endTime)
        {
            this.WebServiceToken = WebServiceToken;
            this.startTime = startTime;
            this.endTime = endTime;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetCardConsumeReportResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCardConsumeReportResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public CardRecordReport[] GetCardConsumeReportResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetCardConsumeReportResponse()
        {
        }
        
        public GetCardConsumeReportResponse(CardRecordReport[] GetCardConsumeReportResult, int messageCode)
        {
            this.GetCardConsumeReportResult = GetCardConsumeReportResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetCardRechargeReport", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCardRechargeReportRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime startTime;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime endTime;
        
        public GetCardRechargeReportRequest()
        {
        }
        
        public GetCardRechargeReportRequest(WebServiceToken WebServiceToken, System.DateTime startTime, System.DateTime endTime)
        {
            this.WebServiceToken = WebServiceToken;
            this.startTime = startTime;
            this.endTime = endTime;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetCardRechargeReportResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCardRechargeReportResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public CardRecordReport[] GetCardRechargeReportResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetCardRechargeReportResponse()
        {
        }
        
        public GetCardRechargeReportResponse(CardRecordReport[] GetCardRechargeReportResult, int messageCode)
        {
            this.GetCardRechargeReportResult = GetCardRechargeReportResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="InsertBook", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InsertBookRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBook syncbook;
        
        public InsertBookRequest()
        {
        }
        
        public InsertBookRequest(WebServiceToken WebServiceToken, SyncBook syncbook)
        {
            this.WebServiceToken = WebServiceToken;
            this.syncbook = syncbook;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="InsertBookResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InsertBookResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBook InsertBookResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public InsertBookResponse()
        {
        }
        
        public InsertBookResponse(SyncBook InsertBookResult, int messageCode)
        {
            this.InsertBookResult = InsertBookResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="UpdateBook", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBookRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBook syncbook;
        
        public UpdateBookRequest()
        {
        }
        
        public UpdateBookRequest(WebServiceToken WebServiceToken, SyncBook syncbook)
        {
            this.WebServiceToken = WebServiceToken;
            this.syncbook = syncbook;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="UpdateBookResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBookResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBook UpdateBookResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateBookResponse()
        {
        }
        
        public UpdateBookResponse(SyncBook UpdateBookResult, int messageCode)
        {
            this.UpdateBookResult = UpdateBookResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="UpdateBookState", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBookStateRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBook syncbook;
        
        public UpdateBookStateRequest()
        {
        }
        
        public UpdateBookStateRequest(WebServiceToken WebServiceToken, SyncBook syncbook)
        {
            this.WebServiceToken = WebServiceToken;
            this.syncbook = syncbook;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="UpdateBookStateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBookStateResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public bool UpdateBookStateResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateBookStateResponse()
        {
        }
        
        public UpdateBookStateResponse(bool UpdateBookStateResult, int messageCode)
        {
            this.UpdateBookStateResult = UpdateBookStateResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="UpdateBookStateLight", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBookStateLightRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public int bookId;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int state;
        
        public UpdateBookStateLightRequest()
        {
        }
        
        public UpdateBookStateLightRequest(WebServiceToken WebServiceToken, int bookId, int state)
        {
            this.WebServiceToken = WebServiceToken;
            this.bookId = bookId;
            this.state = state;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="UpdateBookStateLightResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBookStateLightResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public bool UpdateBookStateLightResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateBookStateLightResponse()
        {
        }
        
        public UpdateBookStateLightResponse(bool UpdateBookStateLightResult, int messageCode)
        {
            this.UpdateBookStateLightResult = UpdateBookStateLightResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetAllBookByBranchIdAndDate", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllBookByBranchIdAndDateRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime date;
        
        public GetAllBookByBranchIdAndDateRequest()
        {
        }
        
        public GetAllBookByBranchIdAndDateRequest(WebServiceToken WebServiceToken, System.DateTime date)
        {
            this.WebServiceToken = WebServiceToken;
            this.date = date;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetAllBookByBranchIdAndDateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllBookByBranchIdAndDateResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBook[] GetAllBookByBranchIdAndDateResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetAllBookByBranchIdAndDateResponse()
        {
        }
        
        public GetAllBookByBranchIdAndDateResponse(SyncBook[] GetAllBookByBranchIdAndDateResult, int messageCode)
        {
            this.GetAllBookByBranchIdAndDateResult = GetAllBookByBranchIdAndDateResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetAllBookByBranchIdAndModifyDate", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllBookByBranchIdAndModifyDateRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime lastDateTime;
        
        public GetAllBookByBranchIdAndModifyDateRequest()
        {
        }
        
        public GetAllBookByBranchIdAndModifyDateRequest(WebServiceToken WebServiceToken, System.DateTime lastDateTime)
        {
            this.WebServiceToken = WebServiceToken;
            this.lastDateTime = lastDateTime;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetAllBookByBranchIdAndModifyDateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllBookByBranchIdAndModifyDateResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBook[] GetAllBookByBranchIdAndModifyDateResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetAllBookByBranchIdAndModifyDateResponse()
        {
        }
        
        public GetAllBookByBranchIdAndModifyDateResponse(SyncBook[] GetAllBookByBranchIdAndModifyDateResult, int messageCode)
        {
            this.GetAllBookByBranchIdAndModifyDateResult = GetAllBookByBranchIdAndModifyDateResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetBooks", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBooksRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime dayStart;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime dayTo;
        
        public GetBooksRequest()
        {
        }
        
        public GetBooksRequest(WebServiceToken WebServiceToken, System.DateTime dayStart, System.DateTime dayTo)
        {
            this.WebServiceToken = WebServiceToken;
            this.dayStart = dayStart;
            this.dayTo = dayTo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetBooksResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBooksResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBook[] GetBooksResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBooksResponse()
        {
        }
        
        public GetBooksResponse(SyncBook[] GetBooksResult, int messageCode)
        {
            this.GetBooksResult = GetBooksResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetBooksByBranchIdAndPhone", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBooksByBranchIdAndPhoneRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public string phone;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int page;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=2)]
        public int size;
        
        public GetBooksByBranchIdAndPhoneRequest()
        {
        }
        
        public GetBooksByBranchIdAndPhoneRequest(WebServiceToken WebServiceToken, string phone, int page, int size)
        {
            this.WebServiceToken = WebServiceToken;
            this.phone = phone;
            this.page = page;
            this.size = size;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetBooksByBranchIdAndPhoneResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBooksByBranchIdAndPhoneResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBook[] GetBooksByBranchIdAndPhoneResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBooksByBranchIdAndPhoneResponse()
        {
        }
        
        public GetBooksByBranchIdAndPhoneResponse(SyncBook[] GetBooksByBranchIdAndPhoneResult, int messageCode)
        {
            this.GetBooksByBranchIdAndPhoneResult = GetBooksByBranchIdAndPhoneResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetBookById", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBookByIdRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public int id;
        
        public GetBookByIdRequest()
        {
        }
        
        public GetBookByIdRequest(WebServiceToken WebServiceToken, int id)
        {
            this.WebServiceToken = WebServiceToken;
            this.id = id;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetBookByIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBookByIdResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBook GetBookByIdResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetBookByIdResponse()
        {
        }
        
        public GetBookByIdResponse(SyncBook GetBookByIdResult, int messageCode)
        {
            this.GetBookByIdResult = GetBookByIdResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetAllTakeOutByBranchIdAndDate", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllTakeOutByBranchIdAndDateRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime date;
        
        public GetAllTakeOutByBranchIdAndDateRequest()
        {
        }
        
        public GetAllTakeOutByBranchIdAndDateRequest(WebServiceToken WebServiceToken, System.DateTime date)
        {
            this.WebServiceToken = WebServiceToken;
            this.date = date;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetAllTakeOutByBranchIdAndDateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllTakeOutByBranchIdAndDateResponse
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncTakeOut[] GetAllTakeOutByBranchIdAndDateResult;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetAllTakeOutByBranchIdAndDateResponse()
        {
        }
        
        public GetAllTakeOutByBranchIdAndDateResponse(SyncTakeOut[] GetAllTakeOutByBranchIdAndDateResult, int messageCode)
        {
            this.GetAllTakeOutByBranchIdAndDateResult = GetAllTakeOutByBranchIdAndDateResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [DebuggerStepThrough()]
    [MessageContract(WrapperName="GetAllTakeOutByBranchIdAndFilter", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAllTakeOutByBranchIdAndFilterRequest
    {
        
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime date;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int[] states;
        
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=2)]
        public int id;
        
        public GetAllTakeOutByBranchIdAndFilterRequest()
        {
        }
        
        public GetAllTakeOutByBranchIdAndFilterRequest(WebServiceToken WebServiceToken, System.DateTime date, int[] states, int id)
        {
            this.WebServiceToken = WebServiceToken;
            this.date = date;
            this.states = states;
            this.id = id;
        }
    }
}
