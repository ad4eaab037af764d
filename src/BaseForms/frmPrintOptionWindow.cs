/*
 * Edits one of several layouts in a dialog and hands the choices back through public flags and
 * tables. Each constructor picks a mode: a ribbon tree built from a saved XML layout and the
 * global rights table, a grid of column settings for list, purchase or header layouts, or a report
 * column grid with up to three user-defined calculated columns. Every grid mode binds the shared
 * dtColList, and the buttons only commit pending edits and set IsSave, SetAsDefault, IsRestore or
 * IsCustom before closing. After the dialog closes, the caller reads those flags and then calls
 * GetMyTable to keep or roll back the edits, or reads dsRibbonLayout, ExpressionList and
 * strFilterRole.
 */
using System;
using System.Data;
using SystemClass;
using System.Windows.Forms;
using Trekker07.Custom_Controls;
using Trekker07.Utilities;
using System.Drawing;
using C1.Win.C1TrueDBGrid;
using Trekker07.Windows_Classes;
using Control = System.Windows.Forms.Control;
using Version = Trekker07.Windows_Classes.Version;
using System.IO;
using GeneralClass;
using Trekker07.Class_Files;

namespace BaseForms
{
    public partial class frmPrintOptionWindow : BrironexForm
    {
        /// <summary>
        /// When true, the AllowFocus and Locked columns take part in select-all, and the purchase
        /// layout shows them.
        /// </summary>
        private bool IsAllowFocus;
        /// <summary>
        /// Set only by the Save and Set For All Users buttons; GetMyTable reads it to choose
        /// between AcceptChanges and RejectChanges.
        /// </summary>
        private bool AcceptChanges;
        /// <summary>
        /// True only for the report constructor; it widens the form, keeps the user-defined column
        /// group visible and makes Save validate that group.
        /// </summary>
        private bool FromReport;
        /// <summary>
        /// Public result flags the caller reads after the dialog closes; Cancel leaves all of them
        /// false.
        /// </summary>
        public bool IsRestore;
        public bool IsSave;
        public bool IsCustom;
        public bool SetAsDefault;
        /// <summary>
        /// The one table every grid mode binds to. In ribbon mode it starts as this empty table and
        /// gets its columns in SetRibbonLayout.
        /// </summary>
        DataTable dtColList = new DataTable();
        /// <summary>
        /// Three slots, one per user-defined column row; GetudfColumns clears them and fills only
        /// the rows that have a caption.
        /// </summary>
        public string[][] ExpressionList = new string[3][];
        /// <summary>
        /// Filled from the role picker by Set For All Users and Restore Custom Default.
        /// </summary>
        public string strFilterRole = "";

        /// <summary>
        /// Ribbon mode. RibbonLayoutXML must be stored before SetRibbonLayout runs, because that
        /// method parses it; FormID is converted to Int64 to select the matching entry in the form
        /// combo.
        /// </summary>
        public frmPrintOptionWindow(string RibbonLayoutXML, string FormID)
        {
            InitializeComponent();
            this.RibbonLayoutXML = RibbonLayoutXML;
            cboUserDefineForm.SetDropDown();
            cboUserDefineForm.SelectedValue = GeneralClass.BrironexConvert.ToInt64(FormID);
            cboUserDefineForm.Visible = true;
            lblUserDefineForm.Visible = true;
            SetRibbonLayout();
        }

        /// <summary>
        /// List layout mode. Calling AcceptChanges here marks the caller's current values as the
        /// baseline, so RejectChanges in GetMyTable undoes only the edits made in this dialog.
        /// </summary>
        public frmPrintOptionWindow(DataTable dtList)
        {
            InitializeComponent();
            dtColList = dtList;
            dtColList.AcceptChanges();
            this.Text = "Set Grid Layout";
            SetListBox();
            dgColumnOption.IsFilter = false;
            dgColumnOption.AllowAddNew = false;
            dgColumnOption.FilterBar = true;
            dgColumnOption.FilterActive = true;
            dgColumnOption.AllowFilter = true;
        }

        /// <summary>
        /// Report mode. This table is not accepted first, so a later RejectChanges falls back to
        /// whatever state the caller last accepted. The column combos are given the table in
        /// SetColumnList before SetudfColumns loads the saved expressions into them.
        /// </summary>
        public frmPrintOptionWindow(DataTable ColumnList, DataSet udfColumnList, bool FromReport)
        {
            InitializeComponent();
            dtColList = ColumnList;
            this.Text = "Set Grid Layout";
            this.FromReport = FromReport;
            SetColumnList();
            SetudfColumns(udfColumnList);
        }

