using System;
using System.Runtime.Serialization;
using Quavenor.Contracts.Entry;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A branch of the group, with the key it is registered under.
    /// </summary>
    [DataContract]
    [Serializable]
    public class ViewBranch : Branch
    {
        [DataMember]
        public string RegistKey
        {
            get;
            set;
        }
    }
}
