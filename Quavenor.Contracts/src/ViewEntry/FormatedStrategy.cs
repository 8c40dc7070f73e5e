/*
 * Describes one discount strategy as auto-properties with no checks: a promotion id, a Guid that
 * may be null, a remark and canPrivilegeNumber.
 */
using System;
using System.Xml.Serialization;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化 优惠
    /// </summary>
    public class FormatedStrategy
    {
        /// <summary>
        /// 促销活动Id
        /// </summary>
        public int promotionId { get; set; }

        public Guid? guid { get; set; }

        public string remark { get; set; }

        public int canPrivilegeNumber { get; set; }
    }
}
