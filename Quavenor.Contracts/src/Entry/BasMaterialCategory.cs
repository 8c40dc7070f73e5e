/*
 * Data contract for a material category: SearchPath, Name, ParentId, Id and No are each DataMember
 * properties, and the class is also marked Serializable.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Quavenor.Contracts.Entry
{
    [DataContract]
    [Serializable]
    public class BasMaterialCategory
    {
        [DataMember]
        public string SearchPath { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int ParentId { get; set; }
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string No { get; set; }
    }
}
