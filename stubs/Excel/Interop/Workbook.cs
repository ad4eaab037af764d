// Stands in for Microsoft.Office.Interop.Excel._Workbook, Workbook and Sheets (the Excel host
// program's COM interop). The workbook is an NPOI workbook held in memory: HSSF for .xls, XSSF for
// .xlsx.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The workbook members the program calls, as Excel's interop declares them on _Workbook.
    /// </summary>
    public interface _Workbook
    {
        Application Application { get; }
        Sheets Worksheets { get; }
        void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null);
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }

    /// <summary>
    /// An open workbook. It also keeps the cell styles it made, so that cells looking the same
    /// share one style (an .xls file holds about 4000 styles at most).
    /// </summary>
    public class Workbook : _Workbook
    {
        internal readonly IWorkbook Book;
        private string fileName;
        private readonly Dictionary<CellLook, ICellStyle> styles = new Dictionary<CellLook, ICellStyle>();
        private readonly Dictionary<short, CellLook> looks = new Dictionary<short, CellLook>();
        private IFont boldFont;
        private DataFormatter formatter;
        private IFormulaEvaluator evaluator;

        internal Workbook(Application application, IWorkbook book, string fileName)
        {
            Application = application;
            Book = book;
            this.fileName = fileName;
            Worksheets = new Sheets(this);
        }

        public Application Application { get; }

        public Sheets Worksheets { get; }

        /// <summary>
        /// Writes the workbook to Filename (over an existing file). The format comes from FileFormat
        /// when given, else from the file's extension; it must match the workbook's kind (new
        /// workbooks are .xls). The other arguments are accepted and ignored.
        /// </summary>
        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null)
        {
            string path = IsMissing(Filename) ? fileName : Convert.ToString(Filename);
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("SaveAs: no file name.", nameof(Filename));
            }
            bool binary;
            if (!IsMissing(FileFormat))
            {
                XlFileFormat format = (XlFileFormat)Convert.ToInt32(FileFormat);
                binary = format == XlFileFormat.xlWorkbookNormal || format == XlFileFormat.xlExcel8;
            }
            else
            {
                binary = !Path.GetExtension(path).Equals(".xlsx", StringComparison.OrdinalIgnoreCase);
            }
            if (binary != (Book is HSSFWorkbook))
            {
                throw new NotSupportedException("SaveAs: the workbook cannot be converted between .xls and .xlsx.");
            }
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                Book.Write(stream);
            }
            fileName = Path.GetFullPath(path);
        }

        /// <summary>
        /// Closes the workbook. When SaveChanges is true it is first written to Filename, or to
        /// the file it came from.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (!IsMissing(SaveChanges) && Convert.ToBoolean(SaveChanges))
            {
                SaveAs(Filename);
            }
            Application.Workbooks.Items.Remove(this);
        }

        /// <summary>The cell's value as shown in its number format.</summary>
        internal string TextOf(ICell cell)
        {
            if (formatter == null)
            {
                formatter = new DataFormatter(System.Globalization.CultureInfo.CurrentCulture);
                evaluator = Book.GetCreationHelper().CreateFormulaEvaluator();
            }
            return formatter.FormatCellValue(cell, evaluator);
        }

        /// <summary>True for an argument left out: null, Type.Missing or DBNull.</summary>
        internal static bool IsMissing(object value)
        {
            return value == null || value is Missing || value is DBNull;
        }

        /// <summary>The look of a cell style: made here, or read from a style of an opened file.</summary>
        internal CellLook LookOf(ICellStyle style)
        {
            if (style == null)
            {
                style = Book.GetCellStyleAt(0);
            }
            CellLook look;
            if (!looks.TryGetValue(style.Index, out look))
            {
                look.Bold = style.GetFont(Book).IsBold;
                look.NumberFormat = style.GetDataFormatString() ?? "General";
                look.FillRgb = FillOf(style);
                looks[style.Index] = look;
            }
            return look;
        }

        /// <summary>The RGB of a style's solid fill, -1 when it has none.</summary>
        private int FillOf(ICellStyle style)
        {
            if (style.FillPattern != FillPattern.SolidForeground)
            {
                return -1;
            }
            byte[] rgb = Book is HSSFWorkbook hssf
                ? hssf.GetCustomPalette().GetColor(style.FillForegroundColor)?.RGB
                : ((XSSFCellStyle)style).FillForegroundXSSFColor?.RGB;
            return rgb == null ? -1 : (rgb[0] << 16) | (rgb[1] << 8) | rgb[2];
        }

        /// <summary>The one style of this workbook with the given look, made on first use.</summary>
        internal ICellStyle StyleOf(CellLook look)
        {
            ICellStyle style;
            if (styles.TryGetValue(look, out style))
            {
                return style;
            }
            style = Book.CreateCellStyle();
            if (look.Bold)
            {
                if (boldFont == null)
                {
                    boldFont = Book.CreateFont();
                    boldFont.IsBold = true;
                }
                style.SetFont(boldFont);
            }
            if (look.NumberFormat != null && look.NumberFormat != "General")
            {
                style.DataFormat = Book.CreateDataFormat().GetFormat(look.NumberFormat);
            }
            if (look.FillRgb >= 0)
            {
                byte r = (byte)(look.FillRgb >> 16), g = (byte)(look.FillRgb >> 8), b = (byte)look.FillRgb;
                style.FillPattern = FillPattern.SolidForeground;
                if (Book is HSSFWorkbook hssf)
                {
                    HSSFColor similar = hssf.GetCustomPalette().FindSimilarColor(r, g, b);
                    style.FillForegroundColor = similar.Indexed;
                }
                else
                {
                    ((XSSFCellStyle)style).SetFillForegroundColor(new XSSFColor(new byte[] { r, g, b }));
                }
            }
            styles[look] = style;
            looks[style.Index] = look;
            return style;
        }
    }

    /// <summary>
    /// What a cell looks like, as far as the stand-in sets it: bold, number format, fill colour
    /// (RGB, -1 for none).
    /// </summary>
    internal struct CellLook : IEquatable<CellLook>
    {
        public bool Bold;
        public string NumberFormat;
        public int FillRgb;

        public bool Equals(CellLook other)
        {
            return Bold == other.Bold && NumberFormat == other.NumberFormat && FillRgb == other.FillRgb;
        }

        public override bool Equals(object obj)
        {
            return obj is CellLook other && Equals(other);
        }

        public override int GetHashCode()
        {
            return (NumberFormat ?? "").GetHashCode() ^ FillRgb ^ (Bold ? 0x40000000 : 0);
        }
    }

    /// <summary>
    /// The worksheets of a workbook, reached by 1-based position or by name.
    /// </summary>
    public class Sheets : IEnumerable
    {
        private readonly Workbook workbook;
        private readonly List<Worksheet> items = new List<Worksheet>();

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count
        {
            get { return workbook.Book.NumberOfSheets; }
        }

        /// <summary>The sheet at a 1-based position, or the sheet of that name.</summary>
        public Worksheet this[object Index]
        {
            get
            {
                int position;
                if (Index is string name)
                {
                    position = workbook.Book.GetSheetIndex(name);
                    if (position < 0)
                    {
                        throw new ArgumentException("No sheet named " + name + ".", nameof(Index));
                    }
                }
                else
                {
                    position = Convert.ToInt32(Index) - 1;
                    if (position < 0 || position >= Count)
                    {
                        throw new ArgumentOutOfRangeException(nameof(Index));
                    }
                }
                while (items.Count < Count)
                {
                    items.Add(null);
                }
                if (items[position] == null)
                {
                    items[position] = new Worksheet(workbook, workbook.Book.GetSheetAt(position));
                }
                return items[position];
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= Count; i++)
            {
                yield return this[i];
            }
        }
    }
}
