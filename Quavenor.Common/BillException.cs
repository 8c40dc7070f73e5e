using System;

namespace Quavenor.Common
{
    /// <summary>
    /// A bill error whose message is meant for the user.
    /// </summary>
    public class BillException : Exception
    {
        public BillException(string message)
            : base(message)
        {
        }
    }
}
