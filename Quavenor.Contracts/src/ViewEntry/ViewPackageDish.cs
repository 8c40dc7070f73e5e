using Quavenor.Contracts.Entry;
using System;
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// One dish of a set-meal component as the set-meal dialog shows it. Number is how many
    /// portions of the dish one set holds; Amount is how many of the dish make one portion.
    /// </summary>
    public class ViewPackageDish : INotifyPropertyChanged
    {
        private int number;

        public int Id { get; set; }

        public string Name { get; set; }

        public float Price { get; set; }

        public string Unit { get; set; }

        public string Taste { get; set; }

        public string Practice { get; set; }

        public string SearchPath { get; set; }

        public bool IsSoldOut { get; set; }

        public float RemainNumber { get; set; }

        public int Amount { get; set; }

        /// <summary>
        /// The taste and practice chosen for this dish in the set.
        /// </summary>
        public string DishTaste { get; set; }

        public string DishPractice { get; set; }

        public ViewPackageComponent Component { get; set; }

        public int Number
        {
            get { return number; }
            set
            {
                number = value;
                NotifyPropertyChanged("Number");
            }
        }

        /// <summary>
        /// Adds portions. A custom component takes them while it has room; a fixed component
        /// holds each of its dishes once, so only a dish not yet taken is added.
        /// </summary>
        public bool Add(int count)
        {
            if (Component != null)
            {
                if (Component.IsCustom ? !Component.CanAdd(count) : Number > 0)
                {
                    return false;
                }
            }
            Number += count;
            return true;
        }

        /// <summary>
        /// Removes portions of a custom component's dish; a fixed dish cannot be removed and
        /// Number never goes below 0.
        /// </summary>
        public bool Sub(int count)
        {
            if (Component != null && !Component.IsCustom)
            {
                return false;
            }
            if (Number - count < 0)
            {
                return false;
            }
            Number -= count;
            return true;
        }

        public static ViewPackageDish CopyToViewPackageDish(ViewDish dish, ViewPackageComponent component, int amount)
        {
            return new ViewPackageDish()
            {
                Id = dish.Id,
                Name = dish.Name,
                Price = dish.Price,
                Unit = dish.Unit,
                Taste = dish.Taste,
                Practice = dish.Approach,
                SearchPath = dish.SearchPath,
                IsSoldOut = dish.IsSoldout,
                RemainNumber = dish.RemainNumber,
                Amount = amount,
                Component = component
            };
        }

        /// <summary>
        /// The bill line of one set: Amount times Number of the dish, with the taste and practice
        /// chosen for it.
        /// </summary>
        public static BillPackageDish CopyToBillPackageDish(ViewPackageDish packageDish, string copyCode, int employeeId)
        {
            return new BillPackageDish()
            {
                DishId = packageDish.Id,
                DishName = packageDish.Name,
                DishPrice = packageDish.Price,
                DishUnit = packageDish.Unit,
                DishTaste = packageDish.DishTaste,
                DishPractice = packageDish.DishPractice,
                DishSearchPath = packageDish.SearchPath,
                Amount = packageDish.Amount * packageDish.Number,
                ComponentId = packageDish.Component != null ? packageDish.Component.Id : 0,
                PackageId = packageDish.Component != null && packageDish.Component.Source != null ? packageDish.Component.Source.PackageId : 0,
                CopyCode = copyCode,
                CreateUser = employeeId,
                CreateTime = DateTime.Now
            };
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
