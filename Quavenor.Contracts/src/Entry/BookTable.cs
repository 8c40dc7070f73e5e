/*
 * Links one booking to a table, a business-hours slot, a date and a bill id. The values are plain
 * ids and times behind pass-through properties marked for binary and data contract serialization.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// 预约桌位
    /// </summary>
    [Serializable]
    [DataContract]
    public class BookTable
    {
        private int businessHoursId;
        [DataMember]
        public int BusinessHoursId
        {
            get { return businessHoursId; }
            set { businessHoursId = value; }
        }

        private int bookId;
        [DataMember]
        public int BookId
        {
            get { return bookId; }
            set { bookId = value; }
        }

        /// <summary>
        /// Number is a plain int with no lower bound, and it reads 0 when it is never set.
        /// </summary>
        private int number;
        [DataMember]
        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// BillId is a non-nullable int, so its absence cannot be stored as null, and an unassigned
        /// value reads 0.
        /// </summary>
        private int billId;
        [DataMember]
        public int BillId
        {
            get { return billId; }
            set { billId = value; }
        }

        private DateTime createTime;
        [DataMember]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        private int tableId;
        [DataMember]
        public int TableId
        {
            get { return tableId; }
            set { tableId = value; }
        }

        /// <summary>
        /// BookDate and CreateTime are independent, and neither is checked against the other or
        /// against the slot named by BusinessHoursId.
        /// </summary>
        private DateTime bookDate;
        [DataMember]
        public DateTime BookDate
        {
            get { return bookDate; }
            set { bookDate = value; }
        }

        private int id;
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
    }
}
