/*
 * Pairs a printer's IP string with its display name as a two-member data contract.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary> 打印机ip
    /// 
    /// </summary>
    [DataContract]
    public class TranferPrinter
    {
        [DataMember]
        public String Ip { get; set; }
        /// <summary> 打印机名称
        /// 
        /// </summary>
        [DataMember]
        public String PrinterName { get; set; }
    }
}
