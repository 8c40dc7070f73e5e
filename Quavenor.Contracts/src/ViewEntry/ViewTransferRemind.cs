/*
 * Holds a named time span and an IsTimeSlice flag as plain auto-properties, with no logic.
 */
using System;

namespace Quavenor.Contracts.ViewEntry
{
    public class ViewTransferRemind
    {
        public string Name { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public bool IsTimeSlice { get; set; }
    }
}
