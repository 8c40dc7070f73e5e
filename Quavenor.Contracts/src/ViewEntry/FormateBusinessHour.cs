namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化后 营业时间
    /// </summary>
    public class FormateBusinessHour
    {
        /// <summary>
        /// id
        /// </summary>
        public int id;
        /// <summary>
        /// 时段名
        /// </summary>
        public string name;
        /// <summary>
        /// 日程分界线
        /// </summary>
        public int dayAfter;
        /// <summary>
        /// 开始时间
        /// </summary>
        public string startTime;
        /// <summary>
        /// 结束时间
        /// </summary>
        public string endTime;
        /// <summary>
        /// 是否无限时段
        /// </summary>
        public bool isTimeSlice;
    }
}
