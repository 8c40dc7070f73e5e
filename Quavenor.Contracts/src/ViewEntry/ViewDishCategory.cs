/*
 * Adds tree-display fields and change notification to the dish category data, so a category can
 * serve as the Source of a TreeViewItemModel node. Only TreeViewItemText raises PropertyChanged,
 * while the other added properties are plain auto-properties.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Quavenor.Contracts.Entry;

namespace Quavenor.Contracts.ViewEntry
{
    public class ViewDishCategory:DishCategory,INotifyPropertyChanged
    {
        public IList<ViewDishCategory> ChrildViewDishCategoryList { get; set; }
        public bool hasNewDish { get; set; }
        public bool hasRecommendDish { get; set; }
        public bool isBoth { get; set; }

        public virtual string TreeViewItemText
        {
            get { return treeViewItemText; }
            set 
            { 
                treeViewItemText = value;
                NotifyPropertyChanged("TreeViewItemText");
            }
        }

        private string treeViewItemText;

        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Builds the view copy with ConvertClass.ToObject, then sets TreeViewItemText from the
        /// source's Name so the tree shows the category name.
        /// </summary>
        public static ViewDishCategory CopyToViewDishCategory(DishCategory dishCategory)
        {
            ViewDishCategory viewDishCategory = ConvertClass.ToObject<ViewDishCategory>(dishCategory);
            viewDishCategory.TreeViewItemText = dishCategory.Name;
            
            return viewDishCategory;
        }

    }
}
