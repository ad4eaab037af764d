// Stands in for the page view of the print preview (C1.Win.C1Preview: the preview
// pane, ZoomModeEnum, ShowRulersFlags). It draws a PrintDocument's pages itself onto bitmaps, so
// a preview works without any printer installed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    public enum ZoomModeEnum
    {
        ActualSize,
        Custom
    }

    [Flags]
    public enum ShowRulersFlags
    {
        None = 0
    }

    /// <summary>
    /// Scrollable view of one page of the document at a time, at 100 pixels to the inch times
    /// the zoom factor.
    /// </summary>
    public class C1PreviewPane : Panel, ISupportInitialize
    {
        private readonly List<Image> pages = new List<Image>();
        private int pageIndex;
        private double zoom = 1;

        public C1PreviewPane()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            DoubleBuffered = true;
        }

        public bool IntegrateExternalTools { get; set; }
        public bool ShowPageOutline { get; set; }
        /// <summary>
        /// This stub only stores these three values and draws no rulers, unlike the library pane,
        /// which shows the rulers chosen here.
        /// </summary>
        public ShowRulersFlags ShowRulers { get; set; }

        public ZoomModeEnum ZoomMode
        {
            get { return zoom == 1 ? ZoomModeEnum.ActualSize : ZoomModeEnum.Custom; }
            set
            {
                if (value == ZoomModeEnum.ActualSize)
                    ZoomFactor = 1;
            }
        }

        public double ZoomFactor
        {
            get { return zoom; }
            set
            {
                zoom = Math.Max(0.1, Math.Min(8, value));
                ShowPage();
            }
        }

        internal int PageCount
        {
            get { return pages.Count; }
        }

        /// <summary>
        /// Zero-based page shown; kept within the pages there are.
        /// </summary>
        internal int PageIndex
        {
            get { return pageIndex; }
            set
            {
                pageIndex = Math.Max(0, Math.Min(pages.Count - 1, value));
                ShowPage();
                PageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal event EventHandler PageChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Draws every page of the document (null clears the view) and shows the first.
        /// </summary>
        internal void Generate(PrintDocument document)
        {
            pages.ForEach(p => p.Dispose());
            pages.Clear();
            if (document != null)
                pages.AddRange(RenderPages(document));
            PageIndex = 0;
        }

        /// <summary>
        /// Runs the document's own print events (through reflection, as they are protected) on
        /// bitmap graphics instead of a printer.
        /// </summary>
        internal static List<Image> RenderPages(PrintDocument document)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            Type type = typeof(PrintDocument);
            Action<string, EventArgs> call = (name, args) => type.GetMethod(name, flags).Invoke(document, new object[] { args });
            List<Image> result = new List<Image>();
            PrintEventArgs printArgs = new PrintEventArgs();
            call("OnBeginPrint", printArgs);
            try
            {
                bool more = !printArgs.Cancel;
                while (more && result.Count < 1000)
                {
                    QueryPageSettingsEventArgs query = new QueryPageSettingsEventArgs((PageSettings)document.DefaultPageSettings.Clone());
                    call("OnQueryPageSettings", query);
                    PageSettings settings = query.PageSettings;
                    Size page;
                    Margins m;
                    if (document is C1.C1Report.ReportDocument)
                        ((C1.C1Report.ReportDocument)document).PageSetup(out page, out m);
                    else
                        PageSetup(settings, out page, out m);
                    Bitmap bitmap = new Bitmap(Math.Max(1, page.Width), Math.Max(1, page.Height));
                    bitmap.SetResolution(100, 100);
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        Rectangle margins = new Rectangle(m.Left, m.Top, page.Width - m.Left - m.Right, page.Height - m.Top - m.Bottom);
                        PrintPageEventArgs pageArgs = new PrintPageEventArgs(g, margins, new Rectangle(0, 0, page.Width, page.Height), settings);
                        call("OnPrintPage", pageArgs);
                        more = pageArgs.HasMorePages && !pageArgs.Cancel;
                    }
                    result.Add(bitmap);
                }
            }
            finally
            {
                call("OnEndPrint", new PrintEventArgs());
            }
            return result;
        }

        /// <summary>
        /// Paper size (turned for landscape) and margins in hundredths of an inch; Letter with
        /// one-inch margins when no printer tells.
        /// </summary>
        private static void PageSetup(PageSettings settings, out Size paper, out Margins margins)
        {
            paper = new Size(850, 1100);
            margins = new Margins(100, 100, 100, 100);
            try
            {
                paper = settings.Landscape ? new Size(settings.PaperSize.Height, settings.PaperSize.Width) : new Size(settings.PaperSize.Width, settings.PaperSize.Height);
                margins = settings.Margins;
            }
            catch (InvalidPrinterException)
            {
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (pages.Count == 0)
                return;
            Image page = pages[pageIndex];
            Size size = PageSize(page);
            int left = Math.Max(10, (ClientSize.Width - size.Width) / 2) + AutoScrollPosition.X;
            e.Graphics.FillRectangle(Brushes.White, left, 10 + AutoScrollPosition.Y, size.Width, size.Height);
            e.Graphics.DrawImage(page, left, 10 + AutoScrollPosition.Y, size.Width, size.Height);
            e.Graphics.DrawRectangle(Pens.Black, left, 10 + AutoScrollPosition.Y, size.Width, size.Height);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            Invalidate();
        }

        private Size PageSize(Image page)
        {
            return new Size((int)(page.Width * zoom), (int)(page.Height * zoom));
        }

        private void ShowPage()
        {
            AutoScrollMinSize = pages.Count == 0 ? Size.Empty : PageSize(pages[pageIndex]) + new Size(20, 20);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                pages.ForEach(p => p.Dispose());
            base.Dispose(disposing);
        }
    }
}
