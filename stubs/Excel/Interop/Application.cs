// Stands in for Microsoft.Office.Interop.Excel.Application, Workbooks and Window (the Excel host
// program, reached through COM). No Excel runs here: workbooks are held in memory and read from and
// written to files through NPOI.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// One "Excel session": the workbooks it has open, the settings for new workbooks and the
    /// current selection. Nothing is shown on screen; Visible is only remembered.
    /// </summary>
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
            ActiveWindow = new Window(this);
        }

        /// <summary>Kept for the callers; no window is shown whatever its value.</summary>
        public bool Visible { get; set; }

        /// <summary>How many empty sheets Workbooks.Add gives a new workbook.</summary>
        public int SheetsInNewWorkbook { get; set; } = 1;

        public Workbooks Workbooks { get; }

        /// <summary>The window whose FreezePanes acts on the current selection.</summary>
        public Window ActiveWindow { get; }

        /// <summary>The range last chosen with Range.Select.</summary>
        internal Range Selection { get; set; }

        /// <summary>
        /// Ends the session: every open workbook is dropped without being saved.
        /// </summary>
        public void Quit()
        {
            Workbooks.Items.Clear();
            Selection = null;
        }
    }

    /// <summary>
    /// The open workbooks of an Application.
    /// </summary>
    public class Workbooks
    {
        private readonly Application application;
        internal readonly List<Workbook> Items = new List<Workbook>();

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// A new workbook with Application.SheetsInNewWorkbook empty sheets named Sheet1, Sheet2, …
        /// The template argument is not supported and must be missing. New workbooks are kept in
        /// the binary .xls format, the one the program saves to.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            if (!Workbook.IsMissing(Template))
            {
                throw new NotSupportedException("Workbooks.Add: templates are not supported.");
            }
            IWorkbook book = new HSSFWorkbook();
            int count = Math.Max(1, application.SheetsInNewWorkbook);
            for (int i = 1; i <= count; i++)
            {
                book.CreateSheet("Sheet" + i);
            }
            Workbook workbook = new Workbook(application, book, null);
            Items.Add(workbook);
            return workbook;
        }

        /// <summary>
        /// Reads the .xls or .xlsx file into memory; the file is not held open. Only Filename is
        /// used; the other arguments of Excel's Open are accepted and ignored.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            IWorkbook book;
            using (MemoryStream data = new MemoryStream(File.ReadAllBytes(Filename)))
            {
                book = WorkbookFactory.Create(data);
            }
            Workbook workbook = new Workbook(application, book, Path.GetFullPath(Filename));
            Items.Add(workbook);
            return workbook;
        }
    }

    /// <summary>
    /// The active window; only freezing panes is supported.
    /// </summary>
    public class Window
    {
        private readonly Application application;
        private bool freezePanes;

        internal Window(Application application)
        {
            this.application = application;
        }

        /// <summary>
        /// True freezes the rows above and the columns left of the selected range's top-left cell
        /// of its sheet (nothing is frozen when that cell is A1); false removes the freeze.
        /// </summary>
        public bool FreezePanes
        {
            get { return freezePanes; }
            set
            {
                Range selection = application.Selection;
                if (selection == null)
                {
                    return;
                }
                ISheet sheet = selection.Worksheet.Sheet;
                if (value)
                {
                    sheet.CreateFreezePane(selection.Column - 1, selection.Row - 1);
                }
                else
                {
                    sheet.CreateFreezePane(0, 0);
                }
                freezePanes = value;
            }
        }
    }
}
