/*
 * Operation name constants, each string identical to its member's name.
 */
namespace Quavenor.Services.Managers
{
    public static class OperateNames
    {
        public const string CheckBill = "CheckBill";

        public const string EndCheckBill = "EndCheckBill";

        public const string CheckBook = "CheckBook";

        public const string CheckQueue = "CheckQueue";
    }
}
