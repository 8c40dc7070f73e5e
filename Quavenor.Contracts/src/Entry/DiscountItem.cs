/*
 * Serializable data contract for one discount entry linking an item to a discount rule, with a
 * type string, a fixed discount price and a discount rate.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [DataContract]
    [Serializable]
    public class DiscountItem
    {
        [DataMember]
        public int ItemId
        {
            get;
            set;
        }

        /// <summary>
        /// Both price and rate are stored; this class does not pick which one applies.
        /// </summary>
        [DataMember]
        public double DiscountPrice
        {
            get;
            set;
        }

        [DataMember]
        public double DiscountRate
        {
            get;
            set;
        }

        [DataMember]
        public string Type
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
        public int DiscountRuleId
        {
            get;
            set;
        }
    }
}
