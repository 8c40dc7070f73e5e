namespace Quavenor.Services.WSCloud {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="WSCloud.GroupService5_4_0Soap")]
    public interface GroupService5_4_0Soap {
        
        // CODEGEN: Generating message contract since message GetPurchaseListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPurchaseList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetPurchaseListResponse GetPurchaseList(Quavenor.Services.WSCloud.GetPurchaseListRequest request);
        
        // CODEGEN: Generating message contract since message GetValidPurchaseOrderListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetValidPurchaseOrderList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetValidPurchaseOrderListResponse GetValidPurchaseOrderList(Quavenor.Services.WSCloud.GetValidPurchaseOrderListRequest request);
        
        // CODEGEN: Generating message contract since message GetPurchaseOrderLineByHeaderIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPurchaseOrderLineByHeaderId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetPurchaseOrderLineByHeaderIdResponse GetPurchaseOrderLineByHeaderId(Quavenor.Services.WSCloud.GetPurchaseOrderLineByHeaderIdRequest request);
        
        // CODEGEN: Generating message contract since message AddDistributionInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddDistributionIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.AddDistributionInResponse AddDistributionIn(Quavenor.Services.WSCloud.AddDistributionInRequest request);
        
        // CODEGEN: Generating message contract since message EditDistributionInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditDistributionIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.EditDistributionInResponse EditDistributionIn(Quavenor.Services.WSCloud.EditDistributionInRequest request);
        
        // CODEGEN: Generating message contract since message DeleteDistributionInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteDistributionIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DeleteDistributionInResponse DeleteDistributionIn(Quavenor.Services.WSCloud.DeleteDistributionInRequest request);
        
        // CODEGEN: Generating message contract since message GetDistributionInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDistributionIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetDistributionInResponse GetDistributionIn(Quavenor.Services.WSCloud.GetDistributionInRequest request);
        
        // CODEGEN: Generating message contract since message ApproveDistributionInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ApproveDistributionIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ApproveDistributionInResponse ApproveDistributionIn(Quavenor.Services.WSCloud.ApproveDistributionInRequest request);
        
        // CODEGEN: Generating message contract since message ReverseDistributionInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReverseDistributionIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ReverseDistributionInResponse ReverseDistributionIn(Quavenor.Services.WSCloud.ReverseDistributionInRequest request);
        
        // CODEGEN: Generating message contract since message GetDistributionInListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDistributionInList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetDistributionInListResponse GetDistributionInList(Quavenor.Services.WSCloud.GetDistributionInListRequest request);
        
        // CODEGEN: Generating message contract since message GetSourceTicketForDistributionInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSourceTicketForDistributionIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetSourceTicketForDistributionInResponse GetSourceTicketForDistributionIn(Quavenor.Services.WSCloud.GetSourceTicketForDistributionInRequest request);
        
        // CODEGEN: Generating message contract since message GetSaleOrderLineByHeaderIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSaleOrderLineByHeaderId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetSaleOrderLineByHeaderIdResponse GetSaleOrderLineByHeaderId(Quavenor.Services.WSCloud.GetSaleOrderLineByHeaderIdRequest request);
        
        // CODEGEN: Generating message contract since message AddPurchaseInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddPurchaseIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.AddPurchaseInResponse AddPurchaseIn(Quavenor.Services.WSCloud.AddPurchaseInRequest request);
        
        // CODEGEN: Generating message contract since message EditPurchaseInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditPurchaseIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.EditPurchaseInResponse EditPurchaseIn(Quavenor.Services.WSCloud.EditPurchaseInRequest request);
        
        // CODEGEN: Generating message contract since message DeletePurchaseInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeletePurchaseIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DeletePurchaseInResponse DeletePurchaseIn(Quavenor.Services.WSCloud.DeletePurchaseInRequest request);
        
        // CODEGEN: Generating message contract since message GetPurchaseInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPurchaseIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetPurchaseInResponse GetPurchaseIn(Quavenor.Services.WSCloud.GetPurchaseInRequest request);
        
        // CODEGEN: Generating message contract since message ApprovePurchaseInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ApprovePurchaseIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ApprovePurchaseInResponse ApprovePurchaseIn(Quavenor.Services.WSCloud.ApprovePurchaseInRequest request);
        
        // CODEGEN: Generating message contract since message ReversePurchaseInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReversePurchaseIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ReversePurchaseInResponse ReversePurchaseIn(Quavenor.Services.WSCloud.ReversePurchaseInRequest request);
        
        // CODEGEN: Generating message contract since message GetPurchaseInListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPurchaseInList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetPurchaseInListResponse GetPurchaseInList(Quavenor.Services.WSCloud.GetPurchaseInListRequest request);
        
        // CODEGEN: Generating message contract since message GetSourceTicketForPurchaseInRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSourceTicketForPurchaseIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetSourceTicketForPurchaseInResponse GetSourceTicketForPurchaseIn(Quavenor.Services.WSCloud.GetSourceTicketForPurchaseInRequest request);
        
        // CODEGEN: Generating message contract since message AddAdjustmentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddAdjustment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.AddAdjustmentResponse AddAdjustment(Quavenor.Services.WSCloud.AddAdjustmentRequest request);
        
        // CODEGEN: Generating message contract since message EditAdjustmentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditAdjustment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.EditAdjustmentResponse EditAdjustment(Quavenor.Services.WSCloud.EditAdjustmentRequest request);
        
        // CODEGEN: Generating message contract since message DeleteAdjustmentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteAdjustment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DeleteAdjustmentResponse DeleteAdjustment(Quavenor.Services.WSCloud.DeleteAdjustmentRequest request);
        
        // CODEGEN: Generating message contract since message GetAdjustmentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAdjustment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAdjustmentResponse GetAdjustment(Quavenor.Services.WSCloud.GetAdjustmentRequest request);
        
        // CODEGEN: Generating message contract since message ApproveAdjustmentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ApproveAdjustment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ApproveAdjustmentResponse ApproveAdjustment(Quavenor.Services.WSCloud.ApproveAdjustmentRequest request);
        
        // CODEGEN: Generating message contract since message ReverseAdjustmentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReverseAdjustment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ReverseAdjustmentResponse ReverseAdjustment(Quavenor.Services.WSCloud.ReverseAdjustmentRequest request);
        
        // CODEGEN: Generating message contract since message GetAdjustmentListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAdjustmentList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAdjustmentListResponse GetAdjustmentList(Quavenor.Services.WSCloud.GetAdjustmentListRequest request);
        
        // CODEGEN: Generating message contract since message AddDistributionReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddDistributionReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.AddDistributionReturnResponse AddDistributionReturn(Quavenor.Services.WSCloud.AddDistributionReturnRequest request);
        
        // CODEGEN: Generating message contract since message EditDistributionReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditDistributionReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.EditDistributionReturnResponse EditDistributionReturn(Quavenor.Services.WSCloud.EditDistributionReturnRequest request);
        
        // CODEGEN: Generating message contract since message DeleteDistributionReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteDistributionReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DeleteDistributionReturnResponse DeleteDistributionReturn(Quavenor.Services.WSCloud.DeleteDistributionReturnRequest request);
        
        // CODEGEN: Generating message contract since message GetDistributionReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDistributionReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetDistributionReturnResponse GetDistributionReturn(Quavenor.Services.WSCloud.GetDistributionReturnRequest request);
        
        // CODEGEN: Generating message contract since message ApproveDistributionReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ApproveDistributionReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ApproveDistributionReturnResponse ApproveDistributionReturn(Quavenor.Services.WSCloud.ApproveDistributionReturnRequest request);
        
        // CODEGEN: Generating message contract since message ReverseDistributionReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReverseDistributionReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ReverseDistributionReturnResponse ReverseDistributionReturn(Quavenor.Services.WSCloud.ReverseDistributionReturnRequest request);
        
        // CODEGEN: Generating message contract since message GetDistributionReturnListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDistributionReturnList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetDistributionReturnListResponse GetDistributionReturnList(Quavenor.Services.WSCloud.GetDistributionReturnListRequest request);
        
        // CODEGEN: Generating message contract since message AddPurchaseReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddPurchaseReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.AddPurchaseReturnResponse AddPurchaseReturn(Quavenor.Services.WSCloud.AddPurchaseReturnRequest request);
        
        // CODEGEN: Generating message contract since message EditPurchaseReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditPurchaseReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.EditPurchaseReturnResponse EditPurchaseReturn(Quavenor.Services.WSCloud.EditPurchaseReturnRequest request);
        
        // CODEGEN: Generating message contract since message DeletePurchaseReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeletePurchaseReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DeletePurchaseReturnResponse DeletePurchaseReturn(Quavenor.Services.WSCloud.DeletePurchaseReturnRequest request);
        
        // CODEGEN: Generating message contract since message GetReturnGoodsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetReturnGoods", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetReturnGoodsResponse GetReturnGoods(Quavenor.Services.WSCloud.GetReturnGoodsRequest request);
        
        // CODEGEN: Generating message contract since message ApprovePurchaseReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ApprovePurchaseReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ApprovePurchaseReturnResponse ApprovePurchaseReturn(Quavenor.Services.WSCloud.ApprovePurchaseReturnRequest request);
        
        // CODEGEN: Generating message contract since message ReverseReturnGoodsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReverseReturnGoods", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ReverseReturnGoodsResponse ReverseReturnGoods(Quavenor.Services.WSCloud.ReverseReturnGoodsRequest request);
        
        // CODEGEN: Generating message contract since message GetReturnGoodsListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetReturnGoodsList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetReturnGoodsListResponse GetReturnGoodsList(Quavenor.Services.WSCloud.GetReturnGoodsListRequest request);
        
        // CODEGEN: Generating message contract since message AddSaleReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddSaleReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.AddSaleReturnResponse AddSaleReturn(Quavenor.Services.WSCloud.AddSaleReturnRequest request);
        
        // CODEGEN: Generating message contract since message EditSaleReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditSaleReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.EditSaleReturnResponse EditSaleReturn(Quavenor.Services.WSCloud.EditSaleReturnRequest request);
        
        // CODEGEN: Generating message contract since message DeleteSaleReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteSaleReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DeleteSaleReturnResponse DeleteSaleReturn(Quavenor.Services.WSCloud.DeleteSaleReturnRequest request);
        
        // CODEGEN: Generating message contract since message GetSaleReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSaleReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetSaleReturnResponse GetSaleReturn(Quavenor.Services.WSCloud.GetSaleReturnRequest request);
        
        // CODEGEN: Generating message contract since message ApproveSaleReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ApproveSaleReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ApproveSaleReturnResponse ApproveSaleReturn(Quavenor.Services.WSCloud.ApproveSaleReturnRequest request);
        
        // CODEGEN: Generating message contract since message ReverseSaleReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReverseSaleReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ReverseSaleReturnResponse ReverseSaleReturn(Quavenor.Services.WSCloud.ReverseSaleReturnRequest request);
        
        // CODEGEN: Generating message contract since message GetSaleReturnListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSaleReturnList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetSaleReturnListResponse GetSaleReturnList(Quavenor.Services.WSCloud.GetSaleReturnListRequest request);
        
        // CODEGEN: Generating message contract since message AddTransferRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddTransfer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.AddTransferResponse AddTransfer(Quavenor.Services.WSCloud.AddTransferRequest request);
        
        // CODEGEN: Generating message contract since message EditTransferRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditTransfer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.EditTransferResponse EditTransfer(Quavenor.Services.WSCloud.EditTransferRequest request);
        
        // CODEGEN: Generating message contract since message DeleteTransferRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteTransfer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DeleteTransferResponse DeleteTransfer(Quavenor.Services.WSCloud.DeleteTransferRequest request);
        
        // CODEGEN: Generating message contract since message GetTransferRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTransfer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetTransferResponse GetTransfer(Quavenor.Services.WSCloud.GetTransferRequest request);
        
        // CODEGEN: Generating message contract since message ApproveTransferRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ApproveTransfer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ApproveTransferResponse ApproveTransfer(Quavenor.Services.WSCloud.ApproveTransferRequest request);
        
        // CODEGEN: Generating message contract since message ReverseTransferRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReverseTransfer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ReverseTransferResponse ReverseTransfer(Quavenor.Services.WSCloud.ReverseTransferRequest request);
        
        // CODEGEN: Generating message contract since message GetTransferListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTransferList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetTransferListResponse GetTransferList(Quavenor.Services.WSCloud.GetTransferListRequest request);
        
        // CODEGEN: Generating message contract since message GetMaterialStockRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMaterialStock", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetMaterialStockResponse GetMaterialStock(Quavenor.Services.WSCloud.GetMaterialStockRequest request);
        
        // CODEGEN: Generating message contract since message GetNoticeListByBranchIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNoticeListByBranchId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetNoticeListByBranchIdResponse GetNoticeListByBranchId(Quavenor.Services.WSCloud.GetNoticeListByBranchIdRequest request);
        
        // CODEGEN: Generating message contract since message UpdateNoticeReadRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateNoticeRead", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateNoticeReadResponse UpdateNoticeRead(Quavenor.Services.WSCloud.UpdateNoticeReadRequest request);
        
        // CODEGEN: Generating message contract since message GetNoticeListByPageRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNoticeListByPage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetNoticeListByPageResponse GetNoticeListByPage(Quavenor.Services.WSCloud.GetNoticeListByPageRequest request);
        
        // CODEGEN: Generating message contract since message GetServiceListByBranchIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServiceListByBranchId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetServiceListByBranchIdResponse GetServiceListByBranchId(Quavenor.Services.WSCloud.GetServiceListByBranchIdRequest request);
        
        // CODEGEN: Generating message contract since message EvaluateServiceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EvaluateService", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.EvaluateServiceResponse EvaluateService(Quavenor.Services.WSCloud.EvaluateServiceRequest request);
        
        // CODEGEN: Generating message contract since message DeleteServiceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteService", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DeleteServiceResponse DeleteService(Quavenor.Services.WSCloud.DeleteServiceRequest request);
        
        // CODEGEN: Generating message contract since message UpdateBranchPrintSettingRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateBranchPrintSetting", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateBranchPrintSettingResponse UpdateBranchPrintSetting(Quavenor.Services.WSCloud.UpdateBranchPrintSettingRequest request);
        
        // CODEGEN: Generating message contract since message DownLoadByPrintRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DownLoadByPrint", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DownLoadByPrintResponse DownLoadByPrint(Quavenor.Services.WSCloud.DownLoadByPrintRequest request);
        
        // CODEGEN: Generating message contract since message SyncSoftVersionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncSoftVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SyncSoftVersionResponse SyncSoftVersion(Quavenor.Services.WSCloud.SyncSoftVersionRequest request);
        
        // CODEGEN: Generating message contract since message GetSyncCooperationByBranchRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSyncCooperationByBranch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetSyncCooperationByBranchResponse GetSyncCooperationByBranch(Quavenor.Services.WSCloud.GetSyncCooperationByBranchRequest request);
        
        // CODEGEN: Generating message contract since message GetSyncFreeCustomerByBranchRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSyncFreeCustomerByBranch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetSyncFreeCustomerByBranchResponse GetSyncFreeCustomerByBranch(Quavenor.Services.WSCloud.GetSyncFreeCustomerByBranchRequest request);
        
        // CODEGEN: Generating message contract since message GetSyncCustomerByBranchRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSyncCustomerByBranch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetSyncCustomerByBranchResponse GetSyncCustomerByBranch(Quavenor.Services.WSCloud.GetSyncCustomerByBranchRequest request);
        
        // CODEGEN: Generating message contract since message GetSyncPracticeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSyncPractice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetSyncPracticeResponse GetSyncPractice(Quavenor.Services.WSCloud.GetSyncPracticeRequest request);
        
        // CODEGEN: Generating message contract since message GetSyncTasteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSyncTaste", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetSyncTasteResponse GetSyncTaste(Quavenor.Services.WSCloud.GetSyncTasteRequest request);
        
        // CODEGEN: Generating message contract since message DownloadPadSkinRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DownloadPadSkin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DownloadPadSkinResponse DownloadPadSkin(Quavenor.Services.WSCloud.DownloadPadSkinRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchDishesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchDishes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchDishesResponse GetBranchDishes(Quavenor.Services.WSCloud.GetBranchDishesRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchPackageDishesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchPackageDishes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchPackageDishesResponse GetBranchPackageDishes(Quavenor.Services.WSCloud.GetBranchPackageDishesRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchPackageCategoryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchPackageCategory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchPackageCategoryResponse GetBranchPackageCategory(Quavenor.Services.WSCloud.GetBranchPackageCategoryRequest request);
        
        // CODEGEN: Generating message contract since message GetDishCategoryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDishCategory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetDishCategoryResponse GetDishCategory(Quavenor.Services.WSCloud.GetDishCategoryRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchPackageDishRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchPackageDish", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchPackageDishResponse GetBranchPackageDish(Quavenor.Services.WSCloud.GetBranchPackageDishRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchPackageComponentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchPackageComponent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchPackageComponentResponse GetBranchPackageComponent(Quavenor.Services.WSCloud.GetBranchPackageComponentRequest request);
        
        // CODEGEN: Generating message contract since message GetCookbookRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCookbook", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetCookbookResponse GetCookbook(Quavenor.Services.WSCloud.GetCookbookRequest request);
        
        // CODEGEN: Generating message contract since message GetImageRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetImage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetImageResponse GetImage(Quavenor.Services.WSCloud.GetImageRequest request);
        
        // CODEGEN: Generating message contract since message CopyRelationDataBillRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CopyRelationDataBill", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.CopyRelationDataBillResponse CopyRelationDataBill(Quavenor.Services.WSCloud.CopyRelationDataBillRequest request);
        
        // CODEGEN: Generating message contract since message CopyRelationDataBillBatchWithStockRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CopyRelationDataBillBatchWithStock", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.CopyRelationDataBillBatchWithStockResponse CopyRelationDataBillBatchWithStock(Quavenor.Services.WSCloud.CopyRelationDataBillBatchWithStockRequest request);
        
        // CODEGEN: Generating message contract since message CopyRelationDataBillBatchRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CopyRelationDataBillBatch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.CopyRelationDataBillBatchResponse CopyRelationDataBillBatch(Quavenor.Services.WSCloud.CopyRelationDataBillBatchRequest request);
        
        // CODEGEN: Generating message contract since message WriteSyncTimeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/WriteSyncTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.WriteSyncTimeResponse WriteSyncTime(Quavenor.Services.WSCloud.WriteSyncTimeRequest request);
        
        // CODEGEN: Generating message contract since message CopyRelationDataQueueRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CopyRelationDataQueue", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.CopyRelationDataQueueResponse CopyRelationDataQueue(Quavenor.Services.WSCloud.CopyRelationDataQueueRequest request);
        
        // CODEGEN: Generating message contract since message SyncBillReverseToGroupRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncBillReverseToGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SyncBillReverseToGroupResponse SyncBillReverseToGroup(Quavenor.Services.WSCloud.SyncBillReverseToGroupRequest request);
        
        // CODEGEN: Generating message contract since message SyncReversePaymentToGroupRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncReversePaymentToGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SyncReversePaymentToGroupResponse SyncReversePaymentToGroup(Quavenor.Services.WSCloud.SyncReversePaymentToGroupRequest request);
        
        // CODEGEN: Generating message contract since message SyncBillCooperationToGroupRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncBillCooperationToGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SyncBillCooperationToGroupResponse SyncBillCooperationToGroup(Quavenor.Services.WSCloud.SyncBillCooperationToGroupRequest request);
        
        // CODEGEN: Generating message contract since message SyncBillFreeToGroupRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncBillFreeToGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SyncBillFreeToGroupResponse SyncBillFreeToGroup(Quavenor.Services.WSCloud.SyncBillFreeToGroupRequest request);
        
        // CODEGEN: Generating message contract since message GetPostersByBranchIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPostersByBranchId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetPostersByBranchIdResponse GetPostersByBranchId(Quavenor.Services.WSCloud.GetPostersByBranchIdRequest request);
        
        // CODEGEN: Generating message contract since message GetSurveyByBranchIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSurveyByBranchId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetSurveyByBranchIdResponse GetSurveyByBranchId(Quavenor.Services.WSCloud.GetSurveyByBranchIdRequest request);
        
        // CODEGEN: Generating message contract since message UpdateSurveyResultRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateSurveyResult", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateSurveyResultResponse UpdateSurveyResult(Quavenor.Services.WSCloud.UpdateSurveyResultRequest request);
        
        // CODEGEN: Generating message contract since message SyncDishToGroupRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncDishToGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SyncDishToGroupResponse SyncDishToGroup(Quavenor.Services.WSCloud.SyncDishToGroupRequest request);
        
        // CODEGEN: Generating message contract since message SyncEmployeeToGroupRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncEmployeeToGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SyncEmployeeToGroupResponse SyncEmployeeToGroup(Quavenor.Services.WSCloud.SyncEmployeeToGroupRequest request);
        
        // CODEGEN: Generating message contract since message SyncEmployeePwdToGroupRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncEmployeePwdToGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SyncEmployeePwdToGroupResponse SyncEmployeePwdToGroup(Quavenor.Services.WSCloud.SyncEmployeePwdToGroupRequest request);
        
        // CODEGEN: Generating message contract since message GetCardDiscountRulesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCardDiscountRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetCardDiscountRulesResponse GetCardDiscountRules(Quavenor.Services.WSCloud.GetCardDiscountRulesRequest request);
        
        // CODEGEN: Generating message contract since message GetEvaluatesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetEvaluates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetEvaluatesResponse GetEvaluates(Quavenor.Services.WSCloud.GetEvaluatesRequest request);
        
        // CODEGEN: Generating message contract since message SyncBillEvaluatesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncBillEvaluates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SyncBillEvaluatesResponse SyncBillEvaluates(Quavenor.Services.WSCloud.SyncBillEvaluatesRequest request);
        
        // CODEGEN: Generating message contract since message GetBusinessHoursRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBusinessHours", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBusinessHoursResponse GetBusinessHours(Quavenor.Services.WSCloud.GetBusinessHoursRequest request);
        
        // CODEGEN: Generating message contract since message GetBaseDataPaymentTypeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBaseDataPaymentType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBaseDataPaymentTypeResponse GetBaseDataPaymentType(Quavenor.Services.WSCloud.GetBaseDataPaymentTypeRequest request);
        
        // CODEGEN: Generating message contract since message GetBaseBranchPaymentTypeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBaseBranchPaymentType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBaseBranchPaymentTypeResponse GetBaseBranchPaymentType(Quavenor.Services.WSCloud.GetBaseBranchPaymentTypeRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchPaymentTypeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchPaymentType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchPaymentTypeResponse GetBranchPaymentType(Quavenor.Services.WSCloud.GetBranchPaymentTypeRequest request);
        
        // CODEGEN: Generating message contract since message DownloadBillWithTotalRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DownloadBillWithTotal", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DownloadBillWithTotalResponse DownloadBillWithTotal(Quavenor.Services.WSCloud.DownloadBillWithTotalRequest request);
        
        // CODEGEN: Generating message contract since message DownloadBillRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DownloadBill", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DownloadBillResponse DownloadBill(Quavenor.Services.WSCloud.DownloadBillRequest request);
        
        // CODEGEN: Generating message contract since message DownloadBillByIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DownloadBillById", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DownloadBillByIdResponse DownloadBillById(Quavenor.Services.WSCloud.DownloadBillByIdRequest request);
        
        // CODEGEN: Generating message contract since message SyncCustomPrintBillsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncCustomPrintBills", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SyncCustomPrintBillsResponse SyncCustomPrintBills(Quavenor.Services.WSCloud.SyncCustomPrintBillsRequest request);
        
        // CODEGEN: Generating message contract since message SendSMSRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendSMS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SendSMSResponse SendSMS(Quavenor.Services.WSCloud.SendSMSRequest request);
        
        // CODEGEN: Generating message contract since message SendSMSByBookOKRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendSMSByBookOK", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SendSMSByBookOKResponse SendSMSByBookOK(Quavenor.Services.WSCloud.SendSMSByBookOKRequest request);
        
        // CODEGEN: Generating message contract since message SendSMSByQueueOKRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendSMSByQueueOK", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SendSMSByQueueOKResponse SendSMSByQueueOK(Quavenor.Services.WSCloud.SendSMSByQueueOKRequest request);
        
        // CODEGEN: Generating message contract since message GetCustomerByIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCustomerById", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetCustomerByIdResponse GetCustomerById(Quavenor.Services.WSCloud.GetCustomerByIdRequest request);
        
        // CODEGEN: Generating message contract since message GetCustomerByPhoneAndNameRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCustomerByPhoneAndName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetCustomerByPhoneAndNameResponse GetCustomerByPhoneAndName(Quavenor.Services.WSCloud.GetCustomerByPhoneAndNameRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchRealTimeDataRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchRealTimeData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchRealTimeDataResponse GetBranchRealTimeData(Quavenor.Services.WSCloud.GetBranchRealTimeDataRequest request);
        
        // CODEGEN: Generating message contract since message GetQueueByDateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetQueueByDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetQueueByDateResponse GetQueueByDate(Quavenor.Services.WSCloud.GetQueueByDateRequest request);
        
        // CODEGEN: Generating message contract since message GetQueueByModifyTimeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetQueueByModifyTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetQueueByModifyTimeResponse GetQueueByModifyTime(Quavenor.Services.WSCloud.GetQueueByModifyTimeRequest request);
        
        // CODEGEN: Generating message contract since message InsertQueueRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InsertQueue", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.InsertQueueResponse InsertQueue(Quavenor.Services.WSCloud.InsertQueueRequest request);
        
        // CODEGEN: Generating message contract since message UpdateQueueStateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateQueueState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateQueueStateResponse UpdateQueueState(Quavenor.Services.WSCloud.UpdateQueueStateRequest request);
        
        // CODEGEN: Generating message contract since message GetAllMBillByBranchIdAndDateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllMBillByBranchIdAndDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAllMBillByBranchIdAndDateResponse GetAllMBillByBranchIdAndDate(Quavenor.Services.WSCloud.GetAllMBillByBranchIdAndDateRequest request);
        
        // CODEGEN: Generating message contract since message GetAllMBillByBranchIdAndMidifyTimeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllMBillByBranchIdAndMidifyTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAllMBillByBranchIdAndMidifyTimeResponse GetAllMBillByBranchIdAndMidifyTime(Quavenor.Services.WSCloud.GetAllMBillByBranchIdAndMidifyTimeRequest request);
        
        // CODEGEN: Generating message contract since message UpdateMBillStateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateMBillState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateMBillStateResponse UpdateMBillState(Quavenor.Services.WSCloud.UpdateMBillStateRequest request);
        
        // CODEGEN: Generating message contract since message UpdateMBillPrintCountRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateMBillPrintCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateMBillPrintCountResponse UpdateMBillPrintCount(Quavenor.Services.WSCloud.UpdateMBillPrintCountRequest request);
        
        // CODEGEN: Generating message contract since message RegistBranchRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegistBranch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.RegistBranchResponse RegistBranch(Quavenor.Services.WSCloud.RegistBranchRequest request);
        
        // CODEGEN: Generating message contract since message GetMaterialBaseInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMaterialBaseInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetMaterialBaseInfoResponse GetMaterialBaseInfo(Quavenor.Services.WSCloud.GetMaterialBaseInfoRequest request);
        
        // CODEGEN: Generating message contract since message GetMaterialForSaleReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMaterialForSaleReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetMaterialForSaleReturnResponse GetMaterialForSaleReturn(Quavenor.Services.WSCloud.GetMaterialForSaleReturnRequest request);
        
        // CODEGEN: Generating message contract since message GetAllMaterialRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllMaterial", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAllMaterialResponse GetAllMaterial(Quavenor.Services.WSCloud.GetAllMaterialRequest request);
        
        // CODEGEN: Generating message contract since message GetAllAdjustMaterialRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllAdjustMaterial", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAllAdjustMaterialResponse GetAllAdjustMaterial(Quavenor.Services.WSCloud.GetAllAdjustMaterialRequest request);
        
        // CODEGEN: Generating message contract since message GetAllMaterialCategoryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllMaterialCategory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAllMaterialCategoryResponse GetAllMaterialCategory(Quavenor.Services.WSCloud.GetAllMaterialCategoryRequest request);
        
        // CODEGEN: Generating message contract since message GetWarehouseByBranchIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWarehouseByBranchId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetWarehouseByBranchIdResponse GetWarehouseByBranchId(Quavenor.Services.WSCloud.GetWarehouseByBranchIdRequest request);
        
        // CODEGEN: Generating message contract since message GetVendorListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVendorList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetVendorListResponse GetVendorList(Quavenor.Services.WSCloud.GetVendorListRequest request);
        
        // CODEGEN: Generating message contract since message AddPurchaseRequisitionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddPurchaseRequisition", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.AddPurchaseRequisitionResponse AddPurchaseRequisition(Quavenor.Services.WSCloud.AddPurchaseRequisitionRequest request);
        
        // CODEGEN: Generating message contract since message EditPurchaseRequisitionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditPurchaseRequisition", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.EditPurchaseRequisitionResponse EditPurchaseRequisition(Quavenor.Services.WSCloud.EditPurchaseRequisitionRequest request);
        
        // CODEGEN: Generating message contract since message DeletePurchaseRequisitionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeletePurchaseRequisition", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DeletePurchaseRequisitionResponse DeletePurchaseRequisition(Quavenor.Services.WSCloud.DeletePurchaseRequisitionRequest request);
        
        // CODEGEN: Generating message contract since message GetPurchaseRequisitionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPurchaseRequisition", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetPurchaseRequisitionResponse GetPurchaseRequisition(Quavenor.Services.WSCloud.GetPurchaseRequisitionRequest request);
        
        // CODEGEN: Generating message contract since message GetPurchaseRequisitionListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPurchaseRequisitionList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetPurchaseRequisitionListResponse GetPurchaseRequisitionList(Quavenor.Services.WSCloud.GetPurchaseRequisitionListRequest request);
        
        // CODEGEN: Generating message contract since message GetValidPurchaseRequisitionListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetValidPurchaseRequisitionList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetValidPurchaseRequisitionListResponse GetValidPurchaseRequisitionList(Quavenor.Services.WSCloud.GetValidPurchaseRequisitionListRequest request);
        
        // CODEGEN: Generating message contract since message GetPurchaseRequisitionLineByHeaderIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPurchaseRequisitionLineByHeaderId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetPurchaseRequisitionLineByHeaderIdResponse GetPurchaseRequisitionLineByHeaderId(Quavenor.Services.WSCloud.GetPurchaseRequisitionLineByHeaderIdRequest request);
        
        // CODEGEN: Generating message contract since message AddPurchaseRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddPurchase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.AddPurchaseResponse AddPurchase(Quavenor.Services.WSCloud.AddPurchaseRequest request);
        
        // CODEGEN: Generating message contract since message EditPurchaseRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditPurchase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.EditPurchaseResponse EditPurchase(Quavenor.Services.WSCloud.EditPurchaseRequest request);
        
        // CODEGEN: Generating message contract since message DeletePurchaseRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeletePurchase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DeletePurchaseResponse DeletePurchase(Quavenor.Services.WSCloud.DeletePurchaseRequest request);
        
        // CODEGEN: Generating message contract since message GetPurchaseRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPurchase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetPurchaseResponse GetPurchase(Quavenor.Services.WSCloud.GetPurchaseRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchEmpByLoginInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchEmpByLoginInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchEmpByLoginInfoResponse GetBranchEmpByLoginInfo(Quavenor.Services.WSCloud.GetBranchEmpByLoginInfoRequest request);
        
        // CODEGEN: Generating message contract since message GetPromotionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPromotions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetPromotionsResponse GetPromotions(Quavenor.Services.WSCloud.GetPromotionsRequest request);
        
        // CODEGEN: Generating message contract since message GetPaymentTypeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPaymentType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetPaymentTypeResponse GetPaymentType(Quavenor.Services.WSCloud.GetPaymentTypeRequest request);
        
        // CODEGEN: Generating message contract since message GetAllErrorRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllError", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAllErrorResponse GetAllError(Quavenor.Services.WSCloud.GetAllErrorRequest request);
        
        // CODEGEN: Generating message contract since message CheckConnectionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckConnection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.CheckConnectionResponse CheckConnection(Quavenor.Services.WSCloud.CheckConnectionRequest request);
        
        // CODEGEN: Generating message contract since message GetMemberByIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMemberById", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetMemberByIdResponse GetMemberById(Quavenor.Services.WSCloud.GetMemberByIdRequest request);
        
        // CODEGEN: Generating message contract since message CheckMemberByPhoneRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckMemberByPhone", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.CheckMemberByPhoneResponse CheckMemberByPhone(Quavenor.Services.WSCloud.CheckMemberByPhoneRequest request);
        
        // CODEGEN: Generating message contract since message GetMemberByNameRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMemberByName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetMemberByNameResponse GetMemberByName(Quavenor.Services.WSCloud.GetMemberByNameRequest request);
        
        // CODEGEN: Generating message contract since message GetByNameAndPhoneRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetByNameAndPhone", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetByNameAndPhoneResponse GetByNameAndPhone(Quavenor.Services.WSCloud.GetByNameAndPhoneRequest request);
        
        // CODEGEN: Generating message contract since message CheckMemberRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.CheckMemberResponse CheckMember(Quavenor.Services.WSCloud.CheckMemberRequest request);
        
        // CODEGEN: Generating message contract since message GetBirthdayMemberRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBirthdayMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBirthdayMemberResponse GetBirthdayMember(Quavenor.Services.WSCloud.GetBirthdayMemberRequest request);
        
        // CODEGEN: Generating message contract since message EnableMemberRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnableMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.EnableMemberResponse EnableMember(Quavenor.Services.WSCloud.EnableMemberRequest request);
        
        // CODEGEN: Generating message contract since message DisableMemberRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DisableMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.DisableMemberResponse DisableMember(Quavenor.Services.WSCloud.DisableMemberRequest request);
        
        // CODEGEN: Generating message contract since message SaveMemberRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SaveMemberResponse SaveMember(Quavenor.Services.WSCloud.SaveMemberRequest request);
        
        // CODEGEN: Generating message contract since message SaveMemberReturnRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveMemberReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SaveMemberReturnResponse SaveMemberReturn(Quavenor.Services.WSCloud.SaveMemberReturnRequest request);
        
        // CODEGEN: Generating message contract since message UpdateMemberRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateMemberResponse UpdateMember(Quavenor.Services.WSCloud.UpdateMemberRequest request);
        
        // CODEGEN: Generating message contract since message GetAllMemberRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAllMemberResponse GetAllMember(Quavenor.Services.WSCloud.GetAllMemberRequest request);
        
        // CODEGEN: Generating message contract since message GetMemberCardCategoryByIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMemberCardCategoryById", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetMemberCardCategoryByIdResponse GetMemberCardCategoryById(Quavenor.Services.WSCloud.GetMemberCardCategoryByIdRequest request);
        
        // CODEGEN: Generating message contract since message GetAllMemberCardCategoryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllMemberCardCategory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAllMemberCardCategoryResponse GetAllMemberCardCategory(Quavenor.Services.WSCloud.GetAllMemberCardCategoryRequest request);
        
        // CODEGEN: Generating message contract since message GetGroupCardCategoryByIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetGroupCardCategoryById", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetGroupCardCategoryByIdResponse GetGroupCardCategoryById(Quavenor.Services.WSCloud.GetGroupCardCategoryByIdRequest request);
        
        // CODEGEN: Generating message contract since message ConsumeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Consume", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ConsumeResponse Consume(Quavenor.Services.WSCloud.ConsumeRequest request);
        
        // CODEGEN: Generating message contract since message OpenMemberCardRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/OpenMemberCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.OpenMemberCardResponse OpenMemberCard(Quavenor.Services.WSCloud.OpenMemberCardRequest request);
        
        // CODEGEN: Generating message contract since message ModifyMemberCardRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ModifyMemberCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ModifyMemberCardResponse ModifyMemberCard(Quavenor.Services.WSCloud.ModifyMemberCardRequest request);
        
        // CODEGEN: Generating message contract since message RechargeMemberCardRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RechargeMemberCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.RechargeMemberCardResponse RechargeMemberCard(Quavenor.Services.WSCloud.RechargeMemberCardRequest request);
        
        // CODEGEN: Generating message contract since message RechargeGroupCardRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RechargeGroupCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.RechargeGroupCardResponse RechargeGroupCard(Quavenor.Services.WSCloud.RechargeGroupCardRequest request);
        
        // CODEGEN: Generating message contract since message FreezeMemberCardRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FreezeMemberCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.FreezeMemberCardResponse FreezeMemberCard(Quavenor.Services.WSCloud.FreezeMemberCardRequest request);
        
        // CODEGEN: Generating message contract since message UnFreezeMemberCardRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UnFreezeMemberCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UnFreezeMemberCardResponse UnFreezeMemberCard(Quavenor.Services.WSCloud.UnFreezeMemberCardRequest request);
        
        // CODEGEN: Generating message contract since message UnsubscribeMemberCardRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UnsubscribeMemberCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UnsubscribeMemberCardResponse UnsubscribeMemberCard(Quavenor.Services.WSCloud.UnsubscribeMemberCardRequest request);
        
        // CODEGEN: Generating message contract since message ReportLostMemberCardRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReportLostMemberCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ReportLostMemberCardResponse ReportLostMemberCard(Quavenor.Services.WSCloud.ReportLostMemberCardRequest request);
        
        // CODEGEN: Generating message contract since message ReuseLostMemberCardRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReuseLostMemberCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ReuseLostMemberCardResponse ReuseLostMemberCard(Quavenor.Services.WSCloud.ReuseLostMemberCardRequest request);
        
        // CODEGEN: Generating message contract since message TransferMemberRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TransferMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.TransferMemberResponse TransferMember(Quavenor.Services.WSCloud.TransferMemberRequest request);
        
        // CODEGEN: Generating message contract since message TransferAccountRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TransferAccount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.TransferAccountResponse TransferAccount(Quavenor.Services.WSCloud.TransferAccountRequest request);
        
        // CODEGEN: Generating message contract since message ChangePasswordRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangePassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ChangePasswordResponse ChangePassword(Quavenor.Services.WSCloud.ChangePasswordRequest request);
        
        // CODEGEN: Generating message contract since message ClearPasswordRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ClearPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.ClearPasswordResponse ClearPassword(Quavenor.Services.WSCloud.ClearPasswordRequest request);
        
        // CODEGEN: Generating message contract since message MakeUpInvoiceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MakeUpInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.MakeUpInvoiceResponse MakeUpInvoice(Quavenor.Services.WSCloud.MakeUpInvoiceRequest request);
        
        // CODEGEN: Generating message contract since message GetMemberCardByMemberIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMemberCardByMemberId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetMemberCardByMemberIdResponse GetMemberCardByMemberId(Quavenor.Services.WSCloud.GetMemberCardByMemberIdRequest request);
        
        // CODEGEN: Generating message contract since message GetCardByNumberRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCardByNumber", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetCardByNumberResponse GetCardByNumber(Quavenor.Services.WSCloud.GetCardByNumberRequest request);
        
        // CODEGEN: Generating message contract since message GetCardByPageRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCardByPage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetCardByPageResponse GetCardByPage(Quavenor.Services.WSCloud.GetCardByPageRequest request);
        
        // CODEGEN: Generating message contract since message GetShortCardByNumberRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetShortCardByNumber", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetShortCardByNumberResponse GetShortCardByNumber(Quavenor.Services.WSCloud.GetShortCardByNumberRequest request);
        
        // CODEGEN: Generating message contract since message CardConsumeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CardConsume", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.CardConsumeResponse CardConsume(Quavenor.Services.WSCloud.CardConsumeRequest request);
        
        // CODEGEN: Generating message contract since message CardConsume2Request has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CardConsume2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.CardConsume2Response CardConsume2(Quavenor.Services.WSCloud.CardConsume2Request request);
        
        // CODEGEN: Generating message contract since message CardScoreConsumeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CardScoreConsume", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.CardScoreConsumeResponse CardScoreConsume(Quavenor.Services.WSCloud.CardScoreConsumeRequest request);
        
        // CODEGEN: Generating message contract since message CardConsumeCancelRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CardConsumeCancel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.CardConsumeCancelResponse CardConsumeCancel(Quavenor.Services.WSCloud.CardConsumeCancelRequest request);
        
        // CODEGEN: Generating message contract since message GetCardByBillRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCardByBill", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetCardByBillResponse GetCardByBill(Quavenor.Services.WSCloud.GetCardByBillRequest request);
        
        // CODEGEN: Generating message contract since message GetMemberCardRecordByCardNumberRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMemberCardRecordByCardNumber", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetMemberCardRecordByCardNumberResponse GetMemberCardRecordByCardNumber(Quavenor.Services.WSCloud.GetMemberCardRecordByCardNumberRequest request);
        
        // CODEGEN: Generating message contract since message GetMemberCardRecordByPageRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMemberCardRecordByPage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetMemberCardRecordByPageResponse GetMemberCardRecordByPage(Quavenor.Services.WSCloud.GetMemberCardRecordByPageRequest request);
        
        // CODEGEN: Generating message contract since message GetCardConsumeReportRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCardConsumeReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetCardConsumeReportResponse GetCardConsumeReport(Quavenor.Services.WSCloud.GetCardConsumeReportRequest request);
        
        // CODEGEN: Generating message contract since message GetCardRechargeReportRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCardRechargeReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetCardRechargeReportResponse GetCardRechargeReport(Quavenor.Services.WSCloud.GetCardRechargeReportRequest request);
        
        // CODEGEN: Generating message contract since message InsertBookRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InsertBook", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.InsertBookResponse InsertBook(Quavenor.Services.WSCloud.InsertBookRequest request);
        
        // CODEGEN: Generating message contract since message UpdateBookRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateBook", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateBookResponse UpdateBook(Quavenor.Services.WSCloud.UpdateBookRequest request);
        
        // CODEGEN: Generating message contract since message UpdateBookStateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateBookState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateBookStateResponse UpdateBookState(Quavenor.Services.WSCloud.UpdateBookStateRequest request);
        
        // CODEGEN: Generating message contract since message UpdateBookStateLightRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateBookStateLight", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateBookStateLightResponse UpdateBookStateLight(Quavenor.Services.WSCloud.UpdateBookStateLightRequest request);
        
        // CODEGEN: Generating message contract since message GetAllBookByBranchIdAndDateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllBookByBranchIdAndDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAllBookByBranchIdAndDateResponse GetAllBookByBranchIdAndDate(Quavenor.Services.WSCloud.GetAllBookByBranchIdAndDateRequest request);
        
        // CODEGEN: Generating message contract since message GetAllBookByBranchIdAndModifyDateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllBookByBranchIdAndModifyDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAllBookByBranchIdAndModifyDateResponse GetAllBookByBranchIdAndModifyDate(Quavenor.Services.WSCloud.GetAllBookByBranchIdAndModifyDateRequest request);
        
        // CODEGEN: Generating message contract since message GetBooksRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBooks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBooksResponse GetBooks(Quavenor.Services.WSCloud.GetBooksRequest request);
        
        // CODEGEN: Generating message contract since message GetBooksByBranchIdAndPhoneRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBooksByBranchIdAndPhone", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBooksByBranchIdAndPhoneResponse GetBooksByBranchIdAndPhone(Quavenor.Services.WSCloud.GetBooksByBranchIdAndPhoneRequest request);
        
        // CODEGEN: Generating message contract since message GetBookByIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBookById", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBookByIdResponse GetBookById(Quavenor.Services.WSCloud.GetBookByIdRequest request);
        
        // CODEGEN: Generating message contract since message GetAllTakeOutByBranchIdAndDateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllTakeOutByBranchIdAndDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAllTakeOutByBranchIdAndDateResponse GetAllTakeOutByBranchIdAndDate(Quavenor.Services.WSCloud.GetAllTakeOutByBranchIdAndDateRequest request);
        
        // CODEGEN: Generating message contract since message GetAllTakeOutByBranchIdAndFilterRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllTakeOutByBranchIdAndFilter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetAllTakeOutByBranchIdAndFilterResponse GetAllTakeOutByBranchIdAndFilter(Quavenor.Services.WSCloud.GetAllTakeOutByBranchIdAndFilterRequest request);
        
        // CODEGEN: Generating message contract since message InsertTakeOutRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InsertTakeOut", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.InsertTakeOutResponse InsertTakeOut(Quavenor.Services.WSCloud.InsertTakeOutRequest request);
        
        // CODEGEN: Generating message contract since message UpdateTakeOutStateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateTakeOutState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateTakeOutStateResponse UpdateTakeOutState(Quavenor.Services.WSCloud.UpdateTakeOutStateRequest request);
        
        // CODEGEN: Generating message contract since message UpdateTakeOutRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateTakeOut", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateTakeOutResponse UpdateTakeOut(Quavenor.Services.WSCloud.UpdateTakeOutRequest request);
        
        // CODEGEN: Generating message contract since message SaveTempDishRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveTempDish", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SaveTempDishResponse SaveTempDish(Quavenor.Services.WSCloud.SaveTempDishRequest request);
        
        // CODEGEN: Generating message contract since message SaveTempPackagesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveTempPackages", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.SaveTempPackagesResponse SaveTempPackages(Quavenor.Services.WSCloud.SaveTempPackagesRequest request);
        
        // CODEGEN: Generating message contract since message UpdateRealTimeFoodRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateRealTimeFood", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateRealTimeFoodResponse UpdateRealTimeFood(Quavenor.Services.WSCloud.UpdateRealTimeFoodRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchDepartmentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchDepartment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchDepartmentResponse GetBranchDepartment(Quavenor.Services.WSCloud.GetBranchDepartmentRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchEmployeeListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchEmployeeList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchEmployeeListResponse GetBranchEmployeeList(Quavenor.Services.WSCloud.GetBranchEmployeeListRequest request);
        
        // CODEGEN: Generating message contract since message GetVersionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetVersionResponse GetVersion(Quavenor.Services.WSCloud.GetVersionRequest request);
        
        // CODEGEN: Generating message contract since message GetTableIdByBranchIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTableIdByBranchId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetTableIdByBranchIdResponse GetTableIdByBranchId(Quavenor.Services.WSCloud.GetTableIdByBranchIdRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchInfoByBranchGUIDRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchInfoByBranchGUID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchInfoByBranchGUIDResponse GetBranchInfoByBranchGUID(Quavenor.Services.WSCloud.GetBranchInfoByBranchGUIDRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchInfoResponse GetBranchInfo(Quavenor.Services.WSCloud.GetBranchInfoRequest request);
        
        // CODEGEN: Generating message contract since message GetGroupListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetGroupList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetGroupListResponse GetGroupList(Quavenor.Services.WSCloud.GetGroupListRequest request);
        
        // CODEGEN: Generating message contract since message GetBranchAuthRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBranchAuth", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetBranchAuthResponse GetBranchAuth(Quavenor.Services.WSCloud.GetBranchAuthRequest request);
        
        // CODEGEN: Generating message contract since message GetTableCategoryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTableCategory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetTableCategoryResponse GetTableCategory(Quavenor.Services.WSCloud.GetTableCategoryRequest request);
        
        // CODEGEN: Generating message contract since message GetTableZoneRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTableZone", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetTableZoneResponse GetTableZone(Quavenor.Services.WSCloud.GetTableZoneRequest request);
        
        // CODEGEN: Generating message contract since message GetTableRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetTableResponse GetTable(Quavenor.Services.WSCloud.GetTableRequest request);
        
        // CODEGEN: Generating message contract since message GetDishImageRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDishImage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.GetDishImageResponse GetDishImage(Quavenor.Services.WSCloud.GetDishImageRequest request);
        
        // CODEGEN: Generating message contract since message UpdateByPrintRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateByPrint", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quavenor.Services.WSCloud.UpdateByPrintResponse UpdateByPrint(Quavenor.Services.WSCloud.UpdateByPrintRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAppServerDateTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.DateTime GetAppServerDateTime();
    }
}
