using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// One line of the operation log, as text.
    /// </summary>
    public class LogRecord
    {
        public string CreateTime { get; set; }

        public string EmployeeId { get; set; }

        public string Ip { get; set; }

        public string Msg { get; set; }

        public string Type { get; set; }
    }
}
