// Stands in for libxl's Book, BinBook and XmlBook (a commercial spreadsheet library): a workbook
// built in memory and written to a file through NPOI.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace libxl
{
    /// <summary>
    /// A workbook to fill and save. Book and BinBook write the binary .xls format, XmlBook the
    /// .xlsx format, whatever the extension of the name given to save.
    /// </summary>
    public class Book
    {
        internal readonly IWorkbook Workbook;

        /// <summary>A book in the binary .xls format.</summary>
        public Book() : this(new HSSFWorkbook())
        {
        }

        internal Book(IWorkbook workbook)
        {
            Workbook = workbook;
        }

        /// <summary>Adds a sheet at the end; an invalid or taken name throws an ArgumentException.</summary>
        public Sheet addSheet(string name)
        {
            return new Sheet(Workbook.CreateSheet(name));
        }

        /// <summary>A new font, at first the workbook's default one (Arial 10 in .xls, Calibri 11 in .xlsx).</summary>
        public Font addFont()
        {
            return new Font(Workbook.CreateFont());
        }

        /// <summary>A new format: general alignment, no fill, the default font, the General number format.</summary>
        public Format addFormat()
        {
            return new Format(Workbook, Workbook.CreateCellStyle());
        }

        /// <summary>
        /// Registers a number format code (such as "dd/mm/yyyy") and returns its number, for
        /// Format.numFormat.
        /// </summary>
        public int addCustomNumFormat(string customNumFormat)
        {
            return Workbook.CreateDataFormat().GetFormat(customNumFormat);
        }

        /// <summary>The date as Excel's serial day number (1900 date system), for writeNum.</summary>
        public double datePack(int year, int month, int day)
        {
            return DateUtil.GetExcelDate(new DateTime(year, month, day));
        }

        /// <summary>Writes the workbook to the file, over an existing one.</summary>
        public void save(string filename)
        {
            using (FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                Workbook.Write(stream);
            }
        }
    }

    /// <summary>A book in the binary .xls format.</summary>
    public class BinBook : Book
    {
        public BinBook() : base(new HSSFWorkbook())
        {
        }
    }

    /// <summary>A book in the .xlsx format.</summary>
    public class XmlBook : Book
    {
        public XmlBook() : base(new XSSFWorkbook())
        {
        }
    }
}
