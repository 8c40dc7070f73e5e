/*
 * Serializable data contract that ties a ResourceId to a MapingId under a MapType string, plus its
 * own Id and creation time; it has no behavior.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [DataContract]
    [Serializable]
    public class AssistantMap
    {
        [DataMember]
        public int ResourceId
        {
            get;
            set;
        }

        [DataMember]
        public string MapType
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

        /// <summary>
        /// DataMember takes its name from the property here, so renaming MapingId changes the
        /// serialized form.
        /// </summary>
        [DataMember]
        public int MapingId
        {
            get;
            set;
        }
    }
}
