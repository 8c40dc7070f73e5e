/*
 * Holds a table booking as a WCF data contract of plain [DataMember] auto-properties with no
 * checks.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// A table booking. State 1 and 5 are live bookings (EnumBookState.Normal and Confirmed).
    /// </summary>
    [DataContract]
    [Serializable]
    public class Book
    {
        [DataMember]
        public decimal AntecedentMoney
        {
            get;
            set;
        }

        [DataMember]
        public int BusinessHoursId
        {
            get;
            set;
        }

        [DataMember]
        public DateTime CreateTime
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
        /// This is 0 when unset, which is neither of the live states, 1 and 5.
        /// </summary>
        [DataMember]
        public int State
        {
            get;
            set;
        }
    }
}
