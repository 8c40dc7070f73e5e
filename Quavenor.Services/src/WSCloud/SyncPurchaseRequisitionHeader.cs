namespace Quavenor.Services.WSCloud {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SyncPurchaseRequisitionHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string prNoField;
        
        private int targetBranchIdField;
        
        private System.DateTime requirementDateField;
        
        private int branchIdField;
        
        private string branchNameField;
        
        private int applicantField;
        
        private string applicantNameField;
        
        private bool isUrgentField;
        
        private System.DateTime approveDateField;
        
        private int approveUserField;
        
        private string approveUserNameField;
        
        private bool isApproveField;
        
        private string memoField;
        
        private string createUserNameField;
        
        private string modifyUserNameField;
        
        private int reverseUserField;
        
        private System.DateTime reverseDateField;
        
        private int stateField;
        
        private string stateNameField;
        
        private System.DateTime createTimeField;
        
        private int createUserField;
        
        private System.DateTime modifyTimeField;
        
        private int modifyUserField;
        
        private SyncPurchaseRequisitionLine[] lineListField;
        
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
        public string PrNo {
            get {
                return this.prNoField;
            }
            set {
                this.prNoField = value;
                this.RaisePropertyChanged("PrNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int TargetBranchId {
            get {
                return this.targetBranchIdField;
            }
            set {
                this.targetBranchIdField = value;
                this.RaisePropertyChanged("TargetBranchId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime RequirementDate {
            get {
                return this.requirementDateField;
            }
            set {
                this.requirementDateField = value;
                this.RaisePropertyChanged("RequirementDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int Applicant {
            get {
                return this.applicantField;
            }
            set {
                this.applicantField = value;
                this.RaisePropertyChanged("Applicant");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ApplicantName {
            get {
                return this.applicantNameField;
            }
            set {
                this.applicantNameField = value;
                this.RaisePropertyChanged("ApplicantName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool IsUrgent {
            get {
                return this.isUrgentField;
            }
            set {
                this.isUrgentField = value;
                this.RaisePropertyChanged("IsUrgent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime ApproveDate {
            get {
                return this.approveDateField;
            }
            set {
                this.approveDateField = value;
                this.RaisePropertyChanged("ApproveDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int ApproveUser {
            get {
                return this.approveUserField;
            }
            set {
                this.approveUserField = value;
                this.RaisePropertyChanged("ApproveUser");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string ApproveUserName {
            get {
                return this.approveUserNameField;
            }
            set {
                this.approveUserNameField = value;
                this.RaisePropertyChanged("ApproveUserName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool IsApprove {
            get {
                return this.isApproveField;
            }
            set {
                this.isApproveField = value;
                this.RaisePropertyChanged("IsApprove");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string CreateUserName {
            get {
                return this.createUserNameField;
            }
            set {
                this.createUserNameField = value;
                this.RaisePropertyChanged("CreateUserName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ModifyUserName {
            get {
                return this.modifyUserNameField;
            }
            set {
                this.modifyUserNameField = value;
                this.RaisePropertyChanged("ModifyUserName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public int ReverseUser {
            get {
                return this.reverseUserField;
            }
            set {
                this.reverseUserField = value;
                this.RaisePropertyChanged("ReverseUser");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public System.DateTime ReverseDate {
            get {
                return this.reverseDateField;
            }
            set {
                this.reverseDateField = value;
                this.RaisePropertyChanged("ReverseDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public int State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
                this.RaisePropertyChanged("State");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string StateName {
            get {
                return this.stateNameField;
            }
            set {
                this.stateNameField = value;
                this.RaisePropertyChanged("StateName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public int CreateUser {
            get {
                return this.createUserField;
            }
            set {
                this.createUserField = value;
                this.RaisePropertyChanged("CreateUser");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public int ModifyUser {
            get {
                return this.modifyUserField;
            }
            set {
                this.modifyUserField = value;
                this.RaisePropertyChanged("ModifyUser");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=24)]
        public SyncPurchaseRequisitionLine[] LineList {
            get {
                return this.lineListField;
            }
            set {
                this.lineListField = value;
                this.RaisePropertyChanged("LineList");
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
