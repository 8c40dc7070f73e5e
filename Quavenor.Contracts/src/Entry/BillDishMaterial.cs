/*
 * Serializable data contract for one dish line on a bill, carrying dish id, name, unit price and
 * quantity, the bill's id and start and end times, a copy code and creation details.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [DataContract]
    [Serializable]
    public class BillDishMaterial
    {
        /// <summary>
        /// DishPrice and DishNumber are float, so values like 0.1 cannot be stored exactly and line
        /// totals may carry small rounding differences.
        /// </summary>
        [DataMember]
        public float DishPrice
        {
            get;
            set;
        }

        [DataMember]
        public string DishName
        {
            get;
            set;
        }

        [DataMember]
        public int BillId
        {
            get;
            set;
        }

        [DataMember]
        public float DishNumber
        {
            get;
            set;
        }

        [DataMember]
        public int DishId
        {
            get;
            set;
        }

        [DataMember]
        public int CreateUser
        {
            get;
            set;
        }

        [DataMember]
        public DateTime BillEndTime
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
        public string CopyCode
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
        /// Both bill times are non-nullable, so an unset one holds DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime BillStartTime
        {
            get;
            set;
        }
    }
}
