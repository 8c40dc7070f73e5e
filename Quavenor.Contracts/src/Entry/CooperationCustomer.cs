/*
 * Links a customer to a cooperation account through CooperationId and CustomerId and is sent over
 * WCF. Nothing here stops the same pair from appearing twice or either id from being 0.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// Links a customer to a cooperation (signing) account.
    /// </summary>
    [DataContract]
    [Serializable]
    public class CooperationCustomer
    {
        [DataMember]
        public int CooperationId
        {
            get;
            set;
        }

        [DataMember]
        public int CustomerId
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
        public string Memo
        {
            get;
            set;
        }
    }
}
