/*
 * Serializable data contract for one dish record: identifiers (Id, No, Code, CategoryId), names
 * and descriptive text, price and rate values, stock and weight counts, and a set of bool flags,
 * each sent as a DataMember.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Quavenor.Contracts.Entry
{
    [DataContract]
    [Serializable]
    public class Dish
    {
        [DataMember]
        public string No { get; set; }
        /// <summary>
        /// Nothing in this class ties IsDiscount to DiscountRate or IsScore to ScoreRate; each flag
        /// and each rate is set and serialized on its own.
        /// </summary>
        [DataMember]
        public double DiscountRate { get; set; }
        [DataMember]
        public bool IsScore { get; set; }
        [DataMember]
        public bool IsDiscount { get; set; }
        [DataMember]
        public string Approach { get; set; }
        [DataMember]
        public bool IsPackage { get; set; }
        /// <summary>
        /// DateTime is a value type, so a ModifyTime that was never set is DateTime.MinValue rather
        /// than null.
        /// </summary>
        [DataMember]
        public DateTime ModifyTime { get; set; }
        [DataMember]
        public string SearchPath { get; set; }
        [DataMember]
        public bool IsNew { get; set; }
        [DataMember]
        public string Pinyin { get; set; }
        /// <summary>
        /// Price and ShowedMemberPrice are single-precision floats, so an amount such as 0.1 is
        /// held approximately, while DiscountRate and ScoreRate are doubles.
        /// </summary>
        [DataMember]
        public float Price { get; set; }
        [DataMember]
        public int RemainNumber { get; set; }
        [DataMember]
        public string Name2 { get; set; }
        [DataMember]
        public string Name3 { get; set; }
        [DataMember]
        public string Name1 { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public float ShowedMemberPrice { get; set; }
        [DataMember]
        public bool IsMaterial { get; set; }
        [DataMember]
        public string ImageName { get; set; }
        [DataMember]
        public string Memo { get; set; }
        [DataMember]
        public bool IsRecommended { get; set; }
        [DataMember]
        public int CategoryId { get; set; }
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public int Weight { get; set; }
        [DataMember]
        public string Taste { get; set; }
        [DataMember]
        public bool IsCustomPrice { get; set; }
        [DataMember]
        public bool IsSoldout { get; set; }
        [DataMember]
        public bool Sync { get; set; }
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public double ScoreRate { get; set; }
        [DataMember]
        public bool IsMinimumConsumption { get; set; }
        [DataMember]
        public string Unit { get; set; }
    }
}
