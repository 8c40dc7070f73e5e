namespace Quavenor.Common
{
    public static class CommonDefine
    {
        /// <summary>
        /// Table.IsChargeByTime: 0 = not charged by time, Spec = by the settings of the table's
        /// category, Table = by the table's own settings.
        /// </summary>
        public enum ChargeByTime
        {
            Spec = 1,
            Table = 2
        }
    }
}
