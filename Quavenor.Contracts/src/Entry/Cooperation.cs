/*
 * Stores one cooperation record with its names, contact details, discount and memo. The values sit
 * in private fields exposed by get/set properties that keep them as given for binary and data
 * contract serialization.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// 签单单位
    /// </summary>
    [Serializable]
    [DataContract]
    public class Cooperation
    {
        private string contactPhone;
        [DataMember]
        public string ContactPhone
        {
            get { return contactPhone; }
            set { contactPhone = value; }
        }

        private string name;
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string memo;
        [DataMember]
        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }

        private int id;
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Discount is a float with no range or scale fixed here, so the code that applies it
        /// decides how a value such as 0.9 is read.
        /// </summary>
        private float discount;
        [DataMember]
        public float Discount
        {
            get { return discount; }
            set { discount = value; }
        }

        private string contact;
        [DataMember]
        public string Contact
        {
            get { return contact; }
            set { contact = value; }
        }

        /// <summary>
        /// Name, FullName and ShortName are three separate strings, and setting one never fills or
        /// changes the others.
        /// </summary>
        private string fullName;
        [DataMember]
        public string FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }

        private string shortName;
        [DataMember]
        public string ShortName
        {
            get { return shortName; }
            set { shortName = value; }
        }
    }
}
