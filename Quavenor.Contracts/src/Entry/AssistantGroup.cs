/*
 * Serializable data contract describing a titled group with an integer Id, a ComType string and a
 * creation time; it carries data only and has no behavior.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [DataContract]
    [Serializable]
    public class AssistantGroup
    {
        [DataMember]
        public string ComType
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
        public string Title
        {
            get;
            set;
        }
    }
}
