/*
 * Defines a promotion scheme: a title, remarks, a start and end time, its strategies as a single
 * string, and two limit counts. The properties only store and return fields for DataContract and
 * [Serializable] serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary> 促销方案
    /// 
    /// </summary>
    [DataContract]
    [Serializable]
    public class Promotion
    {
          private String title;
   [DataMember]
   public String Title
   {
     set {title = value;}
     get {return title;}
   }
    /// <summary>
    /// CanPrivilegeNumber and CanStrategyNumber are plain ints, and no lower or upper bound is
    /// enforced here.
    /// </summary>
    private int canPrivilegeNumber;
   [DataMember]
   public int CanPrivilegeNumber
   {
     set {canPrivilegeNumber = value;}
     get {return canPrivilegeNumber;}
   }
    /// <summary>
    /// StartTime and EndTime are unchecked, so EndTime may come before StartTime.
    /// </summary>
    private System.DateTime startTime;
   [DataMember]
   public System.DateTime StartTime
   {
     set {startTime = value;}
     get {return startTime;}
   }
    private String remarks;
   [DataMember]
   public String Remarks
   {
     set {remarks = value;}
     get {return remarks;}
   }
    private String strategies;
   [DataMember]
   public String Strategies
   {
     set {strategies = value;}
     get {return strategies;}
   }
    private System.DateTime endTime;
   [DataMember]
   public System.DateTime EndTime
   {
     set {endTime = value;}
     get {return endTime;}
   }
    private int id;
   [DataMember]
   public int Id
   {
     set {id = value;}
     get {return id;}
   }
    private int canStrategyNumber;
   [DataMember]
   public int CanStrategyNumber
   {
     set {canStrategyNumber = value;}
     get {return canStrategyNumber;}
   }
    }
}
