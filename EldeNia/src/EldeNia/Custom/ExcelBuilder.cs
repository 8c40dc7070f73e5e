/*
 * Fills an .xls template through NPOI to produce report workbooks. LoadTemplate reads the
 * template. Each AddSheet call copies the template's first sheet into the output workbook under a
 * new name and then replaces placeholder cells. {@Prop:format} takes a property of the model
 * object, while {@Col:Field:format#start:length} writes one Field value per item of the data
 * sequence, going down the rows from the placeholder. Save writes the output, and New or
 * newWorkBook starts a fresh workbook so that several AddSheet calls can share one. Failures
 * return false and leave a reason in Message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NPOI.HSSF;
using NPOI.HSSF.UserModel;
using NPOI.SS;
using NPOI.SS.UserModel;

namespace EldeNia.Custom
{
    internal class ExcelBuilder
    {
        /// <summary>
        /// Workbook parsed from the template file; only its first sheet is ever copied.
        /// </summary>
        private IWorkbook _Template;
        /// <summary>
        /// Output workbook, created lazily by NewSheet and dropped by New.
        /// </summary>
        private IWorkbook _Workbook;

        /// <summary>
        /// Reason for the last failure. LoadTemplate clears it, while AddSheet and Save only set it
        /// when they fail.
        /// </summary>
        public string Message { get; set; }
        public bool HasTemplate { get { return _Template != null; } }

        public bool LoadTemplate(string path)
        {
            Message = string.Empty;
            var info = new FileInfo(path);

            if (!info.Exists)
            {
                this.Message = "找不到指定的模板文件";
                return false;
            }

            try
            {
                using (var stream = new FileStream(info.FullName, FileMode.Open, FileAccess.Read))
                {
                    this._Template = new HSSFWorkbook(stream);

                    // The template is stored before the sheet count is checked, so an empty
                    // template makes this return false while HasTemplate still reports true.
                    if (this._Template.NumberOfSheets < 1)
                    {
                        this.Message = "空的模板文件";
                        return false;
                    }

                    return true;
                }
            }
            catch { this.Message = "无效的模板文件"; return false; }
        }

        public void New()
        {
            // Only the output is discarded. The template stays loaded, so the next AddSheet starts
            // a new workbook from it.
            _Workbook = null;
        }

        private ISheet NewSheet(string sheetName)
        {
            if (this._Template == null) return null;

            if (this._Workbook == null)
            {
                this._Workbook = new HSSFWorkbook();
            }

            ((HSSFSheet)this._Template.GetSheetAt(0)).CopyTo((HSSFWorkbook)this._Workbook, sheetName, true, true);

            // CopyTo appends the copy at the end, so the last index is the sheet just created.
            return this._Workbook.GetSheetAt(this._Workbook.NumberOfSheets - 1);
        }

        public bool AddSheet(string sheetName, object model, IEnumerable data, bool newWorkBook = false)
        {
            if (!this.HasTemplate)
            {
                this.Message = "请先载入模板";
                return false;
            }

            if (newWorkBook)
            {
                this.New();
            }

            var sheet = NewSheet(sheetName);
            if (sheet == null)
            {
                this.Message = "载入模板失败";
                return false;
            }

            // Every cell of the copied sheet is tested as a placeholder; cells that hold no text
            // or are not in {@...} form are left alone.
            var enumerator = sheet.GetRowEnumerator();
            IList<TemplateCell> colList = new List<TemplateCell>();

            while (enumerator.MoveNext())
            {
                var row = (IRow)enumerator.Current;
                // LastCellNum is one past the last cell index, or negative for an empty row.
                // GetCell may return null for gaps, and TryParse rejects those.
                for (var i = 0; i < row.LastCellNum; i++)
                {
                    TemplateCell cell;
                    if (TemplateCell.TryParse(row.GetCell(i), out cell))
                    {
                        // Property cells are filled at once, but Col/Row cells are queued. Filling
                        // them creates rows and cells, which is kept out of the loop that is still
                        // walking the sheet's rows.
                        if (cell.IsColCell || cell.IsRowCell) colList.Add(cell);
                        else cell.Resolve(model, data);
                    }
                }
            }

            foreach (var cell in colList)
            {
                cell.Resolve(model, data);
            }

            // True only means the sheet was added. Errors in single cells are swallowed by Resolve
            // and leave those cells unfilled or partly filled.
            return true;
        }

        public bool Save(string path)
        {
            if (this._Workbook != null)
            {
                try
                {
                    // FileMode.Create overwrites any existing file at path.
                    using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        this._Workbook.Write(stream);
                        return true;
                    }
                }
                catch { this.Message = "保存失败，创建文件失败"; return false; }
            }

            // Reached when no sheet has been added since construction or the last New.
            this.Message = "保存失败，空的Excel";
            return false;
        }

        /// <summary>
        /// One parsed placeholder cell. It is built only through TryParse, and Resolve writes its
        /// value back into the same cell or the rows below it.
        /// </summary>
        private class TemplateCell
        {
            private ICell _Cell;

            private TemplateCell()
            {

            }

            /// <summary>
            /// Model property name for plain cells; for Col and Row cells it holds the keyword
            /// itself.
            /// </summary>
            public string Property { get; private set; }
            public string Field { get; private set; }
            public string Format { get; private set; }
            public string Source { get; private set; }

            public bool IsColCell { get; private set; }
            public bool IsRowCell { get; private set; }

            /// <summary>
            /// Index of the first data item to write, or -1 to start at the first item. DataLength
            /// caps how many items are written, and 0 means no cap.
            /// </summary>
            public int DataStartIndex { get; set; }
            public int DataLength { get; private set; }

            public override string ToString()
            {
                return this.Source;
            }

            /// <summary>
            /// Any exception is swallowed so that one bad placeholder does not stop the rest of the
            /// sheet.
            /// </summary>
            public void Resolve(object model, IEnumerable data)
            {
                try
                {
                    if (this.IsColCell) ResolveCol(this, data);
                    else
                    if (this.IsRowCell) ResolveRow(this, data);
                    else
                        ResolveProperty(this._Cell, model, this.Property, this.Format);
                }
                catch { }
            }

            private static void ResolveCol(TemplateCell cell, IEnumerable data)
            {
                // The placeholder text is blanked first so it never stays in the output, even when
                // data is null.
                cell._Cell.SetCellValue(string.Empty);
                if (data == null) return;

                try
                {
                    var sheet = cell._Cell.Sheet;
                    // i counts every item seen and j only the items written; the row index
                    // advances only for written items.
                    var i = 0;
                    var j = 0;
                    var rowIndex = cell._Cell.RowIndex;
                    var colIndex = cell._Cell.ColumnIndex;

                    foreach (var obj in data)
                    {
                        // With {@Col:Name#2:3} and five items, items 0 and 1 are skipped, and
                        // items 2, 3 and 4 land in the placeholder row and the two rows beneath
                        // it.
                        if (cell.DataStartIndex == -1 || i >= cell.DataStartIndex)
                        {
                            var row = sheet.GetRow(rowIndex);
                            if (row == null)
                            {
                                row = sheet.CreateRow(rowIndex);
                            }

                            var newCell = row.GetCell(colIndex);
                            if (newCell == null)
                            {
                                // Only rows after the first reach here, because the placeholder
                                // cell itself exists. The new cell takes its type and style from
                                // the cell just written above it.
                                var temp = sheet.GetRow(rowIndex - 1).GetCell(colIndex);
                                newCell = row.CreateCell(colIndex, temp.CellType);
                                newCell.CellStyle = temp.CellStyle;
                            }

                            ResolveProperty(newCell, obj, cell.Field, cell.Format);

                            rowIndex++;

                            j++;
                            if (cell.DataLength > 0 && j >= cell.DataLength) break;
                        }

                        i++;
                    }
                }
                catch { }
            }

            private static void ResolveRow(TemplateCell cell, IEnumerable data)
            {
            }

            /// <summary>
            /// Writes the named property of model into cell, as text unless a format says
            /// otherwise.
            /// </summary>
            private static void ResolveProperty(ICell cell, object model, string property, string format)
            {
                if (model == null)
                {
                    cell.SetCellValue(string.Empty);
                    return;
                }

                // GetProperty returns null for an unknown name, so the next line throws and the
                // callers' catch blocks absorb it. Inside ResolveCol that ends the whole column.
                var info = model.GetType().GetProperty(property);
                var value = info.GetValue(model, null) ?? string.Empty;

                // With no format, or with a string property, the value is written as text and the
                // format is ignored.
                if (string.IsNullOrWhiteSpace(format) || info.PropertyType == typeof(string))
                {
                    cell.SetCellValue(value.ToString());
                    return;
                }

                try
                {
                    var allowNull = false;
                    // A trailing ? means a zero value is written as an empty cell. A format of
                    // just "?" keeps that rule and stores the number unformatted.
                    if (format.EndsWith("?"))
                    {
                        format = format.TrimEnd('?');
                        allowNull = true;
                    }

                    // IConvertible values are formatted as a double, so 3.5 with format "0.00"
                    // becomes the text "3.50". DateTime is IConvertible but cannot convert to
                    // double, so it throws and the catch writes ToString().
                    if (info.PropertyType.GetInterface("IConvertible") != null)
                    {
                        var d = Convert.ToDouble(value);
                        if (d == 0 && allowNull)
                        {
                            cell.SetCellValue(string.Empty);
                            return;
                        }

                        if (string.IsNullOrWhiteSpace(format))
                        {
                            cell.SetCellValue(d);
                        }
                        else
                        {
                            cell.SetCellValue(string.Format("{0:" + format + "}", d));
                        }
                    }
                    else
                    if (string.IsNullOrWhiteSpace(format))
                    {
                        cell.SetCellValue(value.ToString());
                    }
                    else
                    {
                        cell.SetCellValue(string.Format("{0:" + format + "}", value));
                    }
                }
                catch
                {
                    cell.SetCellValue(value.ToString());
                }
            }

            /// <summary>
            /// 解析单元格，规则为{@XXX:###}。
            /// 包含两部分，属性名及格式化字符串。
            /// </summary>
            public static bool TryParse(ICell cell, out TemplateCell result)
            {
                result = null;

                if (cell == null) return false;

                // result is already set when later checks fail, so callers should use it only when
                // true is returned.
                result = new TemplateCell();
                result._Cell = cell;

                // StringCellValue throws for numeric and other non-text cells, which are therefore
                // not placeholders.
                try { result.Source = cell.StringCellValue; }
                catch { return false; }

                if (string.IsNullOrWhiteSpace(result.Source)) return false;

                result.Source = result.Source.Trim();

                try
                {
                    if (result.Source.StartsWith("{@") && result.Source.EndsWith("}"))
                    {
                        // Strips the "{@" and "}" markers. "{@Price:0.00}" gives Property "Price"
                        // and Format "0.00", while "{@Name}" gives Property "Name" with no format.
                        var str = result.Source.Substring(2, result.Source.Length - 3);
                        var endIndex = str.IndexOf(':');
                        // A colon right after {@ leaves no property name, so the cell is rejected.
                        if (endIndex == 0) return false;
                        if (endIndex < 0)
                        {
                            result.Property = str.Trim();
                            return true;
                        }

                        result.Property = str.Substring(0, endIndex).Trim();
                        if (string.IsNullOrWhiteSpace(result.Property)) return false;

                        var temp = false;
                        // Row and Col are matched case-insensitively. For them, the rest is read
                        // as Field:Format#start:length instead of a plain format.
                        if (result.Property.Equals("Row", StringComparison.CurrentCultureIgnoreCase))
                        {
                            result.IsRowCell = true;
                            temp = true;
                        }
                        else
                        if (result.Property.Equals("Col", StringComparison.CurrentCultureIgnoreCase))
                        {
                            result.IsColCell = true;
                            temp = true;
                        }

                        var format = str.Substring(endIndex + 1);

                        if (temp)
                        {
                            // The last '#' starts the range part, so a Col format that itself uses
                            // '#' still needs a range after it. A '#' at the very start leaves no
                            // field and rejects the cell.
                            var endDataIndex = format.LastIndexOf('#');
                            if (endDataIndex == 0) return false;
                            if (endDataIndex > 0)
                            {
                                // The range must split into exactly two numbers, so "2:3" gives
                                // start 2 and length 3. A non-numeric part makes int.Parse throw,
                                // and the catch below turns that into false.
                                var startAndLength = format.Substring(endDataIndex + 1).Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                                format = format.Substring(0, endDataIndex);

                                if (startAndLength.Length != 2) return false;
                                result.DataStartIndex = int.Parse(startAndLength[0]);
                                if (result.DataStartIndex <-1) return false;
                                result.DataLength = int.Parse(startAndLength[1]);
                                if (result.DataLength < 0) return false;
                            }
                            else
                            {
                                result.DataStartIndex = -1;
                                result.DataLength = 0;
                            }

                            // Field and format split at the first colon, so "Name:0.00" gives
                            // field Name and format 0.00. A leading colon means no field and
                            // rejects the cell.
                            var tempIndex = format.IndexOf(':');
                            if (tempIndex == 0) return false;
                            if (tempIndex > 0)
                            {
                                result.Field = format.Substring(0, tempIndex);
                                result.Format = format.Substring(tempIndex + 1);
                            }
                            else
                            {
                                result.Field = format;
                            }
                        }
                        else
                        {
                            // For plain cells everything after the first colon is the format, and
                            // it may be empty.
                            result.Format = format;
                        }

                        return true;
                    }
                    return false;
                }
                catch { return false; }
            }
        }
    }
}
