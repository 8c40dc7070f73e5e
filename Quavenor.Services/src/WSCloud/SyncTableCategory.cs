namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SyncTableCategory : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string nameField;
        
        private int branchIdField;
        
        private int seatsField;
        
        private int maxSeatsField;
        
        private int posField;
        
        private double? minimumConsumptionField;
        
        private System.Nullable<bool> minimumTypeField;
        
        private System.Nullable<int> isChargeByTimeField;
        
        private System.Nullable<int> cBTMinuteField;
        
        private System.Nullable<double> cBTFeeField;
        
        private System.Nullable<int> cBTGoonMinuteField;
        
        private System.Nullable<double> cBTGoonFeeField;
        
        private System.Nullable<int> cBTOverMinuteField;
        
        private bool chargeServiceFeeField;
        
        private int premiumStrategyIdField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int Seats {
            get {
                return this.seatsField;
            }
            set {
                this.seatsField = value;
                this.RaisePropertyChanged("Seats");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int MaxSeats {
            get {
                return this.maxSeatsField;
            }
            set {
                this.maxSeatsField = value;
                this.RaisePropertyChanged("MaxSeats");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int Pos {
            get {
                return this.posField;
            }
            set {
                this.posField = value;
                this.RaisePropertyChanged("Pos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<double> MinimumConsumption {
            get {
                return this.minimumConsumptionField;
            }
            set {
                this.minimumConsumptionField = value;
                this.RaisePropertyChanged("MinimumConsumption");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> MinimumType {
            get {
                return this.minimumTypeField;
            }
            set {
                this.minimumTypeField = value;
                this.RaisePropertyChanged("MinimumType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> IsChargeByTime {
            get {
                return this.isChargeByTimeField;
            }
            set {
                this.isChargeByTimeField = value;
                this.RaisePropertyChanged("IsChargeByTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<int> CBTMinute {
            get {
                return this.cBTMinuteField;
            }
            set {
                this.cBTMinuteField = value;
                this.RaisePropertyChanged("CBTMinute");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<double> CBTFee {
            get {
                return this.cBTFeeField;
            }
            set {
                this.cBTFeeField = value;
                this.RaisePropertyChanged("CBTFee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<int> CBTGoonMinute {
            get {
                return this.cBTGoonMinuteField;
            }
            set {
                this.cBTGoonMinuteField = value;
                this.RaisePropertyChanged("CBTGoonMinute");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<double> CBTGoonFee {
            get {
                return this.cBTGoonFeeField;
            }
            set {
                this.cBTGoonFeeField = value;
                this.RaisePropertyChanged("CBTGoonFee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<int> CBTOverMinute {
            get {
                return this.cBTOverMinuteField;
            }
            set {
                this.cBTOverMinuteField = value;
                this.RaisePropertyChanged("CBTOverMinute");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool ChargeServiceFee {
            get {
                return this.chargeServiceFeeField;
            }
            set {
                this.chargeServiceFeeField = value;
                this.RaisePropertyChanged("ChargeServiceFee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int PremiumStrategyId {
            get {
                return this.premiumStrategyIdField;
            }
            set {
                this.premiumStrategyIdField = value;
                this.RaisePropertyChanged("PremiumStrategyId");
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
