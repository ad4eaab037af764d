// Part of the ComponentOne grid stand-ins: a grid's shown rows as text, and the files, prints and
// previews the grids' export and print members make from it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using C1.C1Report;

namespace C1.Win.Common
{
    /// <summary>The visible columns (captions, widths in pixels) and rows of a grid, as shown text.</summary>
    internal class TextTable
    {
        public string Name = "";
        public List<string> Headers = new List<string>();
        public List<int> Widths = new List<int>();
        public List<string[]> Rows = new List<string[]>();

        /// <summary>Writes the rows as delimited text, captions first; a field holding the delimiter, a quote or a line break is quoted.</summary>
        public void WriteDelimited(string path, string delimiter)
        {
            StringBuilder sb = new StringBuilder();
            AppendDelimited(sb, Headers.ToArray(), delimiter);
            foreach (string[] row in Rows)
            {
                AppendDelimited(sb, row, delimiter);
            }
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        private static void AppendDelimited(StringBuilder sb, string[] fields, string delimiter)
        {
            for (int i = 0; i < fields.Length; i++)
            {
                string f = fields[i] ?? "";
                if ((delimiter.Length > 0 && f.Contains(delimiter)) || f.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0)
                {
                    f = "\"" + f.Replace("\"", "\"\"") + "\"";
                }
                if (i > 0) sb.Append(delimiter);
                sb.Append(f);
            }
            sb.Append("\r\n");
        }

        /// <summary>Writes an HTML page with one table: a caption row and the rows.</summary>
        public void WriteHtml(string path)
        {
            File.WriteAllText(path, ReportWriter.Html(Name, Lines(false)), Encoding.UTF8);
        }

        /// <summary>Writes an RTF document in Courier New with one paragraph per row, the columns padded to their widths.</summary>
        public void WriteRtf(string path)
        {
            File.WriteAllText(path, ReportWriter.Rtf(Lines(true), "Courier New"), Encoding.ASCII);
        }

        /// <summary>Writes a PDF with the rows as lines of Courier text, the columns padded to their widths, as many pages as needed.</summary>
        public void WritePdf(string path)
        {
            File.WriteAllBytes(path, ReportWriter.Pdf(Lines(true), false, "Courier"));
        }

        /// <summary>
        /// The captions and rows as the report engine's lines, for its writers: one value per column,
        /// or (Padded) one text with the columns padded to their widths.
        /// </summary>
        private List<RenderedLine> Lines(bool Padded)
        {
            // Each column is as wide as its longest value, so no value is cut.
            foreach (string[] row in Rows.Prepend(Headers.ToArray()))
                for (int i = 0; i < row.Length && i < Widths.Count; i++)
                    Widths[i] = Math.Max(Widths[i], (row[i] ?? "").Length * 7);
            List<RenderedLine> lines = new List<RenderedLine>();
            lines.Add(new RenderedLine(SectionTypeEnum.PageHeader, Padded ? new List<string> { Line(Headers.ToArray()) } : new List<string>(Headers)));
            foreach (string[] row in Rows)
            {
                lines.Add(new RenderedLine(SectionTypeEnum.Detail, Padded ? new List<string> { Line(row) } : new List<string>(row)));
            }
            return lines;
        }

        /// <summary>Writes an Excel 2003 XML workbook (one sheet, captions in the first row).</summary>
        public void WriteSpreadsheetXml(string path, bool includeHeaders)
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
            sb.Append("<Worksheet ss:Name=\"").Append(WebUtility.HtmlEncode(string.IsNullOrEmpty(Name) ? "Sheet1" : Name)).Append("\"><Table>\r\n");
            if (includeHeaders) AppendXmlRow(sb, Headers.ToArray());
            foreach (string[] row in Rows) AppendXmlRow(sb, row);
            sb.Append("</Table></Worksheet>\r\n</Workbook>\r\n");
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        private static void AppendXmlRow(StringBuilder sb, string[] fields)
        {
            sb.Append("<Row>");
            foreach (string f in fields)
            {
                double d;
                bool num = double.TryParse(f, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
                sb.Append("<Cell><Data ss:Type=\"").Append(num ? "Number" : "String").Append("\">").Append(WebUtility.HtmlEncode(f ?? "")).Append("</Data></Cell>");
            }
            sb.Append("</Row>\r\n");
        }

        /// <summary>The fields padded to column widths (about 7 pixels a character).</summary>
        private string Line(string[] fields)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < fields.Length; i++)
            {
                int chars = Math.Max(4, (Widths.Count > i ? Widths[i] : 100) / 7);
                string f = (fields[i] ?? "").Replace("\r", " ").Replace("\n", " ");
                sb.Append(f.PadRight(chars) + " ");
            }
            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// A print document of the table: header text, caption, column captions and rows on each
        /// page, footer text; "\p" in the header or footer becomes the page number.
        /// </summary>
        public PrintDocument CreatePrintDocument(string header, string caption, string footer, Font font, PageSettings settings)
        {
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = string.IsNullOrEmpty(caption) ? Name : caption;
            if (settings != null) doc.DefaultPageSettings = settings;
            int next = 0;
            int page = 0;
            doc.BeginPrint += (s, e) => { next = 0; page = 0; };
            doc.PrintPage += (s, e) =>
            {
                page++;
                Graphics g = e.Graphics;
                Rectangle m = e.MarginBounds;
                float y = m.Top;
                float lh = font.GetHeight(g) + 2;
                using (Font bold = new Font(font, FontStyle.Bold))
                {
                    foreach (string text in new[] { header, caption })
                    {
                        if (!string.IsNullOrEmpty(text))
                        {
                            foreach (string l in text.Replace("\\p", page.ToString()).Split('\n'))
                            {
                                g.DrawString(l.TrimEnd('\r'), bold, Brushes.Black, m.Left, y);
                                y += lh;
                            }
                        }
                    }
                    y += lh / 2;
                    DrawRow(g, Headers.ToArray(), bold, m.Left, y, m.Width);
                    y += lh;
                    g.DrawLine(Pens.Black, m.Left, y, m.Right, y);
                    y += 2;
                }
                float bottom = m.Bottom - (string.IsNullOrEmpty(footer) ? 0 : lh * 2);
                while (next < Rows.Count && y + lh <= bottom)
                {
                    DrawRow(g, Rows[next++], font, m.Left, y, m.Width);
                    y += lh;
                }
                if (!string.IsNullOrEmpty(footer))
                {
                    g.DrawString(footer.Replace("\\p", page.ToString()), font, Brushes.Black, m.Left, m.Bottom - lh);
                }
                e.HasMorePages = next < Rows.Count;
            };
            return doc;
        }

        private void DrawRow(Graphics g, string[] fields, Font font, float left, float y, float width)
        {
            int total = 0;
            for (int i = 0; i < fields.Length; i++) total += Math.Max(Widths.Count > i ? Widths[i] : 100, 10);
            float scale = total > width ? width / total : 1f;
            float x = left;
            for (int i = 0; i < fields.Length; i++)
            {
                float w = Math.Max(Widths.Count > i ? Widths[i] : 100, 10) * scale;
                g.DrawString(fields[i] ?? "", font, Brushes.Black, new RectangleF(x, y, w - 2, font.GetHeight(g) + 2));
                x += w;
            }
        }

        /// <summary>Asks for a file and a format (delimited text, HTML, RTF, PDF, Excel XML) and writes the table.</summary>
        public void ExportWithDialog(IWin32Window owner)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Text (comma delimited) (*.csv)|*.csv|HTML (*.htm)|*.htm|Rich Text (*.rtf)|*.rtf|PDF (*.pdf)|*.pdf|Excel XML (*.xml)|*.xml";
                dlg.FileName = Name;
                if (dlg.ShowDialog(owner) != DialogResult.OK)
                {
                    return;
                }
                switch (dlg.FilterIndex)
                {
                    case 2: WriteHtml(dlg.FileName); break;
                    case 3: WriteRtf(dlg.FileName); break;
                    case 4: WritePdf(dlg.FileName); break;
                    case 5: WriteSpreadsheetXml(dlg.FileName, true); break;
                    default: WriteDelimited(dlg.FileName, ","); break;
                }
            }
        }
    }
}
