/*
 * Serializable data contract for a warehouse record: Code, No and Name strings, an integer Grade,
 * an IsDefault flag and five free-form attribute strings; it holds data only.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [DataContract]
    [Serializable]
    public class BasWarehouse
    {
        [DataMember]
        public string Code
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

        [DataMember]
        public string No
        {
            get;
            set;
        }

        /// <summary>
        /// Grade is a bare integer; no range is checked here.
        /// </summary>
        [DataMember]
        public int Grade
        {
            get;
            set;
        }

        /// <summary>
        /// Attribute1 to Attribute5 are untyped string slots whose meaning this class does not
        /// define.
        /// </summary>
        [DataMember]
        public string Attribute4
        {
            get;
            set;
        }

        [DataMember]
        public string Attribute2
        {
            get;
            set;
        }

        [DataMember]
        public string Attribute3
        {
            get;
            set;
        }

        [DataMember]
        public string Attribute1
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

        /// <summary>
        /// Nothing in this class limits how many warehouses have IsDefault set.
        /// </summary>
        [DataMember]
        public bool IsDefault
        {
            get;
            set;
        }

        [DataMember]
        public string Attribute5
        {
            get;
            set;
        }
    }
}
