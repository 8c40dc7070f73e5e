/*
 * Carries one registered handheld device across the service boundary: each property is a
 * DataMember for the WCF data contract, and the class is also marked for binary serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// A registered handheld device (pad, phone or order pro). AssistantType and State hold QuavenorEnums.AssistantType and AssistantState values.
    /// </summary>
    [DataContract]
    [Serializable]
    public class Assistant
    {
        [DataMember]
        public int AssistantGroup
        {
            get;
            set;
        }

        /// <summary>
        /// IPosService.GetAssistantByType takes this number to select devices.
        /// </summary>
        [DataMember]
        public int AssistantType
        {
            get;
            set;
        }

        [DataMember]
        public DateTime CreateTime
        {
            get;
            set;
        }

        [DataMember]
        public int Id
        {
            get;
            set;
        }

        [DataMember]
        public string Ip
        {
            get;
            set;
        }

        /// <summary>
        /// IPosService.CheckAssistantBySn takes a value of this kind to check a device before it is
        /// added.
        /// </summary>
        [DataMember]
        public string Sn
        {
            get;
            set;
        }

        [DataMember]
        public int State
        {
            get;
            set;
        }
    }
}
