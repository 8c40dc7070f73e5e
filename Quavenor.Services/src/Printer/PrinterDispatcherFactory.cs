/*
 * Holds one PrinterDispatcher in a static field, fetched on first read from the shared pos
 * service's Printer_GetTemplate. Later reads return the cached object until a non-null value is
 * assigned.
 */
using Quavenor.Contracts;
using Quavenor.Contracts.ViewEntry;

namespace Quavenor.Services.Printer
{
    public class PrinterDispatcherFactory
    {
        static PrinterDispatcherFactory()
        {
        }
        private static PrinterDispatcher instance = null;
        public static PrinterDispatcher Instance
        {
            get
            {
                // Only the first read, or a read while the field is still null, contacts the
                // service.
                if (instance == null)
                {
                    instance = PrinterServiceFactory.Create().Printer_GetTemplate();
                }
                return instance;
            }
            set
            {
                // Assigning null is ignored, so the setter cannot clear the cache or force a fresh
                // fetch.
                if (value != null)
                    instance = value;
            }
        }
    }
}
