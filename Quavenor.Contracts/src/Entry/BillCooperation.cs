/*
 * Holds one settlement record linking a bill, a customer and a cooperating unit, with its paid
 * state, payment style and billing period, as a plain data object. Each value lives in a private
 * field behind a get/set property marked [DataMember]. DataContractSerializer therefore moves it
 * by property name, while [Serializable] formatters move the fields, so renaming either one
 * changes the serialized shape. No setter checks or derives anything: nulls and default DateTime
 * values pass through unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary> 协同单位结算实体
    /// 
    /// </summary>
     [DataContract]
    [Serializable]
    public class BillCooperation
    {
         /// <summary>
         /// IsPaid and PaidDate are not tied together, so a record can read as paid while PaidDate
         /// still holds DateTime.MinValue.
         /// </summary>
         private bool isPaid;
   [DataMember]
   public bool IsPaid
   {
     set {isPaid = value;}
     get {return isPaid;}
   }
    private String customerName;
   [DataMember]
   public String CustomerName
   {
     set {customerName = value;}
     get {return customerName;}
   }
    private System.DateTime paidDate;
   [DataMember]
   public System.DateTime PaidDate
   {
     set {paidDate = value;}
     get {return paidDate;}
   }
    private String payStyle;
   [DataMember]
   public String PayStyle
   {
     set {payStyle = value;}
     get {return payStyle;}
   }
    private String memo;
   [DataMember]
   public String Memo
   {
     set {memo = value;}
     get {return memo;}
   }
    /// <summary>
    /// Sync starts false, and nothing in this class sets it.
    /// </summary>
    private bool sync;
   [DataMember]
   public bool Sync
   {
     set {sync = value;}
     get {return sync;}
   }
    private int billId;
   [DataMember]
   public int BillId
   {
     set {billId = value;}
     get {return billId;}
   }
    private int customerId;
   [DataMember]
   public int CustomerId
   {
     set {customerId = value;}
     get {return customerId;}
   }
    private System.DateTime createTime;
   [DataMember]
   public System.DateTime CreateTime
   {
     set {createTime = value;}
     get {return createTime;}
   }
    private String cooperationName;
   [DataMember]
   public String CooperationName
   {
     set {cooperationName = value;}
     get {return cooperationName;}
   }
    private int createUser;
   [DataMember]
   public int CreateUser
   {
     set {createUser = value;}
     get {return createUser;}
   }
    private System.DateTime billEndTime;
   [DataMember]
   public System.DateTime BillEndTime
   {
     set {billEndTime = value;}
     get {return billEndTime;}
   }
    /// <summary>
    /// No check keeps BillStartTime before BillEndTime.
    /// </summary>
    private System.DateTime billStartTime;
   [DataMember]
   public System.DateTime BillStartTime
   {
     set {billStartTime = value;}
     get {return billStartTime;}
   }
    private int id;
   [DataMember]
   public int Id
   {
     set {id = value;}
     get {return id;}
   }
    private int cooperationId;
   [DataMember]
   public int CooperationId
   {
     set {cooperationId = value;}
     get {return cooperationId;}
   }
    }
}
