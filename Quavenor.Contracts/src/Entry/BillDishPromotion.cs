/*
 * Records a promotion applied to one dish line of a bill: the promotion, its strategy, how many
 * privileges were used and the bill's time window. It is a serializable data contract whose
 * properties only store and return their backing fields, with no validation or derived values.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
     [DataContract]
    [Serializable]
    public class BillDishPromotion
    {
         /// <summary>
         /// IsPrivileged and PrivilegeNumber are independent, so nothing stops a count above zero
         /// on a record marked as not privileged.
         /// </summary>
         private bool isPrivileged;
   [DataMember]
   public bool IsPrivileged
   {
     set {isPrivileged = value;}
     get {return isPrivileged;}
   }
    /// <summary>
    /// StrategyGuid is kept as a plain string with no format check.
    /// </summary>
    private String strategyGuid;
   [DataMember]
   public String StrategyGuid
   {
     set {strategyGuid = value;}
     get {return strategyGuid;}
   }
    private String promotionTitle;
   [DataMember]
   public String PromotionTitle
   {
     set {promotionTitle = value;}
     get {return promotionTitle;}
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
    private System.DateTime billEndTime;
   [DataMember]
   public System.DateTime BillEndTime
   {
     set {billEndTime = value;}
     get {return billEndTime;}
   }
    private int createUser;
   [DataMember]
   public int CreateUser
   {
     set {createUser = value;}
     get {return createUser;}
   }
    private int privilegeNumber;
   [DataMember]
   public int PrivilegeNumber
   {
     set {privilegeNumber = value;}
     get {return privilegeNumber;}
   }
    /// <summary>
    /// BillDishId identifies the dish line and BillId the bill; both default to 0 until set.
    /// </summary>
    private int billDishId;
   [DataMember]
   public int BillDishId
   {
     set {billDishId = value;}
     get {return billDishId;}
   }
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
    private int promotionId;
   [DataMember]
   public int PromotionId
   {
     set {promotionId = value;}
     get {return promotionId;}
   }
    }
}
