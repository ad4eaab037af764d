using System;
using System.IO;

namespace GeneralClass
{
    /// <summary>
    /// A workbook for a grid export through libxl, with the formats the export uses: a .xlsx name
    /// gives an .xlsx book, any other name an .xls book.
    /// </summary>
    public class LibExcel
    {
        public libxl.Book oBook;
        /// <summary>Bold text, for column captions.</summary>
        public libxl.Format oLTextBold;
        /// <summary>Dates as month/day/year.</summary>
        public libxl.Format oMMDateFormat;
        /// <summary>Dates as day/month/year.</summary>
        public libxl.Format oDateFormat;
        /// <summary>When true, date cells take oMMDateFormat, otherwise oDateFormat.</summary>
        public bool MMddyyyyFormat;

        public LibExcel(string FileName)
        {
            oBook = string.Equals(Path.GetExtension(FileName ?? ""), ".xlsx", StringComparison.OrdinalIgnoreCase)
                ? (libxl.Book)new libxl.XmlBook() : new libxl.BinBook();

            libxl.Font BoldFont = oBook.addFont();
            BoldFont.bold = true;
            oLTextBold = oBook.addFormat();
            oLTextBold.font = BoldFont;

            oMMDateFormat = oBook.addFormat();
            oMMDateFormat.numFormat = oBook.addCustomNumFormat("mm/dd/yyyy");
            oDateFormat = oBook.addFormat();
            oDateFormat.numFormat = oBook.addCustomNumFormat("dd/mm/yyyy");
        }
    }
}
