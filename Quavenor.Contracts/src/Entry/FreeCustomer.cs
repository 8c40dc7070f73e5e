/*
 * Serializable data contract linking a CustomerId to a free-text Memo, with its own separate Id.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [Serializable()]
    [DataContract()]
    public class FreeCustomer
    {
        [DataMember()]
        public string Memo{get;set;}
        [DataMember()]
        public int Id{get;set;}
        [DataMember()]
        public int CustomerId{get;set;}



    }
}
