using System;
using System.Runtime.Serialization;
using Quavenor.Contracts.Entry;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A table category or table zone in the till's filter list; Type tells which.
    /// </summary>
    [DataContract]
    [Serializable]
    public class ViewTableCategory : TableCategory
    {
        [DataMember]
        public EnumViewTableCategoryType Type
        {
            get;
            set;
        }
    }
}
