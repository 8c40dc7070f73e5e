/*
 * Describes one discount scheme: a name, a card category id, a time window, a rate, a type code
 * and an apply-to-all flag. These are stored in plain fields behind pass-through properties for
 * binary and data contract serialization.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// 打折方案
    /// </summary>
    [Serializable]
    [DataContract]
    public class DiscountRule
    {
        private string name;
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// CardCategoryId is a long while Id is an int, so copying it into an int overflows for
        /// values above Int32.MaxValue.
        /// </summary>
        private long cardCategoryId;
        [DataMember]
        public long CardCategoryId
        {
            get { return cardCategoryId; }
            set { cardCategoryId = value; }
        }

        private int id;
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// StartTime and EndTime are not ordered or checked here, and the code that tests the
        /// window decides whether its end is included.
        /// </summary>
        private DateTime startTime;
        [DataMember]
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        private float discountRate;
        [DataMember]
        public float DiscountRate
        {
            get { return discountRate; }
            set { discountRate = value; }
        }

        private DateTime endTime;
        [DataMember]
        public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        /// <summary>
        /// DiscountType and ApplyToAll are stored as given, and this class attaches no meaning to
        /// any type value.
        /// </summary>
        private int discountType;
        [DataMember]
        public int DiscountType
        {
            get { return discountType; }
            set { discountType = value; }
        }

        private bool applyToAll;
        [DataMember]
        public bool ApplyToAll
        {
            get { return applyToAll; }
            set { applyToAll = value; }
        }
    }
}
