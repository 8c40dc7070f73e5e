namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化实时菜品
    /// </summary>
    public class FormatedRealTimeDish
    {
        /// <summary>
        /// 菜品ID
        /// </summary>
        public int id;
        /// <summary>
        /// 价格（如果是时价菜则为-1）
        /// </summary>
        public float price;
        /// <summary>
        /// 剩余总数量(-1为不限制)
        /// </summary>
        public float remainNumber;
        /// <summary>
        /// 菜品是否已经被估清
        /// </summary>
        public bool hasSoldout;
    }
}