        /// <summary>
        /// Purchase layout mode. IsAllowFocus has to be set before SetGridPurchase, which reads it
        /// to show or hide the AllowFocus and Locked columns.
        /// </summary>
        public frmPrintOptionWindow(DataTable dtList, bool IsAllowFocusColumn, bool IsPurchase, bool IsUserDefOption)
        {
            InitializeComponent();
            dtColList = dtList;
            dtColList.AcceptChanges();
            IsAllowFocus = IsAllowFocusColumn;
            SetGridPurchase();
            this.Text = "Set Grid Layout";
            cboUserDefineForm.SetDropDown();
            cboUserDefineForm.Visible = IsUserDefOption;
            lblUserDefineForm.Visible = IsUserDefOption;
            cboUserDefineForm.Width = 120;

            dgColumnOption.AllowAddNew = false;

            dgColumnOption.IsFilter = false;
            dgColumnOption.FilterBar = true;
            dgColumnOption.FilterActive = true;
            dgColumnOption.AllowFilter = true;

            dgColumnOption.Focus();
        }

        /// <summary>
        /// Header layout mode. IsAllowFocus is set after SetGridHeader, so here it only affects
        /// select-all and leaves the grid's column visibility alone.
        /// </summary>
        public frmPrintOptionWindow(DataTable dtList, string Text)
        {
            InitializeComponent();
            dtColList = dtList;
            dtColList.AcceptChanges();
            SetGridHeader();
            this.Text = "Set Header Layout";
            cboUserDefineForm.Width = 120;

            dgColumnOption.AllowAddNew = false;

            dgColumnOption.IsFilter = false;
            dgColumnOption.FilterBar = true;
            dgColumnOption.FilterActive = true;
            dgColumnOption.AllowFilter = true;
            IsAllowFocus = true;
        }

        /// <summary>
        /// Runs once the form is on screen, so its sizes override the designer layout. Outside
        /// report mode the user-defined group is hidden and the save group moves up to 385, into
        /// the space the group used.
        /// </summary>
        private void frmPrintOptionWindow_Shown(object sender, EventArgs e)
        {
            dgColumnOption.Focus();
            if (FromReport)
            {
                ClientSize = new Size(450, 610);
                dgColumnOption.Size = new Size(450, 345);
            }
            else
            {
                ClientSize = new Size(340, 490);
                dgColumnOption.Size = new Size(350, 345);
                gbUDFColumns.Visible = false;
                gbSave.Location = new Point(5, 385);
            }

            dgColumnOption.HeadingStyle.BackColor = Color.LightGray;

            // Only administrators can save layouts for all users or restore the custom default;
            // other users get these two buttons disabled.
            btnSetAsDefault.Enabled = btnRestoreCustom.Enabled = SystemClass.General.objSystemDef.IsAdmin;
        }

        #region Ribbon
        /// <summary>
        /// After SetRibbonLayout it holds dtColList as its only table, with one row per tab (Root
        /// 0) and one row per button (Root 1 and up).
        /// </summary>
        public DataSet dsRibbonLayout = new DataSet();
        DataSet dsRibbonLayoutXML = new DataSet();

        public string RibbonLayoutXML = "";
        /// <summary>
        /// Stays true unless the saved XML parses to a first table with at least one row; while it
        /// is true, no saved selections are applied.
        /// </summary>
        bool IsDefault = true;

        /// <summary>
        /// Builds the ribbon table: the optional View tab, six fixed tabs, then buttons from the
        /// rights table, each with its saved Selected state. It then mirrors the rows into a
        /// two-level checkbox tree.
        /// </summary>
        private void SetRibbonLayout()
        {
            chkSelectAll.Visible = false;
            dgColumnOption.Visible = false;
            tvRibbon.Visible = true;

            this.Text = "Ribbon Layout";

            // An empty or all-digit string is not parsed as XML, so the layout stays at its
            // defaults.
            if (RibbonLayoutXML != string.Empty && !SystemClass.General.IsDigit(RibbonLayoutXML))
            {
                // The string is encoded as UTF-16 bytes and rewound to position 0 so that ReadXml
                // reads it from the start.
                MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(RibbonLayoutXML));
                stream.Position = 0;
                dsRibbonLayoutXML.ReadXml(stream);
                if (dsRibbonLayoutXML.Tables.Count > 0 && dsRibbonLayoutXML.Tables[0].Rows.Count > 0)
                {
                    IsDefault = false;
                }
            }
            // Root tells tabs from buttons: 0 marks a tab row, and 1, 2, 3 and so on give a
            // button's order within its tab.
            dtColList.Columns.Add("RibbonTab", typeof(string));
            dtColList.Columns.Add("RibbonButton", typeof(string));
            dtColList.Columns.Add("Selected", typeof(bool));
            dtColList.Columns.Add("Tag", typeof(object));
            dtColList.Columns.Add("Root", typeof(int));
            dtColList.Columns["Selected"].DefaultValue = false;
            dtColList.TableName = "RibbonLayout";

