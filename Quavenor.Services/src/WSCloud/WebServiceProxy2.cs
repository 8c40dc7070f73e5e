namespace Quavenor.Services.WSCloud
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="GetSyncFreeCustomerByBranch", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough]
    public class GetSyncFreeCustomerByBranchRequest
    {
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        public GetSyncFreeCustomerByBranchRequest()
        {
        }

        public GetSyncFreeCustomerByBranchRequest(WebServiceToken WebServiceToken)
        {
            this.WebServiceToken = WebServiceToken;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="GetSyncFreeCustomerByBranchResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetSyncFreeCustomerByBranchResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncFreeCustomer[] GetSyncFreeCustomerByBranchResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public GetSyncFreeCustomerByBranchResponse()
        {
        }

        public GetSyncFreeCustomerByBranchResponse(SyncFreeCustomer[] GetSyncFreeCustomerByBranchResult, int messageCode)
        {
            this.GetSyncFreeCustomerByBranchResult = GetSyncFreeCustomerByBranchResult;
            this.messageCode = messageCode;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="GetSyncCustomerByBranch", WrapperNamespace="http://tempuri.org/", IsWrapped=true), DebuggerStepThrough]
    public class GetSyncCustomerByBranchRequest
    {
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        public GetSyncCustomerByBranchRequest()
        {
        }

        public GetSyncCustomerByBranchRequest(WebServiceToken WebServiceToken)
        {
            this.WebServiceToken = WebServiceToken;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="GetSyncCustomerByBranchResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetSyncCustomerByBranchResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncCustomer[] GetSyncCustomerByBranchResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public GetSyncCustomerByBranchResponse()
        {
        }

        public GetSyncCustomerByBranchResponse(SyncCustomer[] GetSyncCustomerByBranchResult, int messageCode)
        {
            this.GetSyncCustomerByBranchResult = GetSyncCustomerByBranchResult;
            this.messageCode = messageCode;
        }
    }

    [MessageContract(WrapperName="GetSyncPracticeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetSyncPracticeResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncPractice[] GetSyncPracticeResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public GetSyncPracticeResponse()
        {
        }

        public GetSyncPracticeResponse(SyncPractice[] GetSyncPracticeResult, int messageCode)
        {
            this.GetSyncPracticeResult = GetSyncPracticeResult;
            this.messageCode = messageCode;
        }
    }

    [DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="GetSyncTasteResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSyncTasteResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncTaste[] GetSyncTasteResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public GetSyncTasteResponse()
        {
        }

        public GetSyncTasteResponse(SyncTaste[] GetSyncTasteResult, int messageCode)
        {
            this.GetSyncTasteResult = GetSyncTasteResult;
            this.messageCode = messageCode;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="DownloadPadSkin", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownloadPadSkinRequest
    {
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public string skinApkName;

        public DownloadPadSkinRequest()
        {
        }

        public DownloadPadSkinRequest(WebServiceToken WebServiceToken, string skinApkName)
        {
            this.WebServiceToken = WebServiceToken;
            this.skinApkName = skinApkName;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="DownloadPadSkinResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownloadPadSkinResponse
    {
        [XmlElement(DataType="base64Binary"), MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public byte[] DownloadPadSkinResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public DownloadPadSkinResponse()
        {
        }

        public DownloadPadSkinResponse(byte[] DownloadPadSkinResult, int messageCode)
        {
            this.DownloadPadSkinResult = DownloadPadSkinResult;
            this.messageCode = messageCode;
        }
    }

    [MessageContract(WrapperName="GetBranchDishesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
    public class GetBranchDishesResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public Simple[] GetBranchDishesResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public GetBranchDishesResponse()
        {
        }

        public GetBranchDishesResponse(Simple[] GetBranchDishesResult, int messageCode)
        {
            this.GetBranchDishesResult = GetBranchDishesResult;
            this.messageCode = messageCode;
        }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="GetBranchPackageDishesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetBranchPackageDishesResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public Complex[] GetBranchPackageDishesResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=2)]
        public string errMsg;

        public GetBranchPackageDishesResponse()
        {
        }

        public GetBranchPackageDishesResponse(Complex[] GetBranchPackageDishesResult, int messageCode, string errMsg)
        {
            this.GetBranchPackageDishesResult = GetBranchPackageDishesResult;
            this.messageCode = messageCode;
            this.errMsg = errMsg;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, MessageContract(WrapperName="GetBranchPackageCategoryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class GetBranchPackageCategoryResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncPackageCategory[] GetBranchPackageCategoryResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public GetBranchPackageCategoryResponse()
        {
        }

        public GetBranchPackageCategoryResponse(SyncPackageCategory[] GetBranchPackageCategoryResult, int messageCode)
        {
            this.GetBranchPackageCategoryResult = GetBranchPackageCategoryResult;
            this.messageCode = messageCode;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="GetDishCategory", WrapperNamespace="http://tempuri.org/", IsWrapped=true), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class GetDishCategoryRequest
    {
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        public GetDishCategoryRequest()
        {
        }

        public GetDishCategoryRequest(WebServiceToken WebServiceToken)
        {
            this.WebServiceToken = WebServiceToken;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, MessageContract(WrapperName="GetDishCategoryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class GetDishCategoryResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncDishCategory[] GetDishCategoryResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public GetDishCategoryResponse()
        {
        }

        public GetDishCategoryResponse(SyncDishCategory[] GetDishCategoryResult, int messageCode)
        {
            this.GetDishCategoryResult = GetDishCategoryResult;
            this.messageCode = messageCode;
        }
    }

    [DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="GetBranchPackageDish", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetBranchPackageDishRequest
    {
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        public GetBranchPackageDishRequest()
        {
        }

        public GetBranchPackageDishRequest(WebServiceToken WebServiceToken)
        {
            this.WebServiceToken = WebServiceToken;
        }
    }

    [MessageContract(WrapperName="GetBranchPackageDishResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetBranchPackageDishResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncPackageDish[] GetBranchPackageDishResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public GetBranchPackageDishResponse()
        {
        }

        public GetBranchPackageDishResponse(SyncPackageDish[] GetBranchPackageDishResult, int messageCode)
        {
            this.GetBranchPackageDishResult = GetBranchPackageDishResult;
            this.messageCode = messageCode;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, MessageContract(WrapperName="GetBranchPackageComponent", WrapperNamespace="http://tempuri.org/", IsWrapped=true), EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetBranchPackageComponentRequest
    {
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        public GetBranchPackageComponentRequest()
        {
        }

        public GetBranchPackageComponentRequest(WebServiceToken WebServiceToken)
        {
            this.WebServiceToken = WebServiceToken;
        }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="GetBranchPackageComponentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetBranchPackageComponentResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncPackageComponent[] GetBranchPackageComponentResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public GetBranchPackageComponentResponse()
        {
        }

        public GetBranchPackageComponentResponse(SyncPackageComponent[] GetBranchPackageComponentResult, int messageCode)
        {
            this.GetBranchPackageComponentResult = GetBranchPackageComponentResult;
            this.messageCode = messageCode;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="GetCookbook", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetCookbookRequest
    {
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;

        public GetCookbookRequest()
        {
        }

        public GetCookbookRequest(WebServiceToken WebServiceToken)
        {
            this.WebServiceToken = WebServiceToken;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="GetCookbookResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetCookbookResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public Cookbook GetCookbookResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public GetCookbookResponse()
        {
        }

        public GetCookbookResponse(Cookbook GetCookbookResult, int messageCode)
        {
            this.GetCookbookResult = GetCookbookResult;
            this.messageCode = messageCode;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="GetImage", WrapperNamespace="http://tempuri.org/", IsWrapped=true), DebuggerStepThrough]
    public class GetImageRequest
    {
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public string imageName;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int file;

        public GetImageRequest()
        {
        }

        public GetImageRequest(WebServiceToken WebServiceToken, string imageName, int file)
        {
            this.WebServiceToken = WebServiceToken;
            this.imageName = imageName;
            this.file = file;
        }
    }

    [MessageContract(WrapperName="GetImageResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
    public class GetImageResponse
    {
        [XmlElement(DataType="base64Binary"), MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public byte[] GetImageResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public GetImageResponse()
        {
        }

        public GetImageResponse(byte[] GetImageResult, int messageCode)
        {
            this.GetImageResult = GetImageResult;
            this.messageCode = messageCode;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="CopyRelationDataBill", WrapperNamespace="http://tempuri.org/", IsWrapped=true), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
    public class CopyRelationDataBillRequest
    {
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBill bill;

        public CopyRelationDataBillRequest()
        {
        }

        public CopyRelationDataBillRequest(WebServiceToken WebServiceToken, SyncBill bill)
        {
            this.WebServiceToken = WebServiceToken;
            this.bill = bill;
        }
    }

    [MessageContract(WrapperName="CopyRelationDataBillResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough]
    public class CopyRelationDataBillResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public bool CopyRelationDataBillResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public CopyRelationDataBillResponse()
        {
        }

        public CopyRelationDataBillResponse(bool CopyRelationDataBillResult, int messageCode)
        {
            this.CopyRelationDataBillResult = CopyRelationDataBillResult;
            this.messageCode = messageCode;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="CopyRelationDataBillBatchWithStock", WrapperNamespace="http://tempuri.org/", IsWrapped=true), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
    public class CopyRelationDataBillBatchWithStockRequest
    {
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBill[] bills;

        public CopyRelationDataBillBatchWithStockRequest()
        {
        }

        public CopyRelationDataBillBatchWithStockRequest(WebServiceToken WebServiceToken, SyncBill[] bills)
        {
            this.WebServiceToken = WebServiceToken;
            this.bills = bills;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="CopyRelationDataBillBatchWithStockResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), DebuggerStepThrough]
    public class CopyRelationDataBillBatchWithStockResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public int[] CopyRelationDataBillBatchWithStockResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public CopyRelationDataBillBatchWithStockResponse()
        {
        }

        public CopyRelationDataBillBatchWithStockResponse(int[] CopyRelationDataBillBatchWithStockResult, int messageCode)
        {
            this.CopyRelationDataBillBatchWithStockResult = CopyRelationDataBillBatchWithStockResult;
            this.messageCode = messageCode;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, MessageContract(WrapperName="CopyRelationDataBillBatch", WrapperNamespace="http://tempuri.org/", IsWrapped=true), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class CopyRelationDataBillBatchRequest
    {
        [MessageHeader(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public SyncBill[] bills;

        public CopyRelationDataBillBatchRequest()
        {
        }

        public CopyRelationDataBillBatchRequest(WebServiceToken WebServiceToken, SyncBill[] bills)
        {
            this.WebServiceToken = WebServiceToken;
            this.bills = bills;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName="CopyRelationDataBillBatchResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true), DebuggerStepThrough]
    public class CopyRelationDataBillBatchResponse
    {
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public int[] CopyRelationDataBillBatchResult;
        [MessageBodyMember(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;

        public CopyRelationDataBillBatchResponse()
        {
        }

        public CopyRelationDataBillBatchResponse(int[] CopyRelationDataBillBatchResult, int messageCode)
        {
            this.CopyRelationDataBillBatchResult = CopyRelationDataBillBatchResult;
            this.messageCode = messageCode;
        }
    }
}
