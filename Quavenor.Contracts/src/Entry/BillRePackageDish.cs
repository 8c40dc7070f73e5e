/*
 * Holds one dish of a set meal on a reversed bill as a WCF data contract of plain [DataMember]
 * auto-properties, serialized by property name. The class checks nothing, so links such as
 * PackageId and BillId are only as valid as the code that fills them.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// A set-meal dish of a reversed bill: BillPackageDish plus who reversed it and when.
    /// </summary>
    [DataContract]
    [Serializable]
    public class BillRePackageDish
    {
        /// <summary>
        /// This is an int, unlike BillDish.Number, which is a float, so a fractional quantity such
        /// as 0.5 cannot be held here.
        /// </summary>
        [DataMember]
        public int Amount
        {
            get;
            set;
        }

        [DataMember]
        public DateTime BillEndTime
        {
            get;
            set;
        }

        [DataMember]
        public int BillId
        {
            get;
            set;
        }

        [DataMember]
        public DateTime BillStartTime
        {
            get;
            set;
        }

        /// <summary>
        /// This is a long, the only long id in these contracts. Assigning it to an int needs an
        /// explicit cast, and an unchecked cast wraps values above int.MaxValue.
        /// </summary>
        [DataMember]
        public long ComponentId
        {
            get;
            set;
        }

        [DataMember]
        public string CopyCode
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
        public string DishName
        {
            get;
            set;
        }

        [DataMember]
        public string DishPractice
        {
            get;
            set;
        }

        /// <summary>
        /// This is a float, so converting it to decimal for money sums needs an explicit cast.
        /// </summary>
        [DataMember]
        public float DishPrice
        {
            get;
            set;
        }

        [DataMember]
        public string DishSearchPath
        {
            get;
            set;
        }

        [DataMember]
        public string DishTaste
        {
            get;
            set;
        }

        [DataMember]
        public string DishUnit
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

        [DataMember]
        public int ReverseEmployeeId
        {
            get;
            set;
        }

        [DataMember]
        public string ReverseEmployeeName
        {
            get;
            set;
        }

        [DataMember]
        public DateTime ReverseTime
        {
            get;
            set;
        }
    }
}
