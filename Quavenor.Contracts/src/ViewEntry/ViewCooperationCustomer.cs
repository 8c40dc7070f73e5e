using System;
using System.Runtime.Serialization;
using Quavenor.Contracts.Entry;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A cooperation customer with its name.
    /// </summary>
    [DataContract]
    [Serializable]
    public class ViewCooperationCustomer : CooperationCustomer
    {
        [DataMember]
        public string Name
        {
            get;
            set;
        }
    }
}
