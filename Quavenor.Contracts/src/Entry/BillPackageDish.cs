/*
 * Serializable data contract for one dish inside a package on a bill. It carries the dish name,
 * unit, price, taste, practice and amount, along with BillId, PackageId, ComponentId and DishId,
 * creation data, bill times and a CopyCode. Every property is a DataMember, and ViewBillDish holds
 * a list of these in BillPackageDishList.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    [Serializable()]
    [DataContract()]
    public class BillPackageDish
    {
        [DataMember()]
        public string DishTaste{get;set;}
        /// <summary>
        /// float, the same type as ViewBillDish.Price.
        /// </summary>
        [DataMember()]
        public float DishPrice{get;set;}
        [DataMember()]
        public string DishPractice{get;set;}
        [DataMember()]
        public string DishUnit{get;set;}
        [DataMember()]
        public DateTime CreateTime{get;set;}
        [DataMember()]
        public string DishName{get;set;}
        [DataMember()]
        public int BillId{get;set;}
        /// <summary>
        /// long, unlike the other ids here, which are int.
        /// </summary>
        [DataMember()]
        public long ComponentId{get;set;}
        [DataMember()]
        public int Amount{get;set;}
        [DataMember()]
        public int DishId{get;set;}
        [DataMember()]
        public int PackageId{get;set;}
        [DataMember()]
        public int CreateUser{get;set;}
        [DataMember()]
        public DateTime BillEndTime{get;set;}
        [DataMember()]
        public string DishSearchPath{get;set;}
        [DataMember()]
        public string CopyCode{get;set;}
        [DataMember()]
        public int Id{get;set;}
        [DataMember()]
        public DateTime BillStartTime{get;set;}

    }
}
