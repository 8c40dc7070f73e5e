namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SyncBranch : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string nameField;
        
        private int parentIdField;
        
        private int posField;
        
        private int typeField;
        
        private string memoField;
        
        private string phoneField;
        
        private string principalField;
        
        private string qqField;
        
        private string addressField;
        
        private string imgUrlField;
        
        private string groupImgUrlField;
        
        private bool canClearTableField;
        
        private bool canNoticeFoodField;
        
        private int noticeMinsField;
        
        private bool canCallFoodField;
        
        private bool canSendedAuthField;
        
        private bool canDayReverseField;
        
        private bool canMemberAuthField;
        
        private bool canAutoAuthField;
        
        private bool showPackageDetailField;
        
        private bool isDoubleScreenField;
        
        private bool canWxProcessField;
        
        private bool canShowMemberPriceField;
        
        private int cardCategoryIdField;
        
        private bool canDiscountMinimumConsumptionField;
        
        private bool canConfineChangeField;
        
        private bool canDiscountTimingChargeField;
        
        private bool isMBillField;
        
        private bool isMBookField;
        
        private bool isMQueueField;
        
        private int groupIdField;
        
        private bool canCalcBillingViaEndTimeField;
        
        private bool canPurchaseField;
        
        private string branchGUIDField;
        
        private int defaultDiscountTypeField;
        
        private int defaultPaymentDecimalsField;
        
        private bool canPrePayField;
        
        private int generateSerialNumberWayField;
        
        private bool canSecondDisplayField;
        
        private string secondDisplayPortField;
        
        private int secondDisplayRateField;
        
        private bool canVisualCardField;
        
        private int visualCardXField;
        
        private int visualCardYField;
        
        private int visualCardPortField;
        
        private int visualCardRateField;
        
        private int visualCardFlowField;
        
        private int visualCardTypeField;
        
        private string printSettingField;
        
        private string printTemplateField;
        
        private string registKeyField;
        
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
        public int ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
                this.RaisePropertyChanged("ParentId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Principal {
            get {
                return this.principalField;
            }
            set {
                this.principalField = value;
                this.RaisePropertyChanged("Principal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string QQ {
            get {
                return this.qqField;
            }
            set {
                this.qqField = value;
                this.RaisePropertyChanged("QQ");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
                this.RaisePropertyChanged("Address");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ImgUrl {
            get {
                return this.imgUrlField;
            }
            set {
                this.imgUrlField = value;
                this.RaisePropertyChanged("ImgUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string GroupImgUrl {
            get {
                return this.groupImgUrlField;
            }
            set {
                this.groupImgUrlField = value;
                this.RaisePropertyChanged("GroupImgUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool CanClearTable {
            get {
                return this.canClearTableField;
            }
            set {
                this.canClearTableField = value;
                this.RaisePropertyChanged("CanClearTable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool CanNoticeFood {
            get {
                return this.canNoticeFoodField;
            }
            set {
                this.canNoticeFoodField = value;
                this.RaisePropertyChanged("CanNoticeFood");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public int NoticeMins {
            get {
                return this.noticeMinsField;
            }
            set {
                this.noticeMinsField = value;
                this.RaisePropertyChanged("NoticeMins");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool CanCallFood {
            get {
                return this.canCallFoodField;
            }
            set {
                this.canCallFoodField = value;
                this.RaisePropertyChanged("CanCallFood");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool CanSendedAuth {
            get {
                return this.canSendedAuthField;
            }
            set {
                this.canSendedAuthField = value;
                this.RaisePropertyChanged("CanSendedAuth");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool CanDayReverse {
            get {
                return this.canDayReverseField;
            }
            set {
                this.canDayReverseField = value;
                this.RaisePropertyChanged("CanDayReverse");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool CanMemberAuth {
            get {
                return this.canMemberAuthField;
            }
            set {
                this.canMemberAuthField = value;
                this.RaisePropertyChanged("CanMemberAuth");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool CanAutoAuth {
            get {
                return this.canAutoAuthField;
            }
            set {
                this.canAutoAuthField = value;
                this.RaisePropertyChanged("CanAutoAuth");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool ShowPackageDetail {
            get {
                return this.showPackageDetailField;
            }
            set {
                this.showPackageDetailField = value;
                this.RaisePropertyChanged("ShowPackageDetail");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool IsDoubleScreen {
            get {
                return this.isDoubleScreenField;
            }
            set {
                this.isDoubleScreenField = value;
                this.RaisePropertyChanged("IsDoubleScreen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool CanWxProcess {
            get {
                return this.canWxProcessField;
            }
            set {
                this.canWxProcessField = value;
                this.RaisePropertyChanged("CanWxProcess");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool CanShowMemberPrice {
            get {
                return this.canShowMemberPriceField;
            }
            set {
                this.canShowMemberPriceField = value;
                this.RaisePropertyChanged("CanShowMemberPrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool CanDiscountMinimumConsumption {
            get {
                return this.canDiscountMinimumConsumptionField;
            }
            set {
                this.canDiscountMinimumConsumptionField = value;
                this.RaisePropertyChanged("CanDiscountMinimumConsumption");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool CanConfineChange {
            get {
                return this.canConfineChangeField;
            }
            set {
                this.canConfineChangeField = value;
                this.RaisePropertyChanged("CanConfineChange");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public bool CanDiscountTimingCharge {
            get {
                return this.canDiscountTimingChargeField;
            }
            set {
                this.canDiscountTimingChargeField = value;
                this.RaisePropertyChanged("CanDiscountTimingCharge");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public bool IsMBill {
            get {
                return this.isMBillField;
            }
            set {
                this.isMBillField = value;
                this.RaisePropertyChanged("IsMBill");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public bool IsMBook {
            get {
                return this.isMBookField;
            }
            set {
                this.isMBookField = value;
                this.RaisePropertyChanged("IsMBook");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public bool IsMQueue {
            get {
                return this.isMQueueField;
            }
            set {
                this.isMQueueField = value;
                this.RaisePropertyChanged("IsMQueue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public int GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
                this.RaisePropertyChanged("GroupId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public bool CanCalcBillingViaEndTime {
            get {
                return this.canCalcBillingViaEndTimeField;
            }
            set {
                this.canCalcBillingViaEndTimeField = value;
                this.RaisePropertyChanged("CanCalcBillingViaEndTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public bool CanPurchase {
            get {
                return this.canPurchaseField;
            }
            set {
                this.canPurchaseField = value;
                this.RaisePropertyChanged("CanPurchase");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string BranchGUID {
            get {
                return this.branchGUIDField;
            }
            set {
                this.branchGUIDField = value;
                this.RaisePropertyChanged("BranchGUID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public int DefaultDiscountType {
            get {
                return this.defaultDiscountTypeField;
            }
            set {
                this.defaultDiscountTypeField = value;
                this.RaisePropertyChanged("DefaultDiscountType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public int DefaultPaymentDecimals {
            get {
                return this.defaultPaymentDecimalsField;
            }
            set {
                this.defaultPaymentDecimalsField = value;
                this.RaisePropertyChanged("DefaultPaymentDecimals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public bool CanPrePay {
            get {
                return this.canPrePayField;
            }
            set {
                this.canPrePayField = value;
                this.RaisePropertyChanged("CanPrePay");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public int GenerateSerialNumberWay {
            get {
                return this.generateSerialNumberWayField;
            }
            set {
                this.generateSerialNumberWayField = value;
                this.RaisePropertyChanged("GenerateSerialNumberWay");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public bool CanSecondDisplay {
            get {
                return this.canSecondDisplayField;
            }
            set {
                this.canSecondDisplayField = value;
                this.RaisePropertyChanged("CanSecondDisplay");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string SecondDisplayPort {
            get {
                return this.secondDisplayPortField;
            }
            set {
                this.secondDisplayPortField = value;
                this.RaisePropertyChanged("SecondDisplayPort");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public int SecondDisplayRate {
            get {
                return this.secondDisplayRateField;
            }
            set {
                this.secondDisplayRateField = value;
                this.RaisePropertyChanged("SecondDisplayRate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public bool CanVisualCard {
            get {
                return this.canVisualCardField;
            }
            set {
                this.canVisualCardField = value;
                this.RaisePropertyChanged("CanVisualCard");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public int VisualCardX {
            get {
                return this.visualCardXField;
            }
            set {
                this.visualCardXField = value;
                this.RaisePropertyChanged("VisualCardX");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public int VisualCardY {
            get {
                return this.visualCardYField;
            }
            set {
                this.visualCardYField = value;
                this.RaisePropertyChanged("VisualCardY");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public int VisualCardPort {
            get {
                return this.visualCardPortField;
            }
            set {
                this.visualCardPortField = value;
                this.RaisePropertyChanged("VisualCardPort");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public int VisualCardRate {
            get {
                return this.visualCardRateField;
            }
            set {
                this.visualCardRateField = value;
                this.RaisePropertyChanged("VisualCardRate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public int VisualCardFlow {
            get {
                return this.visualCardFlowField;
            }
            set {
                this.visualCardFlowField = value;
                this.RaisePropertyChanged("VisualCardFlow");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public int VisualCardType {
            get {
                return this.visualCardTypeField;
            }
            set {
                this.visualCardTypeField = value;
                this.RaisePropertyChanged("VisualCardType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string PrintSetting {
            get {
                return this.printSettingField;
            }
            set {
                this.printSettingField = value;
                this.RaisePropertyChanged("PrintSetting");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string PrintTemplate {
            get {
                return this.printTemplateField;
            }
            set {
                this.printTemplateField = value;
                this.RaisePropertyChanged("PrintTemplate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public string RegistKey {
            get {
                return this.registKeyField;
            }
            set {
                this.registKeyField = value;
                this.RaisePropertyChanged("RegistKey");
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
