/*
 * Wraps BillDish for UI binding. Chosen base properties are hidden by new versions whose setters
 * raise PropertyChanged, and read-only values (Memo, IsDiscount, ShowDiscountRate,
 * TotalOriginalPrice) are computed from base data on each read. Setters of source values also
 * raise the names of the values derived from them, so bound views refresh. Equals and GetHashCode
 * compare by Id and dish fields. The static CopyTo methods build instances from a ViewDish, a
 * BillDish or another ViewBillDish, or turn one back into a BillDish or a BillDishMaterial.
 */
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 这个类的用途，用于方便界面上绑定。
    /// 类中可能有些属性，是只供界面显示，和账单菜品属性不对应的
    /// </summary>
    [Serializable]
    public class ViewBillDish : BillDish, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for PriceDiscountBefore and DiscountRateDiscountBefore; unlike Price and
        /// DiscountRate, they live here, not in BillDish.
        /// </summary>
        private float priceDiscountBefore;
        private float discountRateDiscountBefore;
        /// <summary>
        /// Nullable: stays null until TotalPrice is assigned, for example by the BillDish copy
        /// overload with a nonzero number.
        /// </summary>
        private float? totalPrice;

        /// <summary>
        /// Hides BillDish.Price with new, so the notification fires only when set through a
        /// ViewBillDish reference. A write through a BillDish-typed reference goes straight to the
        /// base, and listeners hear nothing; the same holds for every new property here.
        /// </summary>
        public new float Price
        {
            get { return base.Price; }
            set
            {
                base.Price = value;
                NotifyPropertyChanged("Price");
            }
        }
        public new float DiscountRate
        {
            get { return base.DiscountRate; }
            set
            {
                base.DiscountRate = value;
                // ShowDiscountRate and IsDiscount are computed from DiscountRate, so their names
                // are raised as well.
                NotifyPropertyChanged("DiscountRate");
                NotifyPropertyChanged("ShowDiscountRate");
                NotifyPropertyChanged("IsDiscount");
            }
        }
        /// <summary>
        /// The ViewDish copy method sets -1 for a zero or negative number and 0 otherwise; the
        /// BillDish copy sets -1 for a negative number.
        /// </summary>
        public new int State
        {
            get { return base.State; }
            set
            {
                base.State = value;
                NotifyPropertyChanged("State");
            }
        }
        public new float Number
        {
            get { return base.Number; }
            set
            {
                base.Number = value;
                NotifyPropertyChanged("Number");
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            // Built on each read. A nonblank RetreatMemo wins outright, so "x" gives "退：x" and
            // taste and practice are hidden. Otherwise nonblank Taste, Practice and MaterialMemo
            // are each prefixed and joined with line breaks, in that order.
            get
            {
                if (!String.IsNullOrWhiteSpace(this.RetreatMemo))
                {
                    return string.Format("退：{0}", this.RetreatMemo);
                }

                StringBuilder sb = new StringBuilder();

                if (!String.IsNullOrWhiteSpace(this.Taste))
                {
                    sb.AppendFormat("味：{0}", this.Taste);
                }

                if (!String.IsNullOrWhiteSpace(this.Practice))
                {
                    // The break goes only between parts, so a lone Practice yields one line with
                    // no leading blank line.
                    if (sb.Length > 0)
                    {
                        sb.AppendLine();
                    }
                    sb.AppendFormat("做：{0}", this.Practice);
                }
                if (!String.IsNullOrWhiteSpace(this.MaterialMemo))
                {
                    if (sb.Length > 0)
                    {
                        sb.AppendLine();
                    }
                    sb.AppendFormat("料：{0}", this.MaterialMemo);
                }
                if (sb.Length > 0)
                {
                    return sb.ToString();
                }
                else
                {
                    // null rather than an empty string when nothing applies, so callers must
                    // handle null.
                    return null;
                }
            }
        }
        public new string Taste
        {
            get
            {
                return base.Taste;
            }
            set
            {
                base.Taste = value;
                // Raises Memo, not Taste, because Memo is the bound value built from it; Practice
                // and MaterialMemo do the same.
                NotifyPropertyChanged("Memo");
            }
        }
        public new string Practice
        {
            get
            {
                return base.Practice;
            }
            set
            {
                base.Practice = value;
                NotifyPropertyChanged("Memo");
            }
        }
        public new string MaterialMemo
        {
            get { return base.MaterialMemo; }
            set
            {
                base.MaterialMemo = value;
                NotifyPropertyChanged("Memo");
            }
        }
        public virtual int packageDishIdentifier { get; set; }
        /// <summary>
        /// 打折前价格
        /// </summary>
        public float PriceDiscountBefore
        {
            get { return priceDiscountBefore; }
            set
            {
                priceDiscountBefore = value;
                NotifyPropertyChanged("PriceDiscountBefore");
            }
        }

        /// <summary>
        /// 折扣前打折率
        /// </summary>
        public float DiscountRateDiscountBefore
        {
            get { return discountRateDiscountBefore; }
            set
            {
                discountRateDiscountBefore = value;
                NotifyPropertyChanged("DiscountRateDiscountBefore");
            }
        }
        /// <summary>
        /// 是否是从已开单的小桌合并过来的菜品
        /// </summary>
        public bool IsTableMini { get; set; }

        /// <summary>
        /// 是否打折
        /// </summary>
        public bool IsDiscount
        {
            // True only for a rate strictly between 0 and 1: 0.8 counts as a discount, while 1, 0
            // and negative rates count as none.
            get
            {
                if (this.DiscountRate >= 1 || this.DiscountRate <= 0)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 显示折扣
        /// </summary>
        public string ShowDiscountRate
        {
            get
            {
                if (this.DiscountRate >= 1 || this.DiscountRate <= 0)
                {
                    return String.Empty;
                }
                // A rate of 0.85 is scaled to about 85, passed through NumberHelper.GetRound2 and
                // shown with 折 appended.
                return (NumberHelper.GetRound2(this.DiscountRate * 100).ToString() + "折");
            }
        }
        /// <summary>
        /// Stored, not computed: changing Number or Price leaves it as it is.
        /// </summary>
        public virtual float? TotalPrice
        {
            get
            {
                return totalPrice;
            }
            set
            {
                totalPrice = value;
                NotifyPropertyChanged("TotalPrice");
            }
        }
        public new bool IsCustom
        {
            get { return base.IsCustom; }
            set
            {
                base.IsCustom = value;
                NotifyPropertyChanged("IsCustom");
            }
        }
        public virtual float? TotalOriginalPrice
        {
            get
            {
                // Computed on each read. The ViewDish copy sets OriginalPrice to the dish's own
                // price even when a custom Price is given, so 28 × 2 gives 56 whatever Price
                // holds.
                return this.OriginalPrice * this.Number;
            }
        }

        /// <summary>
        /// 包菜品
        /// </summary>
        public IList<BillPackageDish> BillPackageDishList { get; set; }

        /// <summary>
        /// 账单菜式物料
        /// </summary>
        public IList<BillDishMaterial> BillDishMaterialList { get; set; }

        /// <summary>
        /// The branch is chosen by the other object's IsPackage: package lines compare CopyCode and
        /// others compare DishName. Both branches also require the same runtime type, Id, DishId,
        /// State, Price, StrategyGuid and PromotionId.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as ViewBillDish;
            if (other == null) return false;

            if (other.IsPackage)
            {
                return
                Id == other.Id &&
                DishId == other.DishId &&
                State == other.State &&
                this.GetType() == other.GetType() &&
                this.CopyCode == other.CopyCode &&
                Price.Equals(other.Price) &&
                StrategyGuid == other.StrategyGuid &&
                PromotionId == other.PromotionId &&
                StrategyGuid == other.StrategyGuid;
            }
            else
            {
                return
                Id == other.Id &&
                DishName == other.DishName &&
                DishId == other.DishId &&
                State == other.State &&
                this.GetType() == other.GetType() &&
                Price.Equals(other.Price) &&
                StrategyGuid == other.StrategyGuid &&
                PromotionId == other.PromotionId &&
                StrategyGuid == other.StrategyGuid;
            }
        }

        /// <summary>
        /// Hashes the type name plus Id, e.g. "ViewBillDish42". Objects that Equals accepts share
        /// type and Id, so their hashes match. Id should not change while the object sits in a hash
        /// set.
        /// </summary>
        public override int GetHashCode()
        {
            string code = this.GetType().Name + Id;
            return code.GetHashCode();
        }

        /// <summary>
        /// The default true returns Number × Price without discount; false applies DiscountRate, so
        /// 2 × 30 gives 60 against 2 × 30 × 0.8 = 48. A DiscountRate of 0 makes the discounted
        /// amount 0.
        /// </summary>
        public float GetAmount(bool exceptDiscount = true)
        {
            if (exceptDiscount)
            {
                return Number * Price;
            }
            else
            {
                return Number * Price * DiscountRate;
            }
        }

        /// <summary>
        /// Builds a new bill line from a menu dish. A price of 0 means use dish.Price, while
        /// OriginalPrice always keeps dish.Price: a price of 25 on a 28 dish gives Price 25 and
        /// OriginalPrice 28. Each call gets a fresh CopyCode GUID and a BillStartTime of now.
        /// </summary>
        public static ViewBillDish CopyToViewBillDish(ViewDish dish, int billId, int employeeId, string employeeName, float number = 1, float price = 0, bool isPrint = true, string taste = null, string practice = null)
        {
            var startTime = DateTime.Now;
            // State is 0 for a positive number and -1 for zero or a negative one. The initializer
            // runs through the notifying setters, but the new object has no subscribers yet.
            var result = new ViewBillDish()
            {
                IsCustomPrice = dish.IsCustomPrice,
                SearchPath = dish.SearchPath,
                State = number > 0 ? 0 : -1,
                DishId = dish.Id,
                Number = number,
                Price = price.Equals(0) ? dish.Price : price,
                OriginalPrice = dish.Price,
                DishName = dish.Name,
                Unit = dish.Unit,
                IsMinimumConsumption = dish.IsMinimumConsumption,
                Taste = taste,
                Practice = practice,
                BillId = billId,
                CategoryId = dish.CategoryId,
                CategoryName = dish.CategoryName,
                BillStartTime = startTime,
                IsPackage = dish.IsPackage,
                EmployeeId = employeeId,
                EmployeeName = employeeName,
                IsPrint = isPrint,
                CopyCode = Guid.NewGuid().ToString(),
            };
            return result;
        }

        /// <summary>
        /// Converts a stored BillDish with ConvertClass.ToObject. A number of 0 keeps the converted
        /// Number and leaves TotalPrice null. Any other number replaces Number and sets TotalPrice
        /// to billDish.Price × number, so 20 × -2 gives -40.
        /// </summary>
        public static ViewBillDish CopyToViewBillDish(BillDish billDish, float number = 0, int employeeId = 0, string employeeName = null, string retreatMemo = null)
        {
            var viewBillDish =  ConvertClass.ToObject<ViewBillDish>(billDish);
            if (!number.Equals(0))
            {
                viewBillDish.Number = number;
                // A negative number marks a return: State becomes -1, and the employee, memo and
                // current time are recorded as the retreat data.
                if (number < 0)
                {
                    viewBillDish.State = -1;
                    viewBillDish.RetreatEmployeeId = employeeId;
                    viewBillDish.RetreatEmployeeName = employeeName;
                    viewBillDish.RetreatMemo = retreatMemo;
                    viewBillDish.RetreatTime = DateTime.Now;
                }
                viewBillDish.TotalPrice = billDish.Price * number;
            }
            return viewBillDish;
        }

        /// <summary>
        /// Clones with ConvertClass.DeepClone. Unlike the BillDish overload, a negative number does
        /// not set State to -1 here, and TotalPrice is never touched.
        /// </summary>
        public static ViewBillDish CopyToViewBillDish(ViewBillDish viewBillDish, float number = 0, int employeeId = 0, string employeeName = null, string retreatMemo = null)
        {
            var newViewBillDish = ConvertClass.DeepClone<ViewBillDish>(viewBillDish);
            if (!number.Equals(0))
            {
                newViewBillDish.Number = number;
                if (number < 0)
                {
                    newViewBillDish.RetreatEmployeeId = employeeId;
                    newViewBillDish.RetreatEmployeeName = employeeName;
                    newViewBillDish.RetreatMemo = retreatMemo;
                    newViewBillDish.RetreatTime = DateTime.Now;
                }
            }
            // Applied whatever the number, so a nonzero employeeId or a nonblank name also
            // overwrites the ordering employee, not only the retreat fields.
            if (!employeeId.Equals(0))
            {
                newViewBillDish.EmployeeId = employeeId;
            }
            if (!string.IsNullOrWhiteSpace(employeeName))
            {
                newViewBillDish.EmployeeName = employeeName;
            }
            return newViewBillDish;
        }

        /// <summary>
        /// Reverse of the BillDish overload, using ConvertClass.ToObject.
        /// </summary>
        public static BillDish CopyToBillDish(ViewBillDish viewBillDish)
        {
            var convertBillDish = ConvertClass.ToObject<BillDish>(viewBillDish);
            return convertBillDish;
        }

        /// <summary>
        /// Builds a material row for a dish. copyCode comes from the caller, so the row can carry
        /// the same CopyCode as its bill line. BillStartTime and CreateTime share one timestamp.
        /// </summary>
        public static BillDishMaterial CopyToBillDishMaterial(Dish dish, int employeeId, string copyCode, float number = 1f)
        {
            var now = DateTime.Now;
            var convertBillDish = new BillDishMaterial()
            {
                DishId = dish.Id,
                DishName = dish.Name,
                DishPrice = dish.Price,
                DishNumber = number,
                BillStartTime = now,
                CreateTime = now,
                CreateUser = employeeId,
                CopyCode = copyCode,
            };
            return convertBillDish;
        }

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribers out of the serialized form
        /// of this [Serializable] class.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises on every set, even when the value is unchanged, and does nothing without
        /// subscribers.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
