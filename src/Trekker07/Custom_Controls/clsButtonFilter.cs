/*
 * Defines filter buttons and the hosts that wrap them. Each button lets the user pick entries from
 * a list: sales persons loaded from a web service, return types built in code, or roles shown in a
 * multi-selection dialog. Each button keeps the result in public fields, either as an XML string
 * and DataTable or as a comma-joined key list. The Host classes wrap a button through
 * BrironexButtonHost and reach its state by casting Control. The button must be clicked, or its
 * filter method called, before those fields hold a selection.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using BaseForms;
using BrironexControls;
using wsTrekkerWinServices;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{


    //*******************************************************
    /// <summary>
    /// Sales Person Filter Button
    /// </summary>
    //*******************************************************
    public class btnSalesPersonFilter : BrironexControls.BrironexButton
    {
        /// <summary>
        /// Holds the XML of the chosen sales persons; SetFilter resets it to null and leaves it
        /// null when nothing is chosen.
        /// </summary>
        public string strFilterSalesMan;
        /// <summary>
        /// Holds the employee list from the service; it is kept between clicks so it is fetched
        /// again only while IsRefreshList is true.
        /// </summary>
        DataSet dsFilterSalesMan;
        public DataTable dtFilter;

        private System.ComponentModel.IContainer components = null;

        
        /// <summary>
        /// Starts true so the first SetFilter always loads the list; FilterData gets it by ref, and
        /// the value it writes back decides whether the next call refetches.
        /// </summary>
        bool IsRefreshList = true;
        public DataSet dsFilterXml = new DataSet();

        //*******************************************************
        /// <summary>
        /// Constructor
        /// </summary>
        //*******************************************************
        public btnSalesPersonFilter()
        {
            InitializeComponent();
        }

        private void btnSalesPersonFilter_Click(object sender, EventArgs e)
        {
            SetFilter();
        }

        //*******************************************************
        /// <summary>
        /// Get SalesMan Filter
        /// </summary>
        //*******************************************************
        public void SetFilter()
        {
             // Clears the previous result first, so a selection that comes back empty leaves no
             // stale XML.
             strFilterSalesMan = null;
             wsGeneralService objwsGeneral = new wsGeneralService();

            // Once IsRefreshList is false, the cached dsFilterSalesMan from the last fetch is
            // reused.
            if (IsRefreshList == true)
            {
                dsFilterSalesMan = objwsGeneral.wsGetList("tblEmp_Mas", "PKEmpID", "Employee", false);
            };

            // Both a table and at least one row are needed; otherwise the message key is shown and
            // dtFilter and dsFilterXml keep their old values.
            if (dsFilterSalesMan.Tables.Count > 0 && dsFilterSalesMan.Tables[0].Rows.Count > 0)
            {
                // A one-row spec telling FilterData which list column to show; the other buttons
                // pass the same three-field shape.
                string[,] strCols = { { "Employee", "Employee", "200" } };
                // Passes "PKEmpID" as the key column, matching the key requested from wsGetList
                // above.
                dsFilterXml = UIGeneral.FilterData(dsFilterSalesMan, strCols, ref IsRefreshList, "Sales Person", "PKEmpID");
                // The XML is stored only when rows were chosen, while dtFilter below is set even
                // when the table is empty.
                if (dsFilterXml.Tables[0].Rows.Count > 0)
                {
                    strFilterSalesMan = dsFilterXml.GetXml();
                }
                dtFilter = dsFilterXml.Tables[0];
            }
            else
            {
                SystemClass.MessageClass.Show("SalePerNtEx");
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // btnSalesPersonFilter
            // 
            this.Click += new System.EventHandler(this.btnSalesPersonFilter_Click);
            this.ResumeLayout(false);
		}
		#endregion

    }
    //*******************************************************
    /// <summary>
    /// Return Type Filter
    /// </summary>
    //*******************************************************
    public class btnReturnType : BrironexControls.BrironexButton
    {
        /// <summary>
        /// Holds the XML of the chosen return types, reset to null on each click.
        /// </summary>
        public string strFilterReturnType;
        /// <summary>
        /// Created empty so SetDataset can tell by its table count whether the fixed list has been
        /// built yet.
        /// </summary>
        DataSet dsReturnType = new DataSet();
        public DataTable dtFilter;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Same ref flag as in the sales person button; here it only decides whether SetDataset is
        /// called, and SetDataset does nothing after its first run.
        /// </summary>
        bool IsRefreshList = true;       
        public DataSet dsFilterXml = new DataSet();


        //*******************************************************
        /// <summary>
        /// Constructor
        /// </summary>
        //******************************************************* 
        public btnReturnType()
        {
            InitializeComponent();
        }
        
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);  
        }

        private void btnReturnType_Click(object sender, EventArgs e)
        {
            // Unlike SetFilter above, there is no empty-list branch, because SetDataset always
            // adds five rows before FilterData runs.
            strFilterReturnType = null;
            if (IsRefreshList == true)
            {
                SetDataset();
            };

            string[,] strCols = { { "ReturnType", "ReturnType", "200" } };
            // "PKID" is the key column that SetDataset fills from objReturnTypes.
            dsFilterXml = UIGeneral.FilterData(dsReturnType, strCols, ref IsRefreshList, "ReturnType", "PKID");
            if (dsFilterXml.Tables[0].Rows.Count > 0)
            {
                strFilterReturnType = dsFilterXml.GetXml();
            }
            // dtFilter is what btnReturnTypeHost.GetSelectedValues returns; it stays null until
            // the first click.
            dtFilter = dsFilterXml.Tables[0];
        
        }

        void SetDataset()
        {
            // The guard stops a second set of five rows from being added when IsRefreshList is
            // true again on a later click.
            if (dsReturnType.Tables.Count == 0)
            {
                DataTable dtReturn = new DataTable();
                dtReturn.TableName = "ReturnType";
                dtReturn.Columns.Add("ReturnType", typeof(string));
                dtReturn.Columns.Add("PKID", typeof(Int64));
                dsReturnType.Tables.Add(dtReturn);

                DataRow dr = dsReturnType.Tables[0].NewRow();
                // Each row's key comes from SystemClass.General.objReturnTypes and its label is
                // fixed text, so the keys follow that object while the labels do not.
                dr["PKID"] = SystemClass.General.objReturnTypes.ExpiryID;
                dr["ReturnType"] = "Expiry";
                dsReturnType.Tables[0].Rows.Add(dr);

                DataRow shelf = dsReturnType.Tables[0].NewRow();
                shelf["PKID"] = SystemClass.General.objReturnTypes.ShelfExpiryID;
                shelf["ReturnType"] = "Shelf Expiry";
                dsReturnType.Tables[0].Rows.Add(shelf);

                DataRow dm = dsReturnType.Tables[0].NewRow();
                dm["PKID"] = SystemClass.General.objReturnTypes.DamagedID;
                dm["ReturnType"] = "Damaged";
                dsReturnType.Tables[0].Rows.Add(dm);

                DataRow Output = dsReturnType.Tables[0].NewRow();
                Output["PKID"] = SystemClass.General.objReturnTypes.SaleableID;
                Output["ReturnType"] = "Saleable";
                dsReturnType.Tables[0].Rows.Add(Output);

                DataRow Received_Short = dsReturnType.Tables[0].NewRow();
                Received_Short["PKID"] = SystemClass.General.objReturnTypes.RecdShortID;
                Received_Short["ReturnType"] = "Received Short";
                dsReturnType.Tables[0].Rows.Add(Received_Short);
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Click += new System.EventHandler(this.btnReturnType_Click);
        }
        #endregion

    }

    /// <summary>
    /// Wraps a btnReferBySales for host-based forms; everything it exposes is read from that
    /// control through a cast.
    /// </summary>
    public class btnReferBySalesHost : BrironexControls.BrironexButtonHost
    {
        private System.ComponentModel.IContainer components = null;

        public btnReferBySalesHost(string Name, string Text, bool Visible)
            : base(new btnReferBySales())
        {
            SetProperties(Name, Text, Visible);
        }

        /// <summary>
        /// Only ControlWidth is applied to this host; the host is always made visible.
        /// </summary>
        public btnReferBySalesHost(string Name, string Text, int LabelWidth,int ControlWidth)
            : base(new btnReferBySales())
        {
            SetProperties(Name, Text, true);
            this.Width = ControlWidth;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public override Object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            // Returns a one-element array holding the wrapped button's dtFilter, which callers
            // unpack by position.
            return new Object[] { ((btnReferBySales)Control).dtFilter };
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }


    public class btnReturnTypeHost : BrironexControls.BrironexButtonHost
    {
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The parameterless form uses the fixed name "btnReturnType" and caption "Return Type".
        /// </summary>
        public btnReturnTypeHost()
            : base(new btnReturnType())
        {
            SetProperties("btnReturnType", "Return Type", true);
        }

        public btnReturnTypeHost(string Name, string Text, bool Visible)
            : base(new btnReturnType())
        {
            SetProperties(Name, Text, Visible);
        }


        public btnReturnTypeHost(string Name, string Text, int LabelWidth, int ControlWidth)
            : base(new btnReturnType())
        {
            SetProperties(Name, Text, true);
            this.Width = ControlWidth;
        }

        /// <summary>
        /// Forwards to the wrapped button so forms can read or clear the XML without casting
        /// Control.
        /// </summary>
        public string strFilterReturnType
        {
            get { return ((btnReturnType)Control).strFilterReturnType; }
            set { ((btnReturnType)Control).strFilterReturnType = value;  }
        }


        public override Object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            // The array holds the button's DataTable, which is null if the button was never
            // clicked.
            return new Object[] { ((btnReturnType)Control).dtFilter };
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }

	

    //*******************************************************
    /// <summary>
    /// Role Filter
    /// </summary>
    //*******************************************************
    public class btnRole : BrironexControls.BrironexButton
    {
        /// <summary>
        /// Role list with a leading CheckIt column; it is null after a cancelled dialog, which
        /// makes AddData reload it.
        /// </summary>
        public DataSet dsRole;
        public string strFilterRole = "";
        /// <summary>
        /// When set before the first load, AddData adds a checked "Default For All Users" row with
        /// PKID -1, and the dialog's TextVisible is turned on.
        /// </summary>
        public bool AddDefault;
        /// <summary>
        /// Set to true when the user cancels the role dialog.
        /// </summary>
        public bool IsCancel;

        private System.ComponentModel.IContainer components = null;

        public btnRole()
        {
            InitializeComponent();
            // dsRole is still null here, so this call leaves strFilterRole as its initial empty
            // string.
            SetRoleFilter();
            this.Click += new System.EventHandler(this.btnRoleFilter_Click);
        }
        public btnRole(System.ComponentModel.IContainer container, int x, int y, int width, int height, int TabIndex, bool TabStop, string Text, string Name)
        {
            InitializeComponent();
            SetButtonProperty(container, x, y, width, height, TabIndex, TabStop, Text, Name);
            SetRoleFilter();
            // This constructor attaches the click handler, as the parameterless constructor
            // used by btnRoleHost also does.
            this.Click += new System.EventHandler(this.btnRoleFilter_Click);
        }
        private void btnRoleFilter_Click(object sender, EventArgs e)
        {
            GetRoleFilter();
        }

        /// <summary>
        /// Loads roles if needed, shows the multi-selection dialog, and then rebuilds strFilterRole
        /// from the checked rows, or clears it on cancel.
        /// </summary>
        public void GetRoleFilter()
        {
            AddData();
            if (dsRole.Tables.Count > 0 && dsRole.Tables[0].Rows.Count > 0)
            {
                string[,] MyDataColumn = { { "RoleName", "RoleName", "200" } };
                // frmMultiSelectionBase.dsList is static and shared, so its rows are cleared
                // before this dialog opens; the selection read back afterwards then holds only
                // this dialog's rows.
                if (frmMultiSelectionBase.dsList != null)
                    if (frmMultiSelectionBase.dsList.Tables.Count > 0)
                        if (frmMultiSelectionBase.dsList.Tables.Count > 0)
                            frmMultiSelectionBase.dsList.Tables[0].Rows.Clear();
                frmMultiSelectionBase FrmMultiSelection = new frmMultiSelectionBase(dsRole, MyDataColumn, "Role", 270, 300, new Point(115, 130), true);
                if (AddDefault == true)
                {
                    FrmMultiSelection.TextVisible = true;
                }
                FrmMultiSelection.ShowDialog(this);
                if (!FrmMultiSelection.IsCancel)
                {
                    // Copy() detaches dsRole from the static dsList, which a later dialog would
                    // otherwise clear under it.
                    dsRole = frmMultiSelectionBase.dsList.Copy();
                    SetRoleFilter();
                }
                else
                {
                    // On cancel the selection is dropped entirely, so the next click reloads the
                    // roles through AddData with nothing checked.
                    strFilterRole = "";
                    dsRole = null;
                    IsCancel = true;
                }
                FrmMultiSelection.Dispose();
            }
        }

        public void AddData()
        {
            // Reloads only when there is no usable role data, so the checks made in an earlier
            // dialog survive between clicks.
            if (dsRole == null || dsRole.Tables.Count == 0 || dsRole.Tables[0].Rows.Count == 0)
            {
                wsRoleMaster RoleMaster = new wsRoleMaster();
                // dsRole takes the DataSet reference before wsGetData runs, so the rows read below
                // are whatever that call puts into the same object.
                dsRole = RoleMaster.dsRoleList;
                RoleMaster.wsGetData("", 0);
                
                // Adds a boolean column that SetRoleFilter reads to find the selected roles; new
                // rows start without a value in it.
                dsRole.Tables[0].Columns.Add("CheckIt", typeof(System.Boolean));
                // The column just added is the last one, so this moves it to position 0.
                dsRole.Tables[0].Columns[dsRole.Tables[0].Columns.Count - 1].SetOrdinal(0);
                if (AddDefault == true)
                {
                    DataRow dr = dsRole.Tables[0].NewRow();
                    dr["PKID"] = -1;
                    dr["RoleName"] = "Default For All Users";
                    dr["CheckIt"] = true;
                    dsRole.Tables[0].Rows.InsertAt(dr, 0);
                }
            }
        }

        public void SetRoleFilter()
        {
            SetRoleFilter(false);
        }

        /// <summary>
        /// With IsAll true every row is taken whether checked or not; the parameterless overload
        /// passes false.
        /// </summary>
        public void SetRoleFilter(bool IsAll)
        {
            if (dsRole != null && dsRole.Tables.Count > 0)
            {
                strFilterRole = "";
                for (int Counter = 0; Counter < dsRole.Tables[0].Rows.Count; Counter++)
                {
                    // Rows count when CheckIt converts to true or when IsAll is set.
                    if (GeneralClass.BrironexConvert.ToBoolean(dsRole.Tables[0].Rows[Counter]["CheckIt"]) || IsAll)
                    {
                        // Each PKID is padded on the right to 12 characters, so with PKIDs 3 and
                        // 15 checked the string becomes ",3" plus 11 spaces, then ",15" plus 10
                        // spaces.
                        strFilterRole += "," + dsRole.Tables[0].Rows[Counter]["PKID"].ToString().PadRight(12, ' ');
                    }
                }
            }
            if (strFilterRole != "")
            {
                // Drops the leading comma, so the example gives "3" plus 11 spaces, then ",15"
                // plus 10 spaces.
                strFilterRole = strFilterRole.Substring(1, strFilterRole.Length - 1);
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
	

    /// <summary>
    /// Wraps a btnRole for host-based forms and exposes its role data and options as properties.
    /// </summary>
    public class btnRoleHost : BrironexControls.BrironexButtonHost
    {
        private System.ComponentModel.IContainer components = null;

        public btnRoleHost(string Name, string Text, bool Visible)
            : base(new btnRole())
        {
            SetProperties(Name, Text, Visible);
        }

        public btnRoleHost(string Name, string Text, int LabelWidth,int ControlWidth)
            : base(new btnRole())
        {
            SetProperties(Name, Text, true);
            this.Width = ControlWidth;
        }

        /// <summary>
        /// Lets a form preload or read the role DataSet; a preset set with CheckIt values keeps
        /// AddData from reloading it.
        /// </summary>
        public DataSet dsRole
        {
            get { return ((btnRole)Control).dsRole; }
            set { ((btnRole)Control).dsRole = value; }
        }
        public bool AddDefault
        {
            get { return ((btnRole)Control).AddDefault; }
            set { ((btnRole)Control).AddDefault = value; }
        }
        public string strFilterRole
        {
            get { return ((btnRole)Control).strFilterRole; }
            set { ((btnRole)Control).strFilterRole = value; }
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
	
}
