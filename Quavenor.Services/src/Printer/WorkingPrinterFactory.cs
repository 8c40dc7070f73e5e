/*
 * Maps a printer's Model to the object that runs its jobs, model 1 to EsponCommandPrinter and
 * model 2 to LabelTscPrinter. Later jobs for the same printer Title reuse the object built for it.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using Quavenor.Contracts.ViewEntry;

namespace Quavenor.Services.Printer
{
    public class WorkingPrinterFactory
    {
        /// <summary>
        /// Static, so this cache is shared by every factory instance. Create adds or replaces
        /// entries, keyed by printer Title, and never removes them.
        /// </summary>
        private static Dictionary<string, WorkingPrinter> dcPrinter = new Dictionary<string, WorkingPrinter>();

        public WorkingPrinterFactory(Quavenor.Contracts.ViewEntry.Printer printer)
        {
            this._printer = printer;
        }

        public WorkingPrinter Create()
        {
            if ((this._printer.Model == 1) && this._printer.Model.HasValue)
            {
                // A cached entry is returned only if it is of the matching printer type;
                // otherwise a new printer object replaces it.
                if (dcPrinter.ContainsKey(this._printer.Title) && dcPrinter[this._printer.Title] is EsponCommandPrinter)
                {
                    return (EsponCommandPrinter)dcPrinter[this._printer.Title];
                }
                else
                {
                    EsponCommandPrinter epsonPrinter = new EsponCommandPrinter(this._printer.Title);
                    // ScanList is called only when a new object is built, never on a cache hit.
                    epsonPrinter.ScanList();
                    dcPrinter[this._printer.Title] = epsonPrinter;
                    return epsonPrinter;
                }
            }
            else if ((this._printer.Model == 2) && this._printer.Model.HasValue)
            {
                if (dcPrinter.ContainsKey(this._printer.Title) && dcPrinter[this._printer.Title] is LabelTscPrinter)
                {
                    return (LabelTscPrinter)dcPrinter[this._printer.Title];
                }
                else
                {
                    LabelTscPrinter labelPrinter = new LabelTscPrinter(this._printer.Title);
                    labelPrinter.ScanList();
                    dcPrinter[this._printer.Title] = labelPrinter;
                    return labelPrinter;
                }
            }
            else
            {
                // Any other Model value, or no Model at all, yields null and caches nothing.
                return null;
            }
        }

        private Quavenor.Contracts.ViewEntry.Printer _printer;
    }
}
