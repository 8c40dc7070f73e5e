/*
 * Hands out a single static PosService that every caller shares.
 */
using Quavenor.Contracts;

namespace Quavenor.Services.Printer
{
    public class PrinterServiceFactory
    {
        static readonly IPosService ps = new PosService();

        public static IPosService Create()
        {
            return ps;
        }
    }

}
