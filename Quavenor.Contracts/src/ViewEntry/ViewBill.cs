using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A bill as the till shows it: the Bill columns plus its dishes, its table and what the payment page works out.
    /// </summary>
    [DataContract]
    [Serializable]
    public class ViewBill : Bill
    {
        [DataMember]
        public string CostTime
        {
            get;
            set;
        }

        [DataMember]
        public float CustomPrice
        {
            get;
            set;
        }

        [DataMember]
        public Dictionary<int, float> DictUpdateDishSoldOutNumber
        {
            get;
            set;
        }

        /// <summary>
        /// A bill is connected when ConnectBill lists the bills of its group (its own id included).
        /// </summary>
        public bool IsConnectBill
        {
            get { return !string.IsNullOrWhiteSpace(ConnectBill); }
        }

        [DataMember]
        public bool IsPreComplete
        {
            get;
            set;
        }

        [DataMember]
        public bool IsTakeOut
        {
            get;
            set;
        }

        [DataMember]
        public float SelectedPrice
        {
            get;
            set;
        }

        [DataMember]
        public List<ViewBillDish> ViewBillDishList
        {
            get;
            set;
        }

        [DataMember]
        public ViewTable ViewTable
        {
            get;
            set;
        }

        /// <summary>
        /// Copies the Bill columns, by property name, into a new Bill.
        /// </summary>
        public static Bill CopyToBill(ViewBill viewBill)
        {
            return ConvertClass.ToObject<Bill>(viewBill);
        }

        /// <summary>
        /// Copies a Bill, by property name, into a new ViewBill whose dishes and table are not set.
        /// </summary>
        public static ViewBill CopyToViewBill(Bill bill)
        {
            return ConvertClass.ToObject<ViewBill>(bill);
        }

        /// <summary>
        /// The ids of the bills of the group, this one included, in the order ConnectBill lists
        /// them; empty when the bill is not connected.
        /// </summary>
        public List<int> GetConnectBillIds()
        {
            var ids = new List<int>();
            if (IsConnectBill)
            {
                foreach (var id in ConnectBill.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    ids.Add(int.Parse(id));
                }
            }
            return ids;
        }
    }
}
