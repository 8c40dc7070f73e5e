using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// Sends a template to one printer for the dishes, categories or tables its filters name.
    /// </summary>
    [DataContract]
    [Serializable]
    public class PrinterLinker
    {
        [DataMember]
        public string PrinterTitle
        {
            get;
            set;
        }

        [DataMember]
        public List<Filter> Filters
        {
            get;
            set;
        }
    }
}
