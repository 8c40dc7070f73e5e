/*
 * Describes one terminal by name, type, IP and port, kept as plain fields behind pass-through
 * properties marked for binary and data contract serialization.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// 终端
    /// </summary>
    [Serializable]
    [DataContract]
    public class Terminal
    {

        /// <summary>
        /// Ip is a plain string and Port a plain int. Neither is parsed or range-checked here, so a
        /// port outside 0 to 65535 is stored as given.
        /// </summary>
        private string ip;
        [DataMember]
        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }

        private string name;
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string type;
        [DataMember]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        private int id;
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private int port;
        [DataMember]
        public int Port
        {
            get { return port; }
            set { port = value; }
        }
    }
}
