using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A notice sent by the group to the branch.
    /// </summary>
    public class Notice
    {
        public string Content { get; set; }

        public DateTime CreateTime { get; set; }

        public bool IsRead { get; set; }

        public int NoticeId { get; set; }

        public string Title { get; set; }
    }
}
