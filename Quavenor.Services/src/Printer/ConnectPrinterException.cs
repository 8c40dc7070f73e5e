/*
 * Declares a plain Exception subclass whose three constructors forward any message and inner
 * exception unchanged to the base class.
 */
using System;

namespace Quavenor.Services.Printer
{
    public class ConnectPrinterException : Exception
    {
        public ConnectPrinterException()
		{ }

		public ConnectPrinterException(string message)
			: base(message)
		{ }

		public ConnectPrinterException(string message, Exception innerException)
			: base(message, innerException)
		{ }
    }
}