            // Short-circuit order matters: Tables[0] is only touched once IsDefault is false,
            // which guarantees that the table exists. The View tab and its Print Unsaved button
            // appear only when the saved layout already has a View tab row.
            if (!IsDefault && dsRibbonLayoutXML.Tables[0].Select("Root=0 And RibbonTab='View'").Length > 0)
            {
                DataRow drView = dtColList.NewRow();
                drView["RibbonTab"] = "View";
                drView["RibbonButton"] = "";
                drView["Selected"] = false;
                drView["Tag"] = 0;
                drView["Root"] = 0;
                dtColList.Rows.Add(drView);
                SetRootTab(IsDefault, drView, "View");

                drView = dtColList.NewRow();
                drView["RibbonTab"] = "View";
                drView["RibbonButton"] = "Print Unsaved";
                drView["Selected"] = false;
                drView["Tag"] = 0;
                drView["Root"] = 1;
                dtColList.Rows.Add(drView);
                // Print Unsaved takes its state from the first saved row with that button text,
                // whichever tab that row is under.
                DataRow[] ViewRow = dsRibbonLayoutXML.Tables[0].Select("RibbonButton='Print Unsaved'");
                if (ViewRow.Length > 0)
                {
                    drView["Selected"] = ViewRow[0]["Selected"];
                }
            }

            DataRow dr = dtColList.NewRow();
            dr["RibbonTab"] = "History";
            dr["RibbonButton"] = "";
            dr["Selected"] = false;
            dr["Tag"] = 0;
            dr["Root"] = 0;
            dtColList.Rows.Add(dr);
            SetRootTab(IsDefault, dr, "History");

            dr = dtColList.NewRow();
            dr["RibbonTab"] = "Review";
            dr["RibbonButton"] = "";
            dr["Selected"] = false;
            dr["Tag"] = 0;
            dr["Root"] = 0;
            dtColList.Rows.Add(dr);
            SetRootTab(IsDefault, dr, "Review");

            dr = dtColList.NewRow();
            dr["RibbonTab"] = "Reference";
            dr["RibbonButton"] = "";
            dr["Selected"] = false;
            dr["Tag"] = 0;
            dr["Root"] = 0;
            dtColList.Rows.Add(dr);
            SetRootTab(IsDefault, dr, "Reference");

            dr = dtColList.NewRow();
            dr["RibbonTab"] = "Options";
            dr["RibbonButton"] = "";
            dr["Selected"] = false;
            dr["Tag"] = 0;
            dr["Root"] = 0;
            dtColList.Rows.Add(dr);
            SetRootTab(IsDefault, dr, "Options");

            dr = dtColList.NewRow();
            dr["RibbonTab"] = "Reports";
            dr["RibbonButton"] = "";
            dr["Selected"] = false;
            dr["Tag"] = 0;
            dr["Root"] = 0;
            dtColList.Rows.Add(dr);
            SetRootTab(IsDefault, dr, "Reports");

            dr = dtColList.NewRow();
            dr["RibbonTab"] = "Masters";
            dr["RibbonButton"] = "";
            dr["Selected"] = false;
            dr["Tag"] = 0;
            dr["Root"] = 0;
            dtColList.Rows.Add(dr);
            SetRootTab(IsDefault, dr, "Masters");

            // Options, Reports and Masters get their buttons from the rights table, chosen by the
            // first letter of RptParam; History and Review get no button rows here.
            AddNodes('O', "Options"); //Options
            AddNodes('R', "Reports"); //Reports
            AddNodes('M', "Masters"); //Masters

            dsRibbonLayout.Tables.Add(dtColList);

            tvRibbon.Nodes.Clear();
            tvRibbon.CheckBoxes = true;
            // Tab rows are read in insertion order and added to an empty tree, so drR[i] always
            // matches tvRibbon.Nodes[i], and the child index j likewise matches drRS[j].
            DataRow[] drR = dsRibbonLayout.Tables[0].Select("Root = 0");
            for (int i = 0; i < drR.Length; i++)
            {
                string RTab = GeneralClass.BrironexConvert.ToString(drR[i]["RibbonTab"]);
                tvRibbon.Nodes.Add(RTab);
                tvRibbon.Nodes[i].Checked = GeneralClass.BrironexConvert.ToBoolean(drR[i]["Selected"]);
                // Tab rows carry an empty RibbonButton, so this filter returns only the button
                // rows of tab RTab.
                DataRow[] drRS = dsRibbonLayout.Tables[0].Select("RibbonButton <> '' And RibbonTab ='" + RTab + "'");
                for (int j = 0; j < drRS.Length; j++)
                {
                    tvRibbon.Nodes[i].Nodes.Add(drRS[j]["RibbonButton"].ToString());
                    tvRibbon.Nodes[i].Nodes[j].Checked = GeneralClass.BrironexConvert.ToBoolean(drRS[j]["Selected"]);
                    // A checked tab is expanded only when it has at least one button, because this
                    // check runs inside the button loop.
                    if (tvRibbon.Nodes[i].Checked)
                        tvRibbon.Nodes[i].Expand();
                }
            }
        }

