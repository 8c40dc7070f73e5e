using System.ServiceModel;
using System.ComponentModel;

namespace Quavenor.Services.WSCloud
{
    #region SyncPoint
    [System.ServiceModel.MessageContractAttribute(WrapperName = "WriteSyncTime", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class WriteSyncTimeRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public SyncDataControl syncDataControl;

        public WriteSyncTimeRequest()
        {
        }

        public WriteSyncTimeRequest(WebServiceToken WebServiceToken, SyncDataControl syncDataControl)
        {
            this.WebServiceToken = WebServiceToken;
            this.syncDataControl = syncDataControl;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "WriteSyncTimeResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class WriteSyncTimeResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool WriteSyncTimeResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public WriteSyncTimeResponse()
        {
        }

        public WriteSyncTimeResponse(bool WriteSyncTimeResult, int messageCode)
        {
            this.WriteSyncTimeResult = WriteSyncTimeResult;
            this.messageCode = messageCode;
        }
    }

    #endregion

    #region CopyRelationData
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CopyRelationDataQueue", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class CopyRelationDataQueueRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public SyncQueue[] queues;

        public CopyRelationDataQueueRequest()
        {
        }

        public CopyRelationDataQueueRequest(WebServiceToken WebServiceToken, SyncQueue[] queues)
        {
            this.WebServiceToken = WebServiceToken;
            this.queues = queues;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CopyRelationDataQueueResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class CopyRelationDataQueueResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool CopyRelationDataQueueResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public CopyRelationDataQueueResponse()
        {
        }

        public CopyRelationDataQueueResponse(bool CopyRelationDataQueueResult, int messageCode)
        {
            this.CopyRelationDataQueueResult = CopyRelationDataQueueResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region SyncBillReverse
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncBillReverseToGroup", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SyncBillReverseToGroupRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public SyncBillReverse[] billreverse;

        public SyncBillReverseToGroupRequest()
        {
        }

        public SyncBillReverseToGroupRequest(WebServiceToken WebServiceToken, SyncBillReverse[] billreverse)
        {
            this.WebServiceToken = WebServiceToken;
            this.billreverse = billreverse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncBillReverseToGroupResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class SyncBillReverseToGroupResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool SyncBillReverseToGroupResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public SyncBillReverseToGroupResponse()
        {
        }

        public SyncBillReverseToGroupResponse(bool SyncBillReverseToGroupResult, int messageCode)
        {
            this.SyncBillReverseToGroupResult = SyncBillReverseToGroupResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region SyncReversePayment
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncReversePaymentToGroup", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SyncReversePaymentToGroupRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public SyncReversePayment[] reversePayments;

        public SyncReversePaymentToGroupRequest()
        {
        }

        public SyncReversePaymentToGroupRequest(WebServiceToken WebServiceToken, SyncReversePayment[] reversePayments)
        {
            this.WebServiceToken = WebServiceToken;
            this.reversePayments = reversePayments;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncReversePaymentToGroupResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class SyncReversePaymentToGroupResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool SyncReversePaymentToGroupResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public SyncReversePaymentToGroupResponse()
        {
        }

        public SyncReversePaymentToGroupResponse(bool SyncReversePaymentToGroupResult, int messageCode)
        {
            this.SyncReversePaymentToGroupResult = SyncReversePaymentToGroupResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region SyncBillCooperation
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncBillCooperationToGroup", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SyncBillCooperationToGroupRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public SyncBillCooperation[] billCooperation;

        public SyncBillCooperationToGroupRequest()
        {
        }

        public SyncBillCooperationToGroupRequest(WebServiceToken WebServiceToken, SyncBillCooperation[] billCooperation)
        {
            this.WebServiceToken = WebServiceToken;
            this.billCooperation = billCooperation;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncBillCooperationToGroupResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class SyncBillCooperationToGroupResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool SyncBillCooperationToGroupResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public SyncBillCooperationToGroupResponse()
        {
        }

        public SyncBillCooperationToGroupResponse(bool SyncBillCooperationToGroupResult, int messageCode)
        {
            this.SyncBillCooperationToGroupResult = SyncBillCooperationToGroupResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region SyncBillFree
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncBillFreeToGroup", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SyncBillFreeToGroupRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public SyncBillFree[] billFrees;

        public SyncBillFreeToGroupRequest()
        {
        }

        public SyncBillFreeToGroupRequest(WebServiceToken WebServiceToken, SyncBillFree[] billFrees)
        {
            this.WebServiceToken = WebServiceToken;
            this.billFrees = billFrees;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncBillFreeToGroupResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class SyncBillFreeToGroupResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool SyncBillFreeToGroupResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public SyncBillFreeToGroupResponse()
        {
        }

        public SyncBillFreeToGroupResponse(bool SyncBillFreeToGroupResult, int messageCode)
        {
            this.SyncBillFreeToGroupResult = SyncBillFreeToGroupResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region GetPosters
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetPostersByBranchId", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetPostersByBranchIdRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        public GetPostersByBranchIdRequest()
        {
        }

        public GetPostersByBranchIdRequest(WebServiceToken WebServiceToken)
        {
            this.WebServiceToken = WebServiceToken;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetPostersByBranchIdResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetPostersByBranchIdResponse
    {

        // 顯示海報
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public GroupPoster[] GetPostersByBranchIdResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public GetPostersByBranchIdResponse()
        {
        }

        public GetPostersByBranchIdResponse(GroupPoster[] GetPostersByBranchIdResult, int messageCode)
        {
            this.GetPostersByBranchIdResult = GetPostersByBranchIdResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region GetSurveyByBranchId
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSurveyByBranchId", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetSurveyByBranchIdRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        public GetSurveyByBranchIdRequest()
        {
        }

        public GetSurveyByBranchIdRequest(WebServiceToken WebServiceToken)
        {
            this.WebServiceToken = WebServiceToken;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSurveyByBranchIdResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetSurveyByBranchIdResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public GroupSurvey[] GetSurveyByBranchIdResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public GetSurveyByBranchIdResponse()
        {
        }

        public GetSurveyByBranchIdResponse(GroupSurvey[] GetSurveyByBranchIdResult, int messageCode)
        {
            this.GetSurveyByBranchIdResult = GetSurveyByBranchIdResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region UpdateSurveyResult
    [System.ServiceModel.MessageContractAttribute(WrapperName = "UpdateSurveyResult", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class UpdateSurveyResultRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public SurveyResult[] resultList;

        public UpdateSurveyResultRequest()
        {
        }

        public UpdateSurveyResultRequest(WebServiceToken WebServiceToken, SurveyResult[] resultList)
        {
            this.WebServiceToken = WebServiceToken;
            this.resultList = resultList;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "UpdateSurveyResultResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UpdateSurveyResultResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool UpdateSurveyResultResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public UpdateSurveyResultResponse()
        {
        }

        public UpdateSurveyResultResponse(bool UpdateSurveyResultResult, int messageCode)
        {
            this.UpdateSurveyResultResult = UpdateSurveyResultResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region T_RMDish
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncDishToGroup", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SyncDishToGroupRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Simple[] simples;

        public SyncDishToGroupRequest()
        {
        }

        public SyncDishToGroupRequest(WebServiceToken WebServiceToken, Simple[] simples)
        {
            this.WebServiceToken = WebServiceToken;
            this.simples = simples;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncDishToGroupResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class SyncDishToGroupResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool SyncDishToGroupResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public SyncDishToGroupResponse()
        {
        }

        public SyncDishToGroupResponse(bool SyncDishToGroupResult, int messageCode)
        {
            this.SyncDishToGroupResult = SyncDishToGroupResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region SyncEmployee
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncEmployeeToGroup", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SyncEmployeeToGroupRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public SyncEmployee[] syncEmployees;

        public SyncEmployeeToGroupRequest()
        {
        }

        public SyncEmployeeToGroupRequest(WebServiceToken WebServiceToken, SyncEmployee[] syncEmployees)
        {
            this.WebServiceToken = WebServiceToken;
            this.syncEmployees = syncEmployees;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncEmployeeToGroupResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class SyncEmployeeToGroupResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool SyncEmployeeToGroupResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public SyncEmployeeToGroupResponse()
        {
        }

        public SyncEmployeeToGroupResponse(bool SyncEmployeeToGroupResult, int messageCode)
        {
            this.SyncEmployeeToGroupResult = SyncEmployeeToGroupResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region SyncEmployeePwd
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncEmployeePwdToGroup", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SyncEmployeePwdToGroupRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public SyncEmployee syncEmployee;

        public SyncEmployeePwdToGroupRequest()
        {
        }

        public SyncEmployeePwdToGroupRequest(WebServiceToken WebServiceToken, SyncEmployee syncEmployee)
        {
            this.WebServiceToken = WebServiceToken;
            this.syncEmployee = syncEmployee;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncEmployeePwdToGroupResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class SyncEmployeePwdToGroupResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool SyncEmployeePwdToGroupResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public SyncEmployeePwdToGroupResponse()
        {
        }

        public SyncEmployeePwdToGroupResponse(bool SyncEmployeePwdToGroupResult, int messageCode)
        {
            this.SyncEmployeePwdToGroupResult = SyncEmployeePwdToGroupResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region GetCardDiscountRules
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetCardDiscountRules", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetCardDiscountRulesRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        public GetCardDiscountRulesRequest()
        {
        }

        public GetCardDiscountRulesRequest(WebServiceToken WebServiceToken)
        {
            this.WebServiceToken = WebServiceToken;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetCardDiscountRulesResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetCardDiscountRulesResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public DiscountRule[] GetCardDiscountRulesResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public GetCardDiscountRulesResponse()
        {
        }

        public GetCardDiscountRulesResponse(DiscountRule[] GetCardDiscountRulesResult, int messageCode)
        {
            this.GetCardDiscountRulesResult = GetCardDiscountRulesResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region GetEvaluates
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetEvaluates", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetEvaluatesRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        public GetEvaluatesRequest()
        {
        }

        public GetEvaluatesRequest(WebServiceToken WebServiceToken)
        {
            this.WebServiceToken = WebServiceToken;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetEvaluatesResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetEvaluatesResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Evaluate[] GetEvaluatesResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public GetEvaluatesResponse()
        {
        }

        public GetEvaluatesResponse(Evaluate[] GetEvaluatesResult, int messageCode)
        {
            this.GetEvaluatesResult = GetEvaluatesResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region  SyncBillEvaluates
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncBillEvaluates", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SyncBillEvaluatesRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public SyncEvaluateBill[] evaluateBills;

        public SyncBillEvaluatesRequest()
        {
        }

        public SyncBillEvaluatesRequest(WebServiceToken WebServiceToken, SyncEvaluateBill[] evaluateBills)
        {
            this.WebServiceToken = WebServiceToken;
            this.evaluateBills = evaluateBills;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SyncBillEvaluatesResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class SyncBillEvaluatesResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool SyncBillEvaluatesResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public SyncBillEvaluatesResponse()
        {
        }

        public SyncBillEvaluatesResponse(bool SyncBillEvaluatesResult, int messageCode)
        {
            this.SyncBillEvaluatesResult = SyncBillEvaluatesResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region GetBusinessHours
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetBusinessHours", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetBusinessHoursRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        public GetBusinessHoursRequest()
        {
        }

        public GetBusinessHoursRequest(WebServiceToken WebServiceToken)
        {
            this.WebServiceToken = WebServiceToken;
        }
    }
    #endregion
}
