namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GroupCardRecord : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private int cardIdField;
        
        private string cardNumberField;
        
        private string operationField;
        
        private System.DateTime operateTimeField;
        
        private double operateConsumeField;
        
        private double extraTotalField;
        
        private double operateRechargeMoneyField;
        
        private double operateExtraMoneyField;
        
        private double operateScoreField;
        
        private int opreateIdField;
        
        private double operateInvoiceMoneyField;
        
        private int branchIdField;
        
        private string cardStatusField;
        
        private double rechargeTotalField;
        
        private double remainTotalField;
        
        private double invoiceTotalField;
        
        private double scoreField;
        
        private string payMentTypeField;
        
        private string memoField;
        
        private double consumeScoreField;
        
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
        public int CardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
                this.RaisePropertyChanged("CardId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CardNumber {
            get {
                return this.cardNumberField;
            }
            set {
                this.cardNumberField = value;
                this.RaisePropertyChanged("CardNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
                this.RaisePropertyChanged("Operation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime OperateTime {
            get {
                return this.operateTimeField;
            }
            set {
                this.operateTimeField = value;
                this.RaisePropertyChanged("OperateTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double OperateConsume {
            get {
                return this.operateConsumeField;
            }
            set {
                this.operateConsumeField = value;
                this.RaisePropertyChanged("OperateConsume");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public double ExtraTotal {
            get {
                return this.extraTotalField;
            }
            set {
                this.extraTotalField = value;
                this.RaisePropertyChanged("ExtraTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public double OperateRechargeMoney {
            get {
                return this.operateRechargeMoneyField;
            }
            set {
                this.operateRechargeMoneyField = value;
                this.RaisePropertyChanged("OperateRechargeMoney");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double OperateExtraMoney {
            get {
                return this.operateExtraMoneyField;
            }
            set {
                this.operateExtraMoneyField = value;
                this.RaisePropertyChanged("OperateExtraMoney");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public double OperateScore {
            get {
                return this.operateScoreField;
            }
            set {
                this.operateScoreField = value;
                this.RaisePropertyChanged("OperateScore");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int OpreateId {
            get {
                return this.opreateIdField;
            }
            set {
                this.opreateIdField = value;
                this.RaisePropertyChanged("OpreateId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public double OperateInvoiceMoney {
            get {
                return this.operateInvoiceMoneyField;
            }
            set {
                this.operateInvoiceMoneyField = value;
                this.RaisePropertyChanged("OperateInvoiceMoney");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string CardStatus {
            get {
                return this.cardStatusField;
            }
            set {
                this.cardStatusField = value;
                this.RaisePropertyChanged("CardStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public double RechargeTotal {
            get {
                return this.rechargeTotalField;
            }
            set {
                this.rechargeTotalField = value;
                this.RaisePropertyChanged("RechargeTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public double RemainTotal {
            get {
                return this.remainTotalField;
            }
            set {
                this.remainTotalField = value;
                this.RaisePropertyChanged("RemainTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public double InvoiceTotal {
            get {
                return this.invoiceTotalField;
            }
            set {
                this.invoiceTotalField = value;
                this.RaisePropertyChanged("InvoiceTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public double Score {
            get {
                return this.scoreField;
            }
            set {
                this.scoreField = value;
                this.RaisePropertyChanged("Score");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string PayMentType {
            get {
                return this.payMentTypeField;
            }
            set {
                this.payMentTypeField = value;
                this.RaisePropertyChanged("PayMentType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public double ConsumeScore {
            get {
                return this.consumeScoreField;
            }
            set {
                this.consumeScoreField = value;
                this.RaisePropertyChanged("ConsumeScore");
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
