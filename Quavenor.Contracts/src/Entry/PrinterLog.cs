/*
 * Serializable data contract recording one print job: the queue and bill it came from, printer,
 * table and employee names, the client IP, text, ticket type, an integer state and a creation
 * time.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [DataContract]
    [Serializable]
    public class PrinterLog
    {
        [DataMember]
        public int PrinterQueueId
        {
            get;
            set;
        }

        [DataMember]
        public string Text
        {
            get;
            set;
        }

        [DataMember]
        public string TableTitle
        {
            get;
            set;
        }

        /// <summary>
        /// State is a bare integer; this class defines no set of allowed values.
        /// </summary>
        [DataMember]
        public int State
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
        public string EmployeeName
        {
            get;
            set;
        }

        [DataMember]
        public string PrinterTitle
        {
            get;
            set;
        }

        /// <summary>
        /// ComputerIp is a plain string with no format check.
        /// </summary>
        [DataMember]
        public string ComputerIp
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

        [DataMember]
        public string TicketType
        {
            get;
            set;
        }
    }
}
