/*
 * Appends one table row per card record to the flow document's "rowsDetails" row group, with ten
 * cells per row. Each cell holds a single text run and takes the document's "BorderedCell" style.
 * Numbers and the operate time are formatted with the invariant culture, so the output does not
 * depend on the machine's regional settings.
 */
using Quavenor.Contracts.ViewEntry;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;

namespace EldeNia.UIL.FlowDocuments.Member
{
    class DocumentCardRecordRenderer : IDocumentRenderer
    {
        #region IDocumentRenderer 成员

        public void Render(System.Windows.Documents.FlowDocument doc, object data)
        {
            // The document template must define a TableRowGroup with this name; otherwise this is
            // null and the first Rows.Add call throws.
            var rowsDetails = doc.FindName("rowsDetails") as TableRowGroup;
            var style = doc.Resources["BorderedCell"] as Style;

            #region 明细

            // The direct cast throws InvalidCastException unless data is a List<CardRecord>, and
            // null data fails at the foreach. An empty list adds no rows.
            List<CardRecord> list = (List<CardRecord>)data;
            foreach (var r in list)
            {
                TableRow row = new TableRow();
                TableCell cell;
                // The order in which cells are added here sets the column order, so it must match
                // the header columns in the document template.
                cell = new TableCell(new Paragraph(new Run(r.CardNumber)));
                cell.Style = style;
                row.Cells.Add(cell);
 
                cell = new TableCell(new Paragraph(new Run(r.CardStatus)));
                cell.Style = style;
                row.Cells.Add(cell);

                // With the invariant culture the decimal separator is always "." whatever the
                // user's culture.
                cell = new TableCell(new Paragraph(new Run(r.RemainTotal.ToString(System.Globalization.CultureInfo.InvariantCulture))));
                cell.Style = style;
                row.Cells.Add(cell);

                cell = new TableCell(new Paragraph(new Run(r.ExtraTotal.ToString(System.Globalization.CultureInfo.InvariantCulture))));
                cell.Style = style;
                row.Cells.Add(cell);

                cell = new TableCell(new Paragraph(new Run(r.InvoiceTotal.ToString(System.Globalization.CultureInfo.InvariantCulture))));
                cell.Style = style;
                row.Cells.Add(cell);

                cell = new TableCell(new Paragraph(new Run(r.Score.ToString(System.Globalization.CultureInfo.InvariantCulture))));
                cell.Style = style;
                row.Cells.Add(cell);

                cell = new TableCell(new Paragraph(new Run(r.OperateScore.ToString(System.Globalization.CultureInfo.InvariantCulture))));
                cell.Style = style;
                row.Cells.Add(cell);

                cell = new TableCell(new Paragraph(new Run(r.Operation)));
                cell.Style = style;
                row.Cells.Add(cell);

                cell = new TableCell(new Paragraph(new Run(r.OperateTime.ToString(System.Globalization.CultureInfo.InvariantCulture))));
                cell.Style = style;
                row.Cells.Add(cell);

                cell = new TableCell(new Paragraph(new Run(r.Memo)));
                cell.Style = style;
                row.Cells.Add(cell);

                // Rows are appended to whatever the group already holds, so rendering the same
                // document twice duplicates every record.
                rowsDetails.Rows.Add(row);
            }
            #endregion
        }

        #endregion
    }
}
