/*
 * Groups a list of ViewBranch entries under a group id and a name; BranchList is null until
 * assigned.
 */
using System.Collections.Generic;

namespace Quavenor.Contracts.ViewEntry
{
    public class ViewGroup
    {
        public int GroupId
        {
            set;
            get;
        }

        public string Name
        {
            set;
            get;
        }

        public List<ViewBranch> BranchList
        {
            set;
            get;
        }
    }
}
