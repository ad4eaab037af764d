// Stand-in for the PrintInfo and PreviewInfo of the ComponentOne TrueDBGrid (C1.Win.C1TrueDBGrid):
// prints and previews (through the C1 preview stand-in) the grid's shown rows as plain text pages.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1Preview;

namespace C1.Win.C1TrueDBGrid
{
    /// <summary>Print settings of a grid, and Print / PrintPreview of its shown rows.</summary>
    public class PrintInfo
    {
        public enum MeasurementDeviceEnum { Screen, Printer }
        public enum PageBreaksEnum { ClipAtMargin, OnSplit }
        public enum GridLinesEnum { None, Single }
        public enum FillEmptyEnum { None, ExtendAll }

        private readonly C1TrueDBGrid owner;

        internal PrintInfo(C1TrueDBGrid owner)
        {
            this.owner = owner;
        }

        public PageSettings PageSettings { get; set; }
        public string PageHeader { get; set; } = "";
        public string PageFooter { get; set; } = "";
        public int PageHeaderHeight { get; set; }
        public Style PageHeaderStyle { get; set; } = new Style();
        public Style PageFooterStyle { get; set; } = new Style();
        public bool UseGridColors { get; set; }
        public bool PrintEmptyGrid { get; set; } = true;
        public FillEmptyEnum FillAreaWidth { get; set; }
        public GridLinesEnum GridLines { get; set; } = GridLinesEnum.Single;
        public PageBreaksEnum PageBreak { get; set; }
        public MeasurementDeviceEnum MeasurementDevice { get; set; }
        public string MeasurementPrinterName { get; set; }

        /// <summary>Prints the shown rows on the default printer.</summary>
        public void Print()
        {
            using (PrintDocument doc = CreateDocument())
            {
                doc.Print();
            }
        }

        /// <summary>
        /// Shows the print preview of the shown rows in a window of the C1 preview control, which
        /// draws the pages itself (no printer needed).
        /// </summary>
        public void PrintPreview()
        {
            using (PrintDocument doc = CreateDocument())
            using (Form dlg = new Form())
            using (C1PrintPreviewControl preview = new C1PrintPreviewControl { Dock = DockStyle.Fill })
            {
                dlg.Text = string.IsNullOrEmpty(owner.PreviewInfo.Caption) ? doc.DocumentName : owner.PreviewInfo.Caption;
                dlg.Size = owner.PreviewInfo.Size.Width > 0 && owner.PreviewInfo.Size.Height > 0 ? owner.PreviewInfo.Size : new Size(800, 600);
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.Controls.Add(preview);
                preview.Document = doc;
                if (owner.PreviewInfo.ZoomFactor > 0)
                {
                    preview.PreviewPane.ZoomFactor = owner.PreviewInfo.ZoomFactor / 100.0;
                }
                dlg.ShowDialog(owner.FindForm());
            }
        }

        private PrintDocument CreateDocument()
        {
            Font font = owner.Style.HasFont ? owner.Style.Font : owner.Font;
            return owner.ToTextTable(false).CreatePrintDocument(PageHeader, owner.Splits[0].Caption, PageFooter, font, PageSettings);
        }
    }

    /// <summary>Settings of the grid's print preview window.</summary>
    public class PreviewInfo
    {
        public Point Location { get; set; }
        public Size Size { get; set; }
        public double ZoomFactor { get; set; } = 100;
        public string Caption { get; set; } = "";
    }
}
