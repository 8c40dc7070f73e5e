/*
 * Exposes the TSC label library's exports as static extern methods of the same names, with no
 * managed wrapper around them. All string arguments, including setup's sizes and printlabel's set
 * and copy counts, cross as text marshaled as ANSI by the DllImport default, and each call's int
 * result is handed back unchecked.
 */
using System.Runtime.InteropServices;

namespace Quavenor.Services.Printer
{
    /// <summary>
    /// The TSC label printer driver library (TSCLIB.dll): opens the Windows printer by name and
    /// sends it TSPL.
    /// </summary>
    public static class LabelTscHelper
    {
        [DllImport("TSCLIB.dll", EntryPoint = "openport")]
        public static extern int openport(string printername);

        [DllImport("TSCLIB.dll", EntryPoint = "setup")]
        public static extern int setup(string width, string height, string speed, string density, string sensor, string vertical, string offset);

        [DllImport("TSCLIB.dll", EntryPoint = "clearbuffer")]
        public static extern int clearbuffer();

        [DllImport("TSCLIB.dll", EntryPoint = "sendcommand")]
        public static extern int sendcommand(string printercommand);

        [DllImport("TSCLIB.dll", EntryPoint = "windowsfont")]
        public static extern int windowsfont(int x, int y, int fontheight, int rotation, int fontstyle, int fontunderline, string szFaceName, string content);

        [DllImport("TSCLIB.dll", EntryPoint = "printlabel")]
        public static extern int printlabel(string set, string copy);

        [DllImport("TSCLIB.dll", EntryPoint = "closeport")]
        public static extern int closeport();
    }
}
