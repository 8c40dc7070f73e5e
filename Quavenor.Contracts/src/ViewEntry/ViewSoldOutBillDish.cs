/*
 * Adapts a sold-out dish record for display. It inherits every DishSoldoutRecord property and adds
 * a Number quantity whose setter raises PropertyChanged. One factory builds it from a Dish,
 * setting the current time, the employee, the category name and Sync to false. The other two
 * methods convert to and from the plain record through ConvertClass.ToObject. Only Number raises
 * notifications, because NotifyPropertyChanged is private and the inherited properties are plain.
 */
using Quavenor.Contracts.Entry;
using System;
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
   public class ViewSoldOutBillDish:DishSoldoutRecord,INotifyPropertyChanged
    {
       private float number;
       public float Number
       {
           get { return number; }
           set
           {
               number = value;
               NotifyPropertyChanged("Number");
           }
       }
       /// <summary> 明细结果转换
       /// 
       /// </summary>
       /// <param name="dish"></param>
       /// <returns></returns>
       public static ViewSoldOutBillDish CopyToViewSoldOutBillDish(Dish dish, float number = 1, int employeeId = 0,string emloyeeName = "", String dishCategoryName="")
       {
           // dish must not be null because its members are read here. No is set to dish.Name, Id
           // stays 0, and Number defaults to 1. Example: number 2.5 and employeeId 7 give Number
           // 2.5, SoldoutEmployeeId 7, and SoldoutTime set to the current local time.
           ViewSoldOutBillDish viewBillDish = new ViewSoldOutBillDish()
           {
               DishId = dish.Id, Name = dish.Name,Unit=dish.Unit,Code = dish.Code, No = dish.Name, CategoryId = dish.CategoryId, CategoryName = dishCategoryName, SoldoutTime = DateTime.Now, Sync = false, SoldoutEmployeeId = employeeId,SoldoutEmployeeName = emloyeeName, Number = number
           };
           return viewBillDish;
       }
       /// <summary> 复制为沽清记录
       /// 
       /// </summary>
       /// <param name="viewSoldOutBillDish"></param>
       /// <returns></returns>
       public static DishSoldoutRecord CopyToDishSoldoutRecord(ViewSoldOutBillDish viewSoldOutBillDish)
       {
           // DishSoldoutRecord has no Number property, so the quantity cannot be carried into the
           // result.
           DishSoldoutRecord dishSoldoutRecord = ConvertClass.ToObject<DishSoldoutRecord>(viewSoldOutBillDish);
           return dishSoldoutRecord;
       }

       public static ViewSoldOutBillDish CopyToViewSoldOutBillDish(DishSoldoutRecord dishSoldoutRecord)
       {
           // The record has no Number either, so this direction brings no quantity across from it.
           ViewSoldOutBillDish viewSoldOutBillDish = ConvertClass.ToObject<ViewSoldOutBillDish>(dishSoldoutRecord);
           return viewSoldOutBillDish;
       }
       #region 实现INotifyPropertyChanged接口

       /// <summary>
       /// 属性发生改变
       /// </summary>
       [field: NonSerialized]
       public event PropertyChangedEventHandler PropertyChanged;

       /// <summary>
       /// 通知属性发生改变
       /// </summary>
       /// <param name="info"></param>
       private void NotifyPropertyChanged(String info)
       {
           // Raising the event only when a handler is attached avoids a NullReferenceException
           // when nobody subscribes.
           if (PropertyChanged != null)
           {
               PropertyChanged(this, new PropertyChangedEventArgs(info));
           }
       }
       #endregion
    }
}
