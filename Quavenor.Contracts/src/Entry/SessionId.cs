using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// <span style="color:red">[自动生成]</span> 表:<em>[SessionId]</em>  的实体映射对象。
    /// </summary>
    [Serializable]
    [DataContract]
    public class SessionId
    {
        /// <summary>
        /// Id, IsFinished and the int Result have no documented meaning beyond their names, and
        /// Result codes are not defined in this type. A new instance starts with false, 0 and 0.
        /// </summary>
        private bool isFinished;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[SessionId]</em> 列:<em>[IsFinished]</em>  <br />
        /// </summary>
        [DataMember]
        public bool IsFinished
        {
            get
            {
                return isFinished;
            }
            set
            {
                isFinished = value;
            }
        }

        private int id;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[SessionId]</em> 列:<em>[Id]</em>  <br />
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
        /// Any int is accepted, and zero is also the unset default.
        /// </summary>
        private int result;
        /// <summary>
        /// <span style="color:red">[自动生成]</span> 表:<em>[SessionId]</em> 列:<em>[Result]</em>  <br />
        /// </summary>
        [DataMember]
        public int Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }

    }
}
