using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// <span style="color:red">[自动生成]</span> 表:<em>[BusinessHours]</em> 营业时段 的实体映射对象。
    /// </summary>
    [Serializable]
    [DataContract]
    public class BusinessHours
    {
        /// <summary>
        /// One named opening period. Its times are strings and are parsed nowhere in this type.
        /// </summary>
        private string name;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[BusinessHours]</em> 列:<em>[Name]</em> 时间段名称  <br />
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// String, so no format is checked on assignment. EndTime follows the same rule.
        /// </summary>
        private string startTime;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[BusinessHours]</em> 列:<em>[StartTime]</em> 开始时间  <br />
        /// </summary>
        [DataMember]
        public string StartTime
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

        /// <summary>
        /// Lets a period end on a later day than it starts. For example, an evening start with
        /// DaysAfter 1 ends the following day. Zero is the default on a new object.
        /// </summary>
        private int daysAfter;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[BusinessHours]</em> 列:<em>[DaysAfter]</em> 持续天数  <br />
        /// </summary>
        [DataMember]
        public int DaysAfter
        {
            get
            {
                return daysAfter;
            }
            set
            {
                daysAfter = value;
            }
        }

        private string endTime;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[BusinessHours]</em> 列:<em>[EndTime]</em> 结束时间  <br />
        /// </summary>
        [DataMember]
        public string EndTime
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
        /// The bool maps the 1 and 0 described below.
        /// </summary>
        private bool isTimeSlice;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[BusinessHours]</em> 列:<em>[IsTimeSlice]</em> 为1时，按时间划分短片，该时段的短片为逻辑上的一个短片，为0时，按短片切割。  <br />
        /// </summary>
        [DataMember]
        public bool IsTimeSlice
        {
            get
            {
                return isTimeSlice;
            }
            set
            {
                isTimeSlice = value;
            }
        }

        /// <summary>
        /// Zero on a new object.
        /// </summary>
        private int id;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[BusinessHours]</em> 列:<em>[Id]</em> 识别号  <br />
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

    }
}
