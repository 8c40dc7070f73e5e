namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SyncBillFood : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private System.Nullable<int> billIdField;
        
        private System.Nullable<int> foodIdField;
        
        private System.Nullable<int> categoryIdField;
        
        private System.Nullable<int> departmentIdField;
        
        private string departmentNameField;
        
        private int employeeIdField;
        
        private int sendEmployeeIdField;
        
        private int retreatEmployeeIdField;
        
        private string foodTitleField;
        
        private System.Nullable<float> foodPriceField;
        
        private float originalPriceField;
        
        private System.Nullable<float> foodNumberField;
        
        private string foodUnitField;
        
        private string foodTasteField;
        
        private string foodCookingField;
        
        private float discountRateField;
        
        private bool isComplexDishField;
        
        private bool isMaterialField;
        
        private bool isPrivilegedField;
        
        private int privilegeNumberField;
        
        private string copyCodeField;
        
        private System.Nullable<System.DateTime> createTimeField;
        
        private System.Nullable<System.DateTime> startTimeField;
        
        private System.Nullable<System.DateTime> endTimeField;
        
        private string materialMemoField;
        
        private string retreatMemoField;
        
        private System.DateTime retreatTimeField;
        
        private string searchPathField;
        
        private int sourceField;
        
        private string stateField;
        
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
        public System.Nullable<int> BillId {
            get {
                return this.billIdField;
            }
            set {
                this.billIdField = value;
                this.RaisePropertyChanged("BillId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> FoodId {
            get {
                return this.foodIdField;
            }
            set {
                this.foodIdField = value;
                this.RaisePropertyChanged("FoodId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> CategoryId {
            get {
                return this.categoryIdField;
            }
            set {
                this.categoryIdField = value;
                this.RaisePropertyChanged("CategoryId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int EmployeeId {
            get {
                return this.employeeIdField;
            }
            set {
                this.employeeIdField = value;
                this.RaisePropertyChanged("EmployeeId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int SendEmployeeId {
            get {
                return this.sendEmployeeIdField;
            }
            set {
                this.sendEmployeeIdField = value;
                this.RaisePropertyChanged("SendEmployeeId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int RetreatEmployeeId {
            get {
                return this.retreatEmployeeIdField;
            }
            set {
                this.retreatEmployeeIdField = value;
                this.RaisePropertyChanged("RetreatEmployeeId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string FoodTitle {
            get {
                return this.foodTitleField;
            }
            set {
                this.foodTitleField = value;
                this.RaisePropertyChanged("FoodTitle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<float> FoodPrice {
            get {
                return this.foodPriceField;
            }
            set {
                this.foodPriceField = value;
                this.RaisePropertyChanged("FoodPrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public float OriginalPrice {
            get {
                return this.originalPriceField;
            }
            set {
                this.originalPriceField = value;
                this.RaisePropertyChanged("OriginalPrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<float> FoodNumber {
            get {
                return this.foodNumberField;
            }
            set {
                this.foodNumberField = value;
                this.RaisePropertyChanged("FoodNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string FoodUnit {
            get {
                return this.foodUnitField;
            }
            set {
                this.foodUnitField = value;
                this.RaisePropertyChanged("FoodUnit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string FoodTaste {
            get {
                return this.foodTasteField;
            }
            set {
                this.foodTasteField = value;
                this.RaisePropertyChanged("FoodTaste");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string FoodCooking {
            get {
                return this.foodCookingField;
            }
            set {
                this.foodCookingField = value;
                this.RaisePropertyChanged("FoodCooking");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public float DiscountRate {
            get {
                return this.discountRateField;
            }
            set {
                this.discountRateField = value;
                this.RaisePropertyChanged("DiscountRate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool IsComplexDish {
            get {
                return this.isComplexDishField;
            }
            set {
                this.isComplexDishField = value;
                this.RaisePropertyChanged("IsComplexDish");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool IsMaterial {
            get {
                return this.isMaterialField;
            }
            set {
                this.isMaterialField = value;
                this.RaisePropertyChanged("IsMaterial");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool IsPrivileged {
            get {
                return this.isPrivilegedField;
            }
            set {
                this.isPrivilegedField = value;
                this.RaisePropertyChanged("IsPrivileged");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public int PrivilegeNumber {
            get {
                return this.privilegeNumberField;
            }
            set {
                this.privilegeNumberField = value;
                this.RaisePropertyChanged("PrivilegeNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string CopyCode {
            get {
                return this.copyCodeField;
            }
            set {
                this.copyCodeField = value;
                this.RaisePropertyChanged("CopyCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string MaterialMemo {
            get {
                return this.materialMemoField;
            }
            set {
                this.materialMemoField = value;
                this.RaisePropertyChanged("MaterialMemo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string RetreatMemo {
            get {
                return this.retreatMemoField;
            }
            set {
                this.retreatMemoField = value;
                this.RaisePropertyChanged("RetreatMemo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public System.DateTime RetreatTime {
            get {
                return this.retreatTimeField;
            }
            set {
                this.retreatTimeField = value;
                this.RaisePropertyChanged("RetreatTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string SearchPath {
            get {
                return this.searchPathField;
            }
            set {
                this.searchPathField = value;
                this.RaisePropertyChanged("SearchPath");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public int Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
                this.RaisePropertyChanged("Source");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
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
