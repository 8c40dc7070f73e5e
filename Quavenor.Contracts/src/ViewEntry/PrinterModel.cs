/*
 * Pairs a printer ModelName with a ModelNo.
 */
using System;

namespace Quavenor.Contracts.ViewEntry
{
    public class PrinterModel
    {
        public String ModelName { get; set; }

        public int ModelNo { get; set; }
    }
}
