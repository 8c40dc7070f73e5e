/*
 * Defines a plain Exception subclass; each of its three constructors forwards its arguments to the
 * matching base constructor.
 */
using System;

namespace Quavenor.Services.Printer
{
    public class PrinterStatusException : Exception
    {
        public PrinterStatusException()
		{ }

		public PrinterStatusException(string message)
			: base(message)
		{ }

		public PrinterStatusException(string message, Exception innerException)
			: base(message, innerException)
		{ }
    }
}
