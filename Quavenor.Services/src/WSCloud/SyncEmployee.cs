namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SyncEmployee : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string nameField;
        
        private string numberField;
        
        private string loginNameField;
        
        private string loginPwdField;
        
        private string jobField;
        
        private string cardIdField;
        
        private string phoneField;
        
        private System.Nullable<bool> genderField;
        
        private System.Nullable<System.DateTime> birthField;
        
        private bool isCanOrderField;
        
        private string orderCodeField;
        
        private bool isCashRegisterField;
        
        private double molingField;
        
        private bool isSenderField;
        
        private string sendCodeField;
        
        private bool canCancelBillField;
        
        private bool canCustomBillField;
        
        private bool canRetreatDishField;
        
        private bool canJiaoJieBanField;
        
        private bool canChangeFoodField;
        
        private bool canQueryRevenuesField;
        
        private bool canSystemSettingsField;
        
        private bool canMemberDoField;
        
        private bool canCRAuthField;
        
        private bool canPresentField;
        
        private bool canDiscountField;
        
        private double topDiscountRateField;
        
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
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
                this.RaisePropertyChanged("Number");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string LoginName {
            get {
                return this.loginNameField;
            }
            set {
                this.loginNameField = value;
                this.RaisePropertyChanged("LoginName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string LoginPwd {
            get {
                return this.loginPwdField;
            }
            set {
                this.loginPwdField = value;
                this.RaisePropertyChanged("LoginPwd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Job {
            get {
                return this.jobField;
            }
            set {
                this.jobField = value;
                this.RaisePropertyChanged("Job");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
                this.RaisePropertyChanged("CardId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
                this.RaisePropertyChanged("Phone");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<bool> Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
                this.RaisePropertyChanged("Gender");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> Birth {
            get {
                return this.birthField;
            }
            set {
                this.birthField = value;
                this.RaisePropertyChanged("Birth");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool IsCanOrder {
            get {
                return this.isCanOrderField;
            }
            set {
                this.isCanOrderField = value;
                this.RaisePropertyChanged("IsCanOrder");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string OrderCode {
            get {
                return this.orderCodeField;
            }
            set {
                this.orderCodeField = value;
                this.RaisePropertyChanged("OrderCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool IsCashRegister {
            get {
                return this.isCashRegisterField;
            }
            set {
                this.isCashRegisterField = value;
                this.RaisePropertyChanged("IsCashRegister");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public double Moling {
            get {
                return this.molingField;
            }
            set {
                this.molingField = value;
                this.RaisePropertyChanged("Moling");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool IsSender {
            get {
                return this.isSenderField;
            }
            set {
                this.isSenderField = value;
                this.RaisePropertyChanged("IsSender");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string SendCode {
            get {
                return this.sendCodeField;
            }
            set {
                this.sendCodeField = value;
                this.RaisePropertyChanged("SendCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool CanCancelBill {
            get {
                return this.canCancelBillField;
            }
            set {
                this.canCancelBillField = value;
                this.RaisePropertyChanged("CanCancelBill");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool CanCustomBill {
            get {
                return this.canCustomBillField;
            }
            set {
                this.canCustomBillField = value;
                this.RaisePropertyChanged("CanCustomBill");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool CanRetreatDish {
            get {
                return this.canRetreatDishField;
            }
            set {
                this.canRetreatDishField = value;
                this.RaisePropertyChanged("CanRetreatDish");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool CanJiaoJieBan {
            get {
                return this.canJiaoJieBanField;
            }
            set {
                this.canJiaoJieBanField = value;
                this.RaisePropertyChanged("CanJiaoJieBan");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool CanChangeFood {
            get {
                return this.canChangeFoodField;
            }
            set {
                this.canChangeFoodField = value;
                this.RaisePropertyChanged("CanChangeFood");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool CanQueryRevenues {
            get {
                return this.canQueryRevenuesField;
            }
            set {
                this.canQueryRevenuesField = value;
                this.RaisePropertyChanged("CanQueryRevenues");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool CanSystemSettings {
            get {
                return this.canSystemSettingsField;
            }
            set {
                this.canSystemSettingsField = value;
                this.RaisePropertyChanged("CanSystemSettings");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool CanMemberDo {
            get {
                return this.canMemberDoField;
            }
            set {
                this.canMemberDoField = value;
                this.RaisePropertyChanged("CanMemberDo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public bool CanCRAuth {
            get {
                return this.canCRAuthField;
            }
            set {
                this.canCRAuthField = value;
                this.RaisePropertyChanged("CanCRAuth");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool CanPresent {
            get {
                return this.canPresentField;
            }
            set {
                this.canPresentField = value;
                this.RaisePropertyChanged("CanPresent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool CanDiscount {
            get {
                return this.canDiscountField;
            }
            set {
                this.canDiscountField = value;
                this.RaisePropertyChanged("CanDiscount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public double TopDiscountRate {
            get {
                return this.topDiscountRateField;
            }
            set {
                this.topDiscountRateField = value;
                this.RaisePropertyChanged("TopDiscountRate");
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
