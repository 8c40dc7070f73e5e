namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CardScore : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ShortCard sCardField;
        
        private CardScoreExchangeDetail exchangeDetailField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ShortCard SCard {
            get {
                return this.sCardField;
            }
            set {
                this.sCardField = value;
                this.RaisePropertyChanged("SCard");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CardScoreExchangeDetail ExchangeDetail {
            get {
                return this.exchangeDetailField;
            }
            set {
                this.exchangeDetailField = value;
                this.RaisePropertyChanged("ExchangeDetail");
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
