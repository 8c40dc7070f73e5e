using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// An after-sales service request of the branch and its evaluation.
    /// </summary>
    public class ServiceOrder
    {
        public string AfterSalerName { get; set; }

        public string Content { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime EndTime { get; set; }

        public int Evaluate { get; set; }

        public int Id { get; set; }

        public string Principal { get; set; }

        public int State { get; set; }

        public int TypeId { get; set; }
    }
}
