/*
 * Data contracts for a bill: Mbill carries table, customer, count, total, state and payment
 * fields, plus a DishList of MBillDish lines. DishJson, PackageComponentJson and PackageDishJson
 * form a second, plain shape for the same dishes: a dish may hold packageObj components, each with
 * its own dishes. This mirrors MBillDish, MBillPackageComponent and MBillPackageDish. MBillNetPay
 * turns PaySource into a display name and an id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// Every public property is a DataMember, so DataContractSerializer includes each one; the
    /// explicit backing fields are plain storage.
    /// </summary>
    [DataContract]
    [Serializable]
    public class Mbill
    {
        private int printCount;
        private double totalPrice;
        private string customerName;
        private string memo;
        private string tableName;
        private int number;
        private int billId;
        private System.DateTime createTime;
        private System.DateTime modifyTime;
        /// <summary>
        /// double like MBillDish.Count, so it can hold fractional values such as 1.5.
        /// </summary>
        private double dishCount;
        private string customerPhone;
        private int state;
        private int tableId;
        /// <summary>
        /// An explicit 0 matches the int default, so a new Mbill has Id 0 until assigned.
        /// </summary>
        private int id = 0;
        private int tableZoneId;

        [DataMember]
        public int PrintCount
        {
            get { return this.printCount; }
            set { this.printCount = value; }
        }

        [DataMember]
        public double TotalPrice
        {
            get { return this.totalPrice; }
            set { this.totalPrice = value; }
        }

        [DataMember]
        public string CustomerName
        {
            get { return this.customerName; }
            set { this.customerName = value; }
        }

        [DataMember]
        public string Memo
        {
            get { return this.memo; }
            set { this.memo = value; }
        }

        [DataMember]
        public string TableName
        {
            get { return this.tableName; }
            set { this.tableName = value; }
        }

        [DataMember]
        public int Number
        {
            get { return this.number; }
            set { this.number = value; }
        }

        [DataMember]
        public int BillId
        {
            get { return this.billId; }
            set { this.billId = value; }
        }

        [DataMember]
        public System.DateTime CreateTime
        {
            get { return this.createTime; }
            set { this.createTime = value; }
        }

        [DataMember]
        public System.DateTime ModifyTime
        {
            get { return this.modifyTime; }
            set { this.modifyTime = value; }
        }

        [DataMember]
        public double DishCount
        {
            get { return this.dishCount; }
            set { this.dishCount = value; }
        }

        [DataMember]
        public string CustomerPhone
        {
            get { return this.customerPhone; }
            set { this.customerPhone = value; }
        }

        [DataMember]
        public int State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        [DataMember]
        public int TableId
        {
            get { return this.tableId; }
            set { this.tableId = value; }
        }

        /// <summary>
        /// 公用属性：是否已经付款：true,已付款，false,未付款
        /// 拉取时转化为具体值
        /// </summary>
        [DataMember]
        public int PayState { get; set; }

        /// <summary>
        /// 微信 支付宝 支付来源：wxpay:微信	alipay:支付宝
        /// </summary>
        [DataMember]
        public string PaySource { get; set; }

        /// <summary>
        /// 微信 支付宝 支付结果总金额
        /// </summary>
        [DataMember]
        public double PayAmount { get; set; }

        [DataMember]
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [DataMember]
        public int TableZoneId
        {
            get { return this.tableZoneId; }
            set { this.tableZoneId = value; }
        }

        /// <summary>
        /// 美食拉单专用(美食拉单后生成的流水号做为这个字段存在MBill对象中，再回传给美食，告知此蔬菜MBill对应美食的某次预定。)
        /// </summary>
        [DataMember]
        public int Appp_AppId { get; set; }

        /// <summary>
        /// Virtual, and left null by the constructor, so a caller must assign a list before adding
        /// lines.
        /// </summary>
        [DataMember]
        public virtual IList<MBillDish> DishList { get; set; }

        /// <summary>
        /// Sets nothing: strings and DishList stay null, numbers 0, and dates DateTime.MinValue.
        /// </summary>
        public Mbill()
        {
        }
    }

    /// <summary>
    /// Json专用类
    /// </summary>
    public class DishJson
    {
        /// <summary>
        /// No DataContract or DataMember marks here; the lowercase property names stand as they
        /// are, unlike their MBillDish counterparts.
        /// </summary>
        public virtual int dishId { get; set; }

        public virtual double count { get; set; }

        public virtual string memo { get; set; }

        public virtual bool isPackage { get; set; }

        /// <summary>
        /// Nested components, each with its own dishes list; plays the role of
        /// MBillDish.PackageObj.
        /// </summary>
        public virtual List<PackageComponentJson> packageObj { get; set; }

        public virtual string name { get; set; }

        public virtual string unit { get; set; }

        public virtual double price { get; set; }
    }

    /// <summary>
    /// Json专用士类
    /// </summary>
    public class PackageComponentJson
    {
        public virtual int id { get; set; }

        public virtual string name { get; set; }

        public virtual List<PackageDishJson> dishes { get; set; }
    }

    /// <summary>
    /// Json专用类
    /// </summary>
    public class PackageDishJson
    {
        /// <summary>
        /// The same four values as MBillPackageDish, without change notification.
        /// </summary>
        public virtual int dishId { get; set; }

        public virtual double amount { get; set; }

        public virtual string unit { get; set; }

        public virtual string name { get; set; }
    }
}
