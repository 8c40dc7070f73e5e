/*
 * Holds one report line as plain auto-properties: an id, a name, a float value, a start time and a
 * parent name.
 */
using System;

namespace Quavenor.Contracts.ViewEntry
{
    public class BusinessReportItemPayment
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public float ItemValue { get; set; }
        public DateTime StartTime { get; set; }
        public string ParentName { get; set; }
    }
}
