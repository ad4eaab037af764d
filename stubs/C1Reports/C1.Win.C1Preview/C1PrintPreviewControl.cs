// Stands in for the print preview control (C1.Win.C1Preview.C1PrintPreviewControl)
// and its tool bars. It shows the pages of a PrintDocument (or of a report's Document) with
// print, page navigation and zoom buttons.
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace C1.Win.C1Preview
{
    /// <summary>
    /// Tool bars above the page; each holds its buttons in ToolStrip. Buttons the stand-in cannot
    /// act on (history, hand tool, text search) are there for the designer code but do nothing.
    /// </summary>
    public class PreviewToolBars
    {
        public FileToolBar File { get; } = new FileToolBar();
        public NavigationToolBar Navigation { get; } = new NavigationToolBar();
        public ZoomToolBar Zoom { get; } = new ZoomToolBar();
        public TextToolBar Text { get; } = new TextToolBar();
        public SearchToolBar Search { get; } = new SearchToolBar();
    }

    public class FileToolBar
    {
        public FileToolBar()
        {
            ToolStrip.Items.Add(Print);
        }

        public ToolStrip ToolStrip { get; } = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        public ToolStripButton Print { get; } = new ToolStripButton("Print");
    }

    public class NavigationToolBar
    {
        public NavigationToolBar()
        {
            ToolStrip.Items.AddRange(new ToolStripItem[] { NavigationPane, GoFirst, GoPrev, LblPage, PageNo, LblOfPages, GoNext, GoLast, HistoryPrev, HistoryNext });
        }

        public ToolStrip ToolStrip { get; } = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        public ToolStripButton NavigationPane { get; } = new ToolStripButton("Pages") { Visible = false };
        public ToolStripButton GoFirst { get; } = new ToolStripButton("|<");
        public ToolStripButton GoPrev { get; } = new ToolStripButton("<");
        public ToolStripLabel LblPage { get; } = new ToolStripLabel("Page");
        public ToolStripTextBox PageNo { get; } = new ToolStripTextBox { AutoSize = false, Width = 40 };
        public ToolStripLabel LblOfPages { get; } = new ToolStripLabel("of 0");
        public ToolStripButton GoNext { get; } = new ToolStripButton(">");
        public ToolStripButton GoLast { get; } = new ToolStripButton(">|");
        public ToolStripButton HistoryPrev { get; } = new ToolStripButton("Back");
        public ToolStripButton HistoryNext { get; } = new ToolStripButton("Forward");
        public string ToolTipPageNo { get; set; }
    }

    public class ZoomToolBar
    {
        public ZoomToolBar()
        {
            ToolStrip.Items.AddRange(new ToolStripItem[] { ZoomInTool, ZoomOutTool });
        }

        public ToolStrip ToolStrip { get; } = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        public ToolStripMenuItem ZoomInTool { get; } = new ToolStripMenuItem("Zoom In");
        public ToolStripMenuItem ZoomOutTool { get; } = new ToolStripMenuItem("Zoom Out");
        public string ToolTipToolZoomIn { get; set; }
        public string ToolTipToolZoomOut { get; set; }
        public string ToolTipZoomFactor { get; set; }
    }

    public class TextToolBar
    {
        public TextToolBar()
        {
            ToolStrip.Items.AddRange(new ToolStripItem[] { Hand, Find });
        }

        public ToolStrip ToolStrip { get; } = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        public ToolStripButton Hand { get; } = new ToolStripButton("Hand");
        public ToolStripButton Find { get; } = new ToolStripButton("Find");
    }

    public class SearchToolBar
    {
        public SearchToolBar()
        {
            ToolStrip.Items.AddRange(new ToolStripItem[] { SearchLabel, SearchText, SearchNext, SearchPrevious, MatchCase, MatchWholeWord, CloseSearch });
        }

        public ToolStrip ToolStrip { get; } = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Visible = false };
        public ToolStripLabel SearchLabel { get; } = new ToolStripLabel("Find:");
        public ToolStripTextBox SearchText { get; } = new ToolStripTextBox();
        public ToolStripButton SearchNext { get; } = new ToolStripButton("Next");
        public ToolStripButton SearchPrevious { get; } = new ToolStripButton("Previous");
        public ToolStripButton MatchCase { get; } = new ToolStripButton("Match case") { CheckOnClick = true };
        public ToolStripButton MatchWholeWord { get; } = new ToolStripButton("Whole word") { CheckOnClick = true };
        public ToolStripButton CloseSearch { get; } = new ToolStripButton("Close");
    }

    /// <summary>
    /// Tool bars on top, the page view below. Document takes a PrintDocument or a C1Report;
    /// setting it draws the pages.
    /// </summary>
    public class C1PrintPreviewControl : UserControl, ISupportInitialize
    {
        private object document;

        public C1PrintPreviewControl()
        {
            PreviewPane = new C1PreviewPane { Dock = DockStyle.Fill };
            ToolBars = new PreviewToolBars();
            FlowLayoutPanel bars = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            foreach (ToolStrip strip in new[] { ToolBars.File.ToolStrip, ToolBars.Navigation.ToolStrip, ToolBars.Zoom.ToolStrip, ToolBars.Text.ToolStrip, ToolBars.Search.ToolStrip })
            {
                strip.Dock = DockStyle.None;
                bars.Controls.Add(strip);
            }
            Controls.Add(PreviewPane);
            Controls.Add(bars);

            NavigationToolBar nav = ToolBars.Navigation;
            nav.GoFirst.Click += (s, e) => PreviewPane.PageIndex = 0;
            nav.GoPrev.Click += (s, e) => PreviewPane.PageIndex--;
            nav.GoNext.Click += (s, e) => PreviewPane.PageIndex++;
            nav.GoLast.Click += (s, e) => PreviewPane.PageIndex = PreviewPane.PageCount - 1;
            nav.PageNo.KeyDown += (s, e) =>
            {
                int page;
                if (e.KeyCode == Keys.Enter && int.TryParse(nav.PageNo.Text, out page))
                    PreviewPane.PageIndex = page - 1;
            };
            PreviewPane.PageChanged += (s, e) =>
            {
                nav.PageNo.Text = PreviewPane.PageCount == 0 ? "" : (PreviewPane.PageIndex + 1).ToString();
                nav.LblOfPages.Text = "of " + PreviewPane.PageCount;
            };
            ToolBars.Zoom.ZoomInTool.Click += (s, e) => PreviewPane.ZoomFactor *= 1.25;
            ToolBars.Zoom.ZoomOutTool.Click += (s, e) => PreviewPane.ZoomFactor /= 1.25;
            // Print here sends the document straight to its own printer settings with no print
            // dialog, unlike the C1 control's Print button, which opens a dialog first.
            ToolBars.File.Print.Click += (s, e) => PrintDocument?.Print();
            ToolBars.Text.Find.Click += (s, e) => ToolBars.Search.ToolStrip.Visible = true;
            ToolBars.Search.CloseSearch.Click += (s, e) => ToolBars.Search.ToolStrip.Visible = false;
        }

        public C1PreviewPane PreviewPane { get; }
        public PreviewToolBars ToolBars { get; }
        /// <summary>
        /// These two flags are only stored in this stub and change nothing on screen, unlike the C1
        /// control, where they show or hide the navigation panel and the status bar.
        /// </summary>
        public bool NavigationPanelVisible { get; set; }
        public bool StatusBarVisible { get; set; }

        public object Document
        {
            get { return document; }
            set
            {
                document = value;
                PreviewPane.Generate(PrintDocument);
            }
        }

        /// <summary>
        /// The document to draw: Document itself, or the report's Document.
        /// </summary>
        private PrintDocument PrintDocument
        {
            get
            {
                // Only a PrintDocument or a C1Report yields pages here; any other object, such as
                // the C1PrintDocument the C1 control can show, makes this property null.
                return document as PrintDocument ?? (document as C1.C1Report.C1Report)?.Document;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
