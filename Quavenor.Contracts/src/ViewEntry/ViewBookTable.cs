using System;
using System.Runtime.Serialization;
using Quavenor.Contracts.Entry;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A booked table with the customer's name, the table name and the arrival time.
    /// </summary>
    [DataContract]
    [Serializable]
    public class ViewBookTable : BookTable
    {
        [DataMember]
        public DateTime ArriveTime
        {
            get;
            set;
        }

        [DataMember]
        public string CustomerName
        {
            get;
            set;
        }

        [DataMember]
        public string TableName
        {
            get;
            set;
        }
    }
}
