/*
 * Records that a dish was marked sold out: which dish, its code, number, unit and category, when
 * it happened, which employee did it, and a Sync flag. The class is a [DataContract] and
 * [Serializable] set of get/set properties over private fields, with no logic of its own.
 * ViewSoldOutBillDish derives from it to add a quantity and change notification, and its factory
 * fills these properties from a Dish.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary> 菜品沽清记录
    ///    
    /// </summary>
   [DataContract]
   [Serializable]
    public class DishSoldoutRecord
    {
       private String code;
       [DataMember]
       public String Code
       {
           set { code = value; }
           get { return code; }
       }
       private String name;
       [DataMember]
       public String Name
       {
           set { name = value; }
           get { return name; }
       }
       /// <summary>
       /// The ViewSoldOutBillDish factory sets this to DateTime.Now, which is local time.
       /// </summary>
       private System.DateTime soldoutTime;
       [DataMember]
       public System.DateTime SoldoutTime
       {
           set { soldoutTime = value; }
           get { return soldoutTime; }
       }
       /// <summary>
       /// No is a string, and that factory fills it with the dish name rather than a separate
       /// number.
       /// </summary>
       private String no;
       [DataMember]
       public String No
       {
           set { no = value; }
           get { return no; }
       }
       private int soldoutEmployeeId;
       [DataMember]
       public int SoldoutEmployeeId
       {
           set { soldoutEmployeeId = value; }
           get { return soldoutEmployeeId; }
       }
       /// <summary>
       /// Sync defaults to false, and the factory also sets it to false explicitly.
       /// </summary>
       private bool sync;
       [DataMember]
       public bool Sync
       {
           set { sync = value; }
           get { return sync; }
       }
       private int categoryId;
       [DataMember]
       public int CategoryId
       {
           set { categoryId = value; }
           get { return categoryId; }
       }
       private int dishId;
       [DataMember]
       public int DishId
       {
           set { dishId = value; }
           get { return dishId; }
       }
       private String soldoutEmployeeName;
       [DataMember]
       public String SoldoutEmployeeName
       {
           set { soldoutEmployeeName = value; }
           get { return soldoutEmployeeName; }
       }
       private int id;
       [DataMember]
       public int Id
       {
           set { id = value; }
           get { return id; }
       }
       private String unit;
       [DataMember]
       public String Unit
       {
           set { unit = value; }
           get { return unit; }
       }
       private String categoryName;
       [DataMember]
       public String CategoryName
       {
           set { categoryName = value; }
           get { return categoryName; }
       }
    }
}
