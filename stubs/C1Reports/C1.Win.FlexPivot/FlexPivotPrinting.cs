// Stands in for the printing of the pivot page (C1.Win.FlexPivot: C1FlexPivotPage,
// C1FlexPivotPrintDocument, C1FlexPivotPrintPreviewDialog). There is no pivot engine: the page is
// a plain control, and its print is one page with the header, the page as it looks on screen and
// the footer.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1Preview;

namespace C1.Win.FlexPivot
{
    /// <summary>
    /// The pivot page: a container whose grid and chart, if any, are the controls it holds.
    /// </summary>
    public class C1FlexPivotPage : UserControl
    {
    }

    /// <summary>
    /// Prints the page's picture between HeaderText and FooterText; "&amp;[Page]" in either
    /// becomes the page number. ShowGrid and ShowChart choose what the caller wants shown; with
    /// neither, only header and footer print.
    /// </summary>
    public class C1FlexPivotPrintDocument : PrintDocument
    {
        private readonly C1FlexPivotPage page;
        private int pageNumber;

        public C1FlexPivotPrintDocument(C1FlexPivotPage page)
        {
            this.page = page;
        }

        public bool ShowGrid { get; set; } = true;
        public bool ShowChart { get; set; } = true;
        public string HeaderText { get; set; } = "";
        public string FooterText { get; set; } = "";
        public Font HeaderFont { get; set; } = SystemFonts.DefaultFont;
        public Font FooterFont { get; set; } = SystemFonts.DefaultFont;
        public bool HeaderSeparator { get; set; } = true;

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            pageNumber = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            pageNumber++;
            Graphics g = e.Graphics;
            Rectangle bounds = e.MarginBounds;
            string header = (HeaderText ?? "").Replace("&[Page]", pageNumber.ToString());
            string footer = (FooterText ?? "").Replace("&[Page]", pageNumber.ToString());
            SizeF headerSize = g.MeasureString(header, HeaderFont, bounds.Width);
            SizeF footerSize = g.MeasureString(footer, FooterFont, bounds.Width);
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            {
                g.DrawString(header, HeaderFont, Brushes.Black, new RectangleF(bounds.Left, bounds.Top, bounds.Width, headerSize.Height), center);
                g.DrawString(footer, FooterFont, Brushes.Black, new RectangleF(bounds.Left, bounds.Bottom - footerSize.Height, bounds.Width, footerSize.Height), center);
            }
            float top = bounds.Top + headerSize.Height + 5;
            if (HeaderSeparator)
                g.DrawLine(Pens.Black, bounds.Left, top - 3, bounds.Right, top - 3);
            if ((ShowGrid || ShowChart) && page != null && page.Width > 0 && page.Height > 0)
            {
                using (Bitmap picture = new Bitmap(page.Width, page.Height))
                {
                    page.DrawToBitmap(picture, new Rectangle(0, 0, page.Width, page.Height));
                    float room = bounds.Bottom - footerSize.Height - 5 - top;
                    float scale = Math.Min(1, Math.Min(bounds.Width / (float)picture.Width, room / picture.Height));
                    g.DrawImage(picture, bounds.Left, top, picture.Width * scale, picture.Height * scale);
                }
            }
            e.HasMorePages = false;
            base.OnPrintPage(e);
        }
    }

    /// <summary>
    /// A window showing the pages of Document, with its own preview tool bars.
    /// </summary>
    public class C1FlexPivotPrintPreviewDialog : Form
    {
        private readonly C1PrintPreviewControl preview = new C1PrintPreviewControl { Dock = DockStyle.Fill };

        public C1FlexPivotPrintPreviewDialog()
        {
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(preview);
        }

        /// <summary>
        /// The pages are drawn when the dialog is shown, so settings made after assigning the
        /// document are in them.
        /// </summary>
        public PrintDocument Document { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            preview.Document = Document;
        }
    }
}
