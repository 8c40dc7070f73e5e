/*
 * Declares an Exception subclass carrying no extra data; its constructors pass any message and
 * wrapped inner exception to Exception.
 */
using System;

namespace Quavenor.Services.Printer
{
    public class WritePrintContentException : Exception
    {
        public WritePrintContentException()
		{ }

		public WritePrintContentException(string message)
			: base(message)
		{ }

		public WritePrintContentException(string message, Exception innerException)
			: base(message, innerException)
		{ }
    }
}