        /// <summary>
        /// Adds one button row for every rights row whose RptParam starts with RootFlag. Substring
        /// in a DataColumn expression is 1-based, so (RptParam,1,1) is the first character; for
        /// example, 'R' picks rights such as "R…" for the Reports tab.
        /// </summary>
        private void AddNodes(char RootFlag, string RibbonTab)
        {
            DataRow[] dr = SystemClass.General.gbldsRights.Tables[0].Select("Substring(RptParam,1,1)='" + RootFlag + "'");
            // Starts at 1 so no button row ever has Root 0 and shows up as a tab in the "Root = 0"
            // query.
            int Count = 1;
            foreach (DataRow drr in dr)
            {
                DataRow Row = dtColList.NewRow();
                Row["RibbonTab"] = RibbonTab; //Options
                Row["RibbonButton"] = drr["RightDesc"];
                Row["Selected"] = false;
                // FKFormID is stored in Tag and is the key used to match a button against the
                // saved layout, so a button keeps its state even if its description changes.
                Row["Tag"] = drr["FKFormID"];
                Row["Root"] = Count;
                dtColList.Rows.Add(Row);
                if (!IsDefault)
                {
                    DataRow[] drRow = dsRibbonLayoutXML.Tables[0].Select("Tag='" + drr["FKFormID"] + "'");
                    if (drRow.Length > 0)
                        Row["Selected"] = drRow[0]["Selected"];
                }
                Count += 1;
            }
        }

        /// <summary>
        /// Copies the saved Selected value of a tab onto its new row. The parameter hides the field
        /// of the same name, so callers pass the flag in.
        /// </summary>
        private void SetRootTab(bool IsDefault, DataRow dr, string RibbonTab)
        {
            if (!IsDefault)
            {
                DataRow[] drHistory = dsRibbonLayoutXML.Tables[0].Select("Root=0 And RibbonTab='" + RibbonTab + "'");
                if (drHistory.Length > 0)
                {
                    dr["Selected"] = drHistory[0]["Selected"];
                }
            }
        }

        /// <summary>
        /// Reacts only to a check, never to an uncheck. Checking a tab with buttons expands it and,
        /// if none of its buttons is checked, checks all of them; checking a button checks its tab.
        /// For example, checking Reports while its three buttons are clear ticks all three, but if
        /// one was already ticked only the tab changes.
        /// </summary>
        private void tvRibbon_AfterCheck(object sender, TreeViewEventArgs e)
        {
            bool IsTabSelected = false;
            if (e.Node.Checked)
            {
                int Count = e.Node.GetNodeCount(false);
                if (Count > 0)
                {
                    if (!e.Node.IsExpanded)
                        e.Node.Expand();
                    for (int i = 0; i < Count; i++)
                    {
                        if (e.Node.Nodes[i].Checked)
                            IsTabSelected = true;
                    }
                    if (!IsTabSelected)
                    {
                        for (int i = 0; i < Count; i++)
                        {
                            // Each child check fires this handler again for the child, which
                            // re-checks an already checked parent and so stops there.
                            e.Node.Nodes[i].Checked = true;
                        }
                    }
                }
                else
                {
                    if (e.Node.Parent != null)
                        e.Node.Parent.Checked = true;
                }
            }
        }

        /// <summary>
        /// Writes the tree's check states back into dsRibbonLayout, the table the caller reads.
        /// Quotes are doubled so names with apostrophes stay valid in the filter. Every node text
        /// is expected to match a row, and buttons are matched by text alone, so the first row with
        /// that text gets the state.
        /// </summary>
        private void SaveRibbonSelection()
        {
            foreach (TreeNode TabNode in tvRibbon.Nodes)
            {
                dsRibbonLayout.Tables[0].Select("RibbonTab='" + TabNode.Text.Replace("'", "''") + "'")[0]["Selected"] = TabNode.Checked;
                foreach (TreeNode ButtonNode in TabNode.Nodes)
                {
                    dsRibbonLayout.Tables[0].Select("RibbonButton='" + ButtonNode.Text.Replace("'", "''") + "'")[0]["Selected"] = ButtonNode.Checked;
                }
            }
        }
        #endregion Ribbon

        #region UDF

