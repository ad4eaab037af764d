// Stands in for libxl's Sheet (a commercial spreadsheet library): a sheet of an NPOI workbook,
// with 0-based rows and columns.
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace libxl
{
    /// <summary>
    /// One sheet of a Book. Rows and columns count from 0. A write without a format keeps the
    /// cell's format.
    /// </summary>
    public class Sheet
    {
        private readonly ISheet sheet;

        internal Sheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public void writeStr(int row, int col, string value, Format format = null)
        {
            ICell cell = CellAt(row, col, format);
            if (value == null)
            {
                cell.SetCellType(CellType.Blank);
            }
            else
            {
                cell.SetCellValue(value);
            }
        }

        /// <summary>Writes a number; a date is a number from Book.datePack in a date format.</summary>
        public void writeNum(int row, int col, double value, Format format = null)
        {
            CellAt(row, col, format).SetCellValue(value);
        }

        public void writeBool(int row, int col, bool value, Format format = null)
        {
            CellAt(row, col, format).SetCellValue(value);
        }

        /// <summary>Gives the cell (made empty when missing) the format.</summary>
        public void setCellFormat(int row, int col, Format format)
        {
            CellAt(row, col, format);
        }

        /// <summary>
        /// Merges the cells from rowFirst to rowLast and colFirst to colLast (inclusive) into one;
        /// a single cell is left as it is.
        /// </summary>
        public void setMerge(int rowFirst, int rowLast, int colFirst, int colLast)
        {
            if (rowFirst == rowLast && colFirst == colLast)
            {
                return;
            }
            sheet.AddMergedRegion(new CellRangeAddress(rowFirst, rowLast, colFirst, colLast));
        }

        /// <summary>
        /// Sets the column's width in characters; -1 sizes it to its widest value written so far
        /// (merged cells not counted).
        /// </summary>
        public void setCol(int col, double width)
        {
            if (width < 0)
            {
                sheet.AutoSizeColumn(col);
            }
            else
            {
                sheet.SetColumnWidth(col, (int)System.Math.Round(System.Math.Min(255.0, width) * 256));
            }
        }

        /// <summary>Freezes the rows above row and the columns left of col.</summary>
        public void split(int row, int col)
        {
            sheet.CreateFreezePane(col, row);
        }

        private ICell CellAt(int row, int col, Format format)
        {
            IRow sheetRow = sheet.GetRow(row) ?? sheet.CreateRow(row);
            ICell cell = sheetRow.GetCell(col) ?? sheetRow.CreateCell(col);
            if (format != null)
            {
                cell.CellStyle = format.Style;
            }
            return cell;
        }
    }
}
