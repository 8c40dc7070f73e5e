using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A printer of the branch in the printer dispatcher. ComputerIp is the computer a local printer hangs on.
    /// </summary>
    [DataContract]
    public class PhysicalPrinter : Printer
    {
        [DataMember]
        public string ComputerIp
        {
            get;
            set;
        }

        [DataMember]
        public bool? IsEnabled
        {
            get;
            set;
        }
    }
}
