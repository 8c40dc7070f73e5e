/*
 * Serializable holder for one print job: a dictionary of print content, an integer status, an
 * optional Bill and a ticket type string.
 */
using Quavenor.Contracts.Entry;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// Binary serialization of a task also walks PrintString and Bill, so their types must be
    /// serializable as well.
    /// </summary>
    [Serializable]
    public class PrintTask
    {
        /// <summary>
        /// 打印内容
        /// </summary>
        public Dictionary<string, string> PrintString { get; set; }
        /// <summary>
        /// 打印状态
        /// </summary>
        public int Stauts { get; set; }
        /// <summary>
        /// 打印单据,仅用于U9打印
        /// </summary>
        public Bill Bill { get; set; }
        /// <summary>
        /// 处方单类型，仅用于打印处方单
        /// </summary>
        public string TicketType { get; set; }
        
    }
}
