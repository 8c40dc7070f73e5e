/*
 * Carries one stored report: its text, a MapType string, a creation time and a MaxBillModifyTime
 * value. Each is held as a pass-through property and serialized through the same [Serializable]
 * and [DataContract] pair as the other entry classes.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;

namespace Quavenor.Contracts.Entry
{
    [Serializable, DataContract]
    public class MonthDayReport
    {
        DateTime maxBillModifyTime;
        DateTime createTime;
        /// <summary>
        /// ReportContent is opaque to this class; nothing here parses, checks or limits the string.
        /// </summary>
        string reportContent;
        int id;
        string mapType;

        [DataMember]
        public DateTime MaxBillModifyTime
        {
            get { return maxBillModifyTime; }
            set { maxBillModifyTime = value; }
        }

        [DataMember]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        [DataMember]
        public string ReportContent
        {
            get { return reportContent; }
            set { reportContent = value; }
        }

        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public string MapType
        {
            get { return mapType; }
            set { mapType = value; }
        }
        
    }
}
