using System.Collections.Generic;
using static Quavenor.Contracts.QuavenorEnums;

namespace EldeNia.UIL.Custom
{
    /// <summary>
    /// Orders print record states (EnumPrintTaskStatus) so the failed prints come first, then the
    /// ones still queued or being retried, then the finished and ignored ones.
    /// </summary>
    public class PrintLogComparer : IComparer<int>
    {
        public int Compare(int x, int y)
        {
            int result = Group(x).CompareTo(Group(y));
            return result != 0 ? result : x.CompareTo(y);
        }

        private static int Group(int state)
        {
            switch ((EnumPrintTaskStatus)state)
            {
                case EnumPrintTaskStatus.Error:
                case EnumPrintTaskStatus.Null:
                case EnumPrintTaskStatus.PrinterStatusError:
                    return 0;
                case EnumPrintTaskStatus.Printed:
                case EnumPrintTaskStatus.Ignore:
                    return 2;
                default:
                    return 1;
            }
        }
    }
}
