// Stands in for the print document of the report engine (C1Report.Document): prints
// the rendered text lines of the report in its font, paged, with the layout's paper, margins,
// orientation and background picture.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace C1.C1Report
{
    internal class ReportDocument : PrintDocument
    {
        private readonly C1Report report;
        private List<string> pageHeader = new List<string>(), pageFooter = new List<string>(), body = new List<string>();
        private int next;

        public ReportDocument(C1Report report)
        {
            this.report = report;
        }

        /// <summary>
        /// Renders the report once per print job and splits its lines into the repeated page
        /// header and footer and the body.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            DocumentName = report.ReportName;
            List<RenderedLine> lines = report.Render();
            pageHeader = Physical(lines.Where(l => l.Kind == SectionTypeEnum.PageHeader));
            pageFooter = Physical(lines.Where(l => l.Kind == SectionTypeEnum.PageFooter));
            body = Physical(lines.Where(l => l.Kind != SectionTypeEnum.PageHeader && l.Kind != SectionTypeEnum.PageFooter));
            next = 0;
            base.OnBeginPrint(e);
        }

        /// <summary>
        /// Twips of the layout become hundredths of an inch (1440 / 100 = 14.4).
        /// </summary>
        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            Layout layout = report.Layout;
            e.PageSettings.Landscape = layout.Orientation == OrientationEnum.Landscape;
            e.PageSettings.Margins = new Margins(Hundredths(layout.MarginLeft), Hundredths(layout.MarginRight), Hundredths(layout.MarginTop), Hundredths(layout.MarginBottom));
            if (layout.CustomWidth > 0 || layout.CustomHeight > 0)
            {
                try
                {
                    PaperSize paper = e.PageSettings.PaperSize;
                    e.PageSettings.PaperSize = new PaperSize("Custom", layout.CustomWidth > 0 ? Hundredths(layout.CustomWidth) : paper.Width,
                        layout.CustomHeight > 0 ? Hundredths(layout.CustomHeight) : paper.Height);
                }
                catch (InvalidPrinterException)
                {
                }
            }
            base.OnQueryPageSettings(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = e.MarginBounds;
            Image picture = report.Layout.Picture;
            if (picture != null)
            {
                if (report.Layout.PictureScale == PictureScaleEnum.Scale)
                    g.DrawImage(picture, bounds);
                else
                    g.DrawImage(picture, bounds.Location);
            }
            using (Font font = report.Font.ToFont())
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
            {
                float lineHeight = font.GetHeight(g), y = bounds.Top;
                Action<string> draw = text =>
                {
                    g.DrawString(text, font, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, lineHeight), format);
                    y += lineHeight;
                };
                pageHeader.ForEach(draw);
                float bottom = bounds.Bottom - pageFooter.Count * lineHeight;
                int printed = 0;
                while (next < body.Count && (y + lineHeight <= bottom || printed == 0))
                {
                    draw(body[next++]);
                    printed++;
                }
                y = Math.Max(y, bottom);
                pageFooter.ForEach(draw);
            }
            e.HasMorePages = next < body.Count;
            base.OnPrintPage(e);
        }

        /// <summary>
        /// Paper (Letter unless the layout sets a custom size) and margins in hundredths of an
        /// inch, from the layout alone: the preview draws pages with them where no printer can
        /// tell the page settings.
        /// </summary>
        internal void PageSetup(out Size paper, out Margins margins)
        {
            Layout layout = report.Layout;
            paper = new Size(layout.CustomWidth > 0 ? Hundredths(layout.CustomWidth) : 850, layout.CustomHeight > 0 ? Hundredths(layout.CustomHeight) : 1100);
            if (layout.Orientation == OrientationEnum.Landscape)
                paper = new Size(paper.Height, paper.Width);
            margins = new Margins(Hundredths(layout.MarginLeft), Hundredths(layout.MarginRight), Hundredths(layout.MarginTop), Hundredths(layout.MarginBottom));
        }

        private static List<string> Physical(IEnumerable<RenderedLine> lines)
        {
            return lines.SelectMany(l => l.Text.Replace("\r", "").Split('\n')).ToList();
        }

        private static int Hundredths(double twips)
        {
            return (int)Math.Round(twips / 14.4);
        }
    }
}
