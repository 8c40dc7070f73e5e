/*
 * Extends Book with the customer's name, phone and gender, the arrival and booking dates and the
 * booked tables. All of these are plain DataMember properties with no logic, so nothing here fills
 * them in or checks them against the base booking.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A booking with the customer's details and the tables it holds.
    /// </summary>
    [DataContract]
    [Serializable]
    public class ViewBook : Book
    {
        /// <summary>
        /// ArriveTime and BookDate are independent values that default to DateTime.MinValue, and
        /// nothing here keeps them consistent.
        /// </summary>
        [DataMember]
        public DateTime ArriveTime
        {
            get;
            set;
        }

        [DataMember]
        public DateTime BookDate
        {
            get;
            set;
        }

        /// <summary>
        /// BookTableList starts null rather than empty, so a reader must check for null before
        /// iterating it.
        /// </summary>
        [DataMember]
        public List<ViewBookTable> BookTableList
        {
            get;
            set;
        }

        /// <summary>
        /// BookType and CustomerId are nullable, so an unset value stays distinct from 0, unlike
        /// the other ints here.
        /// </summary>
        [DataMember]
        public int? BookType
        {
            get;
            set;
        }

        [DataMember]
        public bool CustomerGender
        {
            get;
            set;
        }

        [DataMember]
        public int? CustomerId
        {
            get;
            set;
        }

        [DataMember]
        public bool IsConnect
        {
            get;
            set;
        }

        [DataMember]
        public string Memo
        {
            get;
            set;
        }

        [DataMember]
        public DateTime ModifyTime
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
        public int Number
        {
            get;
            set;
        }

        [DataMember]
        public string Phone
        {
            get;
            set;
        }
    }
}
