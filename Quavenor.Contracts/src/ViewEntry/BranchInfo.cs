namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 分店返回信息
    /// </summary>
    public class BranchInfo
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string title;
        /// <summary>
        /// 地址
        /// </summary>
        public string address;
        /// <summary>
        /// 电话
        /// </summary>
        public string phone;
        /// <summary>
        /// 店图
        /// </summary>
        public string image;
        /// <summary>
        /// 集团栏目图
        /// </summary>
        public string groupImage;
        /// <summary>
        /// 是否显示会员价
        /// </summary>
        public bool canShowMemberPrice;
        /// <summary>
        /// Held as text rather than Guid, so any string is accepted and no format check happens
        /// here.
        /// </summary>
        public string guid;
    }
}
