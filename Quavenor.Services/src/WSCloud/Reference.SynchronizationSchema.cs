namespace Quavenor.Services.WSCloud {
    using System;
    
    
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
}
