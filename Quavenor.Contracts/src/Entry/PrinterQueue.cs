/*
 * Holds one print queue entry as a serializable record. Each value is kept unchanged in a private
 * field behind a [DataMember] property, so it travels through either DataContract or field-based
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [Serializable]
    [DataContract]
    public class PrinterQueue
    {
        private string text;
        private string printerTitle;
        /// <summary>
        /// Stored as a plain string with no address format check.
        /// </summary>
        private string computerIp;
        private int id;
        /// <summary>
        /// State is a bare int, and this class defines no allowed values for it.
        /// </summary>
        private int state;

        [DataMember]
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        [DataMember]
        public string PrinterTitle
        {
            get { return printerTitle; }
            set { printerTitle = value; }
        }
        [DataMember]
        public string ComputerIp
        {
            get { return computerIp; }
            set { computerIp = value; }
        }
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        [DataMember]
        public int State
        {
            get { return state; }
            set { state = value; }
        }
    }
}
