// Stand-in for Excel's COM automation (Microsoft.Office.Interop.Excel): Application, Workbooks, Workbook, Sheets and
// Names as Batch.cs and BatchPowerTest.cs call them, handing on to ClosedXML, which reads and writes real .xlsx files.
// Excel's coclass interfaces are plain classes here (no COM), so never pass these objects to Marshal.ReleaseComObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; }

        /// <summary>Closes every open workbook without saving, as Excel does when told to quit.</summary>
        public void Quit()
        {
            Workbooks.CloseAll();
        }
    }

    public class Workbooks
    {
        private readonly List<Workbook> open = new List<Workbook>();

        /// <summary>A new workbook holding one empty sheet, "Sheet1".</summary>
        public Workbook Add(object Template = null)
        {
            XLWorkbook xl = new XLWorkbook();
            xl.Worksheets.Add("Sheet1");
            return Track(new Workbook(this, xl, null));
        }

        /// <summary>
        /// Opens an Open XML workbook (whatever its extension; Excel's own .xlsx written under .xls stays readable).
        /// Only Filename matters; the text-import arguments are for text files and are ignored, as Excel does for workbooks.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            MemoryStream copy = new MemoryStream();
            using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                fs.CopyTo(copy);
            copy.Position = 0;
            return Track(new Workbook(this, new XLWorkbook(copy), Filename));
        }

        private Workbook Track(Workbook wb)
        {
            open.Add(wb);
            return wb;
        }

        internal void Forget(Workbook wb)
        {
            open.Remove(wb);
        }

        internal void CloseAll()
        {
            foreach (Workbook wb in open.ToArray())
                wb.Close(false);
        }
    }

    /// <summary>The members of Excel's _Workbook that the callers reach through a cast.</summary>
    public interface _Workbook
    {
        Names Names { get; }
        Sheets Sheets { get; }
        void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null);
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }

    public class Workbook : _Workbook
    {
        private readonly Workbooks owner;
        private readonly Dictionary<IXLWorksheet, Worksheet> wrappers = new Dictionary<IXLWorksheet, Worksheet>();
        private string path;
        internal Worksheet Active;

        internal Workbook(Workbooks owner, XLWorkbook xl, string path)
        {
            this.owner = owner;
            this.path = path;
            XL = xl;
            Names = new Names(this);
            Sheets = new Sheets(this);
            Active = Wrap(xl.Worksheet(1));
        }

        internal XLWorkbook XL { get; private set; }

        public Names Names { get; }

        public Sheets Sheets { get; }

        /// <summary>Excel's Worksheets collection; here the same as Sheets (the workbooks hold no chart sheets).</summary>
        public Sheets Worksheets { get { return Sheets; } }

        internal Worksheet Wrap(IXLWorksheet ws)
        {
            Worksheet w;
            if (!wrappers.TryGetValue(ws, out w))
                wrappers[ws] = w = new Worksheet(this, ws);
            return w;
        }

        /// <summary>Writes the workbook in the Open XML format under the name given, whatever its extension (as Excel does with xlOpenXMLWorkbook).</summary>
        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null)
        {
            string name = Given(Filename) ? Filename.ToString() : path;
            if (name == null)
                throw new ArgumentException("SaveAs needs a file name for a new workbook.", nameof(Filename));
            MemoryStream saved = new MemoryStream();
            XL.SaveAs(saved);
            // ClosedXML writes a sheet-wide style's column range ahead of single columns; Excel wants <col> in order.
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(saved, true))
                foreach (WorksheetPart part in doc.WorkbookPart.WorksheetParts)
                {
                    Columns cols = part.Worksheet.GetFirstChild<Columns>();
                    if (cols == null)
                        continue;
                    List<Column> sorted = cols.Elements<Column>().OrderBy(c => c.Min.Value).ToList();
                    cols.RemoveAllChildren<Column>();
                    foreach (Column c in sorted)
                        cols.Append(c);
                }
            File.WriteAllBytes(name, saved.ToArray());
            path = name;
        }

        /// <summary>Closes the workbook; saves first only when SaveChanges is true (under Filename when one is given).</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (XL == null)
                return;
            if (Given(SaveChanges) && Convert.ToBoolean(SaveChanges))
                SaveAs(Given(Filename) ? Filename : path);
            XL.Dispose();
            XL = null;
            owner.Forget(this);
        }

        internal static bool Given(object arg)
        {
            return arg != null && !(arg is Missing) && !(arg is DBNull);
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook wb;

        internal Sheets(Workbook wb)
        {
            this.wb = wb;
        }

        public int Count { get { return wb.XL.Worksheets.Count; } }

        /// <summary>A sheet by its name or its 1-based position.</summary>
        public dynamic this[object Index]
        {
            get
            {
                IXLWorksheet ws;
                if (Index is string)
                {
                    if (!wb.XL.Worksheets.TryGetWorksheet((string)Index, out ws))
                        throw new ArgumentException("No sheet named " + Index + ".", nameof(Index));
                }
                else
                    ws = wb.XL.Worksheet(Convert.ToInt32(Index));
                return wb.Wrap(ws);
            }
        }

        /// <summary>
        /// Adds Count new sheets ("SheetN"), before Before, after After, or else before the active sheet, as Excel does;
        /// the last one added becomes active and is returned.
        /// </summary>
        public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int n = Workbook.Given(Count) ? Convert.ToInt32(Count) : 1;
            Worksheet added = null;
            for (int i = 0; i < n; i++)
            {
                int position;
                if (Before is Worksheet)
                    position = ((Worksheet)Before).XL.Position;
                else if (After is Worksheet)
                    position = ((Worksheet)After).XL.Position + 1;
                else
                    position = wb.Active.XL.Position;
                int number = wb.XL.Worksheets.Count + 1;
                while (wb.XL.Worksheets.Contains("Sheet" + number))
                    number++;
                added = wb.Wrap(wb.XL.Worksheets.Add("Sheet" + number, position));
                wb.Active = added;
            }
            return added;
        }

        public IEnumerator GetEnumerator()
        {
            foreach (IXLWorksheet ws in wb.XL.Worksheets)
                yield return wb.Wrap(ws);
        }
    }

    public class Names
    {
        private readonly Workbook wb;

        internal Names(Workbook wb)
        {
            this.wb = wb;
        }

        /// <summary>
        /// A workbook-level name for a Range, or for a reference given as text ("=Sheet!$A$1:$B$2").
        /// The other arguments of Excel's Add (visibility, macro, local forms) are not kept.
        /// </summary>
        public object Add(object Name = null, object RefersTo = null, object Visible = null, object MacroType = null,
            object ShortcutKey = null, object Category = null, object NameLocal = null, object RefersToLocal = null,
            object CategoryLocal = null, object RefersToR1C1 = null, object RefersToR1C1Local = null)
        {
            Range range = RefersTo as Range;
            if (range != null)
                return wb.XL.DefinedNames.Add(Name.ToString(), range.XL);
            return wb.XL.DefinedNames.Add(Name.ToString(), RefersTo.ToString().TrimStart('=', ' '));
        }
    }
}
