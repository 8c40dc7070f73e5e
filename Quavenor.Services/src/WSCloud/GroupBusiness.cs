namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GroupBusiness : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int branchIdField;
        
        private int billIdField;
        
        private int billFoodIdField;
        
        private int billPaymentIdField;
        
        private int queueIdField;
        
        private int billReverseIdField;
        
        private int reversePaymentIdField;
        
        private int bookIdField;
        
        private int billFreeField;
        
        private int billCooperationField;
        
        private int billPackageFoodIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int branchId {
            get {
                return this.branchIdField;
            }
            set {
                this.branchIdField = value;
                this.RaisePropertyChanged("branchId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int billId {
            get {
                return this.billIdField;
            }
            set {
                this.billIdField = value;
                this.RaisePropertyChanged("billId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int billFoodId {
            get {
                return this.billFoodIdField;
            }
            set {
                this.billFoodIdField = value;
                this.RaisePropertyChanged("billFoodId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int billPaymentId {
            get {
                return this.billPaymentIdField;
            }
            set {
                this.billPaymentIdField = value;
                this.RaisePropertyChanged("billPaymentId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int queueId {
            get {
                return this.queueIdField;
            }
            set {
                this.queueIdField = value;
                this.RaisePropertyChanged("queueId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int billReverseId {
            get {
                return this.billReverseIdField;
            }
            set {
                this.billReverseIdField = value;
                this.RaisePropertyChanged("billReverseId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int reversePaymentId {
            get {
                return this.reversePaymentIdField;
            }
            set {
                this.reversePaymentIdField = value;
                this.RaisePropertyChanged("reversePaymentId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int bookId {
            get {
                return this.bookIdField;
            }
            set {
                this.bookIdField = value;
                this.RaisePropertyChanged("bookId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int billFree {
            get {
                return this.billFreeField;
            }
            set {
                this.billFreeField = value;
                this.RaisePropertyChanged("billFree");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int billCooperation {
            get {
                return this.billCooperationField;
            }
            set {
                this.billCooperationField = value;
                this.RaisePropertyChanged("billCooperation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int billPackageFoodId {
            get {
                return this.billPackageFoodIdField;
            }
            set {
                this.billPackageFoodIdField = value;
                this.RaisePropertyChanged("billPackageFoodId");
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
