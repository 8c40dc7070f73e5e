namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SyncBill : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private System.Nullable<int> employeeIdField;
        
        private string employeeTitleField;
        
        private System.Nullable<int> cashierEmployeeIdField;
        
        private string cashierEmployeeNameField;
        
        private System.Nullable<int> customBillEmployeeIdField;
        
        private string customBillEmployeeNameField;
        
        private System.Nullable<int> spaceIdField;
        
        private string spaceTitleField;
        
        private System.Nullable<System.DateTime> startTimeField;
        
        private System.Nullable<System.DateTime> endTimeField;
        
        private System.Nullable<System.DateTime> createTimeField;
        
        private System.Nullable<int> customerNumberField;
        
        private string stateField;
        
        private System.Nullable<float> shouldPaymentField;
        
        private System.Nullable<float> discountPaymentField;
        
        private System.Nullable<float> paymentField;
        
        private System.Nullable<float> invoiceAmountField;
        
        private System.Nullable<float> cBTFeeField;
        
        private System.Nullable<float> minimumConsumptionField;
        
        private string paymentMemoField;
        
        private string memoField;
        
        private bool ispayingField;
        
        private string invoiceNumberField;
        
        private string connectBillField;
        
        private System.Nullable<int> departmentIdField;
        
        private string departmentNameField;
        
        private System.Nullable<bool> isFromCashRegisterField;
        
        private System.Nullable<bool> isFromMobileField;
        
        private System.Nullable<bool> isFromPadField;
        
        private System.Nullable<bool> isPrivilegedField;
        
        private System.Nullable<int> promotionIdField;
        
        private SyncBillFood[] billFoodsField;
        
        private SyncBillPayment[] billPaymentsField;
        
        private SyncBillFoodMaterial[] billFoodMaterialsField;
        
        private SyncBillPackageFood[] billPackageFoodsField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> EmployeeId {
            get {
                return this.employeeIdField;
            }
            set {
                this.employeeIdField = value;
                this.RaisePropertyChanged("EmployeeId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string EmployeeTitle {
            get {
                return this.employeeTitleField;
            }
            set {
                this.employeeTitleField = value;
                this.RaisePropertyChanged("EmployeeTitle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> CashierEmployeeId {
            get {
                return this.cashierEmployeeIdField;
            }
            set {
                this.cashierEmployeeIdField = value;
                this.RaisePropertyChanged("CashierEmployeeId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CashierEmployeeName {
            get {
                return this.cashierEmployeeNameField;
            }
            set {
                this.cashierEmployeeNameField = value;
                this.RaisePropertyChanged("CashierEmployeeName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> CustomBillEmployeeId {
            get {
                return this.customBillEmployeeIdField;
            }
            set {
                this.customBillEmployeeIdField = value;
                this.RaisePropertyChanged("CustomBillEmployeeId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CustomBillEmployeeName {
            get {
                return this.customBillEmployeeNameField;
            }
            set {
                this.customBillEmployeeNameField = value;
                this.RaisePropertyChanged("CustomBillEmployeeName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<int> SpaceId {
            get {
                return this.spaceIdField;
            }
            set {
                this.spaceIdField = value;
                this.RaisePropertyChanged("SpaceId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string SpaceTitle {
            get {
                return this.spaceTitleField;
            }
            set {
                this.spaceTitleField = value;
                this.RaisePropertyChanged("SpaceTitle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
                this.RaisePropertyChanged("StartTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
                this.RaisePropertyChanged("EndTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> CreateTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
                this.RaisePropertyChanged("CreateTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<int> CustomerNumber {
            get {
                return this.customerNumberField;
            }
            set {
                this.customerNumberField = value;
                this.RaisePropertyChanged("CustomerNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
                this.RaisePropertyChanged("State");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<float> ShouldPayment {
            get {
                return this.shouldPaymentField;
            }
            set {
                this.shouldPaymentField = value;
                this.RaisePropertyChanged("ShouldPayment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<float> DiscountPayment {
            get {
                return this.discountPaymentField;
            }
            set {
                this.discountPaymentField = value;
                this.RaisePropertyChanged("DiscountPayment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<float> Payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
                this.RaisePropertyChanged("Payment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<float> InvoiceAmount {
            get {
                return this.invoiceAmountField;
            }
            set {
                this.invoiceAmountField = value;
                this.RaisePropertyChanged("InvoiceAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<float> CBTFee {
            get {
                return this.cBTFeeField;
            }
            set {
                this.cBTFeeField = value;
                this.RaisePropertyChanged("CBTFee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<float> MinimumConsumption {
            get {
                return this.minimumConsumptionField;
            }
            set {
                this.minimumConsumptionField = value;
                this.RaisePropertyChanged("MinimumConsumption");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string PaymentMemo {
            get {
                return this.paymentMemoField;
            }
            set {
                this.paymentMemoField = value;
                this.RaisePropertyChanged("PaymentMemo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
                this.RaisePropertyChanged("Memo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool Ispaying {
            get {
                return this.ispayingField;
            }
            set {
                this.ispayingField = value;
                this.RaisePropertyChanged("Ispaying");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string InvoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
                this.RaisePropertyChanged("InvoiceNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string ConnectBill {
            get {
                return this.connectBillField;
            }
            set {
                this.connectBillField = value;
                this.RaisePropertyChanged("ConnectBill");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<int> DepartmentId {
            get {
                return this.departmentIdField;
            }
            set {
                this.departmentIdField = value;
                this.RaisePropertyChanged("DepartmentId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string DepartmentName {
            get {
                return this.departmentNameField;
            }
            set {
                this.departmentNameField = value;
                this.RaisePropertyChanged("DepartmentName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> IsFromCashRegister {
            get {
                return this.isFromCashRegisterField;
            }
            set {
                this.isFromCashRegisterField = value;
                this.RaisePropertyChanged("IsFromCashRegister");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<bool> IsFromMobile {
            get {
                return this.isFromMobileField;
            }
            set {
                this.isFromMobileField = value;
                this.RaisePropertyChanged("IsFromMobile");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<bool> IsFromPad {
            get {
                return this.isFromPadField;
            }
            set {
                this.isFromPadField = value;
                this.RaisePropertyChanged("IsFromPad");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<bool> IsPrivileged {
            get {
                return this.isPrivilegedField;
            }
            set {
                this.isPrivilegedField = value;
                this.RaisePropertyChanged("IsPrivileged");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<int> PromotionId {
            get {
                return this.promotionIdField;
            }
            set {
                this.promotionIdField = value;
                this.RaisePropertyChanged("PromotionId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=32)]
        public SyncBillFood[] BillFoods {
            get {
                return this.billFoodsField;
            }
            set {
                this.billFoodsField = value;
                this.RaisePropertyChanged("BillFoods");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=33)]
        public SyncBillPayment[] BillPayments {
            get {
                return this.billPaymentsField;
            }
            set {
                this.billPaymentsField = value;
                this.RaisePropertyChanged("BillPayments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=34)]
        public SyncBillFoodMaterial[] BillFoodMaterials {
            get {
                return this.billFoodMaterialsField;
            }
            set {
                this.billFoodMaterialsField = value;
                this.RaisePropertyChanged("BillFoodMaterials");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=35)]
        public SyncBillPackageFood[] BillPackageFoods {
            get {
                return this.billPackageFoodsField;
            }
            set {
                this.billPackageFoodsField = value;
                this.RaisePropertyChanged("BillPackageFoods");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
