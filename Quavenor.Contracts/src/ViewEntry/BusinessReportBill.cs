using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// One bill line of the business report; SpaceId and SpaceTitle are the bill's TableId and TableName.
    /// </summary>
    public class BusinessReportBill
    {
        public string ConnectBill { get; set; }

        public int CustomerNumber { get; set; }

        public float Payment { get; set; }

        public float ShouldPayment { get; set; }

        public int SpaceId { get; set; }

        public string SpaceTitle { get; set; }

        public DateTime StartTime { get; set; }
    }
}
