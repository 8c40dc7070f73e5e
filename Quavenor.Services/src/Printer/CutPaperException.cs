/*
 * Defines an Exception subclass whose constructors only forward the message and inner exception to
 * the base type.
 */
using System;

namespace Quavenor.Services.Printer
{
    public class CutPaperException : Exception
    {
        public CutPaperException()
		{ }

		public CutPaperException(string message)
			: base(message)
		{ }

		public CutPaperException(string message, Exception innerException)
			: base(message, innerException)
		{ }
    }
}
