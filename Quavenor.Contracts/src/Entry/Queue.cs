/*
 * Stores a queue ticket as a data contract whose properties wrap private fields without checks, so
 * any int, including a negative one, or a null string is accepted. Through [Serializable], binary
 * formatters copy the private fields by their names, while DataContractSerializer uses the
 * property names, so renaming either one changes a different wire format.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// A queue (waiting) ticket of a bill taken from a mobile device (t_queue).
    /// </summary>
    [Serializable]
    [DataContract]
    public class Queue
    {
        private int id;
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private int billId;
        [DataMember]
        public int BillId
        {
            get { return billId; }
            set { billId = value; }
        }

        private int number;
        [DataMember]
        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        private int queueNumber;
        [DataMember]
        public int QueueNumber
        {
            get { return queueNumber; }
            set { queueNumber = value; }
        }

        /// <summary>
        /// State is a raw int with no enum and no range check here.
        /// </summary>
        private int state;
        [DataMember]
        public int State
        {
            get { return state; }
            set { state = value; }
        }

        private string name;
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string phone;
        [DataMember]
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        /// <summary>
        /// CreateTime defaults to DateTime.MinValue and keeps whatever DateTimeKind the setter
        /// receives.
        /// </summary>
        private DateTime createTime;
        [DataMember]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
    }
}
