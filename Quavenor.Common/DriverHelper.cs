using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace Quavenor.Common
{
    /// <summary>
    /// Prints lines of text through the Windows driver of a printer, one line under the other.
    /// </summary>
    public class DriverHelper
    {
        private readonly string printerName;
        private readonly float fontSize;
        private readonly float leftPad;
        private readonly float topPad;
        private readonly float lineHeight;

        /// <param name="fontSize">points; 0 or less gives 8</param>
        /// <param name="lineHeight">distance between lines; 0 or less gives the font's height</param>
        public DriverHelper(string printerName, float fontSize, float leftPad, float topPad, float lineHeight)
        {
            this.printerName = printerName;
            this.fontSize = fontSize > 0 ? fontSize : 8;
            this.leftPad = leftPad;
            this.topPad = topPad;
            this.lineHeight = lineHeight;
        }

        public void Print(List<string> lines)
        {
            using (var document = new PrintDocument())
            using (var font = new Font("Arial", fontSize, FontStyle.Regular))
            {
                document.PrinterSettings.PrinterName = printerName;
                document.PrintPage += (sender, e) =>
                {
                    float height = lineHeight > 0 ? lineHeight : font.GetHeight(e.Graphics);
                    float y = topPad;
                    foreach (string line in lines)
                    {
                        e.Graphics.DrawString(line, font, Brushes.Black, leftPad, y);
                        y += height;
                    }
                    e.HasMorePages = false;
                };
                document.Print();
            }
        }
    }
}
