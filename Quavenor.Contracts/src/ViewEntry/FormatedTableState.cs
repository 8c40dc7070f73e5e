/*
 * Flat table status record for clients: space, bill and booking ids, a state and a customer count.
 */
namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 客户端使用的关台状态
    /// </summary>
    public class FormatedTableState
    {
        public int spaceId;
        public string spaceTitle;
        public int billId;
        public int state;
        public int bookId;
        public int customer;
    }
}
