using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// A record of a transfer slip printed; Sync marks it as uploaded.
    /// </summary>
    [DataContract]
    [Serializable]
    public class TransferPrintRecord
    {
        [DataMember]
        public int Id
        {
            get;
            set;
        }

        [DataMember]
        public bool Sync
        {
            get;
            set;
        }
    }
}
