/*
 * Holds one taste entry, with a code, a name and an int id, in private fields behind get/set
 * properties that store values unchanged for binary and data contract serialization.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [Serializable]
    [DataContract]
    public class Taste
    {
        private string code;
        [DataMember]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        private int id;
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name;
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
