// Stand-in for Excel's COM automation (Microsoft.Office.Interop.Excel): Worksheet and Range with the members Batch.cs and
// BatchPowerTest.cs call, over ClosedXML. As in Excel's interop, Cells[r, c] and the values are dynamic, so that
// ws.Cells[r, c] = "text" and ws.Cells[r, c].Font.Bold = true compile (the calling project references Microsoft.CSharp).
using System;
using System.Drawing;
using System.Globalization;
using ClosedXML.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The members of Excel's _Worksheet; Excel's Range[c1, c2] property is the Range accessor and get_Range.</summary>
    public interface _Worksheet
    {
        string Name { get; set; }
        XlSheetVisibility Visible { get; set; }
        Range Cells { get; }
        Range Columns { get; }
        Range UsedRange { get; }
        Range get_Range(object Cell1, object Cell2 = null);
    }

    public class Worksheet : _Worksheet
    {
        internal const int MaxRow = 1048576, MaxColumn = 16384;

        internal Worksheet(Workbook parent, IXLWorksheet xl)
        {
            Parent = parent;
            XL = xl;
            Range = new RangeAccessor(this);
        }

        internal Workbook Parent { get; }

        internal IXLWorksheet XL { get; }

        public string Name
        {
            get { return XL.Name; }
            set { XL.Name = value; }
        }

        public XlSheetVisibility Visible
        {
            get
            {
                return XL.Visibility == XLWorksheetVisibility.Visible ? XlSheetVisibility.xlSheetVisible
                    : XL.Visibility == XLWorksheetVisibility.Hidden ? XlSheetVisibility.xlSheetHidden : XlSheetVisibility.xlSheetVeryHidden;
            }
            set
            {
                XL.Visibility = value == XlSheetVisibility.xlSheetVisible ? XLWorksheetVisibility.Visible
                    : value == XlSheetVisibility.xlSheetHidden ? XLWorksheetVisibility.Hidden : XLWorksheetVisibility.VeryHidden;
            }
        }

        /// <summary>Every cell of the sheet.</summary>
        public Range Cells { get { return new Range(this, 1, 1, MaxRow, MaxColumn); } }

        /// <summary>Every column of the sheet (Columns.AutoFit() fits the used ones).</summary>
        public Range Columns { get { return new Range(this, 1, 1, MaxRow, MaxColumn); } }

        /// <summary>From the first to the last cell holding a value or formula; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                IXLRange used = XL.RangeUsed();
                if (used == null)
                    return new Range(this, 1, 1, 1, 1);
                return new Range(this, used.RangeAddress.FirstAddress.RowNumber, used.RangeAddress.FirstAddress.ColumnNumber,
                    used.RangeAddress.LastAddress.RowNumber, used.RangeAddress.LastAddress.ColumnNumber);
            }
        }

        /// <summary>Excel's Range[Cell1, Cell2]: ws.Range["A1"], ws.Range["A1", "C3"], ws.Range["A1:C3"].</summary>
        public RangeAccessor Range { get; }

        /// <summary>The range from an address or name ("A1", "A1:C3") or a Range, to the corner Cell2 when it is given.</summary>
        public Excel.Range get_Range(object Cell1, object Cell2 = null)
        {
            Excel.Range first = Resolve(Cell1);
            if (!Workbook.Given(Cell2))
                return first;
            Excel.Range second = Resolve(Cell2);
            return new Excel.Range(this, Math.Min(first.R1, second.R1), Math.Min(first.C1, second.C1),
                Math.Max(first.R2, second.R2), Math.Max(first.C2, second.C2));
        }

        private Excel.Range Resolve(object cell)
        {
            Excel.Range r = cell as Excel.Range;
            if (r != null)
                return r;
            string text = cell.ToString();
            IXLRangeAddress a;
            IXLDefinedName name;
            if (Parent.XL.DefinedNames.TryGetValue(text, out name))
                a = System.Linq.Enumerable.First(name.Ranges).RangeAddress;
            else
                a = XL.Range(text).RangeAddress;
            return new Excel.Range(this, a.FirstAddress.RowNumber, a.FirstAddress.ColumnNumber, a.LastAddress.RowNumber, a.LastAddress.ColumnNumber);
        }

        public sealed class RangeAccessor
        {
            private readonly Worksheet ws;

            internal RangeAccessor(Worksheet ws)
            {
                this.ws = ws;
            }

            public Excel.Range this[object Cell1, object Cell2 = null]
            {
                get { return ws.get_Range(Cell1, Cell2); }
            }
        }
    }

    /// <summary>A block of cells (1-based, inclusive corners) on one sheet.</summary>
    public class Range
    {
        internal readonly Worksheet Sheet;
        internal readonly int R1, C1, R2, C2;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2)
        {
            Sheet = sheet;
            R1 = r1; C1 = c1; R2 = r2; C2 = c2;
        }

        internal IXLRange XL { get { return Sheet.XL.Range(R1, C1, R2, C2); } }

        private bool WholeSheet { get { return R1 == 1 && C1 == 1 && R2 == Worksheet.MaxRow && C2 == Worksheet.MaxColumn; } }

        /// <summary>The style target: for Cells the sheet itself (cells written later take it too), else the range.</summary>
        internal IXLStyle XLStyle { get { return WholeSheet ? Sheet.XL.Style : XL.Style; } }

        /// <summary>
        /// Excel's Item: Cells[row, column] counted from this range's top-left cell (the column may be a letter);
        /// Cells[n] (or Cells[n, Missing]) is the n-th cell counted along the rows of this range.
        /// Setting it sets the cell's value.
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                int row, col;
                if (Workbook.Given(ColumnIndex))
                {
                    row = R1 + Convert.ToInt32(RowIndex) - 1;
                    col = C1 + (ColumnIndex is string ? XLHelper.GetColumnNumberFromLetter((string)ColumnIndex) : Convert.ToInt32(ColumnIndex)) - 1;
                }
                else
                {
                    int n = Convert.ToInt32(RowIndex) - 1, width = C2 - C1 + 1;
                    row = R1 + n / width;
                    col = C1 + n % width;
                }
                return new Range(Sheet, row, col, row, col);
            }
            set
            {
                ((Range)this[RowIndex, ColumnIndex]).Value = value;
            }
        }

        /// <summary>The value (dates as DateTime); a block gives a 1-based object[,]. Setting it fills every cell.</summary>
        public dynamic Value
        {
            get { return Read(false); }
            set { Write(value); }
        }

        /// <summary>As Value, with dates as serial numbers: empty cells null, numbers double, text string, logicals bool.</summary>
        public dynamic Value2
        {
            get { return Read(true); }
            set { Write(value); }
        }

        public void set_Value(object RangeValueDataType, object value)
        {
            Write(value);
        }

        /// <summary>The formula ("=..."), or the constant as text; setting text that starts with "=" makes a formula.</summary>
        public dynamic Formula
        {
            get
            {
                IXLCell cell = XL.FirstCell();
                return cell.HasFormula ? "=" + cell.FormulaA1 : cell.Value.ToString(CultureInfo.CurrentCulture);
            }
            set { Write(value); }
        }

        /// <summary>The whole columns this range spans.</summary>
        public Range EntireColumn { get { return new Range(Sheet, 1, C1, Worksheet.MaxRow, C2); } }

        /// <summary>Whether the columns (of an entire-column range) or rows (of an entire-row range) are hidden.</summary>
        public dynamic Hidden
        {
            get { return R1 == 1 && R2 == Worksheet.MaxRow ? Sheet.XL.Column(C1).IsHidden : Sheet.XL.Row(R1).IsHidden; }
            set
            {
                bool hide = Convert.ToBoolean(value);
                if (R1 == 1 && R2 == Worksheet.MaxRow)
                {
                    for (int c = C1; c <= C2; c++)
                        if (hide) Sheet.XL.Column(c).Hide(); else Sheet.XL.Column(c).Unhide();
                }
                else if (C1 == 1 && C2 == Worksheet.MaxColumn)
                {
                    for (int r = R1; r <= R2; r++)
                        if (hide) Sheet.XL.Row(r).Hide(); else Sheet.XL.Row(r).Unhide();
                }
                else
                    throw new InvalidOperationException("Hidden applies to entire rows or columns only.");
            }
        }

        public Interior Interior { get { return new Interior(this); } }

        public Font Font { get { return new Font(() => XLStyle.Font); } }

        public Style Style { get { return new Style(this); } }

        public Borders Borders { get { return new Borders(this); } }

        public Validation Validation { get { return new Validation(this); } }

        /// <summary>Fits the width of the columns in this range (for Columns or Cells: every used column) to their contents.</summary>
        public object AutoFit()
        {
            if (WholeSheet)
                Sheet.XL.ColumnsUsed().AdjustToContents();
            else
                Sheet.XL.Columns(C1, C2).AdjustToContents();
            return true;
        }

        private object Read(bool serialDates)
        {
            if (R1 == R2 && C1 == C2)
                return FromCell(Sheet.XL.Cell(R1, C1), serialDates);
            object[,] values = (object[,])Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
            for (int r = R1; r <= R2; r++)
                for (int c = C1; c <= C2; c++)
                    values[r - R1 + 1, c - C1 + 1] = FromCell(Sheet.XL.Cell(r, c), serialDates);
            return values;
        }

        private static object FromCell(IXLCell cell, bool serialDates)
        {
            XLCellValue v;
            try
            {
                v = cell.Value;
            }
            catch (Exception)
            {
                // A formula ClosedXML cannot evaluate keeps the result last stored in the file.
                v = cell.CachedValue;
            }
            switch (v.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return v.GetBoolean();
                case XLDataType.Number: return v.GetNumber();
                case XLDataType.Text: return v.GetText();
                case XLDataType.DateTime: return serialDates ? (object)v.GetDateTime().ToOADate() : v.GetDateTime();
                case XLDataType.TimeSpan: return v.GetTimeSpan().TotalDays;
                // Excel hands errors over as CVErr numbers: #NULL! 2000, #DIV/0! 2007, ... #N/A 2042.
                default: return -2146828288 + new[] { 2000, 2007, 2015, 2023, 2029, 2036, 2042 }[(int)v.GetError()];
            }
        }

        private void Write(object value)
        {
            object[,] block = value as object[,];
            for (int r = R1; r <= R2; r++)
                for (int c = C1; c <= C2; c++)
                {
                    object v = block == null ? value
                        : block.GetValue(block.GetLowerBound(0) + r - R1, block.GetLowerBound(1) + c - C1);
                    ToCell(Sheet.XL.Cell(r, c), v);
                }
        }

        /// <summary>Stores a value as Excel does when given it: text starting with "=" becomes a formula, text that reads as a number or TRUE/FALSE is stored as one.</summary>
        private static void ToCell(IXLCell cell, object v)
        {
            if (!Workbook.Given(v))
            {
                cell.Clear(XLClearOptions.Contents);
                return;
            }
            string text = v as string;
            double number;
            bool logical;
            if (text != null)
            {
                if (text.StartsWith("=") && text.Length > 1)
                    cell.FormulaA1 = text.Substring(1).Trim();
                else if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number))
                    cell.Value = number;
                else if (bool.TryParse(text, out logical))
                    cell.Value = logical;
                else
                    cell.Value = text;
            }
            else if (v is bool)
                cell.Value = (bool)v;
            else if (v is DateTime)
                cell.Value = (DateTime)v;
            else if (v is Enum || v is IConvertible && !(v is char))
                cell.Value = Convert.ToDouble(v, CultureInfo.InvariantCulture);
            else
                cell.Value = v.ToString();
        }
    }

    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        /// <summary>The fill colour as an OLE (BGR) number, as ColorTranslator.ToOle gives it.</summary>
        public dynamic Color
        {
            get { return (double)ColorTranslator.ToOle(range.XLStyle.Fill.BackgroundColor.Color); }
            set { range.XLStyle.Fill.BackgroundColor = XLColor.FromColor(ColorTranslator.FromOle(Convert.ToInt32(value))); }
        }
    }

    public class Font
    {
        private readonly Func<IXLFont> font;

        internal Font(Func<IXLFont> font)
        {
            this.font = font;
        }

        public dynamic Bold
        {
            get { return font().Bold; }
            set { font().Bold = Convert.ToBoolean(value); }
        }

        public dynamic Size
        {
            get { return font().FontSize; }
            set { font().FontSize = Convert.ToDouble(value); }
        }
    }

    /// <summary>The cell formatting of a range (Excel's named Style, applied here to the range itself).</summary>
    public class Style
    {
        private readonly Range range;

        internal Style(Range range)
        {
            this.range = range;
        }

        public dynamic HorizontalAlignment
        {
            get
            {
                switch (range.XLStyle.Alignment.Horizontal)
                {
                    case XLAlignmentHorizontalValues.Center: return XlHAlign.xlHAlignCenter;
                    case XLAlignmentHorizontalValues.Left: return XlHAlign.xlHAlignLeft;
                    case XLAlignmentHorizontalValues.Right: return XlHAlign.xlHAlignRight;
                    default: return XlHAlign.xlHAlignGeneral;
                }
            }
            set
            {
                XlHAlign a = (XlHAlign)Convert.ToInt32(value);
                range.XLStyle.Alignment.Horizontal = a == XlHAlign.xlHAlignCenter ? XLAlignmentHorizontalValues.Center
                    : a == XlHAlign.xlHAlignLeft ? XLAlignmentHorizontalValues.Left
                    : a == XlHAlign.xlHAlignRight ? XLAlignmentHorizontalValues.Right : XLAlignmentHorizontalValues.General;
            }
        }

        public Font Font { get { return new Font(() => range.XLStyle.Font); } }
    }

    public class Borders
    {
        private readonly Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        /// <summary>
        /// The line of every edge of every cell: 1 (xlContinuous, or DataGridLineStyle.Solid) thin, -4115 dashed,
        /// -4118 dotted, -4119 double, 0 or -4142 (xlLineStyleNone) none.
        /// </summary>
        public dynamic LineStyle
        {
            get { return range.XLStyle.Border.TopBorder == XLBorderStyleValues.None ? -4142 : 1; }
            set
            {
                int style = Convert.ToInt32(value);
                XLBorderStyleValues line = style == 1 ? XLBorderStyleValues.Thin : style == -4115 ? XLBorderStyleValues.Dashed
                    : style == -4118 ? XLBorderStyleValues.Dotted : style == -4119 ? XLBorderStyleValues.Double : XLBorderStyleValues.None;
                IXLBorder border = range.XLStyle.Border;
                border.TopBorder = border.BottomBorder = border.LeftBorder = border.RightBorder = line;
            }
        }
    }

    public class Validation
    {
        private readonly Range range;

        internal Validation(Range range)
        {
            this.range = range;
        }

        /// <summary>
        /// A drop-down list rule on the range: Formula1 is a list ("a,b,c") or a formula ("=Name", "=INDIRECT(K2)").
        /// AlertStyle sets what a wrong entry does; Operator and Formula2 do not apply to lists.
        /// </summary>
        public void Add(XlDVType Type, object AlertStyle = null, object Operator = null, object Formula1 = null, object Formula2 = null)
        {
            IXLDataValidation rule = range.XL.CreateDataValidation();
            string list = Formula1.ToString().Trim();
            // The file keeps a formula without its "=" and a literal list in quotes.
            rule.List(list.StartsWith("=") ? list.Substring(1).Trim() : "\"" + list + "\"", true);
            XlDVAlertStyle alert = Workbook.Given(AlertStyle) ? (XlDVAlertStyle)Convert.ToInt32(AlertStyle) : XlDVAlertStyle.xlValidAlertStop;
            rule.ErrorStyle = alert == XlDVAlertStyle.xlValidAlertStop ? XLErrorStyle.Stop
                : alert == XlDVAlertStyle.xlValidAlertWarning ? XLErrorStyle.Warning : XLErrorStyle.Information;
        }
    }
}
