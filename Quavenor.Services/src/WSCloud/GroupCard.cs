namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GroupCard : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string cardCategoryNameField;
        
        private string memberNameField;
        
        private string branchNameField;
        
        private double payMoneyField;
        
        private System.Nullable<System.DateTime> startTimeField;
        
        private System.Nullable<System.DateTime> endTimeField;
        
        private int memberIdField;
        
        private int cardCategoryIdField;
        
        private string passwordField;
        
        private string cardNumberField;
        
        private string statusField;
        
        private double scoreField;
        
        private double rechargeAmountField;
        
        private double rechargeTotalField;
        
        private double extraAmountField;
        
        private double extraTotalField;
        
        private double invoiceToalField;
        
        private int branchIdField;
        
        private bool isDeletedField;
        
        private bool isExtraField;
        
        private int extraTypeField;
        
        private string memberPhoneField;
        
        private System.DateTime createTimeField;
        
        private System.DateTime modifyTimeField;
        
        private int arouseCoutField;
        
        private System.DateTime lastArouseDateField;
        
        private double discountRateField;
        
        private double remainTotalField;
        
        private string remarkField;
        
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
        public string CardCategoryName {
            get {
                return this.cardCategoryNameField;
            }
            set {
                this.cardCategoryNameField = value;
                this.RaisePropertyChanged("CardCategoryName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MemberName {
            get {
                return this.memberNameField;
            }
            set {
                this.memberNameField = value;
                this.RaisePropertyChanged("MemberName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double PayMoney {
            get {
                return this.payMoneyField;
            }
            set {
                this.payMoneyField = value;
                this.RaisePropertyChanged("PayMoney");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int MemberId {
            get {
                return this.memberIdField;
            }
            set {
                this.memberIdField = value;
                this.RaisePropertyChanged("MemberId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int CardCategoryId {
            get {
                return this.cardCategoryIdField;
            }
            set {
                this.cardCategoryIdField = value;
                this.RaisePropertyChanged("CardCategoryId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public double RechargeAmount {
            get {
                return this.rechargeAmountField;
            }
            set {
                this.rechargeAmountField = value;
                this.RaisePropertyChanged("RechargeAmount");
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
        public double ExtraAmount {
            get {
                return this.extraAmountField;
            }
            set {
                this.extraAmountField = value;
                this.RaisePropertyChanged("ExtraAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public double InvoiceToal {
            get {
                return this.invoiceToalField;
            }
            set {
                this.invoiceToalField = value;
                this.RaisePropertyChanged("InvoiceToal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
                this.RaisePropertyChanged("IsDeleted");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string MemberPhone {
            get {
                return this.memberPhoneField;
            }
            set {
                this.memberPhoneField = value;
                this.RaisePropertyChanged("MemberPhone");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public System.DateTime ModifyTime {
            get {
                return this.modifyTimeField;
            }
            set {
                this.modifyTimeField = value;
                this.RaisePropertyChanged("ModifyTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public int ArouseCout {
            get {
                return this.arouseCoutField;
            }
            set {
                this.arouseCoutField = value;
                this.RaisePropertyChanged("ArouseCout");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public System.DateTime LastArouseDate {
            get {
                return this.lastArouseDateField;
            }
            set {
                this.lastArouseDateField = value;
                this.RaisePropertyChanged("LastArouseDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
                this.RaisePropertyChanged("Remark");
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
