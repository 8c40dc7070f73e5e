/*
 * Serializable data contract for one record that ties an Id to a BillId and a customer
 * (CustomerId, CustomerName), with a memo, the bill's start and end times, and the employee
 * (ReverseEmployeeId, ReverseEmployeeName) and time (ReverseTime) of the reverse.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Quavenor.Contracts.Entry
{
    [DataContract]
    [Serializable]
    public class BillReFree
    {
        [DataMember]
        public string ReverseEmployeeName { get; set; }
        [DataMember]
        public int ReverseEmployeeId { get; set; }
        [DataMember]
        public string CustomerName { get; set; }
        [DataMember]
        public string Memo { get; set; }
        [DataMember]
        public int BillId { get; set; }
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// DateTime is a value type, so any of the three time fields left unset holds
        /// DateTime.MinValue, not null.
        /// </summary>
        [DataMember]
        public DateTime BillEndTime { get; set; }
        [DataMember]
        public int CustomerId { get; set; }
        [DataMember]
        public DateTime ReverseTime { get; set; }
        [DataMember]
        public DateTime BillStartTime { get; set; }
    }
}
