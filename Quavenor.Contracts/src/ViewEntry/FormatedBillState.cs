namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化账单状态
    /// </summary>
    public class FormatedBillState
    {
        /// <summary>
        /// 账单id
        /// </summary>
        public int billId;
        /// <summary>
        /// 账单状态 可选字段 
        /// </summary>
        public string state;
        /// <summary>
        /// 餐台共存人数
        /// </summary>
        public int customerNumber;
        /// <summary>
        /// 餐台开启预订姓名
        /// </summary>
        public string name;
        /// <summary>
        /// 餐台开启预订电话
        /// </summary>
        public string phone;
        /// <summary>
        /// 餐台开启预订预计到达时间
        /// </summary>
        public string time;
        /// <summary>
        /// 备忘
        /// </summary>
        public string memo;
    }
}
