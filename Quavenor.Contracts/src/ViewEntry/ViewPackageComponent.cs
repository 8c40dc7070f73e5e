/*
 * Tracks how many dishes are chosen in one package component against its MaxNumber. The
 * constructor seeds RemainCount and wires the dish collection. Each added dish is subscribed to
 * and given an initial Add, and whenever a dish reports a Number change the counts are recomputed.
 * Custom components count the sum of dish numbers; fixed ones count dishes and are always full.
 * CanAdd lets callers check for room first.
 */
using Quavenor.Contracts.Entry;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Quavenor.Contracts.ViewEntry
{
    public class ViewPackageComponent : System.ComponentModel.INotifyPropertyChanged
    {
        private int remainCount;
        private int selectedCount;
        private bool isFull;

        public int RemainCount
        {
            get { return remainCount; }
            // The setter is private: only the constructor and the recount handler change it.
            private set
            {
                remainCount = value;
                NotifyPropertyChanged("RemainCount");
            }
        }

        public int SelectedCount
        {
            get { return selectedCount; }
            private set
            {
                selectedCount = value;
                NotifyPropertyChanged("SelectedCount");
                // IsFull is raised here as well as in its own setter, so listeners may see it
                // twice per recount.
                NotifyPropertyChanged("IsFull");
            }
        }

        public bool IsFull
        {
            get { return isFull ; }
            private set
            {
                isFull = value;
                NotifyPropertyChanged("IsFull");
            }
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<ViewPackageDish> PackageDishList { get; private set; }

        public int MaxNumber { get; private set; }

        public bool IsCustom { get; set; }

        public PackageComponent Source { get; set; }

        public bool CanAdd(int number)
        {
            // With RemainCount 1, CanAdd(1) is true and CanAdd(2) false; a fixed component sits at
            // 0 after any recount, so only CanAdd(0) passes.
            return RemainCount >= number;            
        }

        /// <summary>
        /// IsCustom is unknown here and is set by object initializers after this runs. It must be
        /// set before any dish is added, because the add handler reads it.
        /// </summary>
        public ViewPackageComponent(int maxNumber)
        {
            this.MaxNumber = maxNumber;
            this.RemainCount = maxNumber;
            this.PackageDishList = new ObservableCollection<ViewPackageDish>();
            PackageDishList.CollectionChanged += PackageDishList_CollectionChanged;
        }

        void PackageDishList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only additions carry NewItems; removes and resets return here without changing
            // subscriptions or counts.
            var list = e.NewItems;
            if (list == null)
            {
                return;
            }
            foreach (var item in list)
            {
                var dish = item as ViewPackageDish;
                if (dish != null)
                {
                    dish.PropertyChanged += PackageDish_PropertyChanged;
                    // Custom components start a new dish with Add(0), fixed ones with Add(1).
                    dish.Add(IsCustom ? 0 : 1);
                }
            }
        }

        void PackageDish_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var name = e.PropertyName;
            // Counts refresh only when a dish raises a change named "Number".
            if (name == "Number")
            {
                if (IsCustom)
                {
                    // With MaxNumber 3 and dish numbers 1 and 2: SelectedCount 3, IsFull true,
                    // RemainCount 0.
                    this.SelectedCount = this.PackageDishList.Sum(o => o.Number);
                    this.IsFull = this.SelectedCount == this.MaxNumber;
                    this.RemainCount = this.MaxNumber - this.SelectedCount;
                }
                else
                {
                    // Counts dishes rather than their quantities, so three dishes give
                    // SelectedCount 3.
                    this.SelectedCount = this.PackageDishList.Count;
                    this.RemainCount = 0;
                    this.IsFull = true; // 固定搭配的菜不能增加
                }
            }            
        }

        public static ViewPackageComponent CopyToViewPackageComonent(PackageComponent packageComponent)
        {
            // IsCustom is assigned right after the constructor and before any dish can be added,
            // so added dishes get the right initial Add.
            var component = new ViewPackageComponent(packageComponent.MaxNumber)
            {
                Id = packageComponent.Id,
                IsCustom = packageComponent.IsCustom,
                Name = packageComponent.Name,
                Source = packageComponent,                
            };
            return component;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}
