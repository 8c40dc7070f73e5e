namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SyncInventoryTicketHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string ticketNoField;
        
        private int ticketTypeIdField;
        
        private string ticketTypeNameField;
        
        private string transactionCodeField;
        
        private System.DateTime transactionDateField;
        
        private int targetIdField;
        
        private string targetNameField;
        
        private int operatorField;
        
        private string operatorNameField;
        
        private int operatorBranchIdField;
        
        private string operatorBranchNameField;
        
        private string sourceTicketNoField;
        
        private int vendorIdField;
        
        private string vendorNameField;
        
        private int branchIdField;
        
        private string branchNameField;
        
        private int warehouseIdField;
        
        private string warehouseNameField;
        
        private int destinationBranchIdField;
        
        private string destinationBranchNameField;
        
        private int destinationWarehouseIdField;
        
        private string destinationWarehouseNameField;
        
        private decimal totalAmountField;
        
        private decimal destinationAmountField;
        
        private int printTimesField;
        
        private System.DateTime approveDateField;
        
        private int approveUserField;
        
        private string approveUserNameField;
        
        private bool isApproveField;
        
        private string memoField;
        
        private SyncInventoryTicketLine[] lineListField;
        
        private string createUserNameField;
        
        private string modifyUserNameField;
        
        private bool isClosedField;
        
        private decimal overdueAmountField;
        
        private decimal paidAmountField;
        
        private int reverseUserField;
        
        private string reverseNameField;
        
        private System.DateTime reverseDateField;
        
        private string transactionCodeNameField;
        
        private System.DateTime createTimeField;
        
        private int createUserField;
        
        private System.DateTime modifyTimeField;
        
        private int modifyUserField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TicketNo {
            get {
                return this.ticketNoField;
            }
            set {
                this.ticketNoField = value;
                this.RaisePropertyChanged("TicketNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int TicketTypeId {
            get {
                return this.ticketTypeIdField;
            }
            set {
                this.ticketTypeIdField = value;
                this.RaisePropertyChanged("TicketTypeId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TicketTypeName {
            get {
                return this.ticketTypeNameField;
            }
            set {
                this.ticketTypeNameField = value;
                this.RaisePropertyChanged("TicketTypeName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string TransactionCode {
            get {
                return this.transactionCodeField;
            }
            set {
                this.transactionCodeField = value;
                this.RaisePropertyChanged("TransactionCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime TransactionDate {
            get {
                return this.transactionDateField;
            }
            set {
                this.transactionDateField = value;
                this.RaisePropertyChanged("TransactionDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int TargetId {
            get {
                return this.targetIdField;
            }
            set {
                this.targetIdField = value;
                this.RaisePropertyChanged("TargetId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string TargetName {
            get {
                return this.targetNameField;
            }
            set {
                this.targetNameField = value;
                this.RaisePropertyChanged("TargetName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
                this.RaisePropertyChanged("Operator");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string OperatorName {
            get {
                return this.operatorNameField;
            }
            set {
                this.operatorNameField = value;
                this.RaisePropertyChanged("OperatorName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int OperatorBranchId {
            get {
                return this.operatorBranchIdField;
            }
            set {
                this.operatorBranchIdField = value;
                this.RaisePropertyChanged("OperatorBranchId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string OperatorBranchName {
            get {
                return this.operatorBranchNameField;
            }
            set {
                this.operatorBranchNameField = value;
                this.RaisePropertyChanged("OperatorBranchName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string SourceTicketNo {
            get {
                return this.sourceTicketNoField;
            }
            set {
                this.sourceTicketNoField = value;
                this.RaisePropertyChanged("SourceTicketNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int VendorId {
            get {
                return this.vendorIdField;
            }
            set {
                this.vendorIdField = value;
                this.RaisePropertyChanged("VendorId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string VendorName {
            get {
                return this.vendorNameField;
            }
            set {
                this.vendorNameField = value;
                this.RaisePropertyChanged("VendorName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int BranchId {
            get {
                return this.branchIdField;
            }
            set {
                this.branchIdField = value;
                this.RaisePropertyChanged("BranchId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string BranchName {
            get {
                return this.branchNameField;
            }
            set {
                this.branchNameField = value;
                this.RaisePropertyChanged("BranchName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public int WarehouseId {
            get {
                return this.warehouseIdField;
            }
            set {
                this.warehouseIdField = value;
                this.RaisePropertyChanged("WarehouseId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string WarehouseName {
            get {
                return this.warehouseNameField;
            }
            set {
                this.warehouseNameField = value;
                this.RaisePropertyChanged("WarehouseName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public int DestinationBranchId {
            get {
                return this.destinationBranchIdField;
            }
            set {
                this.destinationBranchIdField = value;
                this.RaisePropertyChanged("DestinationBranchId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string DestinationBranchName {
            get {
                return this.destinationBranchNameField;
            }
            set {
                this.destinationBranchNameField = value;
                this.RaisePropertyChanged("DestinationBranchName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public int DestinationWarehouseId {
            get {
                return this.destinationWarehouseIdField;
            }
            set {
                this.destinationWarehouseIdField = value;
                this.RaisePropertyChanged("DestinationWarehouseId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string DestinationWarehouseName {
            get {
                return this.destinationWarehouseNameField;
            }
            set {
                this.destinationWarehouseNameField = value;
                this.RaisePropertyChanged("DestinationWarehouseName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public decimal TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
                this.RaisePropertyChanged("TotalAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public decimal DestinationAmount {
            get {
                return this.destinationAmountField;
            }
            set {
                this.destinationAmountField = value;
                this.RaisePropertyChanged("DestinationAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public int PrintTimes {
            get {
                return this.printTimesField;
            }
            set {
                this.printTimesField = value;
                this.RaisePropertyChanged("PrintTimes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public System.DateTime ApproveDate {
            get {
                return this.approveDateField;
            }
            set {
                this.approveDateField = value;
                this.RaisePropertyChanged("ApproveDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public int ApproveUser {
            get {
                return this.approveUserField;
            }
            set {
                this.approveUserField = value;
                this.RaisePropertyChanged("ApproveUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string ApproveUserName {
            get {
                return this.approveUserNameField;
            }
            set {
                this.approveUserNameField = value;
                this.RaisePropertyChanged("ApproveUserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public bool IsApprove {
            get {
                return this.isApproveField;
            }
            set {
                this.isApproveField = value;
                this.RaisePropertyChanged("IsApprove");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
                this.RaisePropertyChanged("Memo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LineList", Order=31)]
        public SyncInventoryTicketLine[] LineList {
            get {
                return this.lineListField;
            }
            set {
                this.lineListField = value;
                this.RaisePropertyChanged("LineList");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string CreateUserName {
            get {
                return this.createUserNameField;
            }
            set {
                this.createUserNameField = value;
                this.RaisePropertyChanged("CreateUserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string ModifyUserName {
            get {
                return this.modifyUserNameField;
            }
            set {
                this.modifyUserNameField = value;
                this.RaisePropertyChanged("ModifyUserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public bool IsClosed {
            get {
                return this.isClosedField;
            }
            set {
                this.isClosedField = value;
                this.RaisePropertyChanged("IsClosed");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public decimal OverdueAmount {
            get {
                return this.overdueAmountField;
            }
            set {
                this.overdueAmountField = value;
                this.RaisePropertyChanged("OverdueAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public decimal PaidAmount {
            get {
                return this.paidAmountField;
            }
            set {
                this.paidAmountField = value;
                this.RaisePropertyChanged("PaidAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public int ReverseUser {
            get {
                return this.reverseUserField;
            }
            set {
                this.reverseUserField = value;
                this.RaisePropertyChanged("ReverseUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string ReverseName {
            get {
                return this.reverseNameField;
            }
            set {
                this.reverseNameField = value;
                this.RaisePropertyChanged("ReverseName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public System.DateTime ReverseDate {
            get {
                return this.reverseDateField;
            }
            set {
                this.reverseDateField = value;
                this.RaisePropertyChanged("ReverseDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string TransactionCodeName {
            get {
                return this.transactionCodeNameField;
            }
            set {
                this.transactionCodeNameField = value;
                this.RaisePropertyChanged("TransactionCodeName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public System.DateTime CreateTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
                this.RaisePropertyChanged("CreateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public int CreateUser {
            get {
                return this.createUserField;
            }
            set {
                this.createUserField = value;
                this.RaisePropertyChanged("CreateUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public System.DateTime ModifyTime {
            get {
                return this.modifyTimeField;
            }
            set {
                this.modifyTimeField = value;
                this.RaisePropertyChanged("ModifyTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public int ModifyUser {
            get {
                return this.modifyUserField;
            }
            set {
                this.modifyUserField = value;
                this.RaisePropertyChanged("ModifyUser");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SyncPurchaseOrderLine : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private int headerIdField;
        
        private int materialIdField;
        
        private string materialNoField;
        
        private string unitField;
        
        private decimal stockQuantityField;
        
        private decimal quantityField;
        
        private decimal purchasePriceField;
        
        private string memoField;
        
        private string materialNameField;
        
        private System.DateTime createTimeField;
        
        private int createUserField;
        
        private System.DateTime modifyTimeField;
        
        private int modifyUserField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int HeaderId {
            get {
                return this.headerIdField;
            }
            set {
                this.headerIdField = value;
                this.RaisePropertyChanged("HeaderId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int MaterialId {
            get {
                return this.materialIdField;
            }
            set {
                this.materialIdField = value;
                this.RaisePropertyChanged("MaterialId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MaterialNo {
            get {
                return this.materialNoField;
            }
            set {
                this.materialNoField = value;
                this.RaisePropertyChanged("MaterialNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
                this.RaisePropertyChanged("Unit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal StockQuantity {
            get {
                return this.stockQuantityField;
            }
            set {
                this.stockQuantityField = value;
                this.RaisePropertyChanged("StockQuantity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
                this.RaisePropertyChanged("Quantity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal PurchasePrice {
            get {
                return this.purchasePriceField;
            }
            set {
                this.purchasePriceField = value;
                this.RaisePropertyChanged("PurchasePrice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
                this.RaisePropertyChanged("Memo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string MaterialName {
            get {
                return this.materialNameField;
            }
            set {
                this.materialNameField = value;
                this.RaisePropertyChanged("MaterialName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public System.DateTime CreateTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
                this.RaisePropertyChanged("CreateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int CreateUser {
            get {
                return this.createUserField;
            }
            set {
                this.createUserField = value;
                this.RaisePropertyChanged("CreateUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public System.DateTime ModifyTime {
            get {
                return this.modifyTimeField;
            }
            set {
                this.modifyTimeField = value;
                this.RaisePropertyChanged("ModifyTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int ModifyUser {
            get {
                return this.modifyUserField;
            }
            set {
                this.modifyUserField = value;
                this.RaisePropertyChanged("ModifyUser");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SyncPurchaseOrderHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string poNoField;
        
        private int vendorIdField;
        
        private System.DateTime requestDateField;
        
        private int branchIdField;
        
        private string branchNameField;
        
        private int purchaseUserField;
        
        private string purchaseUserNameField;
        
        private System.DateTime orderDateField;
        
        private string prNoField;
        
        private System.DateTime approveDateField;
        
        private int approveUserField;
        
        private string approveUserNameField;
        
        private bool isApproveField;
        
        private decimal totalAmountField;
        
        private decimal paidAmountField;
        
        private string memoField;
        
        private string createUserNameField;
        
        private string modifyUserNameField;
        
        private int reverseUserField;
        
        private System.DateTime reverseDateField;
        
        private int stateField;
        
        private string stateNameField;
        
        private System.DateTime createTimeField;
        
        private int createUserField;
        
        private System.DateTime modifyTimeField;
        
        private int modifyUserField;
        
        private SyncPurchaseOrderLine[] lineListField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PoNo {
            get {
                return this.poNoField;
            }
            set {
                this.poNoField = value;
                this.RaisePropertyChanged("PoNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int VendorId {
            get {
                return this.vendorIdField;
            }
            set {
                this.vendorIdField = value;
                this.RaisePropertyChanged("VendorId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime RequestDate {
            get {
                return this.requestDateField;
            }
            set {
                this.requestDateField = value;
                this.RaisePropertyChanged("RequestDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int BranchId {
            get {
                return this.branchIdField;
            }
            set {
                this.branchIdField = value;
                this.RaisePropertyChanged("BranchId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string BranchName {
            get {
                return this.branchNameField;
            }
            set {
                this.branchNameField = value;
                this.RaisePropertyChanged("BranchName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int PurchaseUser {
            get {
                return this.purchaseUserField;
            }
            set {
                this.purchaseUserField = value;
                this.RaisePropertyChanged("PurchaseUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string PurchaseUserName {
            get {
                return this.purchaseUserNameField;
            }
            set {
                this.purchaseUserNameField = value;
                this.RaisePropertyChanged("PurchaseUserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime OrderDate {
            get {
                return this.orderDateField;
            }
            set {
                this.orderDateField = value;
                this.RaisePropertyChanged("OrderDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string PrNo {
            get {
                return this.prNoField;
            }
            set {
                this.prNoField = value;
                this.RaisePropertyChanged("PrNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public System.DateTime ApproveDate {
            get {
                return this.approveDateField;
            }
            set {
                this.approveDateField = value;
                this.RaisePropertyChanged("ApproveDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int ApproveUser {
            get {
                return this.approveUserField;
            }
            set {
                this.approveUserField = value;
                this.RaisePropertyChanged("ApproveUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ApproveUserName {
            get {
                return this.approveUserNameField;
            }
            set {
                this.approveUserNameField = value;
                this.RaisePropertyChanged("ApproveUserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool IsApprove {
            get {
                return this.isApproveField;
            }
            set {
                this.isApproveField = value;
                this.RaisePropertyChanged("IsApprove");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public decimal TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
                this.RaisePropertyChanged("TotalAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public decimal PaidAmount {
            get {
                return this.paidAmountField;
            }
            set {
                this.paidAmountField = value;
                this.RaisePropertyChanged("PaidAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
                this.RaisePropertyChanged("Memo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string CreateUserName {
            get {
                return this.createUserNameField;
            }
            set {
                this.createUserNameField = value;
                this.RaisePropertyChanged("CreateUserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ModifyUserName {
            get {
                return this.modifyUserNameField;
            }
            set {
                this.modifyUserNameField = value;
                this.RaisePropertyChanged("ModifyUserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public int ReverseUser {
            get {
                return this.reverseUserField;
            }
            set {
                this.reverseUserField = value;
                this.RaisePropertyChanged("ReverseUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public System.DateTime ReverseDate {
            get {
                return this.reverseDateField;
            }
            set {
                this.reverseDateField = value;
                this.RaisePropertyChanged("ReverseDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public int State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
                this.RaisePropertyChanged("State");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string StateName {
            get {
                return this.stateNameField;
            }
            set {
                this.stateNameField = value;
                this.RaisePropertyChanged("StateName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public System.DateTime CreateTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
                this.RaisePropertyChanged("CreateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public int CreateUser {
            get {
                return this.createUserField;
            }
            set {
                this.createUserField = value;
                this.RaisePropertyChanged("CreateUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public System.DateTime ModifyTime {
            get {
                return this.modifyTimeField;
            }
            set {
                this.modifyTimeField = value;
                this.RaisePropertyChanged("ModifyTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public int ModifyUser {
            get {
                return this.modifyUserField;
            }
            set {
                this.modifyUserField = value;
                this.RaisePropertyChanged("ModifyUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LineList", Order=27)]
        public SyncPurchaseOrderLine[] LineList {
            get {
                return this.lineListField;
            }
            set {
                this.lineListField = value;
                this.RaisePropertyChanged("LineList");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPurchaseList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetPurchaseListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public WebServiceToken WebServiceToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> RequestDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> RequestDateTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public int rows;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int BranchId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int ApproveState;
        
        public GetPurchaseListRequest() {
        }
        
        public GetPurchaseListRequest(WebServiceToken WebServiceToken, System.Nullable<System.DateTime> RequestDate, System.Nullable<System.DateTime> RequestDateTo, int page, int rows, int BranchId, int ApproveState) {
            this.WebServiceToken = WebServiceToken;
            this.RequestDate = RequestDate;
            this.RequestDateTo = RequestDateTo;
            this.page = page;
            this.rows = rows;
            this.BranchId = BranchId;
            this.ApproveState = ApproveState;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPurchaseListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetPurchaseListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SyncPurchaseOrderHeader[] GetPurchaseListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int messageCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int totalCount;
        
        public GetPurchaseListResponse() {
        }
        
        public GetPurchaseListResponse(SyncPurchaseOrderHeader[] GetPurchaseListResult, int messageCode, int totalCount) {
            this.GetPurchaseListResult = GetPurchaseListResult;
            this.messageCode = messageCode;
            this.totalCount = totalCount;
        }
    }
}
