/*
 * Card status codes 0 to 4, each carrying a Description attribute.
 */
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    public enum EnumCardStatus
     {
        [Description("冻结")]
        Freeze = 0,
        [Description("解冻")]
        UnFreeze = 1,
        [Description("挂失")]
        ReportLost = 2,
        [Description("反挂失")]
        ReuseLost = 3,
        [Description("注销")]
        Unsubscribe = 4,
        /// <summary>
        /// Aliases share values, so Freezed == Freeze and UnFree == UnFreeze.
        /// </summary>
        [Description("冻结")]
        Freezed = Freeze,
        [Description("解冻")]
        UnFree = UnFreeze,
     }
}
