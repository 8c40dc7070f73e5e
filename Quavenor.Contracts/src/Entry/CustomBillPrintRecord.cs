/*
 * Stores one custom shift-handover print record: who printed it, which cashier and table it
 * concerns, the bill period and the printed text itself. Properties are [DataMember] wrappers over
 * private fields, and the class is also [Serializable], so it works with both DataContract and
 * field-based serializers. None of the setters validates input.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary> 自定义交班打印单实体
    /// 
    /// </summary>
    [DataContract]
    [Serializable]
    public class CustomBillPrintRecord
    {
         /// <summary>
         /// Employee names are stored alongside their ids, and this class does not keep the two in
         /// step.
         /// </summary>
         private String printByEmployeeName;
   [DataMember]
   public String PrintByEmployeeName
   {
     set {printByEmployeeName = value;}
     get {return printByEmployeeName;}
   }
    private int cashierEmployeeId;
   [DataMember]
   public int CashierEmployeeId
   {
     set {cashierEmployeeId = value;}
     get {return cashierEmployeeId;}
   }
    private String tableName;
   [DataMember]
   public String TableName
   {
     set {tableName = value;}
     get {return tableName;}
   }
    private int billId;
   [DataMember]
   public int BillId
   {
     set {billId = value;}
     get {return billId;}
   }
    private System.DateTime createTime;
   [DataMember]
   public System.DateTime CreateTime
   {
     set {createTime = value;}
     get {return createTime;}
   }
    private int printByEmployeeId;
   [DataMember]
   public int PrintByEmployeeId
   {
     set {printByEmployeeId = value;}
     get {return printByEmployeeId;}
   }
    /// <summary>
    /// TableId is a long while the other ids here are int, so converting it to int needs an
    /// explicit cast that can overflow on large values.
    /// </summary>
    private long tableId;
   [DataMember]
   public long TableId
   {
     set {tableId = value;}
     get {return tableId;}
   }
    private String cashierEmployeeName;
   [DataMember]
   public String CashierEmployeeName
   {
     set {cashierEmployeeName = value;}
     get {return cashierEmployeeName;}
   }
    private System.DateTime billEndTime;
   [DataMember]
   public System.DateTime BillEndTime
   {
     set {billEndTime = value;}
     get {return billEndTime;}
   }
    /// <summary>
    /// PrintContent holds the whole printed text as one string and is null until set.
    /// </summary>
    private String printContent;
   [DataMember]
   public String PrintContent
   {
     set {printContent = value;}
     get {return printContent;}
   }
    private int id;
   [DataMember]
   public int Id
   {
     set {id = value;}
     get {return id;}
   }
    private System.DateTime billStartTime;
   [DataMember]
   public System.DateTime BillStartTime
   {
     set {billStartTime = value;}
     get {return billStartTime;}
   }
    }
}
