using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// The version number of one kind of cloud data. VersionType holds the name of an EnumVersionType member.
    /// </summary>
    [DataContract]
    [Serializable]
    public class VersionControl
    {
        [DataMember]
        public int Id
        {
            get;
            set;
        }

        [DataMember]
        public string Memo
        {
            get;
            set;
        }

        [DataMember]
        public int VersionNumber
        {
            get;
            set;
        }

        [DataMember]
        public string VersionType
        {
            get;
            set;
        }
    }
}
