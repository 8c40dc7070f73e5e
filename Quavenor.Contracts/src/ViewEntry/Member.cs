using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A member of the group, with the contact details ShortMember leaves out.
    /// </summary>
    public class Member : ShortMember
    {
        public string Address { get; set; }

        public DateTime Birthday { get; set; }

        public string CardId { get; set; }

        public string Email { get; set; }

        public bool IsEnabled { get; set; }

        public string QQ { get; set; }
    }
}
