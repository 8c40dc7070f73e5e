using System;
using System.Data.SqlClient;
using System.ServiceModel;

namespace Quavenor.Services.WSCloud
{
    #region GetReturnGoodsList
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetReturnGoodsList", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetReturnGoodsListRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Nullable<System.DateTime> TransactionDate;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public System.Nullable<System.DateTime> TransactionDateTo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public int page;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 3)]
        public int pageSize;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 4)]
        public int ApproveState;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 5)]
        public int VendorId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 6)]
        public int BranchId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 7)]
        public int WarehouseId;

        public GetReturnGoodsListRequest()
        {
        }

        public GetReturnGoodsListRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId)
        {
            this.WebServiceToken = WebServiceToken;
            this.TransactionDate = TransactionDate;
            this.TransactionDateTo = TransactionDateTo;
            this.page = page;
            this.pageSize = pageSize;
            this.ApproveState = ApproveState;
            this.VendorId = VendorId;
            this.BranchId = BranchId;
            this.WarehouseId = WarehouseId;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetReturnGoodsListResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetReturnGoodsListResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader[] GetReturnGoodsListResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public int totalCount;

        public GetReturnGoodsListResponse()
        {
        }

        public GetReturnGoodsListResponse(Quavenor.Services.WSCloud.SyncInventoryTicketHeader[] GetReturnGoodsListResult, int messageCode, int totalCount)
        {
            this.GetReturnGoodsListResult = GetReturnGoodsListResult;
            this.messageCode = messageCode;
            this.totalCount = totalCount;
        }
    }
    #endregion

    #region AddSaleReturn
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "AddSaleReturn", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class AddSaleReturnRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader;

        public AddSaleReturnRequest()
        {
        }

        public AddSaleReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader)
        {
            this.WebServiceToken = WebServiceToken;
            this.syncHeader = syncHeader;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "AddSaleReturnResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class AddSaleReturnResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool AddSaleReturnResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public AddSaleReturnResponse()
        {
        }

        public AddSaleReturnResponse(bool AddSaleReturnResult, int messageCode)
        {
            this.AddSaleReturnResult = AddSaleReturnResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region EditSaleReturn
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EditSaleReturn", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class EditSaleReturnRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader;

        public EditSaleReturnRequest()
        {
        }

        public EditSaleReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader)
        {
            this.WebServiceToken = WebServiceToken;
            this.syncHeader = syncHeader;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EditSaleReturnResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class EditSaleReturnResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool EditSaleReturnResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public EditSaleReturnResponse()
        {
        }

        public EditSaleReturnResponse(bool EditSaleReturnResult, int messageCode)
        {
            this.EditSaleReturnResult = EditSaleReturnResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region DeleteSaleReturn
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteSaleReturn", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class DeleteSaleReturnRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int headerId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int userId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public System.DateTime time;

        public DeleteSaleReturnRequest()
        {
        }

        public DeleteSaleReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time)
        {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteSaleReturnResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class DeleteSaleReturnResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool DeleteSaleReturnResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public DeleteSaleReturnResponse()
        {
        }

        public DeleteSaleReturnResponse(bool DeleteSaleReturnResult, int messageCode)
        {
            this.DeleteSaleReturnResult = DeleteSaleReturnResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region GetSaleReturn
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSaleReturn", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetSaleReturnRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int headerId;

        public GetSaleReturnRequest()
        {
        }

        public GetSaleReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId)
        {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSaleReturnResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetSaleReturnResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader GetSaleReturnResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public GetSaleReturnResponse()
        {
        }

        public GetSaleReturnResponse(Quavenor.Services.WSCloud.SyncInventoryTicketHeader GetSaleReturnResult, int messageCode)
        {
            this.GetSaleReturnResult = GetSaleReturnResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region ApproveSaleReturn
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ApproveSaleReturn", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ApproveSaleReturnRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int id;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int userId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public System.DateTime time;

        public ApproveSaleReturnRequest()
        {
        }

        public ApproveSaleReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time)
        {
            this.WebServiceToken = WebServiceToken;
            this.id = id;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ApproveSaleReturnResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ApproveSaleReturnResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool ApproveSaleReturnResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public ApproveSaleReturnResponse()
        {
        }

        public ApproveSaleReturnResponse(bool ApproveSaleReturnResult, int messageCode)
        {
            this.ApproveSaleReturnResult = ApproveSaleReturnResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region ReverseSaleReturn
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ReverseSaleReturn", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ReverseSaleReturnRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int id;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int userId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public System.DateTime time;

        public ReverseSaleReturnRequest()
        {
        }

        public ReverseSaleReturnRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time)
        {
            this.WebServiceToken = WebServiceToken;
            this.id = id;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ReverseSaleReturnResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ReverseSaleReturnResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool ReverseSaleReturnResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public ReverseSaleReturnResponse()
        {
        }

        public ReverseSaleReturnResponse(bool ReverseSaleReturnResult, int messageCode)
        {
            this.ReverseSaleReturnResult = ReverseSaleReturnResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region GetSaleReturnList
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSaleReturnList", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetSaleReturnListRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Nullable<System.DateTime> TransactionDate;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public System.Nullable<System.DateTime> TransactionDateTo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public int page;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 3)]
        public int pageSize;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 4)]
        public int ApproveState;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 5)]
        public int VendorId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 6)]
        public int BranchId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 7)]
        public int WarehouseId;

        public GetSaleReturnListRequest()
        {
        }

        public GetSaleReturnListRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId)
        {
            this.WebServiceToken = WebServiceToken;
            this.TransactionDate = TransactionDate;
            this.TransactionDateTo = TransactionDateTo;
            this.page = page;
            this.pageSize = pageSize;
            this.ApproveState = ApproveState;
            this.VendorId = VendorId;
            this.BranchId = BranchId;
            this.WarehouseId = WarehouseId;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetSaleReturnListResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetSaleReturnListResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader[] GetSaleReturnListResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public int totalCount;

        public GetSaleReturnListResponse()
        {
        }

        public GetSaleReturnListResponse(Quavenor.Services.WSCloud.SyncInventoryTicketHeader[] GetSaleReturnListResult, int messageCode, int totalCount)
        {
            this.GetSaleReturnListResult = GetSaleReturnListResult;
            this.messageCode = messageCode;
            this.totalCount = totalCount;
        }
    }
    #endregion

    #region AddTransfer
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "AddTransfer", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class AddTransferRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader;

        public AddTransferRequest()
        {
        }

        public AddTransferRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader)
        {
            this.WebServiceToken = WebServiceToken;
            this.syncHeader = syncHeader;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "AddTransferResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class AddTransferResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool AddTransferResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public AddTransferResponse()
        {
        }

        public AddTransferResponse(bool AddTransferResult, int messageCode)
        {
            this.AddTransferResult = AddTransferResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region EditTransfer
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EditTransfer", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class EditTransferRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader;

        public EditTransferRequest()
        {
        }

        public EditTransferRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, Quavenor.Services.WSCloud.SyncInventoryTicketHeader syncHeader)
        {
            this.WebServiceToken = WebServiceToken;
            this.syncHeader = syncHeader;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EditTransferResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class EditTransferResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool EditTransferResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public EditTransferResponse()
        {
        }

        public EditTransferResponse(bool EditTransferResult, int messageCode)
        {
            this.EditTransferResult = EditTransferResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region DeleteTransfer
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteTransfer", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class DeleteTransferRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int headerId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int userId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public System.DateTime time;

        public DeleteTransferRequest()
        {
        }

        public DeleteTransferRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId, int userId, System.DateTime time)
        {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteTransferResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class DeleteTransferResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool DeleteTransferResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public DeleteTransferResponse()
        {
        }

        public DeleteTransferResponse(bool DeleteTransferResult, int messageCode)
        {
            this.DeleteTransferResult = DeleteTransferResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region GetTransfer
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetTransfer", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetTransferRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int headerId;

        public GetTransferRequest()
        {
        }

        public GetTransferRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int headerId)
        {
            this.WebServiceToken = WebServiceToken;
            this.headerId = headerId;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetTransferResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetTransferResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Quavenor.Services.WSCloud.SyncInventoryTicketHeader GetTransferResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        public GetTransferResponse()
        {
        }

        public GetTransferResponse(Quavenor.Services.WSCloud.SyncInventoryTicketHeader GetTransferResult, int messageCode)
        {
            this.GetTransferResult = GetTransferResult;
            this.messageCode = messageCode;
        }
    }
    #endregion

    #region ApproveTransfer
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ApproveTransfer", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ApproveTransferRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Quavenor.Services.WSCloud.WebServiceToken WebServiceToken;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int id;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int userId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public System.DateTime time;

        public ApproveTransferRequest()
        {
        }

        public ApproveTransferRequest(Quavenor.Services.WSCloud.WebServiceToken WebServiceToken, int id, int userId, System.DateTime time)
        {
            this.WebServiceToken = WebServiceToken;
            this.id = id;
            this.userId = userId;
            this.time = time;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ApproveTransferResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ApproveTransferResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool ApproveTransferResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int messageCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public string err;

        public ApproveTransferResponse()
        {
        }

        public ApproveTransferResponse(bool ApproveTransferResult, int messageCode, string err)
        {
            this.ApproveTransferResult = ApproveTransferResult;
            this.messageCode = messageCode;
            this.err = err;
        }
    }
    #endregion
}
