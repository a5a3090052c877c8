// Stand-in for Excel (a host program driven through Microsoft.Office.Interop.Excel), which can't
// be had here. Only the types and members that src calls, with the argument shapes it uses; the
// workbook lives in NPOI, which writes and reads the real .xlsx and .xls files. Formatting calls
// are accepted and do nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly Workbooks workbooks;
        internal _Workbook ActiveWorkbook;

        public Application()
        {
            workbooks = new Workbooks(this);
        }

        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public Sheets Worksheets
        {
            get { return ActiveWorkbook.Worksheets; }
        }

        public Range Cells
        {
            get { return ActiveWorkbook.ActiveSheet.Cells; }
        }

        /// <summary>
        /// Does nothing in this stub; in Excel it closes the application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks : IEnumerable
    {
        private readonly Application application;
        private readonly List<Workbook> books = new List<Workbook>();

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public int Count
        {
            get { return books.Count; }
        }

        public Workbook this[object index]
        {
            // Only a position from 1 converts here; Excel also accepts a workbook name, which
            // makes this stub throw.
            get { return books[Convert.ToInt32(index) - 1]; }
        }

        // A new workbook has the three sheets of a new book in Excel's Chinese edition.
        public Workbook Add(object Template = null)
        {
            Workbook book = new Workbook(application, new XSSFWorkbook());
            for (int i = 1; i <= 3; i++) book.Book.CreateSheet("工作表" + i);
            return Opened(book);
        }

        /// <summary>
        /// Every option after Filename is ignored here, password and read-only included, whereas
        /// Excel applies them.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            using (FileStream file = new FileStream(_Workbook.LocalPath(Filename), FileMode.Open, FileAccess.Read))
                return Opened(new Workbook(application, WorkbookFactory.Create(file)));
        }

        private Workbook Opened(Workbook book)
        {
            books.Add(book);
            application.ActiveWorkbook = book;
            return book;
        }

        public IEnumerator GetEnumerator()
        {
            return books.GetEnumerator();
        }
    }

    public class _Workbook
    {
        private readonly Application application;
        internal readonly IWorkbook Book;
        internal readonly Dictionary<ISheet, Worksheet> Wrappers = new Dictionary<ISheet, Worksheet>();
        internal _Worksheet ActiveSheet;

        internal _Workbook(Application application, IWorkbook book)
        {
            this.application = application;
            Book = book;
            ActiveSheet = book.NumberOfSheets > 0 ? Worksheets[1] as _Worksheet : null;
        }

        public bool Saved { get; set; }

        public Sheets Worksheets
        {
            get { return new Sheets(this); }
        }

        public Sheets Sheets
        {
            get { return Worksheets; }
        }

        public void Activate()
        {
            application.ActiveWorkbook = this;
        }

        // Writes every sheet, in order: .xls as the old binary format, anything else as .xlsx,
        // and a name without an extension gets ".xlsx" as Excel gives it.
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null)
        {
            string path = LocalPath(Filename.ToString());
            if (Path.GetExtension(path) == "") path += ".xlsx";
            IWorkbook target = Book;
            bool xls = Path.GetExtension(path).Equals(".xls", StringComparison.OrdinalIgnoreCase);
            if (xls != (Book is HSSFWorkbook))
            {
                target = xls ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
                for (int i = 0; i < Book.NumberOfSheets; i++) CopySheet(Book.GetSheetAt(i), target.CreateSheet(Book.GetSheetName(i)));
            }
            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
                target.Write(file, false);
            Saved = true;
        }

        /// <summary>
        /// Does nothing here, and the book stays in Workbooks; in Excel it closes the workbook and,
        /// with SaveChanges true, saves it first.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
        }

        internal static string LocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static void CopySheet(ISheet from, ISheet to)
        {
            foreach (IRow row in from)
            {
                IRow copy = to.CreateRow(row.RowNum);
                foreach (ICell cell in row)
                {
                    if (cell.CellType == CellType.Numeric) copy.CreateCell(cell.ColumnIndex).SetCellValue(cell.NumericCellValue);
                    else if (cell.CellType == CellType.String) copy.CreateCell(cell.ColumnIndex).SetCellValue(cell.StringCellValue);
                }
            }
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application application, IWorkbook book) : base(application, book)
        {
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly _Workbook workbook;

        internal Sheets(_Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count
        {
            get { return workbook.Book.NumberOfSheets; }
        }

        // By position from 1, or by name; a missing name throws, as in Excel.
        public object this[object index]
        {
            get
            {
                ISheet sheet = index is string ? workbook.Book.GetSheet((string)index) : workbook.Book.GetSheetAt(Convert.ToInt32(index) - 1);
                if (sheet == null) throw new ArgumentException("No sheet named " + index + ".");
                Worksheet wrapper;
                if (!workbook.Wrappers.TryGetValue(sheet, out wrapper))
                {
                    wrapper = new Worksheet(workbook, sheet);
                    workbook.Wrappers[sheet] = wrapper;
                }
                return wrapper;
            }
        }

        // Inserts Count new sheets after After (or before Before, or at the end).
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int count = Count is int ? (int)Count : 1;
            int position = After is _Worksheet ? workbook.Book.GetSheetIndex(((_Worksheet)After).Sheet) + 1
                : Before is _Worksheet ? workbook.Book.GetSheetIndex(((_Worksheet)Before).Sheet) : this.Count;
            object added = null;
            for (int i = 0; i < count; i++)
            {
                int n = this.Count + 1;
                while (workbook.Book.GetSheet("工作表" + n) != null) n++;
                ISheet sheet = workbook.Book.CreateSheet("工作表" + n);
                workbook.Book.SetSheetOrder(sheet.SheetName, position + i);
                added = this[sheet.SheetName];
            }
            return added;
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= Count; i++) yield return this[i];
        }
    }

    public class _Worksheet
    {
        private readonly _Workbook workbook;
        internal readonly ISheet Sheet;

        internal _Worksheet(_Workbook workbook, ISheet sheet)
        {
            this.workbook = workbook;
            Sheet = sheet;
        }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { workbook.Book.SetSheetName(workbook.Book.GetSheetIndex(Sheet), value); }
        }

        public void Activate()
        {
            workbook.ActiveSheet = this;
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1, 1048576, 16384); }
        }

        public Range Range
        {
            get { return Cells; }
        }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return Cells.Area(Cell1, Cell2);
        }

        // From A1 to the last row and column that hold something, at least one cell.
        public Range UsedRange
        {
            get
            {
                int columns = 1;
                foreach (IRow row in Sheet) columns = Math.Max(columns, (int)row.LastCellNum);
                return new Range(this, 1, 1, Math.Max(1, Sheet.LastRowNum + 1), columns);
            }
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(_Workbook workbook, ISheet sheet) : base(workbook, sheet)
        {
        }
    }

    public class Range : IEnumerable
    {
        private readonly _Worksheet sheet;
        private readonly int top, left, bottom, right;
        private readonly int count;

        internal Range(_Worksheet sheet, int top, int left, int bottom, int right, int count = -1)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
            this.count = count < 0 ? (bottom - top + 1) * (right - left + 1) : count;
        }

        // [row, column] from this range's corner; [cell, cell] or ["A1:B2"] / ["B2", "B13"] an area.
        public dynamic this[object a, object b = null]
        {
            get { return Area(a, b); }
            set { Area(a, b).Value = value; }
        }

        internal Range Area(object a, object b)
        {
            if (a is Range)
            {
                Range from = (Range)a, to = b as Range ?? from;
                return new Range(sheet, from.top, from.left, to.bottom, to.right);
            }
            if (a is string)
            {
                string[] ends = ((string)a).Split(':');
                Range from = Cell(ends[0]), to = Cell(b is string ? (string)b : ends[ends.Length - 1]);
                return new Range(sheet, from.top, from.left, to.bottom, to.right);
            }
            int row = top + Convert.ToInt32(a) - 1, column = left + Convert.ToInt32(b) - 1;
            return new Range(sheet, row, column, row, column);
        }

        private Range Cell(string address)
        {
            int column = 0, i = 0;
            address = address.Replace("$", "").ToUpperInvariant();
            for (; i < address.Length && char.IsLetter(address[i]); i++) column = column * 26 + address[i] - 'A' + 1;
            int row = int.Parse(address.Substring(i));
            return new Range(sheet, row, column, row, column);
        }

        private ICell GetCell(bool create)
        {
            IRow row = sheet.Sheet.GetRow(top - 1) ?? (create ? sheet.Sheet.CreateRow(top - 1) : null);
            if (row == null) return null;
            return row.GetCell(left - 1) ?? (create ? row.CreateCell(left - 1) : null);
        }

        // A string with a leading apostrophe is stored as the text after it; numbers as numbers.
        public object Value
        {
            // Reads only the top-left cell, and returns text for a boolean or date cell; Excel
            // returns an array for a multi-cell range, a bool for a boolean cell and a date for a
            // date cell.
            get
            {
                ICell cell = GetCell(false);
                if (cell == null) return null;
                if (cell.CellType == CellType.Numeric) return cell.NumericCellValue;
                return cell.ToString();
            }
            // Writes only the top-left cell, and a bool is stored as text; Excel fills every cell
            // of the range and keeps a bool as a logical value.
            set
            {
                if (value == null)
                {
                    ICell old = GetCell(false);
                    if (old != null) old.Row.RemoveCell(old);
                    return;
                }
                ICell cell = GetCell(true);
                if (value is string)
                {
                    string text = (string)value;
                    cell.SetCellValue(text.StartsWith("'") ? text.Substring(1) : text);
                }
                else if (value is IConvertible && !(value is char) && !(value is bool) && !(value is DateTime))
                    cell.SetCellValue(Convert.ToDouble(value));
                else cell.SetCellValue(value.ToString());
            }
        }

        // The text as displayed: numbers in General format, an integer without ".0".
        public string Text
        {
            get
            {
                ICell cell = GetCell(false);
                return cell == null ? "" : new DataFormatter().FormatCellValue(cell);
            }
        }

        public int Count
        {
            get { return count; }
        }

        public Range Rows
        {
            get { return new Range(sheet, top, left, bottom, right, bottom - top + 1); }
        }

        public Range Columns
        {
            get { return new Range(sheet, top, left, bottom, right, right - left + 1); }
        }

        public Range EntireColumn
        {
            get { return new Range(sheet, 1, left, 1048576, right); }
        }

        public object HorizontalAlignment { get; set; }

        public Borders Borders
        {
            get { return new Borders(); }
        }

        public Borders Font
        {
            get { return new Borders(); }
        }

        public Borders Interior
        {
            get { return new Borders(); }
        }

        /// <summary>
        /// Select and AutoFit change nothing in this stub; in Excel, Select selects the range and
        /// AutoFit resizes its columns or rows.
        /// </summary>
        public object Select()
        {
            return true;
        }

        public object AutoFit()
        {
            return true;
        }

        // Cells from top to bottom, each row left to right.
        public IEnumerator GetEnumerator()
        {
            for (int r = top; r <= bottom; r++)
                for (int c = left; c <= right; c++)
                    yield return new Range(sheet, r, c, r, c);
        }
    }

    // Borders, and the font and fill of a range: accepted, not drawn.
    public class Borders
    {
        public object LineStyle { get; set; }

        public object Color { get; set; }
    }

    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3,
        xlNoChange = 1,
        xlShared = 2
    }

    // The format follows the file name's extension, so SaveAs takes this and writes by the name.
    public enum XlFileFormat
    {
        xlExcel8 = 56
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108
    }

    public enum XlLineStyle
    {
        xlContinuous = 1
    }

    // Named by an alias in DorneVoForm_ExcelSheet.cs and used nowhere.
    public interface _Caption { }
    public interface _Series { }
    public interface Chart { }
    public interface SeriesCollection { }
    public enum XlAxisGroup { }
    public enum XlAxisType { }
    public enum XlPageOrientation { }
    public enum XlPaperSize { }
    public enum XlRgbColor { }
    public enum XlTickLabelPosition { }
    public enum XlTickMark { }
    public enum XlTickLabels { }
    public enum XlChartType { }
    public enum XlColorIndex { }
    public enum XlDisplayBlanksAs { }
    public enum XlTrendlineType { }
}
