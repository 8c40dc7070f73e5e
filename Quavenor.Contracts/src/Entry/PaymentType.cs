/*
 * Serializable data contract for a payment method: name, default and custom flags, and a
 * CustomField string; ViewPaymentType extends it with an amount and change notification.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [DataContract]
    [Serializable]
    public class PaymentType
    {
        [DataMember]
        public bool IsCustom
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as a single string; nothing in this class parses it.
        /// </summary>
        [DataMember]
        public string CustomField
        {
            get;
            set;
        }

        [DataMember]
        public int Id
        {
            get;
            set;
        }

        [DataMember]
        public bool IsDefault
        {
            get;
            set;
        }

        [DataMember]
        public string Name
        {
            get;
            set;
        }
    }
}
