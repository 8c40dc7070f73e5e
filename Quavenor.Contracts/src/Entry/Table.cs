/*
 * Holds one table as a data contract made only of auto-properties, so it stores and carries values
 * but computes nothing. Charges, minutes, seat counts and states are taken as given, and a new
 * instance has zeros, false flags and a null Name.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// One table (table t_table). The charge and seat columns are those of its TableCategory.
    /// </summary>
    [DataContract]
    [Serializable]
    public class Table
    {
        [DataMember]
        public int CategoryId
        {
            get;
            set;
        }

        /// <summary>
        /// The CBT* members hold money as double and minutes as int; none of them is validated, so
        /// zero or negative values pass through unchanged.
        /// </summary>
        [DataMember]
        public double CBTFee
        {
            get;
            set;
        }

        [DataMember]
        public double CBTGoonFee
        {
            get;
            set;
        }

        [DataMember]
        public int CBTGoonMinute
        {
            get;
            set;
        }

        [DataMember]
        public int CBTMinute
        {
            get;
            set;
        }

        [DataMember]
        public int CBTOverMinute
        {
            get;
            set;
        }

        [DataMember]
        public bool ChargeServiceFee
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
        /// IsChargeByTime is an int, not a bool, so tests on it must compare numbers; the meaning
        /// of each value is not defined in this type.
        /// </summary>
        [DataMember]
        public int IsChargeByTime
        {
            get;
            set;
        }

        [DataMember]
        public bool IsPaying
        {
            get;
            set;
        }

        /// <summary>
        /// MaxSeats and Seats are separate ints, and nothing here keeps Seats within MaxSeats.
        /// </summary>
        [DataMember]
        public int MaxSeats
        {
            get;
            set;
        }

        [DataMember]
        public double MinimumConsumption
        {
            get;
            set;
        }

        [DataMember]
        public bool MinimumType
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
        public int Pos
        {
            get;
            set;
        }

        [DataMember]
        public int Seats
        {
            get;
            set;
        }

        /// <summary>
        /// State is a raw int with no range check in this type.
        /// </summary>
        [DataMember]
        public int State
        {
            get;
            set;
        }

        [DataMember]
        public int TableZoneId
        {
            get;
            set;
        }
    }
}
