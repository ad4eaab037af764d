// Stands in for Microsoft.Office.Interop.Excel._Worksheet and Worksheet (the Excel host program's
// COM interop): a sheet of an NPOI workbook, with Excel's 1-based rows and columns.
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The worksheet members the program calls, as Excel's interop declares them on _Worksheet.
    /// </summary>
    public interface _Worksheet
    {
        Application Application { get; }
        string Name { get; set; }
        Range Cells { get; }
        Range Rows { get; }
        Range Columns { get; }
        Range UsedRange { get; }
    }

    /// <summary>
    /// One worksheet. Cells, Rows and Columns span the whole sheet; UsedRange spans the cells
    /// that hold something.
    /// </summary>
    public class Worksheet : _Worksheet
    {
        internal readonly Workbook Workbook;
        internal readonly ISheet Sheet;

        internal Worksheet(Workbook workbook, ISheet sheet)
        {
            Workbook = workbook;
            Sheet = sheet;
        }

        public Application Application
        {
            get { return Workbook.Application; }
        }

        /// <summary>
        /// The tab name. A name Excel rejects (empty, longer than 31 characters, holding one of
        /// : \ / ? * [ ], or already taken) throws an ArgumentException.
        /// </summary>
        public string Name
        {
            get { return Sheet.SheetName; }
            set { Workbook.Book.SetSheetName(Workbook.Book.GetSheetIndex(Sheet), value); }
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Cells); }
        }

        public Range Rows
        {
            get { return new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Rows); }
        }

        public Range Columns
        {
            get { return new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Columns); }
        }

        /// <summary>
        /// From the first to the last row and column that hold a cell; A1 alone on an empty sheet.
        /// Use its Rows.Count, Columns.Count and Cells[row, column] (relative to its top-left cell).
        /// </summary>
        public Range UsedRange
        {
            get
            {
                int firstRow = int.MaxValue, lastRow = -1, firstCol = int.MaxValue, lastCol = -1;
                for (int r = Sheet.FirstRowNum; r <= Sheet.LastRowNum; r++)
                {
                    IRow row = Sheet.GetRow(r);
                    if (row == null || row.LastCellNum <= 0)
                    {
                        continue;
                    }
                    firstRow = System.Math.Min(firstRow, r);
                    lastRow = r;
                    firstCol = System.Math.Min(firstCol, (int)row.FirstCellNum);
                    lastCol = System.Math.Max(lastCol, row.LastCellNum - 1);
                }
                if (lastRow < 0)
                {
                    return new Range(this, 1, 1, 1, 1, RangeKind.Cells);
                }
                return new Range(this, firstRow + 1, firstCol + 1, lastRow + 1, lastCol + 1, RangeKind.Cells);
            }
        }

        /// <summary>Rows of the sheet: 65536 in an .xls file, 1048576 in an .xlsx.</summary>
        internal int MaxRows
        {
            get { return Workbook.Book is HSSFWorkbook ? 65536 : 1048576; }
        }

        /// <summary>Columns of the sheet: 256 in an .xls file, 16384 in an .xlsx.</summary>
        internal int MaxColumns
        {
            get { return Workbook.Book is HSSFWorkbook ? 256 : 16384; }
        }

        /// <summary>The cell at a 1-based row and column, made when missing (in its row's style).</summary>
        internal ICell GetOrCreateCell(int row, int column)
        {
            IRow sheetRow = Sheet.GetRow(row - 1) ?? Sheet.CreateRow(row - 1);
            ICell cell = sheetRow.GetCell(column - 1);
            if (cell == null)
            {
                cell = sheetRow.CreateCell(column - 1);
                if (sheetRow.IsFormatted && sheetRow.RowStyle != null)
                {
                    cell.CellStyle = sheetRow.RowStyle;
                }
            }
            return cell;
        }

        /// <summary>The cell at a 1-based row and column, or null when it was never written.</summary>
        internal ICell FindCell(int row, int column)
        {
            IRow sheetRow = Sheet.GetRow(row - 1);
            return sheetRow == null ? null : sheetRow.GetCell(column - 1);
        }
    }
}
