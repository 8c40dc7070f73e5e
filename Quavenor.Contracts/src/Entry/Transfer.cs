using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// <span style="color:red">[自动生成]</span> 表:<em>[Transfer]</em> 换班 的实体映射对象。
    /// </summary>
    [Serializable]
    [DataContract]
    public class Transfer
    {
        /// <summary>
        /// Shift handover record, extended with payment totals by ViewTransfer. Member names belong
        /// to the WCF and [Serializable] contracts, so renames break clients.
        /// </summary>
        private int id;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Transfer]</em> 列:<em>[Id]</em> 识别号  <br />
        /// </summary>
        [DataMember]
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Stored as a copy beside CashierId. Nothing here keeps the two consistent.
        /// </summary>
        private string cashierName;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Transfer]</em> 列:<em>[CashierName]</em> 收银员名字  <br />
        /// </summary>
        [DataMember]
        public string CashierName
        {
            get
            {
                return cashierName;
            }
            set
            {
                cashierName = value;
            }
        }

        /// <summary>
        /// StartTime and EndTime are non-nullable, so a handover with no end set yet carries
        /// DateTime.MinValue.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Transfer]</em> 列:<em>[StartTime]</em> 开始时间..  <br />
        /// </summary>
        [DataMember]
        public DateTime StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
            }
        }

        private DateTime endTime;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Transfer]</em> 列:<em>[EndTime]</em> 结束时间..  <br />
        /// </summary>
        [DataMember]
        public DateTime EndTime
        {
            get
            {
                return endTime;
            }
            set
            {
                endTime = value;
            }
        }

        /// <summary>
        /// Separate from StartTime and not filled in automatically on construction.
        /// </summary>
        private DateTime createTime;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Transfer]</em> 列:<em>[CreateTime]</em> 创建时间  <br />
        /// </summary>
        [DataMember]
        public DateTime CreateTime
        {
            get
            {
                return createTime;
            }
            set
            {
                createTime = value;
            }
        }

        /// <summary>
        /// Zero when unassigned.
        /// </summary>
        private int cashierId;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[Transfer]</em> 列:<em>[CashierId]</em> 收银员的员工识别号  <br />
        /// </summary>
        [DataMember]
        public int CashierId
        {
            get
            {
                return cashierId;
            }
            set
            {
                cashierId = value;
            }
        }

    }
}
