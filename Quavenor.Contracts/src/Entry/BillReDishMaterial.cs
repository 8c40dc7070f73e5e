/*
 * Holds one dish line of a reversed bill: the dish, its price and quantity, the bill it belongs
 * to, and who reversed it and when. The values are private fields behind unchecked get/set
 * properties, exposed to both binary and data contract serialization.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// 账单反结账菜品数量表
    /// </summary>
    [Serializable]
    [DataContract]
    public class BillReDishMaterial
    {
        private string reverseEmployeeName;
        [DataMember]
        public string ReverseEmployeeName
        {
            get { return reverseEmployeeName; }
            set { reverseEmployeeName = value; }
        }

        /// <summary>
        /// DishPrice and DishNumber are float, so a quantity need not be whole, but decimal
        /// fractions such as 0.1 are held only approximately in binary floating point.
        /// </summary>
        private float dishPrice;
        [DataMember]
        public float DishPrice
        {
            get { return dishPrice; }
            set { dishPrice = value; }
        }

        private int reverseEmployeeId;
        [DataMember]
        public int ReverseEmployeeId
        {
            get { return reverseEmployeeId; }
            set { reverseEmployeeId = value; }
        }

        private string dishName;
        [DataMember]
        public string DishName
        {
            get { return dishName; }
            set { dishName = value; }
        }

        private int billId;
        [DataMember]
        public int BillId
        {
            get { return billId; }
            set { billId = value; }
        }

        /// <summary>
        /// DishNumber has no sign or range check here, so any float is stored as given.
        /// </summary>
        private float dishNumber;
        [DataMember]
        public float DishNumber
        {
            get { return dishNumber; }
            set { dishNumber = value; }
        }

        private int dishId;
        [DataMember]
        public int DishId
        {
            get { return dishId; }
            set { dishId = value; }
        }

        private DateTime billEndTime;
        [DataMember]
        public DateTime BillEndTime
        {
            get { return billEndTime; }
            set { billEndTime = value; }
        }

        /// <summary>
        /// CopyCode is a free string with no format enforced in this class, and it stays null until
        /// it is set.
        /// </summary>
        private string copyCode;
        [DataMember]
        public string CopyCode
        {
            get { return copyCode; }
            set { copyCode = value; }
        }

        private int id;
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// ReverseTime, BillStartTime and BillEndTime read DateTime.MinValue when they are never
        /// assigned.
        /// </summary>
        private DateTime reverseTime;
        [DataMember]
        public DateTime ReverseTime
        {
            get { return reverseTime; }
            set { reverseTime = value; }
        }

        private DateTime billStartTime;
        [DataMember]
        public DateTime BillStartTime
        {
            get { return billStartTime; }
            set { billStartTime = value; }
        }
    }
}
