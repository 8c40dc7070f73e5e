/*
 * Serializable data contract for one typed key/value entry: DictType, DictKey and DictValue, plus
 * an Id, all serialized as DataMembers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [Serializable()]
    [DataContract()]
    public class Dictionary
    {
        [DataMember()]
        public string DictType{get;set;}
        [DataMember()]
        public string DictKey{get;set;}
        [DataMember()]
        public int Id{get;set;}
        [DataMember()]
        public string DictValue{get;set;}



    }
}
