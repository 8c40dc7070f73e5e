/*
 * Carries one vendor record as a data contract. Each value sits in a private field and is exposed
 * through a get/set property that stores and returns it unchanged, with no validation or
 * conversion. [Serializable] lets binary serialization copy the private fields by their names.
 * [DataContract], with [DataMember] on each property, lets the data contract serializer send the
 * properties by their names. No DataMember sets an Order, so that serializer writes members in
 * alphabetical order and the order of declarations here has no effect on the wire.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// 供应商
    /// </summary>
    [Serializable]
    [DataContract]
    public class BasVendor
    {
        /// <summary>
        /// A new instance leaves every string field null until it is set, and nothing here relates
        /// No to Code or Id.
        /// </summary>
        private string no;
        /// <summary>
        /// Renaming a property changes its data contract member name, and renaming its backing
        /// field changes its binary serialization name. Either change breaks exchange with peers
        /// that still use the old names.
        /// </summary>
        [DataMember]
        public string No
        {
            get { return no; }
            set { no = value; }
        }

        private string attribute2;
        [DataMember]
        public string Attribute2
        {
            get { return attribute2; }
            set { attribute2 = value; }
        }

        private string attribute3;
        [DataMember]
        public string Attribute3
        {
            get { return attribute3; }
            set { attribute3 = value; }
        }

        private string attribute1;
        [DataMember]
        public string Attribute1
        {
            get { return attribute1; }
            set { attribute1 = value; }
        }

        private string email;
        [DataMember]
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        private string attribute4;
        [DataMember]
        public string Attribute4
        {
            get { return attribute4; }
            set { attribute4 = value; }
        }

        private string mobilephone;
        [DataMember]
        public string Mobilephone
        {
            get { return mobilephone; }
            set { mobilephone = value; }
        }

        private string bankAccount;
        [DataMember]
        public string BankAccount
        {
            get { return bankAccount; }
            set { bankAccount = value; }
        }

        private string taxCode;
        [DataMember]
        public string TaxCode
        {
            get { return taxCode; }
            set { taxCode = value; }
        }

        private string corporationCode;
        [DataMember]
        public string CorporationCode
        {
            get { return corporationCode; }
            set { corporationCode = value; }
        }

        private string memo;
        [DataMember]
        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }

        /// <summary>
        /// decimal keeps base-10 amounts exact, so a value such as 1234.56 round-trips without
        /// rounding. It reads 0 when it is never set.
        /// </summary>
        private decimal creditAmount;
        [DataMember]
        public decimal CreditAmount
        {
            get { return creditAmount; }
            set { creditAmount = value; }
        }

        private string contactName;
        [DataMember]
        public string ContactName
        {
            get { return contactName; }
            set { contactName = value; }
        }

        private string address;
        [DataMember]
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        private string attribute5;
        [DataMember]
        public string Attribute5
        {
            get { return attribute5; }
            set { attribute5 = value; }
        }

        private string bank;
        [DataMember]
        public string Bank
        {
            get { return bank; }
            set { bank = value; }
        }

        /// <summary>
        /// PaymentLimit and PaymentType are plain ints with no range check here, and an instance
        /// that was never assigned reports 0 for both.
        /// </summary>
        private int paymentLimit;
        [DataMember]
        public int PaymentLimit
        {
            get { return paymentLimit; }
            set { paymentLimit = value; }
        }

        private string name;
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string telphone;
        [DataMember]
        public string Telphone
        {
            get { return telphone; }
            set { telphone = value; }
        }

        private string code;
        [DataMember]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        private string grade;
        [DataMember]
        public string Grade
        {
            get { return grade; }
            set { grade = value; }
        }

        private int paymentType;
        [DataMember]
        public int PaymentType
        {
            get { return paymentType; }
            set { paymentType = value; }
        }

        /// <summary>
        /// ContractDiscountRatio is stored as given and this class applies no scale to it, so the
        /// code that fills and reads it decides how a value is meant.
        /// </summary>
        private decimal contractDiscountRatio;
        [DataMember]
        public decimal ContractDiscountRatio
        {
            get { return contractDiscountRatio; }
            set { contractDiscountRatio = value; }
        }

        /// <summary>
        /// Id defaults to 0, so by this value alone an instance that was never given an Id looks
        /// the same as one whose Id really is 0.
        /// </summary>
        private int id;
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
    }
}
