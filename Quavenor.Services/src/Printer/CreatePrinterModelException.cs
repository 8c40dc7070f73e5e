/*
 * Declares an Exception subclass that adds no state; its constructors hand the optional message
 * and inner exception directly to Exception.
 */
using System;

namespace Quavenor.Services.Printer
{
    public class CreatePrinterModelException : Exception
    {
        public CreatePrinterModelException()
		{ }

		public CreatePrinterModelException(string message)
			: base(message)
		{ }

		public CreatePrinterModelException(string message, Exception innerException)
			: base(message, innerException)
		{ }
    }
}
