/*
 * Package component on a bill: an Id and a Name with two dish collections, Dishes as a List and
 * PackageDishList as an ObservableCollection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Quavenor.Contracts.ViewEntry
{
    public class MBillPackageComponent
    {
        public MBillPackageComponent()
        {
            // Only PackageDishList is created here; Dishes stays null until assigned.
            this.PackageDishList = new ObservableCollection<MBillPackageDish>();
        }

        public virtual int  Id { get; set; }
        public virtual string Name { get; set; }
        public virtual List<MBillPackageDish> Dishes { get; set; }
        public virtual ObservableCollection<MBillPackageDish> PackageDishList { get; set; }
    }
}
