namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GroupCardCategory : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string nameField;
        
        private System.Nullable<System.DateTime> startTimeField;
        
        private System.Nullable<System.DateTime> endTimeField;
        
        private bool isScoreField;
        
        private double scoreRateField;
        
        private int scoreRuleIdField;
        
        private bool isInvoiceField;
        
        private bool isRechargeField;
        
        private bool isSendingRechargeField;
        
        private double minRechargeField;
        
        private double minConsumeField;
        
        private double maxAmountField;
        
        private bool isDiscountField;
        
        private double discountRateField;
        
        private int discountRuleIdField;
        
        private double convertRateField;
        
        private bool isExtraField;
        
        private int extraTypeField;
        
        private string extraRuleField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool IsScore {
            get {
                return this.isScoreField;
            }
            set {
                this.isScoreField = value;
                this.RaisePropertyChanged("IsScore");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double ScoreRate {
            get {
                return this.scoreRateField;
            }
            set {
                this.scoreRateField = value;
                this.RaisePropertyChanged("ScoreRate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int ScoreRuleId {
            get {
                return this.scoreRuleIdField;
            }
            set {
                this.scoreRuleIdField = value;
                this.RaisePropertyChanged("ScoreRuleId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool IsInvoice {
            get {
                return this.isInvoiceField;
            }
            set {
                this.isInvoiceField = value;
                this.RaisePropertyChanged("IsInvoice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool IsRecharge {
            get {
                return this.isRechargeField;
            }
            set {
                this.isRechargeField = value;
                this.RaisePropertyChanged("IsRecharge");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool IsSendingRecharge {
            get {
                return this.isSendingRechargeField;
            }
            set {
                this.isSendingRechargeField = value;
                this.RaisePropertyChanged("IsSendingRecharge");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public double MinRecharge {
            get {
                return this.minRechargeField;
            }
            set {
                this.minRechargeField = value;
                this.RaisePropertyChanged("MinRecharge");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public double MinConsume {
            get {
                return this.minConsumeField;
            }
            set {
                this.minConsumeField = value;
                this.RaisePropertyChanged("MinConsume");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public double MaxAmount {
            get {
                return this.maxAmountField;
            }
            set {
                this.maxAmountField = value;
                this.RaisePropertyChanged("MaxAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool IsDiscount {
            get {
                return this.isDiscountField;
            }
            set {
                this.isDiscountField = value;
                this.RaisePropertyChanged("IsDiscount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public double DiscountRate {
            get {
                return this.discountRateField;
            }
            set {
                this.discountRateField = value;
                this.RaisePropertyChanged("DiscountRate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int DiscountRuleId {
            get {
                return this.discountRuleIdField;
            }
            set {
                this.discountRuleIdField = value;
                this.RaisePropertyChanged("DiscountRuleId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public double ConvertRate {
            get {
                return this.convertRateField;
            }
            set {
                this.convertRateField = value;
                this.RaisePropertyChanged("ConvertRate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool IsExtra {
            get {
                return this.isExtraField;
            }
            set {
                this.isExtraField = value;
                this.RaisePropertyChanged("IsExtra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public int ExtraType {
            get {
                return this.extraTypeField;
            }
            set {
                this.extraTypeField = value;
                this.RaisePropertyChanged("ExtraType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string ExtraRule {
            get {
                return this.extraRuleField;
            }
            set {
                this.extraRuleField = value;
                this.RaisePropertyChanged("ExtraRule");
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
