/*
 * Filter and picker buttons for forms: each button opens a dialog when clicked and copies the
 * user's choice into its public fields. A matching BrironexButtonHost subclass wraps each filter
 * button and exposes those fields by casting its Control and through GetSelectedValues. The
 * customer, employee and invoice-product-attribute buttons keep their last selection, pass it into
 * the next dialog or use it to pre-tick a cached list, and expose the result as a DataTable,
 * usually with a PKID column. btnFormNoHost handles its own click, caches a form-number list
 * fetched from a web service, and reduces the ticked rows to a FormNo table. The file, path and
 * font buttons store a chosen path, the file's text or a font string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using BrironexControls;

namespace Trekker07.Custom_Controls
{
    public class btnContactList : BrironexButton
    {

        #region FILTER
        /// <summary>
        /// Each of these five holds the first table of the matching DataSet on objFilter after the
        /// last click, or null when that DataSet was null; btnContactListHost.GetSelectedValues
        /// returns them in this order.
        /// </summary>
        public DataTable dtFilterXMLCustomer;
        public DataTable dtFilterXMLVendor;
        public DataTable dtFilterXMLReferBy;
        public DataTable dtFilterXMLAccount;
        public DataTable dtFilterXMLAddress;

        /// <summary>
        /// Created once in the constructor and shown again on every click, so any state the form
        /// keeps between showings carries into the next dialog.
        /// </summary>
        public BaseForms.frmContactList objFilter;

        #endregion

        private System.ComponentModel.IContainer components;

        public btnContactList()
        {
            InitializeComponent();
            objFilter = new BaseForms.frmContactList();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void btnContactList_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the form closes, so the DataSets read below are the ones it
            // holds after the user finishes; the dialog result is not checked, so closing it any
            // way still refreshes all five tables.
            objFilter.ShowDialog(this);
            if (objFilter.dsFilterXMLCustomer != null)
                dtFilterXMLCustomer = objFilter.dsFilterXMLCustomer.Tables[0];
            else
                dtFilterXMLCustomer = null;

            if (objFilter.dsFilterXMLVendor != null)
                dtFilterXMLVendor = objFilter.dsFilterXMLVendor.Tables[0];
            else
                dtFilterXMLVendor = null;

            if (objFilter.dsFilterXMLReferBy != null)
                dtFilterXMLReferBy = objFilter.dsFilterXMLReferBy.Tables[0];
            else
                dtFilterXMLReferBy = null;

            if (objFilter.dsFilterXMLAccount != null)
                dtFilterXMLAccount = objFilter.dsFilterXMLAccount.Tables[0];
            else
                dtFilterXMLAccount = null;

            if (objFilter.dsFilterXMLAddress != null)
                dtFilterXMLAddress = objFilter.dsFilterXMLAddress.Tables[0];
            else
                dtFilterXMLAddress = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Click += new System.EventHandler(this.btnContactList_Click);
        }

        #endregion

    }

    /// <summary>
    /// Wraps a new btnContactList; the four-argument constructor also sets the host Width from
    /// ControlWidth.
    /// </summary>
    public class btnContactListHost : BrironexButtonHost
    {
        private System.ComponentModel.IContainer components;

        public btnContactListHost()
            : base(new btnContactList())
        {
            SetProperties("btnContactList", "Contact List", true);
        }

        public btnContactListHost(string Name, string Text, int LabelWidth, int ControlWidth)
            : base(new btnContactList())
        {
            SetProperties(Name, Text, true);
            Width = ControlWidth;
        }

        public btnContactListHost(string Name, string Text, bool Visible)
            : base(new btnContactList())
        {
            SetProperties(Name, Text, Visible);
        }

        /// <summary>
        /// The base result is discarded; the returned array always has five entries in customer,
        /// vendor, refer-by, account, address order, and any of them may be null.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            btnContactList objContactList = (btnContactList)Control;
            return new object[]
            { objContactList.dtFilterXMLCustomer, objContactList.dtFilterXMLVendor, objContactList.dtFilterXMLReferBy, objContactList.dtFilterXMLAccount, objContactList.dtFilterXMLAddress };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }

    /// <summary>
    /// Keeps the customer filter as a set of tree strings plus a DataTable of the selection; the
    /// strings are passed into each new frmFilterCustomer and replaced by the form's values after
    /// it closes, so the selection round-trips through every click.
    /// </summary>
    public class btnCustomerFilter : BrironexButton
    {
        #region FILTER
        /// <summary>
        /// Set from the first table of the dialog's dsFilterXml on click, or to a one-row PKID
        /// table by SetFilter.
        /// </summary>
        public System.Data.DataTable dtFilter;
        public string RegionTree = "";
        public string AreaTree = "";
        public string StationTree = "";
        public string LocalityTree = "";
        public string AcGroupTree = "";
        public string ReferByTree = "";
        public string ReferByRegionTree = "";
        public string ReferByAreaTree = "";
        public string ReferByLocalityTree = "";
        public string strFilterCustomer = "";
        /// <summary>
        /// Passed to frmFilterCustomer on each click; within this file it changes only through the
        /// host's write-only AllowDiscCust property.
        /// </summary>
        public bool AllowDiscCust = true;
        public string AccGroupTree = "";

        #endregion

        private System.ComponentModel.IContainer components;

        public btnCustomerFilter()
        {
            InitializeComponent();
            this.Text = "Customer";
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }


        private void btnCustomerFilter_Click(object sender, EventArgs e)
        {

            BaseForms.frmFilterCustomer frmFilterCust;
            // A fresh form is built from the current field values on every click and disposed at
            // the end, unlike btnContactList, which reuses one instance.
            frmFilterCust = new BaseForms.frmFilterCustomer(RegionTree, AreaTree, StationTree, LocalityTree, AcGroupTree, ReferByTree, ReferByRegionTree, ReferByAreaTree, ReferByLocalityTree, AllowDiscCust, AccGroupTree);

            frmFilterCust.ShowDialog(this);

            // Every field is overwritten from the form whatever the dialog result, so the form's
            // values after closing become the new state.
            this.strFilterCustomer = frmFilterCust.strFilterParty;
            this.dtFilter = frmFilterCust.dsFilterXml.Tables[0];
            this.RegionTree = frmFilterCust.RegionTree;
            this.AreaTree = frmFilterCust.AreaTree;
            this.StationTree = frmFilterCust.StationTree;
            this.LocalityTree = frmFilterCust.LocalityTree;
            this.AcGroupTree = frmFilterCust.AcGroupTree;
            this.ReferByTree = frmFilterCust.ReferByTree;
            this.ReferByRegionTree = frmFilterCust.ReferByRegionTree;
            this.ReferByAreaTree = frmFilterCust.ReferByAreaTree;
            this.ReferByLocalityTree = frmFilterCust.ReferByLocalityTree;
            this.AccGroupTree = frmFilterCust.AccGroupTree;

            frmFilterCust.Dispose();


        }

        /// <summary>
        /// Replaces dtFilter with a table of one long column PKID and one row; SetFilter(42) gives
        /// a single row with PKID 42. The tree strings and strFilterCustomer stay as they were.
        /// </summary>
        public void SetFilter(long PKID)
        {
            this.dtFilter = new System.Data.DataTable();
            dtFilter.Columns.Add("PKID", typeof(long));
            System.Data.DataRow dr;
            dr = dtFilter.NewRow();
            dr["PKID"] = PKID;
            dtFilter.Rows.Add(dr);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Click += new System.EventHandler(this.btnCustomerFilter_Click);
        }

        #endregion
    }

    public class btnCustomerFilterHost : BrironexButtonHost
    {
        private System.ComponentModel.IContainer components;

        public btnCustomerFilterHost()
            : base(new btnCustomerFilter())
        {
            SetProperties("btnCustomerFilter", "Customer", true);
        }

        public btnCustomerFilterHost(string Name, string Text, int LabelWidth, int ControlWidth)
            : base(new btnCustomerFilter())
        {
            SetProperties(Name, Text, true);
            Width = ControlWidth;
        }

        public btnCustomerFilterHost(string Name, string Text, bool Visible)
            : base(new btnCustomerFilter())
        {
            SetProperties(Name, Text, Visible);
        }

        /// <summary>
        /// Reads and writes the hosted button's field directly, so a value set here is what the
        /// button holds.
        /// </summary>
        public string strFilterCustomer
        {
            get
            {
                return ((btnCustomerFilter)(Control)).strFilterCustomer;
            }
            set
            {
                ((btnCustomerFilter)(Control)).strFilterCustomer = value;
            }
        }

        /// <summary>
        /// Returns a one-element array with the button's dtFilter, which is null until a click or
        /// SetFilter sets it.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            return new object[] { ((btnCustomerFilter)(Control)).dtFilter };
        }


        public void SetFilter(long PKID)
        {
            ((btnCustomerFilter)(Control)).SetFilter(PKID);
        }

        public System.Data.DataTable dtFilter
        {
            get
            {
                return ((btnCustomerFilter)(Control)).dtFilter;
            }
        }
        /// <summary>
        /// Write-only; the value reaches frmFilterCustomer on the next click.
        /// </summary>
        public bool AllowDiscCust
        {
            set
            {
                ((btnCustomerFilter)(Control)).AllowDiscCust = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }




    /// <summary>
    /// Same pattern as btnCustomerFilter for employees, with a department tree in place of the
    /// refer-by and account-group trees; its Click handler is attached in the constructor rather
    /// than in InitializeComponent.
    /// </summary>
    public class btnEmployeeFilter : BrironexButton
    {
        #region FILTER
        public System.Data.DataTable dtFilter;
        public string RegionTree = "";
        public string AreaTree = "";
        public string StationTree = "";
        public string LocalityTree = "";
        public string DepartmentTree = "";
        public string strFilterEmployee = "";
        public bool AllowDiscCust = true;

        #endregion

        private System.ComponentModel.IContainer components;

        public btnEmployeeFilter()
        {
            InitializeComponent();
            Click += new EventHandler(btnEmployeeFilter_Click);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void btnEmployeeFilter_Click(object sender, EventArgs e)
        {
            BaseForms.frmFilterEmployee frmFilterEmployee = new BaseForms.frmFilterEmployee();
            frmFilterEmployee.ShowDialog(this);

            this.strFilterEmployee = frmFilterEmployee.strFilterEmployee;
            // dtFilter changes only when the form produced a DataSet; otherwise the table from the
            // previous click or SetFilter is kept, while the strings below are still overwritten.
            if (frmFilterEmployee.dsFilterXml != null)
                this.dtFilter = frmFilterEmployee.dsFilterXml.Tables[0];
            this.RegionTree = frmFilterEmployee.RegionTree;
            this.AreaTree = frmFilterEmployee.AreaTree;
            this.StationTree = frmFilterEmployee.StationTree;
            this.LocalityTree = frmFilterEmployee.LocalityTree;
            this.DepartmentTree = frmFilterEmployee.DepartmentTree;


            frmFilterEmployee.Dispose();
        }

        /// <summary>
        /// Same one-row PKID table as btnCustomerFilter.SetFilter, replacing any earlier dtFilter.
        /// </summary>
        public void SetFilter(long PKID)
        {
            this.dtFilter = new System.Data.DataTable();
            dtFilter.Columns.Add("PKID", typeof(long));
            System.Data.DataRow dr;
            dr = dtFilter.NewRow();
            dr["PKID"] = PKID;
            dtFilter.Rows.Add(dr);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }

    public class btnEmployeeFilterHost : BrironexButtonHost
    {
        private System.ComponentModel.IContainer components;

        public btnEmployeeFilterHost()
            : base(new btnEmployeeFilter())
        {
            SetProperties("btnEmployeeFilter", "Employee", true);
        }

        public btnEmployeeFilterHost(string Name, string Text, int LabelWidth, int ControlWidth)
            : base(new btnEmployeeFilter())
        {
            SetProperties(Name, Text, true);
            Width = ControlWidth;
        }

        public btnEmployeeFilterHost(string Name, string Text, bool Visible)
            : base(new btnEmployeeFilter())
        {
            SetProperties(Name, Text, Visible);
        }

        public string strFilterEmployee
        {
            get
            {
                return ((btnEmployeeFilter)(Control)).strFilterEmployee;
            }
            set
            {
                ((btnEmployeeFilter)(Control)).strFilterEmployee = value;
            }
        }

        /// <summary>
        /// Returns a one-element array with the hosted button's dtFilter, which may be null.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            return new object[] { ((btnEmployeeFilter)(Control)).dtFilter };
        }


        public void SetFilter(long PKID)
        {
            ((btnEmployeeFilter)(Control)).SetFilter(PKID);
        }

        public System.Data.DataTable dtFilter
        {
            get
            {
                return ((btnEmployeeFilter)(Control)).dtFilter;
            }
        }
        public bool AllowDiscCust
        {
            set
            {
                ((btnEmployeeFilter)(Control)).AllowDiscCust = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }

    /// <summary>
    /// Lets the user pick a file, imports it through UIGeneral.ImportFromExcelds, and keeps the
    /// resulting data as XML text in Data.
    /// </summary>
    public class btnExcelFileDataDialog : BrironexButton
    {
        OpenFileDialog dlgFileDialog;
        public string Data = "";

        public btnExcelFileDataDialog()
        {
            dlgFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.Text = "..";
            this.Click += new EventHandler(FilePathDialog_Click);
        }
        void FilePathDialog_Click(object sender, EventArgs e)
        {
            if (dlgFileDialog.ShowDialog() == DialogResult.OK)
            {
                string strFilePath = dlgFileDialog.FileName;
                var ds = BaseForms.UIGeneral.ImportFromExcelds(strFilePath);
                // GetXml serialises every table of the imported DataSet; each single quote is then
                // doubled, so a cell holding don't appears as don''t in Data.
                Data = ds.GetXml().Replace("'", "''");
                // The caption becomes the full path; on cancel Data is cleared, but the caption
                // keeps the last path shown.
                this.Text = strFilePath;
            }
            else
                Data = "";
        }
    }

    /// <summary>
    /// Reads the whole chosen file as text into Data and doubles its single quotes in the same way
    /// as btnExcelFileDataDialog.
    /// </summary>
    public class btnFileDataDialog : BrironexButton
    {
        OpenFileDialog dlgFileDialog;
        public string Data = "";
        public btnFileDataDialog()
        {
            dlgFileDialog = new OpenFileDialog();
            this.Text = "..";
            this.Click += new EventHandler(FilePathDialog_Click);
        }
        void FilePathDialog_Click(object sender, EventArgs e)
        {
            if (dlgFileDialog.ShowDialog() == DialogResult.OK)
            {
                string strFilePath = dlgFileDialog.FileName;
                // ReadAllText loads the entire file into memory and detects the encoding from a
                // byte order mark, falling back to UTF-8.
                Data = File.ReadAllText(strFilePath);
                Data = Data.Replace("'", "''");
                this.Text = strFilePath;
            }
            else
                Data = "";
        }
    }

    /// <summary>
    /// Stores only the chosen file's path; the file itself is never opened here.
    /// </summary>
    public class btnFilePathDialog : BrironexButton
    {
        OpenFileDialog dlgFileDialog;
        public string Path = "";

        private System.ComponentModel.IContainer components;

        public btnFilePathDialog()
        {
            InitializeComponent();
            this.Text = "..";
            this.Click += new EventHandler(btnFileDialog_Click);
            dlgFileDialog = new OpenFileDialog();
        }
        private void btnFileDialog_Click(object sender, EventArgs e)
        {
            // Cancelling resets Path to empty but leaves the caption and AutoSize from any earlier
            // choice.
            if (dlgFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                Path = dlgFileDialog.FileName;
                this.Text = Path;
                // AutoSize lets the button widen to fit the path that is now its caption.
                this.AutoSize = true;
            }
            else
                Path = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }

    /// <summary>
    /// Keeps the chosen font as the string FontConverter produces, held in SetFont, so it can be
    /// stored as text and restored on a later click.
    /// </summary>
    public class btnFontDialog : BrironexButton
    {
        FontDialog dlgFntDialog;
        public string SetFont = "";

        private System.ComponentModel.IContainer components;

        public btnFontDialog()
        {

            InitializeComponent();
            this.Text = "Font";
            this.Click += new EventHandler(btnFontDialog_Click);
            dlgFntDialog = new FontDialog();
        }

        private void btnFontDialog_Click(object sender, EventArgs e)
        {

            FontConverter fc = new FontConverter();

            // An empty SetFont leaves the dialog on its current font; otherwise the string is
            // parsed back, so a string saved from a 10-point Arial font reopens the dialog at that
            // font.
            if (this.SetFont != string.Empty)
            {
                dlgFntDialog.Font = (Font)fc.ConvertFromString(SetFont);
            }

            // The dialog result is ignored: after a cancel the dialog still holds the font it
            // opened with, so SetFont and this button's Font are set to that font.
            dlgFntDialog.ShowDialog(this);
            SetFont = fc.ConvertToString(dlgFntDialog.Font);
            this.Font = dlgFntDialog.Font;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }

    /// <summary>
    /// Unlike the other hosts, no wrapped button is passed to the base class; this host handles its
    /// own Click and lets the user tick form numbers from a list fetched from the wsIssueForm
    /// service and then cached.
    /// </summary>
    public class btnFormNoHost:BrironexButtonHost
    {
        /// <summary>
        /// FromDate, ToDate and FormType are sent to wsGetFormNoList only when dsFormNo is empty,
        /// so they must be set before the first SetFilter; later changes have no effect while the
        /// cached list has rows.
        /// </summary>
        public DateTime FromDate;
        public DateTime ToDate;
        public char FormType;
        public string strFilterFormNo;
        /// <summary>
        /// Cache of the fetched list with its CheckIt column; after a confirmed selection it is
        /// replaced by a copy of the dialog's list, which keeps the ticks for the next opening.
        /// </summary>
        public System.Data.DataSet dsFormNo = new System.Data.DataSet();
        /// <summary>
        /// Holds the table GetSelectedValues returns; it has no tables until GetXMLFromFilter runs.
        /// </summary>
        private System.Data.DataSet dsFilterXml;
        wsTrekkerWinServices.wsIssueForm objwsIssue = new wsTrekkerWinServices.wsIssueForm();
    
        private System.ComponentModel.IContainer components;
        public btnFormNoHost()
        {
            InitializeComponent();
            this.Click += new EventHandler(btnFormNo_Click);
            dsFilterXml = new DataSet();
        }

        public btnFormNoHost(string Name, string Text, Boolean Visible)
        {
            InitializeComponent();
            SetProperties(Name, Text, Visible);
            this.Click += new EventHandler(btnFormNo_Click);
            dsFilterXml = new DataSet();
        }

        public btnFormNoHost(string Name, string Text, int LabelWidth, int ControlWidth)
        {
            InitializeComponent();
            SetProperties(Name, Text, this.Visible);
            this.Click += new EventHandler(btnFormNo_Click);
            this.Width = ControlWidth;
            dsFilterXml = new DataSet();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void btnFormNo_Click(object sender, EventArgs e)
        {
            SetFilter();
        }



        public void SetFilter()
        {
            Boolean blnNewDataSet = false;
            // A null, table-less or row-less cache triggers a fetch; the boolean CheckIt column is
            // appended and then moved to ordinal 0, so it becomes the first column.
            if (dsFormNo == null || dsFormNo.Tables.Count == 0 || dsFormNo.Tables[0].Rows.Count == 0)
            {
                dsFormNo = objwsIssue.wsGetFormNoList(FromDate, ToDate, FormType);
                dsFormNo.Tables[0].Columns.Add("CheckIt", Type.GetType("System.Boolean"));
                dsFormNo.Tables[0].Columns[dsFormNo.Tables[0].Columns.Count - 1].SetOrdinal(0);
                // Marks a fresh fetch, so the stale rows in the shared dsList are cleared below.
                blnNewDataSet = true;
            }

            // An empty result skips the dialog and leaves strFilterFormNo and dsFilterXml
            // unchanged; because the cache is still row-less, the next call fetches again.
            if (dsFormNo.Tables[0].Rows.Count > 0)
            {
                // Each entry gives a column name, its header text and its width for the selection
                // grid.
                string[,] strGridFields = { { "CheckIt", "Check", "55" }, { "FormNo", "Form No", "120" }, { "FormType", "Form Type", "110" } };

                // dsList is static on frmMultiSelectionBase and shared by every caller, so its
                // rows are emptied when a newly fetched list is shown; this stops another
                // control's selection from carrying over.
                if (blnNewDataSet && BaseForms.frmMultiSelectionBase.dsList != null && BaseForms.frmMultiSelectionBase.dsList.Tables.Count > 0 && BaseForms.frmMultiSelectionBase.dsList.Tables.Count > 0)
                {
                    BaseForms.frmMultiSelectionBase.dsList.Tables[0].Rows.Clear();
                }
                BaseForms.frmMultiSelectionBase _frmMultiSelectionBase = new BaseForms.frmMultiSelectionBase(dsFormNo, strGridFields, "Form", 320, 300, new Point(165, 130), true);
                _frmMultiSelectionBase.ShowDialog(OwnerControl.Parent);
                // Only a confirmed dialog with rows in dsList updates the cache and rebuilds the
                // filter; a cancel keeps the previous selection.
                if (!_frmMultiSelectionBase.IsCancel)
                {
                    if (BaseForms.frmMultiSelectionBase.dsList.Tables.Count > 0 && BaseForms.frmMultiSelectionBase.dsList.Tables[0].Rows.Count > 0)
                    {
                        dsFormNo = BaseForms.frmMultiSelectionBase.dsList.Copy();
                        GetXMLFromFilter();
                    }
                }
                _frmMultiSelectionBase.Dispose();
            }           
        }


        /// <summary>
        /// Rebuilds dsFilterXml as a one-column FormNo table from the ticked rows. With row A1
        /// ticked and row A2 unticked, the table holds one row A1 and strFilterFormNo gets its XML;
        /// with nothing ticked, the table stays empty and strFilterFormNo stays null.
        /// </summary>
        private void GetXMLFromFilter()
        {
            this.strFilterFormNo = null;
            // Commits the pending row changes before the CheckIt filter is applied.
            dsFormNo.AcceptChanges();
            dsFilterXml = new DataSet();
            dsFilterXml.Tables.Add();
            dsFilterXml.Tables[0].Columns.Add("FormNo", Type.GetType("System.String"));
            DataRow dr;
            DataRow[] drFormNos = dsFormNo.Tables[0].Select("CheckIt=true");
            if (drFormNos.Length > 0)
            {
                foreach (DataRow objdr in drFormNos)
                {
                    dr = dsFilterXml.Tables[0].NewRow();
                    dr["FormNo"] = objdr["FormNo"];
                    dsFilterXml.Tables[0].Rows.Add(dr);
                }
                this.strFilterFormNo = dsFilterXml.GetXml();
            }
        }
        /// <summary>
        /// Returns null until a selection has been confirmed, because dsFilterXml starts with no
        /// tables; after that it returns the FormNo table, which may have zero rows.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            if (dsFilterXml.Tables.Count > 0)
                return new object[] { dsFilterXml.Tables[0] };
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "btnFormNoHost";
        }

        #endregion
    }

    /// <summary>
    /// Multi-select filter for invoice product attributes. A list loaded from wsInvProdAttr is
    /// cached in dsInvProdAttr with a CheckIt column, and its ticks are restored from
    /// strFilterInvProdAttr or AllSelected. The ticked PKIDs are exposed both as XML and as
    /// dtFilter.
    /// </summary>
    public class btnInvProdAttribute : BrironexButton
    {
        #region FILTER VARIABLE

        /// <summary>
        /// XML produced by GetXMLFromFilter and read back by GetSetFilter to restore the ticks;
        /// null when nothing is ticked.
        /// </summary>
        public string strFilterInvProdAttr;
        public DataSet dsInvProdAttr = new DataSet();
        public System.Data.DataTable dtFilter;
        /// <summary>
        /// When true and no stored XML applies, GetSetFilter and GetFilter tick every row.
        /// </summary>
        public bool AllSelected;

        #endregion

        #region LOCAL VARIABLE

        wsTrekkerWinServices.wsInvProdAttr objwsInvProdAttr;

        #endregion

        private System.ComponentModel.IContainer components;
        public btnInvProdAttribute()
        {
            InitializeComponent();
        }

        public btnInvProdAttribute(System.ComponentModel.IContainer container, int x, int y, int width, int height, int TabIndex, bool TabStop, string Text, string Name)
        {
            InitializeComponent();
            SetButtonProperty(container, x, y, width, height, TabIndex, TabStop, Text, Name);
        }

        public void btnInvProdAttribute_Click(System.Object sender, System.EventArgs e)
        {
            SetFilter();
        }

        /// <summary>
        /// GetSetFilter runs first, so the list is loaded and pre-ticked before the dialog shows
        /// it; an empty list shows no dialog.
        /// </summary>
        public void SetFilter()
        {
            GetSetFilter();
            if (dsInvProdAttr.Tables[0].Rows.Count > 0)
            {
                string[,] strGridFields = { { "Name", "Name", "200" }, { "Alias", "Alias", "100" } };
                // dsList is cleared on every call here, not only after a fresh fetch as in
                // btnFormNoHost.
                if (BaseForms.frmMultiSelectionBase.dsList != null && BaseForms.frmMultiSelectionBase.dsList.Tables.Count > 0 && BaseForms.frmMultiSelectionBase.dsList.Tables.Count > 0)
                {
                    BaseForms.frmMultiSelectionBase.dsList.Tables[0].Rows.Clear();
                }
                BaseForms.frmMultiSelectionBase _frmMultiSelectionBase = new BaseForms.frmMultiSelectionBase(dsInvProdAttr, strGridFields, "Invoice Product Attribute", 350, 330, new Point(115, 130), false);
                _frmMultiSelectionBase.ShowDialog(this);

                // On confirmation with rows, the dialog's list replaces the cache and the XML and
                // dtFilter are rebuilt; otherwise both keep the values GetSetFilter produced.
                if (!_frmMultiSelectionBase.IsCancel)
                {
                    if (BaseForms.frmMultiSelectionBase.dsList.Tables.Count > 0 && BaseForms.frmMultiSelectionBase.dsList.Tables[0].Rows.Count > 0)
                    {
                        dsInvProdAttr = BaseForms.frmMultiSelectionBase.dsList.Copy();
                        GetXMLFromFilter();
                        _frmMultiSelectionBase.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Loads the list if the cache is empty, then sets the ticks and regenerates the filter, so
        /// callers can rebuild dtFilter without showing a dialog.
        /// </summary>
        public void GetSetFilter()
        {
            if (dsInvProdAttr == null || dsInvProdAttr.Tables.Count == 0 || dsInvProdAttr.Tables[0].Rows.Count == 0)
            {
                objwsInvProdAttr = new wsTrekkerWinServices.wsInvProdAttr();
                objwsInvProdAttr.wsGetData();
                // Copy detaches the cache from the service object's DataSet before the CheckIt
                // column is added and moved to the front.
                dsInvProdAttr = objwsInvProdAttr.dsInvProdAttrList.Copy();
                dsInvProdAttr.Tables[0].Columns.Add("CheckIt", Type.GetType("System.Boolean"));
                dsInvProdAttr.Tables[0].Columns["CheckIt"].SetOrdinal(0);
            }
            // Set Filter
            if (strFilterInvProdAttr != null && strFilterInvProdAttr != string.Empty && strFilterInvProdAttr.Contains("<NewDataSet>"))
            {
                // A stored filter is recognised by the NewDataSet root that DataSet.GetXml writes
                // for an unnamed DataSet, such as the one built in GetXMLFromFilter; every tick is
                // cleared first, so only the stored PKIDs end up ticked.
                foreach (DataRow dr in dsInvProdAttr.Tables[0].Rows)
                {
                    dr["CheckIt"] = 0;
                }
                DataSet dsStoredAttr = new DataSet();
                // For stored PKIDs 3 and 7, rows 3 and 7 are ticked and all others are unticked; a
                // stored PKID that is missing from the list is skipped.
                dsStoredAttr.ReadXml(new System.IO.StringReader(strFilterInvProdAttr));
                foreach (DataRow dr in dsStoredAttr.Tables[0].Rows)
                {
                    DataRow[] drAttrs = dsInvProdAttr.Tables[0].Select("PKID='" + dr["PKID"].ToString() + "'");
                    if (drAttrs.Length > 0)
                    {
                        foreach (DataRow objdr in drAttrs)
                        {
                            objdr["CheckIt"] = 1;
                        }
                    }
                }
            }
            else
            {
                // Without stored XML, AllSelected ticks every row; when it is false, the ticks
                // already in the cache are left as they are.
                if (AllSelected)
                {
                    foreach (DataRow dr in dsInvProdAttr.Tables[0].Rows)
                    {
                        dr["CheckIt"] = true;
                    }
                }
            }
            // Rebuilding here means strFilterInvProdAttr and dtFilter match the ticks just set,
            // and both become null if no row is ticked.
            if (dsInvProdAttr.Tables[0].Rows.Count > 0)
                GetXMLFromFilter();
        }

        /// <summary>
        /// Loads the list in the same way as GetSetFilter but ignores strFilterInvProdAttr; with
        /// AllSelected false, it only regenerates the filter from ticks already in the cache.
        /// </summary>
        public void GetFilter()
        {
            if (dsInvProdAttr == null || dsInvProdAttr.Tables.Count == 0 || dsInvProdAttr.Tables[0].Rows.Count == 0)
            {
                objwsInvProdAttr = new wsTrekkerWinServices.wsInvProdAttr();
                objwsInvProdAttr.wsGetData();
                dsInvProdAttr = objwsInvProdAttr.dsInvProdAttrList.Copy();
                dsInvProdAttr.Tables[0].Columns.Add("CheckIt", Type.GetType("System.Boolean"));
                dsInvProdAttr.Tables[0].Columns[dsInvProdAttr.Tables[0].Columns.Count - 1].SetOrdinal(0);
            }
            // Set Filter
            foreach (DataRow dr in dsInvProdAttr.Tables[0].Rows)
            {
                if (AllSelected == true)
                {
                    dr["CheckIt"] = true;
                }
            }
            if (dsInvProdAttr.Tables[0].Rows.Count > 0)
                GetXMLFromFilter();
        }

        /// <summary>
        /// Ticked rows are copied into a fresh Int64 PKID table, so rows with PKID 3 and 7 ticked
        /// give a two-row table and its XML. Unlike btnFormNoHost, nothing ticked leaves both
        /// strFilterInvProdAttr and dtFilter null rather than an empty table.
        /// </summary>
        private void GetXMLFromFilter()
        {
            this.strFilterInvProdAttr = null;
            this.dtFilter = null;
            dsInvProdAttr.AcceptChanges();
            System.Data.DataSet dsReportXML = new DataSet();
            dsReportXML.Tables.Add();
            dsReportXML.Tables[0].Columns.Add("PKID", Type.GetType("System.Int64"));
            DataRow dr;
            DataRow[] drAttrs = dsInvProdAttr.Tables[0].Select("CheckIt=true");
            if (drAttrs.Length > 0)
            {
                foreach (DataRow objdr in drAttrs)
                {
                    dr = dsReportXML.Tables[0].NewRow();
                    dr["PKID"] = objdr["PKID"];
                    dsReportXML.Tables[0].Rows.Add(dr);
                }
                strFilterInvProdAttr = dsReportXML.GetXml();
                dtFilter = dsReportXML.Tables[0];
            }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Click += new System.EventHandler(this.btnInvProdAttribute_Click);
            this.ResumeLayout(false);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Wraps a new btnInvProdAttribute and forwards each method and property to it by casting
    /// Control.
    /// </summary>
    public class btnInvProdAttributeHost : BrironexButtonHost
    {
        private System.ComponentModel.IContainer components;

        #region CONSTRUCTOR

        public btnInvProdAttributeHost()
            : base(new btnInvProdAttribute())
        {
            InitializeComponent();
            SetProperties("btnInvProdAttributeHost", "InvProdAttribute", true);
        }

        public btnInvProdAttributeHost(string Name, string Text, int LabelWidth, int ControlWidth)
            : base(new btnInvProdAttribute())
        {
            SetProperties(Name, Text, true);
            Width = ControlWidth;
        }

        public btnInvProdAttributeHost(string Name, string Text, bool Visible)
            : base(new btnInvProdAttribute())
        {
            InitializeComponent();
            SetProperties(Name, Text, Visible);
        }

        #endregion

        #region METHOD

        public void SetFilter()
        {
            ((btnInvProdAttribute)(Control)).SetFilter();
        }

        public void GetSetFilter()
        {
            ((btnInvProdAttribute)(Control)).GetSetFilter();
        }

        public void GetFilter()
        {
            ((btnInvProdAttribute)(Control)).GetFilter();
        }

        #endregion

        #region PROPERTIES

        public string strFilterInvProdAttr
        {
            get
            {
                return ((btnInvProdAttribute)(Control)).strFilterInvProdAttr;
            }
            set
            {
                ((btnInvProdAttribute)(Control)).strFilterInvProdAttr = value;
            }
        }

        /// <summary>
        /// Setting this replaces the button's cache; setting it to null or to a DataSet without
        /// tables makes the next GetSetFilter or GetFilter fetch from the service again.
        /// </summary>
        public DataSet dsInvProdAttr
        {
            get
            {
                return ((btnInvProdAttribute)(Control)).dsInvProdAttr;
            }
            set
            {
                ((btnInvProdAttribute)(Control)).dsInvProdAttr = value;
            }
        }

        /// <summary>
        /// Returns a one-element array holding dtFilter, which is null when nothing is ticked.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            return new object[] { ((btnInvProdAttribute)(Control)).dtFilter };
        }


        /// <summary>
        /// A table set here is kept only until the next GetXMLFromFilter rebuilds dtFilter from the
        /// CheckIt rows.
        /// </summary>
        public DataTable dtFilter
        {
            get
            {
                return ((btnInvProdAttribute)(Control)).dtFilter;
            }
            set
            {
                ((btnInvProdAttribute)(Control)).dtFilter = value;
            }
        }

        public bool AllSelected
        {
            get
            {
                return ((btnInvProdAttribute)(Control)).AllSelected;
            }
            set
            {
                ((btnInvProdAttribute)(Control)).AllSelected = value;
            }
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
