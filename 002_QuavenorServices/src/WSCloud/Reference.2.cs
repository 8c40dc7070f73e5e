namespace Quavenor.Services.WSCloud {
    using System;
#if WSCLOUD_SYNCHRONIZATION_SCHEMA // second copies from another schema (http://Services/Synchronization), left out of the build: see README
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SyncInventoryTicketHeader", Namespace="http://Services/Synchronization", IsNullable=false)]
    public partial class SyncInventoryTicketHeader : SyncData {
        
        private System.Nullable<int> branchIdField;
        
        private System.Nullable<int> warehouseIdField;
        
        private System.Nullable<int> targetWarehouseIdField;
        
        private string codeField;
        
        private System.Nullable<int> operatorIdField;
        
        private InventoryTicketDetail[] ticketDetailsField;
        
        private string descriptionField;
        
        private System.Nullable<int> approveField;
        
        private System.Nullable<int> typeField;
        
        private string attachmentField;
        
        private string attachmentDescriptionField;
        
        private System.Nullable<int> checkTypeField;
        
        private string priceStageField;
        
        private System.Nullable<int> cooperationIdField;

        private int sellPriceTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public System.Nullable<int> branchId {
            get {
                return this.branchIdField;
            }
            set {
                this.branchIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public System.Nullable<int> warehouseId {
            get {
                return this.warehouseIdField;
            }
            set {
                this.warehouseIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> targetWarehouseId {
            get {
                return this.targetWarehouseIdField;
            }
            set {
                this.targetWarehouseIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public int sellPriceType
        {
            get
            {
                return this.sellPriceTypeField;
            }
            set
            {
                this.sellPriceTypeField = value;
            }
        }
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public System.Nullable<int> operatorId {
            get {
                return this.operatorIdField;
            }
            set {
                this.operatorIdField = value;
            }
        }
        
        /// <remarks/>
        public InventoryTicketDetail[] ticketDetails {
            get {
                return this.ticketDetailsField;
            }
            set {
                this.ticketDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public System.Nullable<int> vendorId {
            get {
                return this.approveField;
            }
            set {
                this.approveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public System.Nullable<int> type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string attachment {
            get {
                return this.attachmentField;
            }
            set {
                this.attachmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string attachmentDescription {
            get {
                return this.attachmentDescriptionField;
            }
            set {
                this.attachmentDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public System.Nullable<int> checkType {
            get {
                return this.checkTypeField;
            }
            set {
                this.checkTypeField = value;
            }
        }
        
        /// <remarks/>
        public string priceStage {
            get {
                return this.priceStageField;
            }
            set {
                this.priceStageField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> cooperationId {
            get {
                return this.cooperationIdField;
            }
            set {
                this.cooperationIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PurchaseInventoryTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InventoryTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllocateTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallbackTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CheckTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReturnTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SellTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StockReportTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StockReportTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComboSetTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComboBreakTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InventoryTicketComboAssemble))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SellQuoteTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncAfterSaleDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncAfterSaleUninstallDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssemblyTicketComboAssemble))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncBranchBarcode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncBranchMaterial))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncBranchInventory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncHoldingInventory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncBranchSaleRecord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncSystemPrinterMap))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncInventoryTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncAfterSaleService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncCooperationSettlement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncCooperationSettlementDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncBranchMemberType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncBranchMember))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncRepairTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncRepairTicketDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncRepairMaterial))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncHuaweiAttribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncBranchAdSetting))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncHuaweiIMEI))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncHuaweiOuterCode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncHuaweiSuppierCode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncHuaweiPrice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncHuaweiGiftPackageRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncRepairItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncGiftPackage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncGiftPackageDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncChannelInformation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncChannelInformationDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncChannelInformationBusiness))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncRepairTicketPrintLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncInventoryTicketPrintLog))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncInventoryTicketWithholdingDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncInventoryTicketWithholdingRecord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncInventoryTicketTransactionRecord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncInventoryTicketTransactionRecordDetail))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(PurchaseInventoryTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(InventoryTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(AllocateTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CallbackTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(CheckTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ReturnTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SellTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(StockReportTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(StockReportTicket))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ComboSetTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ComboBreakTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SellQuoteTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncInventoryTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncAfterSaleService))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncCooperationSettlement))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncCooperationSettlementDetail))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncBranchMemberType))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncBranchMember))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncRepairTicketHeader))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncHuaweiAttribute))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncBranchAdSetting))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncHuaweiIMEI))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncHuaweiOuterCode))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncHuaweiSuppierCode))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncHuaweiPrice))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncHuaweiGiftPackageRule))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncRepairItem))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncGiftPackage))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncChannelInformation))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncChannelInformationDetail))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncChannelInformationBusiness))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncRepairTicketPrintLog))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncInventoryTicketPrintLog))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncInventoryTicketWithholdingDetail))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncInventoryTicketWithholdingRecord))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncInventoryTicketTransactionRecord))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncInventoryTicketTransactionRecordDetail))]
    public partial class SyncData {

        private System.Nullable<System.DateTime> createDateTimeField;

        private bool isNewRecordField;
        
        /// <remarks/>
        public System.Nullable<System.DateTime> createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool isNewRecord {
            get {
                return this.isNewRecordField;
            }
            set {
                this.isNewRecordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PurchaseInventoryTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InventoryTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SellTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllocateTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CallbackTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CheckTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReturnTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StockReportTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComboSetTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComboBreakTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InventoryTicketComboAssemble))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SellQuoteTicketHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Material))]
    public partial class InventoryTicketHeader : SyncData {
        
        private int idField;
        
        private System.Nullable<int> branchIdField;
        
        private System.Nullable<int> warehouseIdField;
        
        private System.Nullable<int> targetWarehouseIdField;
        
        private string codeField;
        
        private System.Nullable<int> operatorIdField;
        
        private InventoryTicketDetail[] ticketDetailsField;
        
        private string descriptionField;
        
        private System.Nullable<int> approveField;
        
        private System.Nullable<int> typeField;
        
        private string attachmentField;
        
        private string attachmentDescriptionField;
        
        private System.Nullable<int> checkTypeField;
        
        private string priceStageField;
        
        private System.Nullable<int> cooperationIdField;
        
        /// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> branchId {
            get {
                return this.branchIdField;
            }
            set {
                this.branchIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> warehouseId {
            get {
                return this.warehouseIdField;
            }
            set {
                this.warehouseIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> targetWarehouseId {
            get {
                return this.targetWarehouseIdField;
            }
            set {
                this.targetWarehouseIdField = value;
            }
        }
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> operatorId {
            get {
                return this.operatorIdField;
            }
            set {
                this.operatorIdField = value;
            }
        }
        
        /// <remarks/>
        public InventoryTicketDetail[] ticketDetails {
            get {
                return this.ticketDetailsField;
            }
            set {
                this.ticketDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> vendorId {
            get {
                return this.approveField;
            }
            set {
                this.approveField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string attachment {
            get {
                return this.attachmentField;
            }
            set {
                this.attachmentField = value;
            }
        }
        
        /// <remarks/>
        public string attachmentDescription {
            get {
                return this.attachmentDescriptionField;
            }
            set {
                this.attachmentDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> checkType {
            get {
                return this.checkTypeField;
            }
            set {
                this.checkTypeField = value;
            }
        }
        
        /// <remarks/>
        public string priceStage {
            get {
                return this.priceStageField;
            }
            set {
                this.priceStageField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> cooperationId {
            get {
                return this.cooperationIdField;
            }
            set {
                this.cooperationIdField = value;
            }
        }
    }
#endif
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReverseTransfer", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ReverseTransferRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int userId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime time;
        
        public ReverseTransferRequest() {
        }
        
        public ReverseTransferRequest(WebServiceToken WebServiceToken, int id, int userId, System.DateTime time) {
            this.WebServiceToken = WebServiceToken;
            this.id = id;
            this.userId = userId;
            this.time = time;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReverseTransferResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ReverseTransferResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ReverseTransferResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string err;
        
        public ReverseTransferResponse() {
        }
        
        public ReverseTransferResponse(bool ReverseTransferResult, int messageCode, string err) {
            this.ReverseTransferResult = ReverseTransferResult;
            this.messageCode = messageCode;
            this.err = err;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransferList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetTransferListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> TransactionDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> TransactionDateTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int ApproveState;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int VendorId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int BranchId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public int WarehouseId;
        
        public GetTransferListRequest() {
        }
        
        public GetTransferListRequest(WebServiceToken WebServiceToken, System.Nullable<System.DateTime> TransactionDate, System.Nullable<System.DateTime> TransactionDateTo, int page, int pageSize, int ApproveState, int VendorId, int BranchId, int WarehouseId) {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransferListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetTransferListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncInventoryTicketHeader[] GetTransferListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int totalCount;
        
        public GetTransferListResponse() {
        }
        
        public GetTransferListResponse(SyncInventoryTicketHeader[] GetTransferListResult, int messageCode, int totalCount) {
            this.GetTransferListResult = GetTransferListResult;
            this.messageCode = messageCode;
            this.totalCount = totalCount;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMaterialStock", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMaterialStockRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int warehouseId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int categoryId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string materialName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int pageSize;
        
        public GetMaterialStockRequest() {
        }
        
        public GetMaterialStockRequest(WebServiceToken WebServiceToken, int warehouseId, int categoryId, string materialName, int page, int pageSize) {
            this.WebServiceToken = WebServiceToken;
            this.warehouseId = warehouseId;
            this.categoryId = categoryId;
            this.materialName = materialName;
            this.page = page;
            this.pageSize = pageSize;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMaterialStockResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMaterialStockResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncBranchInventory[] GetMaterialStockResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int totalCount;
        
        public GetMaterialStockResponse() {
        }
        
        public GetMaterialStockResponse(SyncBranchInventory[] GetMaterialStockResult, int messageCode, int totalCount) {
            this.GetMaterialStockResult = GetMaterialStockResult;
            this.messageCode = messageCode;
            this.totalCount = totalCount;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNoticeListByBranchId", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetNoticeListByBranchIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool isOnlyUnRead;
        
        public GetNoticeListByBranchIdRequest() {
        }
        
        public GetNoticeListByBranchIdRequest(WebServiceToken WebServiceToken, bool isOnlyUnRead) {
            this.WebServiceToken = WebServiceToken;
            this.isOnlyUnRead = isOnlyUnRead;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNoticeListByBranchIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetNoticeListByBranchIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupNotice[] GetNoticeListByBranchIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetNoticeListByBranchIdResponse() {
        }
        
        public GetNoticeListByBranchIdResponse(GroupNotice[] GetNoticeListByBranchIdResult, int messageCode) {
            this.GetNoticeListByBranchIdResult = GetNoticeListByBranchIdResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateNoticeRead", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateNoticeReadRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int noticeId;
        
        public UpdateNoticeReadRequest() {
        }
        
        public UpdateNoticeReadRequest(WebServiceToken WebServiceToken, int noticeId) {
            this.WebServiceToken = WebServiceToken;
            this.noticeId = noticeId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateNoticeReadResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateNoticeReadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int messageCode;
        
        public UpdateNoticeReadResponse() {
        }
        
        public UpdateNoticeReadResponse(int messageCode) {
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNoticeListByPage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetNoticeListByPageRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> isOnlyUnRead;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime startTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime endTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int rows;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int from;
        
        public GetNoticeListByPageRequest() {
        }
        
        public GetNoticeListByPageRequest(WebServiceToken WebServiceToken, System.Nullable<bool> isOnlyUnRead, System.DateTime startTime, System.DateTime endTime, int page, int rows, int from) {
            this.WebServiceToken = WebServiceToken;
            this.isOnlyUnRead = isOnlyUnRead;
            this.startTime = startTime;
            this.endTime = endTime;
            this.page = page;
            this.rows = rows;
            this.from = from;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNoticeListByPageResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetNoticeListByPageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GroupNotice[] GetNoticeListByPageResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int total;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int messageCode;
        
        public GetNoticeListByPageResponse() {
        }
        
        public GetNoticeListByPageResponse(GroupNotice[] GetNoticeListByPageResult, int total, int messageCode) {
            this.GetNoticeListByPageResult = GetNoticeListByPageResult;
            this.total = total;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetServiceListByBranchId", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetServiceListByBranchIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime startTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime endTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string applicationUser;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int state;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int groupId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int rows;
        
        public GetServiceListByBranchIdRequest() {
        }
        
        public GetServiceListByBranchIdRequest(WebServiceToken WebServiceToken, System.DateTime startTime, System.DateTime endTime, string applicationUser, int state, int groupId, int page, int rows) {
            this.WebServiceToken = WebServiceToken;
            this.startTime = startTime;
            this.endTime = endTime;
            this.applicationUser = applicationUser;
            this.state = state;
            this.groupId = groupId;
            this.page = page;
            this.rows = rows;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetServiceListByBranchIdResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetServiceListByBranchIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncAfterSaleService[] GetServiceListByBranchIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int total;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int messageCode;
        
        public GetServiceListByBranchIdResponse() {
        }
        
        public GetServiceListByBranchIdResponse(SyncAfterSaleService[] GetServiceListByBranchIdResult, int total, int messageCode) {
            this.GetServiceListByBranchIdResult = GetServiceListByBranchIdResult;
            this.total = total;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EvaluateService", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EvaluateServiceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int serviceId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int evaluate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int groupId;
        
        public EvaluateServiceRequest() {
        }
        
        public EvaluateServiceRequest(WebServiceToken WebServiceToken, int serviceId, int evaluate, int groupId) {
            this.WebServiceToken = WebServiceToken;
            this.serviceId = serviceId;
            this.evaluate = evaluate;
            this.groupId = groupId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EvaluateServiceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class EvaluateServiceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int EvaluateServiceResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public EvaluateServiceResponse() {
        }
        
        public EvaluateServiceResponse(int EvaluateServiceResult, int messageCode) {
            this.EvaluateServiceResult = EvaluateServiceResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteService", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteServiceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int serviceId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int groupId;
        
        public DeleteServiceRequest() {
        }
        
        public DeleteServiceRequest(WebServiceToken WebServiceToken, int serviceId, int groupId) {
            this.WebServiceToken = WebServiceToken;
            this.serviceId = serviceId;
            this.groupId = groupId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteServiceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteServiceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int DeleteServiceResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DeleteServiceResponse() {
        }
        
        public DeleteServiceResponse(int DeleteServiceResult, int messageCode) {
            this.DeleteServiceResult = DeleteServiceResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBranchPrintSetting", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateBranchPrintSettingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string printSetting;
        
        public UpdateBranchPrintSettingRequest() {
        }
        
        public UpdateBranchPrintSettingRequest(WebServiceToken WebServiceToken, string printSetting) {
            this.WebServiceToken = WebServiceToken;
            this.printSetting = printSetting;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBranchPrintSettingResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateBranchPrintSettingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool UpdateBranchPrintSettingResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public UpdateBranchPrintSettingResponse() {
        }
        
        public UpdateBranchPrintSettingResponse(bool UpdateBranchPrintSettingResult, int messageCode) {
            this.UpdateBranchPrintSettingResult = UpdateBranchPrintSettingResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownLoadByPrint", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownLoadByPrintRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        public DownLoadByPrintRequest() {
        }
        
        public DownLoadByPrintRequest(WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownLoadByPrintResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownLoadByPrintResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string DownLoadByPrintResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public DownLoadByPrintResponse() {
        }
        
        public DownLoadByPrintResponse(string DownLoadByPrintResult, int messageCode) {
            this.DownLoadByPrintResult = DownLoadByPrintResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncSoftVersion", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SyncSoftVersionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string version;
        
        public SyncSoftVersionRequest() {
        }
        
        public SyncSoftVersionRequest(WebServiceToken WebServiceToken, string version) {
            this.WebServiceToken = WebServiceToken;
            this.version = version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncSoftVersionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SyncSoftVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool SyncSoftVersionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public SyncSoftVersionResponse() {
        }
        
        public SyncSoftVersionResponse(bool SyncSoftVersionResult, int messageCode) {
            this.SyncSoftVersionResult = SyncSoftVersionResult;
            this.messageCode = messageCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSyncCooperationByBranch", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSyncCooperationByBranchRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        public GetSyncCooperationByBranchRequest() {
        }
        
        public GetSyncCooperationByBranchRequest(WebServiceToken WebServiceToken) {
            this.WebServiceToken = WebServiceToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSyncCooperationByBranchResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetSyncCooperationByBranchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncCooperation[] GetSyncCooperationByBranchResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        public GetSyncCooperationByBranchResponse() {
        }
        
        public GetSyncCooperationByBranchResponse(SyncCooperation[] GetSyncCooperationByBranchResult, int messageCode) {
            this.GetSyncCooperationByBranchResult = GetSyncCooperationByBranchResult;
            this.messageCode = messageCode;
        }
    }
}
