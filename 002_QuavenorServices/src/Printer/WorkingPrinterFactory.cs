using System.Collections.Generic;
using System.Drawing.Printing;
using Quavenor.Contracts.ViewEntry;

namespace Quavenor.Services.Printer
{
    /// <summary>
    /// Keeps one printer object per printer title for the whole process, so tasks for the same
    /// title go to one shared task list.
    /// </summary>
    public class WorkingPrinterFactory
    {
        private static Dictionary<string, WorkingPrinter> dcPrinter = new Dictionary<string, WorkingPrinter>();

        public WorkingPrinterFactory(Quavenor.Contracts.ViewEntry.Printer printer)
        {
            this._printer = printer;
        }

        public WorkingPrinter Create()
        {
            // Model 1 is handled by the command printer and model 2 by the label printer; any
            // other or missing model returns null.
            if ((this._printer.Model == 1) && this._printer.Model.HasValue)
            {
                // A cached entry is returned as it is, even if the printer's model has changed
                // since it was created, so the cast can fail.
                if (dcPrinter.ContainsKey(this._printer.Title))
                {
                    return (EsponCommandPrinter)dcPrinter[this._printer.Title];
                }
                else
                {
                    EsponCommandPrinter epsonPrinter = new EsponCommandPrinter(this._printer.Title);
                    // ScanList is only called when the printer object is first created, never for
                    // a cached one.
                    epsonPrinter.ScanList();
                    dcPrinter.Add(this._printer.Title, epsonPrinter);
                    return epsonPrinter;
                }
            }
            else if ((this._printer.Model == 2) && this._printer.Model.HasValue)
            {
                if (dcPrinter.ContainsKey(this._printer.Title))
                {
                    return (LabelTscPrinter)dcPrinter[this._printer.Title];
                }
                else
                {
                    LabelTscPrinter labelPrinter = new LabelTscPrinter(this._printer.Title);
                    labelPrinter.ScanList();
                    dcPrinter.Add(this._printer.Title, labelPrinter);
                    return labelPrinter;
                }
            }
            else
            {
                return null;
            }
        }

        private Quavenor.Contracts.ViewEntry.Printer _printer;
    }
}
