/*
 * Holds a member's Id, Name, Phone and Gender flag, with no behavior.
 */
using System;

namespace Quavenor.Contracts.ViewEntry
{
    public class ShortMember
    {
        public int Id { get; set; }
        public String Name { get; set; }
        public String Phone { get; set; }
        public bool Gender { get; set; }
    }
}
