/*
 * Links a set meal, one of its components and a dish as a data contract with no behaviour. Its ids
 * are plain ints that nothing here checks against each other, and they default to 0.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// One dish that a set-meal component offers, DishAmount times per set.
    /// </summary>
    [DataContract]
    [Serializable]
    public class PackageDish
    {
        [DataMember]
        public int ComponentId
        {
            get;
            set;
        }

        [DataMember]
        public int DishAmount
        {
            get;
            set;
        }

        [DataMember]
        public int DishId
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
        public int PackageId
        {
            get;
            set;
        }
    }
}
