/*
 * Serializable data contract holding a Code and a Name under an Id; each property is a DataMember.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [Serializable()]
    [DataContract()]
    public class Practice
    {
        [DataMember()]
        public string Code{get;set;}
        [DataMember()]
        public int Id{get;set;}
        [DataMember()]
        public string Name{get;set;}



    }
}
