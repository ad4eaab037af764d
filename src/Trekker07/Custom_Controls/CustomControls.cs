/*
 * Four drop-down lists built on BrironexDropDown. Two of them fill a DataTable in memory when
 * SetDropDown runs: ddFormula lists formula bases and ddLineType lists header, detail and footer
 * codes. The other two, ddGenericSchedule and ddLocality, use SetddProperties to point the base
 * class at a web-service object and its list table, so their rows come from that service.
 * ddLocality also overrides SetData to page through records, and it narrows them to one area when
 * FKAreaID is set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BaseForms;
using wsTrekkerWinServices;
using C1.Win.C1TrueDBGrid;
using BrironexDataControls;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Summary description for ddFormula.
    /// </summary>
    public class ddFormula : BrironexDropDown
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the formula table once it is built. Because AddItems checks Tables.Count first,
        /// the table is made only once per control and then reused by every later SetDropDown call.
        /// </summary>
        BrironexDataSet dsFormula = new BrironexDataSet();

        public ddFormula()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            this.Name = "ddFormula";
            this.Size = new System.Drawing.Size(124, 118);
        }

        private void AddItems()
        {
            // Without this check, a second SetDropDown call would add another table, while
            // SetDropDown always binds to Tables[0].
            if (dsFormula.Tables.Count == 0)
            {
                BrironexDataTable dt = new BrironexDataTable();
                dt.TableName = "Formula";
                dt.Columns.Add("FormulaDef");
                dt.Columns.Add("Formula");
                DataRow dr;
                dr = dt.NewRow();
                dr = dt.NewRow();
                dr["FormulaDef"] = "% of Basic"; ;
                // The column was added by name only, so its type is string and the enum number is
                // stored as text; ValueMember values are therefore strings such as the digits of
                // the enum.
                dr["Formula"] = (int)enmFormulaBasis.Basic;
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                // The caption is read from the system definition when the table is first built, so
                // a later change to the home currency name is not shown on this control.
                dr["FormulaDef"] = SystemClass.General.objSystemDef.HomeCurrencyName;
                dr["Formula"] = (int)enmFormulaBasis.HomeCurrency;
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["FormulaDef"] = "% of Gross";
                dr["Formula"] = (int)enmFormulaBasis.Gross;
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["FormulaDef"] = "% of CTC";
                dr["Formula"] = (int)enmFormulaBasis.CTC;
                dt.Rows.Add(dr);

                dsFormula.Tables.Add(dt);
            }
        }

        public override void SetDropDown()
        {
            AddItems();
            base.DataSource = dsFormula.Tables[0];
            base.ColumnCaptionHeight = -1;
            // Hides the code column, so the list shows only the captions while the codes still act
            // as values.
            base.DisplayColumns["Formula"].Visible = false;
            this.DisplayMember = "FormulaDef";
            this.ValueMember = "Formula";
            ValueTranslate = true;
            FillOnKeyPress = false;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
    /// Summary description for ddGenericSchedule.
    /// </summary>
    public class ddGenericSchedule : BrironexDropDown
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        wsGenericScheduleMaster objwsGenericScheduleMaster;
        private System.ComponentModel.IContainer components = null;

        public ddGenericSchedule()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            this.Name = "ddGenericSchedule";
            this.Size = new System.Drawing.Size(300, 118);
        }

        #region "Methods"
        /// <summary>
        /// Sets up the base-class fields that drive the service-backed list. The list table comes
        /// from the service dataset, the text shown is the service's unique column, and the stored
        /// value is PKID.
        /// </summary>
        public override void SetddProperties()
        {
            // The menu item enum is stored as an int in Tag, and FormInfo holds the full type name
            // of the form as a string.
            this.Tag = (int)enmMenuitem.GenericSchMaster;
            FormInfo = "Trekker07.Inventory.frmGenericScheduleMaster";

            objwsGenericScheduleMaster = new wsGenericScheduleMaster();
            // objwsBase and objwsGenericScheduleMaster refer to one instance, so data that the
            // base class loads through objwsBase appears in dtList.
            objwsBase = objwsGenericScheduleMaster;          
            dtList = objwsGenericScheduleMaster.dsGenericScheduleList.Generic_Mas;
            UniqueColumn = objwsGenericScheduleMaster.UniqueColumn;
            DisplayMem = UniqueColumn;
            ValueMem = "PKID";
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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

        #endregion
    }

    #region LineType Drop Down
    /// <summary>
    /// Summary description for ddLineType.
    /// </summary>
    public class ddLineType : BrironexDropDown
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ddLineType()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            this.Size = new System.Drawing.Size(150, 100);
        }

        #region Methods
        public override void SetDropDown()
        {
            // A new table is built on every SetDropDown call, so values bound earlier are
            // replaced, not added to.
            DataTable dt = new DataTable();
            dt.Columns.Add("LineTypeChar");
            dt.Columns.Add("LineType");
            // This row is only a buffer. Rows.Add(ItemArray) adds a new row holding a copy of its
            // current values, so dr can be overwritten for the next entry. dr itself is never
            // added to the table.
            DataRow dr = dt.NewRow();
            dr["LineTypeChar"] = "H";
            dr["LineType"] = "Header";
            dt.Rows.Add(dr.ItemArray);
            dr["LineTypeChar"] = "T";
            dr["LineType"] = "Detail";
            dt.Rows.Add(dr.ItemArray);
            dr["LineTypeChar"] = "F";
            dr["LineType"] = "Footer";
            dt.Rows.Add(dr.ItemArray);

            DataSource = dt;
            // Columns[1] (LineType) holds the shown text and Columns[0] (LineTypeChar) holds the
            // stored code: "H", "T" or "F".
            DisplayMember = dt.Columns[1].ToString();
            ValueMember = dt.Columns[0].ToString();
            DisplayColumns[0].Visible = false;
            ValueTranslate = true;
            ExtendRightColumn = true;            
            FillOnKeyPress = false;
        }
        #endregion
    
    #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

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
    #endregion

    #region "Locality"
    /// <summary>
    /// Summary description for ddLocality.
    /// </summary>
    public class ddLocality : BrironexDropDown
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        wsLocality objwsLocality;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// When this is greater than 0, SetData asks the service only for localities in that area.
        /// At 0 or below, all localities are fetched.
        /// </summary>
        public long FKAreaID = 0;

        public ddLocality()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            this.Name = "ddLocality";
            this.Size = new System.Drawing.Size(124, 118);
        }

        #region "Methods"
        public override void SetddProperties()
        {
            this.Tag = (int)enmMenuitem.LocalityMaster;
            FormInfo = "Trekker07.CommonUI.LocalityMaster";

            objwsLocality = new wsLocality();
            objwsBase = objwsLocality;
            dtList = objwsLocality.dsLocalityList.Locality_Mas;
            UniqueColumn = objwsLocality.UniqueColumn;
            DisplayMem = UniqueColumn;
            // Unlike ddGenericSchedule, both the shown text and the stored value are the unique
            // column, so no PKID is kept.
            ValueMem = UniqueColumn;
        }

        /// <summary>
        /// Works out how many records to request and then calls the service with the typed Prefix.
        /// With ResetRecordCount set, RecordCount is set to Count; otherwise Count is added to it.
        /// For example, with Count 20 a reset gives 20 and the next call without a reset gives 40.
        /// </summary>
        public override void SetData()
        {
            if (ResetRecordCount)
            {
                RecordCount = Count;
            }
            else
            {
                RecordCount = RecordCount + Count;
            }
            // objwsBase is set only by SetddProperties; if SetddProperties has not run, no service
            // call is made and the counter still changes.
            if (objwsBase != null)
            {
                if (FKAreaID > 0)
                {
                    // The filtered call takes the same prefix and record count, plus the area key.
                    objwsLocality.wsGetLocalityData(Prefix, RecordCount, FKAreaID);
                }
                else
                {
                    objwsLocality.wsGetData(Prefix, RecordCount);
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            C1.Win.C1TrueDBGrid.Style style1 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style2 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style3 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style4 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style5 = new C1.Win.C1TrueDBGrid.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Custom_Controls.ddLocality));
            C1.Win.C1TrueDBGrid.Style style6 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style7 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style8 = new C1.Win.C1TrueDBGrid.Style();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ddLocality
            // 
            this.CaptionStyle = style1;
            this.EvenRowStyle = style2;
            this.FooterStyle = style3;
            this.HeadingStyle = style4;
            this.HighLightRowStyle = style5;
            this.Images.Add(((System.Drawing.Image)(resources.GetObject("$this.Images"))));
            this.OddRowStyle = style6;
            this.RecordSelectorStyle = style7;
            this.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.Single;
            this.Style = style8;
            this.PropBag = resources.GetString("$this.PropBag");
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
    #endregion
}
