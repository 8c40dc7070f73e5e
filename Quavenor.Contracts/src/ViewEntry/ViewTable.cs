using System;
using System.Runtime.Serialization;
using Quavenor.Contracts.Entry;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A table as the till shows it: the Table columns plus its booking and how long it has been open.
    /// </summary>
    [DataContract]
    [Serializable]
    public class ViewTable : Table
    {
        [DataMember]
        public int BillIdViaMBill
        {
            get;
            set;
        }

        [DataMember]
        public DateTime BookArriveTime
        {
            get;
            set;
        }

        [DataMember]
        public string BookCustomName
        {
            get;
            set;
        }

        [DataMember]
        public int BookId
        {
            get;
            set;
        }

        [DataMember]
        public string CostTime
        {
            get;
            set;
        }

        [DataMember]
        public string Memo
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? OpenTime
        {
            get;
            set;
        }

        /// <summary>
        /// Copies the Table columns, by property name, into a new Table.
        /// </summary>
        public static Table CopyToTable(ViewTable viewTable)
        {
            return ConvertClass.ToObject<Table>(viewTable);
        }

        /// <summary>
        /// Copies a Table, by property name, into a new ViewTable without booking.
        /// </summary>
        public static ViewTable CopyToViewTable(Table table)
        {
            return ConvertClass.ToObject<ViewTable>(table);
        }
    }
}
