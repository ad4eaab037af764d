// Stands in for Microsoft.Office.Interop.Excel.Range, Font and Interior (the Excel host program's
// COM interop): a block of cells of an NPOI sheet, with Excel's 1-based rows and columns.
using System;
using System.Drawing;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// What a range counts and indexes by, as in Excel: cells (across, then down), whole rows or
    /// whole columns.
    /// </summary>
    internal enum RangeKind
    {
        Cells,
        Rows,
        Columns
    }

    /// <summary>
    /// A rectangle of cells on one worksheet, from (Row, Column) to its last row and column. The
    /// cells themselves live in the NPOI sheet; a Range only points at them, so many Range objects
    /// may stand for the same cells.
    /// </summary>
    public class Range
    {
        private readonly int row1, col1, row2, col2;
        private readonly RangeKind kind;

        internal Range(Worksheet worksheet, int row1, int col1, int row2, int col2, RangeKind kind)
        {
            if (row1 < 1 || col1 < 1 || row2 > worksheet.MaxRows || col2 > worksheet.MaxColumns)
            {
                throw new ArgumentOutOfRangeException(nameof(row1), "The range lies outside the sheet.");
            }
            Worksheet = worksheet;
            this.row1 = row1;
            this.col1 = col1;
            this.row2 = row2;
            this.col2 = col2;
            this.kind = kind;
        }

        public Application Application
        {
            get { return Worksheet.Application; }
        }

        public Worksheet Worksheet { get; }

        /// <summary>The 1-based row of the top-left cell.</summary>
        public int Row
        {
            get { return row1; }
        }

        /// <summary>The 1-based column of the top-left cell.</summary>
        public int Column
        {
            get { return col1; }
        }

        /// <summary>How many rows (of Rows), columns (of Columns) or cells the range holds.</summary>
        public int Count
        {
            get
            {
                long rows = row2 - row1 + 1, cols = col2 - col1 + 1;
                long count = kind == RangeKind.Rows ? rows : kind == RangeKind.Columns ? cols : rows * cols;
                return (int)Math.Min(count, int.MaxValue);
            }
        }

        public Range Cells
        {
            get { return new Range(Worksheet, row1, col1, row2, col2, RangeKind.Cells); }
        }

        public Range Rows
        {
            get { return new Range(Worksheet, row1, col1, row2, col2, RangeKind.Rows); }
        }

        public Range Columns
        {
            get { return new Range(Worksheet, row1, col1, row2, col2, RangeKind.Columns); }
        }

        /// <summary>The whole rows (every column) that this range crosses.</summary>
        public Range EntireRow
        {
            get { return new Range(Worksheet, row1, 1, row2, Worksheet.MaxColumns, RangeKind.Rows); }
        }

        /// <summary>
        /// With two indexes, the cell at that 1-based row and column counted from this range's
        /// top-left cell. With one, the i-th row of Rows, the i-th column of Columns, or else the
        /// i-th cell counted across, then down. Setting it sets that cell's Value.
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                int first = Convert.ToInt32(RowIndex);
                if (!Workbook.IsMissing(ColumnIndex))
                {
                    int r = row1 + first - 1, c = col1 + Convert.ToInt32(ColumnIndex) - 1;
                    return new Range(Worksheet, r, c, r, c, RangeKind.Cells);
                }
                switch (kind)
                {
                    case RangeKind.Rows:
                        return new Range(Worksheet, row1 + first - 1, col1, row1 + first - 1, col2, RangeKind.Rows);
                    case RangeKind.Columns:
                        return new Range(Worksheet, row1, col1 + first - 1, row2, col1 + first - 1, RangeKind.Columns);
                    default:
                        int width = col2 - col1 + 1;
                        int row = row1 + (first - 1) / width, col = col1 + (first - 1) % width;
                        return new Range(Worksheet, row, col, row, col, RangeKind.Cells);
                }
            }
            set
            {
                Range target = this[RowIndex, ColumnIndex];
                target.Value = value;
            }
        }

        /// <summary>The range moved by Offset[rows, columns], of the same size.</summary>
        public RangeOffset Offset
        {
            get { return new RangeOffset(this); }
        }

        /// <summary>Makes a moved copy of this range; used by RangeOffset.</summary>
        internal Range Moved(int rows, int columns)
        {
            return new Range(Worksheet, row1 + rows, col1 + columns, row2 + rows, col2 + columns, kind);
        }

        /// <summary>
        /// The value of a single cell: double, DateTime for a number in a date format, string, bool,
        /// an error code as int, or null when empty. For more cells, an object[,] indexed from 1 like
        /// Excel's. Setting it writes the value into every cell of the range; a DateTime written into
        /// a cell still in the General format gives the cell the format dd/mm/yyyy.
        /// </summary>
        public object Value
        {
            get { return Read(); }
            set { Write(value); }
        }

        /// <summary>The top-left cell's value as shown, in its number format ("" when empty).</summary>
        public string Text
        {
            get
            {
                ICell cell = Worksheet.FindCell(row1, col1);
                return cell == null ? "" : Worksheet.Workbook.TextOf(cell);
            }
        }

        /// <summary>The number format code of the cells, "@" for text; the top-left cell's when read.</summary>
        public object NumberFormat
        {
            get { return LookOfFirstCell().NumberFormat; }
            set
            {
                string format = Convert.ToString(value);
                ApplyLook(look =>
                {
                    look.NumberFormat = string.IsNullOrEmpty(format) ? "General" : format;
                    return look;
                });
            }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        public Interior Interior
        {
            get { return new Interior(this); }
        }

        /// <summary>
        /// The width of the range's columns in characters (the first column's when read).
        /// </summary>
        public object ColumnWidth
        {
            get { return Worksheet.Sheet.GetColumnWidth(col1 - 1) / 256.0; }
            set
            {
                int width = (int)Math.Round(Math.Min(255.0, Math.Max(0.0, Convert.ToDouble(value))) * 256);
                for (int c = col1; c <= col2; c++)
                {
                    Worksheet.Sheet.SetColumnWidth(c - 1, width);
                }
            }
        }

        /// <summary>
        /// Sizes each column of the range to its widest written value. Rows keep NPOI's automatic
        /// height, so AutoFit on Rows changes nothing.
        /// </summary>
        public void AutoFit()
        {
            if (kind == RangeKind.Rows)
            {
                return;
            }
            Range used = Worksheet.UsedRange;
            int last = Math.Min(col2, used.col2);
            for (int c = Math.Max(col1, used.col1); c <= last; c++)
            {
                Worksheet.Sheet.AutoSizeColumn(c - 1);
            }
        }

        /// <summary>Makes this range the selection that Window.FreezePanes acts on.</summary>
        public void Select()
        {
            Application.Selection = this;
        }

        /// <summary>The look of the top-left cell (of its row's style when it has no cell).</summary>
        internal CellLook LookOfFirstCell()
        {
            ICell cell = Worksheet.FindCell(row1, col1);
            if (cell != null)
            {
                return Worksheet.Workbook.LookOf(cell.CellStyle);
            }
            IRow row = Worksheet.Sheet.GetRow(row1 - 1);
            return Worksheet.Workbook.LookOf(row != null && row.IsFormatted ? row.RowStyle : null);
        }

        /// <summary>
        /// Changes the look of every cell of the range. Cells are made where missing, except in a
        /// range spanning every row (whole columns, the whole sheet), where only written cells
        /// change. A range spanning every column (whole rows) also changes the rows' own style,
        /// which cells written later in those rows start from.
        /// </summary>
        internal void ApplyLook(Func<CellLook, CellLook> change)
        {
            Workbook workbook = Worksheet.Workbook;
            bool allRows = row1 == 1 && row2 == Worksheet.MaxRows;
            bool allColumns = col1 == 1 && col2 == Worksheet.MaxColumns;
            if (!allRows && !allColumns)
            {
                for (int r = row1; r <= row2; r++)
                {
                    for (int c = col1; c <= col2; c++)
                    {
                        ICell cell = Worksheet.GetOrCreateCell(r, c);
                        cell.CellStyle = workbook.StyleOf(change(workbook.LookOf(cell.CellStyle)));
                    }
                }
                return;
            }
            if (allColumns && !allRows)
            {
                for (int r = row1; r <= row2; r++)
                {
                    IRow row = Worksheet.Sheet.GetRow(r - 1) ?? Worksheet.Sheet.CreateRow(r - 1);
                    row.RowStyle = workbook.StyleOf(change(workbook.LookOf(row.IsFormatted ? row.RowStyle : null)));
                }
            }
            ISheet sheet = Worksheet.Sheet;
            for (int r = Math.Max(row1 - 1, sheet.FirstRowNum); r <= Math.Min(row2 - 1, sheet.LastRowNum); r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                {
                    continue;
                }
                foreach (ICell cell in row.Cells)
                {
                    if (cell.ColumnIndex >= col1 - 1 && cell.ColumnIndex <= col2 - 1)
                    {
                        cell.CellStyle = workbook.StyleOf(change(workbook.LookOf(cell.CellStyle)));
                    }
                }
            }
        }

        private object Read()
        {
            if (row1 == row2 && col1 == col2)
            {
                return ReadCell(Worksheet.FindCell(row1, col1));
            }
            int rows = row2 - row1 + 1, cols = col2 - col1 + 1;
            Array values = Array.CreateInstance(typeof(object), new[] { rows, cols }, new[] { 1, 1 });
            for (int r = 1; r <= rows; r++)
            {
                for (int c = 1; c <= cols; c++)
                {
                    values.SetValue(ReadCell(Worksheet.FindCell(row1 + r - 1, col1 + c - 1)), r, c);
                }
            }
            return values;
        }

        private static object ReadCell(ICell cell)
        {
            if (cell == null)
            {
                return null;
            }
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        return cell.DateCellValue;
                    }
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Error:
                    return (int)cell.ErrorCellValue;
                default:
                    return null;
            }
        }

        private void Write(object value)
        {
            for (int r = row1; r <= row2; r++)
            {
                for (int c = col1; c <= col2; c++)
                {
                    WriteCell(Worksheet.GetOrCreateCell(r, c), value);
                }
            }
        }

        /// <summary>
        /// Stores a value by its type: numbers as numbers, bool as bool, DateTime as a date
        /// number, null or DBNull as an empty cell, anything else as its text.
        /// </summary>
        private void WriteCell(ICell cell, object value)
        {
            if (value == null || value is DBNull)
            {
                cell.SetCellType(CellType.Blank);
            }
            else if (value is bool flag)
            {
                cell.SetCellValue(flag);
            }
            else if (value is DateTime date)
            {
                cell.SetCellValue(date);
                Workbook workbook = Worksheet.Workbook;
                CellLook look = workbook.LookOf(cell.CellStyle);
                if (look.NumberFormat == "General")
                {
                    look.NumberFormat = "dd/mm/yyyy";
                    cell.CellStyle = workbook.StyleOf(look);
                }
            }
            else if (value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal)
            {
                cell.SetCellValue(Convert.ToDouble(value));
            }
            else
            {
                cell.SetCellValue(Convert.ToString(value));
            }
        }
    }

    /// <summary>
    /// Range.Offset: indexing it with [rows, columns] gives the range moved by that many rows
    /// down and columns right.
    /// </summary>
    public class RangeOffset
    {
        private readonly Range range;

        internal RangeOffset(Range range)
        {
            this.range = range;
        }

        public Range this[object RowOffset, object ColumnOffset = null]
        {
            get
            {
                int rows = Workbook.IsMissing(RowOffset) ? 0 : Convert.ToInt32(RowOffset);
                int columns = Workbook.IsMissing(ColumnOffset) ? 0 : Convert.ToInt32(ColumnOffset);
                return range.Moved(rows, columns);
            }
        }
    }

    /// <summary>
    /// The font of a range; only Bold is supported.
    /// </summary>
    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        /// <summary>Whether the top-left cell is bold; setting it changes every cell of the range.</summary>
        public bool Bold
        {
            get { return range.LookOfFirstCell().Bold; }
            set
            {
                range.ApplyLook(look =>
                {
                    look.Bold = value;
                    return look;
                });
            }
        }
    }

    /// <summary>
    /// The fill of a range; only a solid colour is supported.
    /// </summary>
    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        /// <summary>
        /// The fill colour as an OLE colour number (0xBBGGRR; white when unfilled). In an .xls
        /// file it becomes the nearest palette colour.
        /// </summary>
        public object Color
        {
            get
            {
                int rgb = range.LookOfFirstCell().FillRgb;
                return rgb < 0 ? 0xFFFFFF : ColorTranslator.ToOle(System.Drawing.Color.FromArgb(rgb));
            }
            set
            {
                System.Drawing.Color color = ColorTranslator.FromOle(Convert.ToInt32(value));
                int rgb = (color.R << 16) | (color.G << 8) | color.B;
                range.ApplyLook(look =>
                {
                    look.FillRgb = rgb;
                    return look;
                });
            }
        }
    }
}
