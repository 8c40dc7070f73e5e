/*
 * Carries one takeout order: times for each step, customer and contact data, prices, a discount,
 * an invoice request, the staff ids involved, and the ordered dishes as a single JSON string.
 * Every property simply reads or writes its private field. The class is marked both [Serializable]
 * and [DataContract], so it can be sent by binary or data contract serialization. Nothing here
 * keeps fields in step with one another, such as FinalPrice with FoodPrice and Discount, or State
 * with the time fields. The code that fills an instance sets those rules.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// 外送单
    /// </summary>
    [Serializable]
    [DataContract]
    public class Takeout
    {

        /// <summary>
        /// BookTime, ArriveTime, ModifyTime, SenderTime, ReceivedTime, PrintTime and HopeTime all
        /// read DateTime.MinValue until they are set, since DateTime cannot be null.
        /// </summary>
        private DateTime bookTime;
        [DataMember]
        public DateTime BookTime
        {
            get { return bookTime; }
            set { bookTime = value; }
        }

        private DateTime arriveTime;
        [DataMember]
        public DateTime ArriveTime
        {
            get { return arriveTime; }
            set { arriveTime = value; }
        }

        private DateTime modifyTime;
        [DataMember]
        public DateTime ModifyTime
        {
            get { return modifyTime; }
            set { modifyTime = value; }
        }

        /// <summary>
        /// FinalPrice is stored on its own and is never computed here from FoodPrice or Discount.
        /// Both prices are decimal, so an amount like 58.80 keeps its exact digits.
        /// </summary>
        private decimal finalPrice;
        [DataMember]
        public decimal FinalPrice
        {
            get { return finalPrice; }
            set { finalPrice = value; }
        }

        /// <summary>
        /// Source and State are bare ints whose values this class neither lists nor checks, and an
        /// unset order reports 0 for each.
        /// </summary>
        private int source;
        [DataMember]
        public int Source
        {
            get { return source; }
            set { source = value; }
        }

        private int state;
        [DataMember]
        public int State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// DishesJson holds the dish list as one string. This class never parses it, so an invalid
        /// or null value passes through serialization unchanged.
        /// </summary>
        private string dishesJson;
        [DataMember]
        public string DishesJson
        {
            get { return dishesJson; }
            set { dishesJson = value; }
        }

        private string customerName;
        [DataMember]
        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }

        /// <summary>
        /// CustomerGender is a bool, so it holds one of two values and reads false when it is never
        /// set.
        /// </summary>
        private bool customerGender;
        [DataMember]
        public bool CustomerGender
        {
            get { return customerGender; }
            set { customerGender = value; }
        }

        private DateTime senderTime;
        [DataMember]
        public DateTime SenderTime
        {
            get { return senderTime; }
            set { senderTime = value; }
        }

        private int senderId;
        [DataMember]
        public int SenderId
        {
            get { return senderId; }
            set { senderId = value; }
        }

        /// <summary>
        /// Discount is a float while the prices are decimal. C# has no implicit conversion between
        /// the two, so combining them needs an explicit cast.
        /// </summary>
        private float discount;
        [DataMember]
        public float Discount
        {
            get { return discount; }
            set { discount = value; }
        }

        private string address;
        [DataMember]
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        private int branchId;
        [DataMember]
        public int BranchId
        {
            get { return branchId; }
            set { branchId = value; }
        }

        private DateTime receivedTime;
        [DataMember]
        public DateTime ReceivedTime
        {
            get { return receivedTime; }
            set { receivedTime = value; }
        }

        private DateTime printTime;
        [DataMember]
        public DateTime PrintTime
        {
            get { return printTime; }
            set { printTime = value; }
        }

        private int billId;
        [DataMember]
        public int BillId
        {
            get { return billId; }
            set { billId = value; }
        }

        private decimal foodPrice;
        [DataMember]
        public decimal FoodPrice
        {
            get { return foodPrice; }
            set { foodPrice = value; }
        }

        private string memo;
        [DataMember]
        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }

        /// <summary>
        /// ModifyUser is an int, like SenderId and ReceiverId, and none of them is checked against
        /// any user list here.
        /// </summary>
        private int modifyUser;
        [DataMember]
        public int ModifyUser
        {
            get { return modifyUser; }
            set { modifyUser = value; }
        }

        private string tel;
        [DataMember]
        public string Tel
        {
            get { return tel; }
            set { tel = value; }
        }

        private DateTime hopeTime;
        [DataMember]
        public DateTime HopeTime
        {
            get { return hopeTime; }
            set { hopeTime = value; }
        }

        private string customerPhone;
        [DataMember]
        public string CustomerPhone
        {
            get { return customerPhone; }
            set { customerPhone = value; }
        }

        private int receiverId;
        [DataMember]
        public int ReceiverId
        {
            get { return receiverId; }
            set { receiverId = value; }
        }

        /// <summary>
        /// NeedInvoice and InvoiceNumber are set separately. InvoiceNumber stays null unless it is
        /// assigned, whatever NeedInvoice holds.
        /// </summary>
        private bool needInvoice;
        [DataMember]
        public bool NeedInvoice
        {
            get { return needInvoice; }
            set { needInvoice = value; }
        }

        private string invoiceNumber;
        [DataMember]
        public string InvoiceNumber
        {
            get { return invoiceNumber; }
            set { invoiceNumber = value; }
        }

        private int id;
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
    }
}
