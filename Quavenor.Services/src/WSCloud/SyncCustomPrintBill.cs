namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SyncCustomPrintBill : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int billIdField;
        
        private int branchIdField;
        
        private string branchNameField;
        
        private int cashierIdField;
        
        private string cashierNameField;
        
        private int printByEmployeeIdField;
        
        private string printByEmployeeNameField;
        
        private string printContentField;
        
        private System.DateTime printTimeField;
        
        private int spaceIdField;
        
        private string spaceNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int BillId {
            get {
                return this.billIdField;
            }
            set {
                this.billIdField = value;
                this.RaisePropertyChanged("BillId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int BranchId {
            get {
                return this.branchIdField;
            }
            set {
                this.branchIdField = value;
                this.RaisePropertyChanged("BranchId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string BranchName {
            get {
                return this.branchNameField;
            }
            set {
                this.branchNameField = value;
                this.RaisePropertyChanged("BranchName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int CashierId {
            get {
                return this.cashierIdField;
            }
            set {
                this.cashierIdField = value;
                this.RaisePropertyChanged("CashierId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CashierName {
            get {
                return this.cashierNameField;
            }
            set {
                this.cashierNameField = value;
                this.RaisePropertyChanged("CashierName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int PrintByEmployeeId {
            get {
                return this.printByEmployeeIdField;
            }
            set {
                this.printByEmployeeIdField = value;
                this.RaisePropertyChanged("PrintByEmployeeId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string PrintByEmployeeName {
            get {
                return this.printByEmployeeNameField;
            }
            set {
                this.printByEmployeeNameField = value;
                this.RaisePropertyChanged("PrintByEmployeeName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string PrintContent {
            get {
                return this.printContentField;
            }
            set {
                this.printContentField = value;
                this.RaisePropertyChanged("PrintContent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime PrintTime {
            get {
                return this.printTimeField;
            }
            set {
                this.printTimeField = value;
                this.RaisePropertyChanged("PrintTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int SpaceId {
            get {
                return this.spaceIdField;
            }
            set {
                this.spaceIdField = value;
                this.RaisePropertyChanged("SpaceId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string SpaceName {
            get {
                return this.spaceNameField;
            }
            set {
                this.spaceNameField = value;
                this.RaisePropertyChanged("SpaceName");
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
