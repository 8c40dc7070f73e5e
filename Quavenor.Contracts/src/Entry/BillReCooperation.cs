/*
 * Holds one record that ties a bill to a cooperation and a customer, with paid and reverse
 * details. The values are plain fields behind pass-through properties marked for both binary and
 * data contract serialization. No property checks its value or links it to another. Pairs such as
 * CustomerId and CustomerName, or ReverseEmployeeId and ReverseEmployeeName, agree only if the
 * code that fills them keeps them in step.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [Serializable]
    [DataContract]
    public class BillReCooperation
    {
        private string reverseEmployeeName;
        [DataMember]
        public string ReverseEmployeeName
        {
            get { return reverseEmployeeName; }
            set { reverseEmployeeName = value; }
        }

        /// <summary>
        /// IsPaid and PaidDate are set separately, and nothing here clears PaidDate when IsPaid is
        /// false.
        /// </summary>
        private bool isPaid;
        [DataMember]
        public bool IsPaid
        {
            get { return isPaid; }
            set { isPaid = value; }
        }

        private string customerName;
        [DataMember]
        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }

        /// <summary>
        /// DateTime is a value type, so an unassigned PaidDate reads as DateTime.MinValue rather
        /// than null. The same holds for BillStartTime, BillEndTime and ReverseTime.
        /// </summary>
        private DateTime paidDate;
        [DataMember]
        public DateTime PaidDate
        {
            get { return paidDate; }
            set { paidDate = value; }
        }

        private string payStyle;
        [DataMember]
        public string PayStyle
        {
            get { return payStyle; }
            set { payStyle = value; }
        }

        private string memo;
        [DataMember]
        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }

        private int billId;
        [DataMember]
        public int BillId
        {
            get { return billId; }
            set { billId = value; }
        }

        private int customerId;
        [DataMember]
        public int CustomerId
        {
            get { return customerId; }
            set { customerId = value; }
        }

        private string cooperationName;
        [DataMember]
        public string CooperationName
        {
            get { return cooperationName; }
            set { cooperationName = value; }
        }

        private int reverseEmployeeId;
        [DataMember]
        public int ReverseEmployeeId
        {
            get { return reverseEmployeeId; }
            set { reverseEmployeeId = value; }
        }

        /// <summary>
        /// BillEndTime is not checked against BillStartTime, so an end earlier than the start is
        /// accepted as it is.
        /// </summary>
        private DateTime billEndTime;
        [DataMember]
        public DateTime BillEndTime
        {
            get { return billEndTime; }
            set { billEndTime = value; }
        }

        private DateTime billStartTime;
        [DataMember]
        public DateTime BillStartTime
        {
            get { return billStartTime; }
            set { billStartTime = value; }
        }

        private int id;
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// ReverseTime keeps the Kind of the DateTime it was given, and the data contract
        /// serializer writes that Kind along with the value.
        /// </summary>
        private DateTime reverseTime;
        [DataMember]
        public DateTime ReverseTime
        {
            get { return reverseTime; }
            set { reverseTime = value; }
        }

        private int cooperationId;
        [DataMember]
        public int CooperationId
        {
            get { return cooperationId; }
            set { cooperationId = value; }
        }
    }
}
