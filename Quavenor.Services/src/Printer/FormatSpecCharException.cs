/*
 * Declares an Exception subclass with no members of its own, passing message and inner exception
 * straight to Exception.
 */
using System;

namespace Quavenor.Services.Printer
{
    public class FormatSpecCharException : Exception
    {
        public FormatSpecCharException()
		{ }

		public FormatSpecCharException(string message)
			: base(message)
		{ }

		public FormatSpecCharException(string message, Exception innerException)
			: base(message, innerException)
		{ }
    }
}
