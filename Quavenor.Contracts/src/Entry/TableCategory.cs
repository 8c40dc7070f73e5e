/*
 * Describes a table category: name, position, seat counts, a minimum-consumption amount and a
 * group of cBT fee and minute values. Each is held as a pass-through property, serialized through
 * both the private fields and the [DataMember] properties, with no checks linking one member to
 * another.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;

namespace Quavenor.Contracts.Entry
{
    [Serializable, DataContract]
    public class TableCategory
    {
        string name;
        /// <summary>
        /// isChargeByTime is an int, while minimumType and chargeServiceFee are bools. Nothing
        /// restricts it to 0 or 1, so any int value round-trips unchanged.
        /// </summary>
        int isChargeByTime;
        /// <summary>
        /// The fee fields and minimumConsumption are doubles, so fractional amounts are stored
        /// approximately.
        /// </summary>
        double cBTFee;
        double cBTGoonFee;
        /// <summary>
        /// seats and maxSeats are independent; nothing keeps Seats at or below MaxSeats.
        /// </summary>
        int seats;
        int pos;
        double minimumConsumption;
        int cBTGoonMinute;
        bool minimumType;
        int maxSeats;
        /// <summary>
        /// The minute counts are plain ints with no lower bound or unit conversion, so zero or
        /// negative values are accepted.
        /// </summary>
        int cBTMinute;
        int id;
        int cBTOverMinute;
        bool chargeServiceFee;

        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [DataMember]
        public int IsChargeByTime
        {
            get { return isChargeByTime; }
            set { isChargeByTime = value; }
        }

        [DataMember]
        public double CBTFee
        {
            get { return cBTFee; }
            set { cBTFee = value; }
        }

        [DataMember]
        public double CBTGoonFee
        {
            get { return cBTGoonFee; }
            set { cBTGoonFee = value; }
        }

        [DataMember]
        public int Seats
        {
            get { return seats; }
            set { seats = value; }
        }

        [DataMember]
        public int Pos
        {
            get { return pos; }
            set { pos = value; }
        }

        [DataMember]
        public double MinimumConsumption
        {
            get { return minimumConsumption; }
            set { minimumConsumption = value; }
        }

        [DataMember]
        public int CBTGoonMinute
        {
            get { return cBTGoonMinute; }
            set { cBTGoonMinute = value; }
        }

        [DataMember]
        public bool MinimumType
        {
            get { return minimumType; }
            set { minimumType = value; }
        }

        [DataMember]
        public int MaxSeats
        {
            get { return maxSeats; }
            set { maxSeats = value; }
        }

        [DataMember]
        public int CBTMinute
        {
            get { return cBTMinute; }
            set { cBTMinute = value; }
        }

        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public int CBTOverMinute
        {
            get { return cBTOverMinute; }
            set { cBTOverMinute = value; }
        }

        [DataMember]
        public bool ChargeServiceFee
        {
            get { return chargeServiceFee; }
            set { chargeServiceFee = value; }
        }
        
    }
}
