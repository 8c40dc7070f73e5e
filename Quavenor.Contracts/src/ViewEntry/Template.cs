using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A print template of the printer dispatcher. BarCodePosition 0 puts the bar code at the head, 1 at the foot (EnumBarCodePositoins).
    /// </summary>
    [DataContract]
    [Serializable]
    public class Template
    {
        [DataMember]
        public string Title
        {
            get;
            set;
        }

        [DataMember]
        public string PrintFormat
        {
            get;
            set;
        }

        [DataMember]
        public string ID
        {
            get;
            set;
        }

        [DataMember]
        public List<PrinterLinker> PrinterLinkers
        {
            get;
            set;
        }

        [DataMember]
        public bool ContainBarCode
        {
            get;
            set;
        }

        [DataMember]
        public int BarCodePosition
        {
            get;
            set;
        }
    }
}