        /// <summary>
        /// Fills at most the first three rows of the saved expression table into the three
        /// caption/column/function rows; any further rows are counted but ignored. Each combo's
        /// dropdown is set up before its SelectedValue is assigned.
        /// </summary>
        private void SetudfColumns(System.Data.DataSet udfColumnList)
        {
            int i = 1;
            if (udfColumnList != null && udfColumnList.Tables.Count > 0)
            {
                foreach (DataRow dr in udfColumnList.Tables[0].Rows)
                {
                    if (i == 1)
                    {
                        cboFirstColOne.SetDropDown();
                        cboFirstColTwo.SetDropDown();
                        cboFirstFn.SetDropDown();

                        txtFirstCaption.Text = GeneralClass.BrironexConvert.ToString(dr["Caption"]);
                        cboFirstColOne.SelectedValue = GeneralClass.BrironexConvert.ToString(dr["ExpCol1"]);
                        cboFirstColTwo.SelectedValue = GeneralClass.BrironexConvert.ToString(dr["ExpCol2"]);
                        cboFirstFn.SelectedValue = GeneralClass.BrironexConvert.ToString(dr["ExpColFn"]);
                    }
                    else if (i == 2)
                    {
                        cboSecondColOne.SetDropDown();
                        cboSecondColTwo.SetDropDown();
                        cboSecondFn.SetDropDown();

                        txtSecondCaption.Text = GeneralClass.BrironexConvert.ToString(dr["Caption"]);
                        cboSecondColOne.SelectedValue = GeneralClass.BrironexConvert.ToString(dr["ExpCol1"]);
                        cboSecondColTwo.SelectedValue = GeneralClass.BrironexConvert.ToString(dr["ExpCol2"]);
                        cboSecondFn.SelectedValue = GeneralClass.BrironexConvert.ToString(dr["ExpColFn"]);
                    }
                    else if (i == 3)
                    {
                        cboThirdColOne.SetDropDown();
                        cboThirdColTwo.SetDropDown();
                        cboThirdFn.SetDropDown();

                        txtThirdCaption.Text = GeneralClass.BrironexConvert.ToString(dr["Caption"]);
                        cboThirdColOne.SelectedValue = GeneralClass.BrironexConvert.ToString(dr["ExpCol1"]);
                        cboThirdColTwo.SelectedValue = GeneralClass.BrironexConvert.ToString(dr["ExpCol2"]);
                        cboThirdFn.SelectedValue = GeneralClass.BrironexConvert.ToString(dr["ExpColFn"]);
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Validates the three user-defined rows and packs each into ExpressionList. A row with an
        /// empty caption is skipped and its slot stays null. Two cases make the result false: the
        /// two columns have different data types, which shows a message, or any of the three combos
        /// has no selection, which shows nothing.
        /// </summary>
        private bool GetudfColumns()
        {
            bool IsDecimal = false;
            bool IsValid = true;
            // Clearing first means a row that was filled on an earlier Save and is now blank does
            // not keep a stale entry.
            Array.Clear(ExpressionList, 0, ExpressionList.Length);
            if (txtFirstCaption.Text != "")
            {
                if (GeneralClass.BrironexConvert.ToString(cboFirstColOne.Columns["DataType"].Value) != GeneralClass.BrironexConvert.ToString(cboFirstColTwo.Columns["DataType"].Value))
                {
                    IsValid = false;
                    SystemClass.MessageClass.Show(" ", "DataType Not Match,Check User Define Column", "Message");
                }
                if (cboFirstColOne.SelectedValue == null || cboFirstColTwo.SelectedValue == null || cboFirstFn.SelectedValue == null)
                {
                    IsValid = false;
                }
                else
                {
                    // The entry layout is: caption, type name, "True"/"False", "y" or "", first
                    // column, second column, function. For example, caption Amount with two
                    // System.Decimal columns Qty and Rate gives {"Amount", "System.Decimal",
                    // "True", "y", Qty's value, Rate's value, the function's value}.
                    IsDecimal = GeneralClass.BrironexConvert.ToString(cboFirstColOne.Columns["DataType"].Value) == "System.Decimal";
                    ExpressionList[0] = new string[] { txtFirstCaption.Text, GeneralClass.BrironexConvert.ToString(cboFirstColOne.Columns["DataType"].Value), IsDecimal.ToString(),
                                                   IsDecimal?"y":"",GeneralClass.BrironexConvert.ToString(cboFirstColOne.SelectedValue),
                                                   GeneralClass.BrironexConvert.ToString(cboFirstColTwo.SelectedValue), GeneralClass.BrironexConvert.ToString(cboFirstFn.SelectedValue) };
                }
            }
            if (txtSecondCaption.Text != "")
            {
                if (GeneralClass.BrironexConvert.ToString(cboSecondColOne.Columns["DataType"].Value) != GeneralClass.BrironexConvert.ToString(cboSecondColTwo.Columns["DataType"].Value))
                {
                    IsValid = false;
                    SystemClass.MessageClass.Show(" ", "DataType Not Match,Check User Define Column", "Message");
                }
                if (cboSecondColOne.SelectedValue == null || cboSecondColTwo.SelectedValue == null || cboSecondFn.SelectedValue == null)
                {
                    IsValid = false;
                }
                else
                {
                    IsDecimal = GeneralClass.BrironexConvert.ToString(cboSecondColOne.Columns["DataType"].Value) == "System.Decimal";
                    ExpressionList[1] = new string[] { txtSecondCaption.Text, GeneralClass.BrironexConvert.ToString(cboSecondColOne.Columns["DataType"].Value), IsDecimal.ToString(),
                                                   IsDecimal?"y":"",GeneralClass.BrironexConvert.ToString(cboSecondColOne.SelectedValue),
                                                   GeneralClass.BrironexConvert.ToString(cboSecondColTwo.SelectedValue), GeneralClass.BrironexConvert.ToString(cboSecondFn.SelectedValue) };
                }
            }
            if (txtThirdCaption.Text != "")
            {
                if (GeneralClass.BrironexConvert.ToString(cboThirdColOne.Columns["DataType"].Value) != GeneralClass.BrironexConvert.ToString(cboThirdColTwo.Columns["DataType"].Value))
                {
                    IsValid = false;
                    SystemClass.MessageClass.Show(" ", "DataType Not Match,Check User Define Column", "Message");
                }
                if (cboThirdColOne.SelectedValue == null || cboThirdColTwo.SelectedValue == null || cboThirdFn.SelectedValue == null)
                {
                    IsValid = false;
                }
                else
                {
                    IsDecimal = GeneralClass.BrironexConvert.ToString(cboThirdColOne.Columns["DataType"].Value) == "System.Decimal";
                    ExpressionList[2] = new string[] { txtThirdCaption.Text, GeneralClass.BrironexConvert.ToString(cboThirdColOne.Columns["DataType"].Value), IsDecimal.ToString(),
                                                   IsDecimal?"y":"",GeneralClass.BrironexConvert.ToString(cboThirdColOne.SelectedValue),
                                                   GeneralClass.BrironexConvert.ToString(cboThirdColTwo.SelectedValue), GeneralClass.BrironexConvert.ToString(cboThirdFn.SelectedValue) };
                }
            }
            // A false result makes btnOk_Click return early, so the dialog stays open. Slots
            // filled before a failing check stay in ExpressionList.
            return IsValid;
        }

        #endregion UDF

        #region Buttons

        /// <summary>
        /// True only when the table has the column and the grid's current cell is in that column's
        /// display position in the first split.
        /// </summary>
        private bool IsCurrentColumn(string ColumnName)
        {
            return dtColList.Columns.Contains(ColumnName)
                && dgColumnOption.Col == dgColumnOption.Splits[0].DisplayColumns.IndexOf(dgColumnOption.Columns[ColumnName]);
        }

        /// <summary>
        /// Sets every row of the single checkbox column the cursor is in to the box's new state.
        /// Visible is tested first, then AllowFocus and Locked (only when IsAllowFocus is set),
        /// then Print; in any other column nothing changes.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (dtColList == null || dtColList.Rows.Count == 0)
                return;

            // With the cursor on Caption the box is cleared again. That raises this event once
            // more, which clears nothing further and returns, so no rows are changed.
            if (IsAllowFocus && dgColumnOption.Col == dgColumnOption.Splits[0].DisplayColumns.IndexOf(dgColumnOption.Columns["Caption"]))
            {
                chkSelectAll.Checked = false;
                return;
            }

            bool IsChecked = chkSelectAll.Checked;
            for (int i = 0; i < dtColList.Rows.Count; i++)
            {
                if (IsCurrentColumn("Visible"))
                    dtColList.Rows[i]["Visible"] = IsChecked;
                else if (IsAllowFocus && IsCurrentColumn("AllowFocus"))
                    dtColList.Rows[i]["AllowFocus"] = IsChecked;
                else if (IsAllowFocus && IsCurrentColumn("Locked"))
                    dtColList.Rows[i]["Locked"] = IsChecked;
                else if (IsCurrentColumn("Print"))
                    dtColList.Rows[i]["Print"] = IsChecked;
            }
        }

        /// <summary>
        /// Commits either the tree states or any cell still being edited before validating. Without
        /// UpdateData the last edited cell would be missing from dtColList.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (tvRibbon.Visible)
                SaveRibbonSelection();
            else
                dgColumnOption.UpdateData();

            // Only the report mode validates the user-defined columns; on failure the flags stay
            // unset and the form stays open.
            if (FromReport && !GetudfColumns())
                return;

            AcceptChanges = true;
            IsSave = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same commit as Save, after the user picks roles; cancelling the role picker leaves the
        /// dialog open with nothing committed. The caller sees both IsSave and SetAsDefault.
        /// </summary>
        private void btnSetAsDefault_Click(object sender, EventArgs e)
        {
            btnRole Role = new btnRole();
            Role.AddDefault = true;
            Role.GetRoleFilter();
            if (Role.IsCancel)
                return;

            strFilterRole = Role.strFilterRole;
            if (tvRibbon.Visible)
                SaveRibbonSelection();
            else
                dgColumnOption.UpdateData();

            AcceptChanges = true;
            IsSave = true;
            SetAsDefault = true;
            this.Close();
        }

        /// <summary>
        /// Needs a passed password check and then a role choice; giving up at either step returns
        /// with no flags set. AcceptChanges stays false, so GetMyTable rolls back grid edits when
        /// restoring.
        /// </summary>
        private void btnRestoreCustom_Click(object sender, EventArgs e)
        {
            frmDBSysPswdCheck PswdCheck = new frmDBSysPswdCheck("SGL");
            PswdCheck.ShowDialog(this);
            if (!PswdCheck.Accepted)
                return;

            btnRole Role = new btnRole();
            Role.AddDefault = true;
            Role.GetRoleFilter();
            if (Role.IsCancel)
                return;

            strFilterRole = Role.strFilterRole;
            IsRestore = true;
            IsCustom = true;
            this.Close();
        }

        /// <summary>
        /// Needs only the password check, with no role choice, and sets IsRestore without IsCustom,
        /// which is how the caller tells this apart from Restore Custom Default.
        /// </summary>
        private void btnRestoreDefault_Click(object sender, EventArgs e)
        {
            frmDBSysPswdCheck PswdCheck = new frmDBSysPswdCheck("SGL");
            PswdCheck.ShowDialog(this);
            if (PswdCheck.Accepted)
            {
                IsRestore = true;
                this.Close();
            }
        }

        #endregion Buttons

        #region Grid

        private void CenterColumn(string ColumnName)
        {
            dgColumnOption.Splits[0].DisplayColumns[ColumnName].HeadingStyle.HorizontalAlignment = AlignHorzEnum.Center;
            dgColumnOption.Splits[0].DisplayColumns[ColumnName].Style.HorizontalAlignment = AlignHorzEnum.Center;
        }

        /// <summary>
        /// Shows the bound values as checkboxes in both the heading and the cells, centred; the
        /// column must already exist in the grid.
        /// </summary>
        private void SetCheckBoxColumn(string ColumnName)
        {
            dgColumnOption.Columns[ColumnName].ValueItems.Presentation = PresentationEnum.CheckBox;
            CenterColumn(ColumnName);
        }

        /// <summary>
        /// Shared base for the list, purchase and header grids. It binds dtColList sorted by
        /// Caption, locks the Caption column against edits and shows AllowFocus; SetListBox and
        /// SetGridPurchase run it first and then override the column visibility.
        /// </summary>
        private void SetGridHeader()
        {
            // Locked is added, default false, only when the table has neither Locked nor Print. A
            // table that already has Print gets no Locked column from here.
            if (!dtColList.Columns.Contains("Locked") && !dtColList.Columns.Contains("Print"))
            {
                dtColList.Columns.Add("Locked", typeof(bool));
                dtColList.Columns["Locked"].DefaultValue = false;
            }
            dgColumnOption.DataSource = dtColList;
            dtColList.DefaultView.Sort = "Caption";

            dgColumnOption.Splits[0].DisplayColumns["FieldName"].Visible = false;
            dgColumnOption.Columns["Caption"].Caption = "Columns";
            dgColumnOption.Splits[0].ColumnCaptionHeight = 25;
            dgColumnOption.Splits[0].DisplayColumns["Caption"].Locked = true;
            dgColumnOption.Splits[0].DisplayColumns["Caption"].AutoSize();

            SetCheckBoxColumn("AllowFocus");
            dgColumnOption.Splits[0].DisplayColumns["AllowFocus"].Visible = true;
            dgColumnOption.Splits[0].DisplayColumns["AllowFocus"].Width = 70;

            if (dtColList.Columns.Contains("Locked"))
            {
                SetCheckBoxColumn("Locked");
                dgColumnOption.Splits[0].DisplayColumns["Locked"].Visible = true;
                dgColumnOption.Splits[0].DisplayColumns["Locked"].Width = 70;
            }
            if (dtColList.Columns.Contains("Print"))
                SetCheckBoxColumn("Print");
            if (dtColList.Columns.Contains("IsMandatory"))
                SetCheckBoxColumn("IsMandatory");

            dgColumnOption.AllowUpdate = true;
            dgColumnOption.Splits[0].RecordSelectors = false;
            dgColumnOption.Focus();
        }

        /// <summary>
        /// Lays out the list grid: AllowFocus is shown only when IsAllowFocus is set, and the
        /// sizing, alignment, position and Locked columns are hidden, leaving Visible and any Print
        /// column as the editable checkboxes.
        /// </summary>
        private void SetListBox()
        {
            SetGridHeader();
            dgColumnOption.Splits[0].DisplayColumns["AllowFocus"].Visible = IsAllowFocus;
            dgColumnOption.Splits[0].DisplayColumns["FieldWidth"].Visible = false;
            dgColumnOption.Splits[0].DisplayColumns["Alignment"].Visible = false;
            dgColumnOption.Splits[0].DisplayColumns["ColumnPosition"].Visible = false;
            dgColumnOption.Splits[0].DisplayColumns["Locked"].Visible = false;

            SetCheckBoxColumn("Visible");
            dgColumnOption.Splits[0].DisplayColumns["Visible"].Width = 45;
            CenterColumn("Locked");

            if (dgColumnOption.ContainsColumn("Print"))
                CenterColumn("Print");
        }

        /// <summary>
        /// Lays out the report grid. It binds the Caption-sorted view, hides the internal metadata
        /// columns and turns the visibility, print, total and mandatory flags into checkboxes. The
        /// table must contain every column named here; the six column combos share the same table
        /// to list their choices.
        /// </summary>
        private void SetColumnList()
        {
            cboFirstColOne.dtColumnList = dtColList;
            cboSecondColOne.dtColumnList = dtColList;
            cboThirdColOne.dtColumnList = dtColList;
            cboFirstColTwo.dtColumnList = dtColList;
            cboSecondColTwo.dtColumnList = dtColList;
            cboThirdColTwo.dtColumnList = dtColList;

            dtColList.DefaultView.Sort = "Caption";
            dgColumnOption.DataSource = dtColList.DefaultView;
            // Adds an extra grid column captioned "Column" over the Caption field.
            C1DataColumn ColumnCaption = new C1DataColumn("Column", "Caption", typeof(string));
            dgColumnOption.Columns.Add(ColumnCaption);

            dgColumnOption.AllowUpdate = true;
            dgColumnOption.Splits[0].RecordSelectors = false;
            dgColumnOption.Splits[0].ColumnCaptionHeight = 25;
            dgColumnOption.IsFilter = false;
            dgColumnOption.AllowAddNew = false;
            dgColumnOption.FilterBar = true;
            dgColumnOption.FilterActive = true;
            dgColumnOption.AllowFilter = true;

            foreach (string HiddenColumn in new string[] { "FieldName", "ColumnWidth", "ColumnType", "DataType", "ColumnSeq" })
                dgColumnOption.Splits[0].DisplayColumns[HiddenColumn].Visible = false;

            dgColumnOption.Columns["Caption"].Caption = "Columns";
            dgColumnOption.Splits[0].DisplayColumns["Caption"].Locked = true;
            dgColumnOption.Splits[0].DisplayColumns["Caption"].AutoSize();

            SetCheckBoxColumn("Visible");
            dgColumnOption.Splits[0].DisplayColumns["Visible"].Width = 45;

            SetCheckBoxColumn("Print");
            dgColumnOption.Splits[0].DisplayColumns["Print"].Width = 45;

            SetCheckBoxColumn("ShowTotal");
            dgColumnOption.Columns["ShowTotal"].Caption = "Show Total";
            dgColumnOption.Splits[0].DisplayColumns["ShowTotal"].Width = 75;

            SetCheckBoxColumn("ShowGrandTotal");
            dgColumnOption.Columns["ShowGrandTotal"].Caption = "Show Grand Total";
            dgColumnOption.Splits[0].DisplayColumns["ShowGrandTotal"].Width = 100;

            dgColumnOption.Columns["AxisForGraph"].Caption = "Axis For Graph";

            SetCheckBoxColumn("IsMandatory");
            dgColumnOption.Focus();
        }

        /// <summary>
        /// Lays out the purchase grid on top of SetGridHeader. AllowFocus and Locked appear only
        /// when IsAllowFocus is set, and the table must contain the Extra and DataType columns,
        /// while Extra1 and Print are optional.
        /// </summary>
        private void SetGridPurchase()
        {
            SetGridHeader();
            dgColumnOption.Splits[0].DisplayColumns["AllowFocus"].Visible = IsAllowFocus;
            dgColumnOption.Splits[0].DisplayColumns["Locked"].Visible = IsAllowFocus;
            dgColumnOption.Splits[0].DisplayColumns["Extra"].Visible = false;
            if (dtColList.Columns.Contains("Extra1"))
                dgColumnOption.Splits[0].DisplayColumns["Extra1"].Visible = false;
            dgColumnOption.Splits[0].DisplayColumns["DataType"].Visible = false;

            SetCheckBoxColumn("Visible");
            dgColumnOption.Splits[0].DisplayColumns["Visible"].Width = 45;

            SetCheckBoxColumn("Locked");
            dgColumnOption.Splits[0].DisplayColumns["Locked"].Width = 40;

            if (dtColList.Columns.Contains("Print"))
            {
                SetCheckBoxColumn("Print");
                dgColumnOption.Splits[0].DisplayColumns["Print"].Width = 45;
            }
        }

        /// <summary>
        /// Meant to be called after the dialog closes. Saving keeps the edits; Cancel, a restore or
        /// closing the window rolls dtColList back to its last accepted state. For example, ticking
        /// Visible on a row and then cancelling returns that row's original Visible value.
        /// </summary>
        public DataTable GetMyTable()
        {
            if (AcceptChanges)
                dtColList.AcceptChanges();
            else
                dtColList.RejectChanges();
            return dtColList;
        }

        #endregion Grid
    }
}
