// Stands in for the file export of the report engine (C1Report.RenderToFile,
// RenderToFilter, ExportFilter, TextFilterClassic). Every format carries the rendered lines:
// plain text, an HTML table, RTF paragraphs, a PDF of text pages, or a workbook (through NPOI)
// with one row per line and one cell per field value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

// The grid stand-ins write their HTML, RTF and PDF exports with the same writers.
[assembly: InternalsVisibleTo("C1Controls")]

namespace C1.C1Report
{
    public partial class C1Report
    {
        /// <summary>
        /// Writes the rendered report to fileName. Excel gives an .xlsx workbook when the name
        /// ends so, else an .xls one.
        /// </summary>
        public void RenderToFile(string fileName, FileFormatEnum format)
        {
            List<RenderedLine> lines = Render();
            // Each format here gets only the rendered text lines, with no field positions, fonts,
            // borders or pictures from the layout, unlike the real C1Report, whose file exports
            // place each field as the report design lays it out.
            switch (format)
            {
                case FileFormatEnum.HTMLDrillDown:
                    File.WriteAllText(fileName, ReportWriter.Html(ReportName, lines), Encoding.UTF8);
                    break;
                case FileFormatEnum.RTF:
                    File.WriteAllText(fileName, ReportWriter.Rtf(lines, "Arial"), Encoding.ASCII);
                    break;
                case FileFormatEnum.PDF:
                    File.WriteAllBytes(fileName, ReportWriter.Pdf(lines, Layout.Orientation == OrientationEnum.Landscape, "Helvetica"));
                    break;
                case FileFormatEnum.Excel:
                    ReportWriter.Workbook(fileName, lines);
                    break;
                default:
                    using (StreamWriter writer = new StreamWriter(fileName, false, new UTF8Encoding(false)))
                        ReportWriter.Text(writer, lines);
                    break;
            }
        }

        public void RenderToFilter(ExportFilter filter)
        {
            filter.Write(Render());
        }
    }

    /// <summary>
    /// Where RenderToFilter sends the rendered report.
    /// </summary>
    public abstract class ExportFilter
    {
        internal abstract void Write(List<RenderedLine> lines);
    }

    /// <summary>
    /// Writes the report as plain text lines (CR LF) into a stream, which is left open at its end.
    /// </summary>
    public class TextFilterClassic : ExportFilter
    {
        private readonly Stream stream;

        public TextFilterClassic(Stream stream)
        {
            this.stream = stream;
        }

        internal override void Write(List<RenderedLine> lines)
        {
            using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false), 4096, true))
                ReportWriter.Text(writer, lines);
        }
    }

    internal static class ReportWriter
    {
        private const int PdfLinesPerPage = 60;

        public static void Text(TextWriter writer, List<RenderedLine> lines)
        {
            foreach (RenderedLine line in lines)
                writer.Write(line.Text + "\r\n");
        }

        public static string Html(string title, List<RenderedLine> lines)
        {
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(title) + "</title></head><body><table>\r\n");
            foreach (RenderedLine line in lines)
                html.Append("<tr>" + string.Concat(line.Values.Select(v => "<td>" + WebUtility.HtmlEncode(v) + "</td>")) + "</tr>\r\n");
            return html.Append("</table></body></html>\r\n").ToString();
        }

        public static string Rtf(List<RenderedLine> lines, string font)
        {
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 " + font + ";}}\\f0\\fs18\r\n");
            foreach (RenderedLine line in lines)
            {
                foreach (char c in line.Text)
                {
                    if (c == '\\' || c == '{' || c == '}')
                        rtf.Append('\\').Append(c);
                    else if (c == '\n')
                        rtf.Append("\\line ");
                    else if (c > 127)
                        rtf.Append("\\u" + (short)c + "?");
                    else if (c != '\r')
                        rtf.Append(c);
                }
                rtf.Append("\\par\r\n");
            }
            return rtf.Append("}\r\n").ToString();
        }

        /// <summary>
        /// A PDF of Letter pages, 60 lines of 9 pt text each in a standard Type 1 font (e.g. Helvetica,
        /// Courier). Characters outside Latin-1 print as '?'.
        /// </summary>
        public static byte[] Pdf(List<RenderedLine> lines, bool landscape, string font)
        {
            List<string> text = lines.SelectMany(l => l.Text.Replace("\r", "").Split('\n')).ToList();
            int pageCount = Math.Max(1, (text.Count + PdfLinesPerPage - 1) / PdfLinesPerPage);
            int width = landscape ? 792 : 612, height = landscape ? 612 : 792;
            List<string> objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, pageCount).Select(p => (4 + 2 * p) + " 0 R")) + "] /Count " + pageCount + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /" + font + " /Encoding /WinAnsiEncoding >>"
            };
            for (int p = 0; p < pageCount; p++)
            {
                StringBuilder content = new StringBuilder("BT /F1 9 Tf 11 TL 36 " + (height - 40) + " Td\n");
                foreach (string line in text.Skip(p * PdfLinesPerPage).Take(PdfLinesPerPage))
                    content.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + width + " " + height + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }
            Encoding latin1 = Encoding.GetEncoding(28591, new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"));
            using (MemoryStream pdf = new MemoryStream())
            {
                List<long> offsets = new List<long>();
                Action<string> write = s => { byte[] bytes = latin1.GetBytes(s); pdf.Write(bytes, 0, bytes.Length); };
                write("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(pdf.Position);
                    write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = pdf.Position;
                write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => o.ToString("D10") + " 00000 n \n")));
                write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                return pdf.ToArray();
            }
        }

        /// <summary>
        /// Values that read as numbers are written as numbers.
        /// </summary>
        public static void Workbook(string fileName, List<RenderedLine> lines)
        {
            IWorkbook book = fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Report");
            for (int r = 0; r < lines.Count; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < lines[r].Values.Count; c++)
                {
                    string value = lines[r].Values[c];
                    double number;
                    if (double.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
                        row.CreateCell(c).SetCellValue(number);
                    else
                        row.CreateCell(c).SetCellValue(value);
                }
            }
            using (FileStream stream = File.Create(fileName))
                book.Write(stream);
        }
    }
}
