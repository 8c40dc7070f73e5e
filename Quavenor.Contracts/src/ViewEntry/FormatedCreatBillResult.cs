using System.Collections.Generic;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 创建账单返回信息
    /// </summary>
    public class CreateBillError
    {
        /// <summary>
        /// 错误类型 1有菜品不存在
        /// </summary>
        public int responseCode;

        /// <summary>
        /// 包含空缓存或者估清的菜品
        /// </summary>
        public IList<ErrorDish> errorList = new List<ErrorDish>();
    }

    /// <summary>
    /// 错误菜品
    /// </summary>
    public class ErrorDish
    {
        /// <summary>
        /// ID
        /// </summary>
        public int foodId;

        /// <summary>
        /// 个数描述
        /// </summary>
        public float foodValue;
    }
}
