/*
 * Plain employee record with public fields, including a flag for retreating dishes.
 */
namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化员工信息
    /// </summary>
    public class FormatedEmployee
    {
        public int id;
        public string title;
        public string password;
        public bool canRetreatDish;
        public string jobNumber;
    }
}
