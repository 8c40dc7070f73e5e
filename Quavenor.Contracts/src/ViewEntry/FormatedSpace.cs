/*
 * Two plain records with public fields: a table area with a position and a minimum consumption,
 * and a table that links to a hall and a table zone by id.
 */
namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化区域
    /// </summary>
    public class FormatedTableCategory
    {
        public int id;
        public string title;
        public int pos;
        public double minimumConsumption;
    }

    /// <summary>
    /// 格式化餐台信息
    /// </summary>
    public class FormatedTable
    {
        public int id;
        public string title;
        public int hallId;
        public int consumer;
        public double minimumConsumption;
        public int tableZoneId;
    }
}
