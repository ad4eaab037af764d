/*
 * Shows a checklist over a copy of the caller's DataSet, with a Boolean "CheckIt" column moved
 * first so each row can be ticked. The full constructor copies the data and sizes and places the
 * grid and buttons; Load binds the grid, shows only the columns listed in the column array, and
 * either restores ticks from the static dsList or ticks every row. The Select, Deselect and Invert
 * buttons walk the grid row by row. OK publishes the working copy through the static dsList and
 * clears IsCancel, and FormClosing then builds the static comma-joined strFilter from the checked
 * rows, so callers read results from these statics after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Report;
using GeneralClass;
namespace BaseForms
{
    public partial class frmMultiSelectionBase : BrironexForm
    {
        /// <summary>
        /// Working copy of the caller's data; the grid binds to it, and OK hands this same object
        /// to dsList.
        /// </summary>
        private DataSet dsgrid = new DataSet();
        private string Trans; // To mentain Grid Layout 
        /// <summary>
        /// Holds "CHDP" only when that code is passed in; then rows whose ChequeStatus is "H" can't
        /// be ticked or changed by the bulk buttons.
        /// </summary>
        private string TranAlias = "";
        /// <summary>
        /// Each row is {data column name, caption, width}; the caption is also searched for
        /// "AMT"/"AMOUNT", and the width is parsed with ToInt16.
        /// </summary>
        private string[,] ArrColBaseList;

        /// <summary>
        /// True only in "Rights" mode, which enables the checked counter, the limit of 30 ticks and
        /// the other OK branch.
        /// </summary>
        public bool TextVisible;
        /// <summary>
        /// Static, so it is shared by every instance: the caller may fill it to pre-tick rows by
        /// position, and OK replaces it with dsgrid.
        /// </summary>
        public static DataSet dsList = new DataSet();
        public static string strFilter;
        /// <summary>
        /// When set, Load ticks every row, but only if dsList supplies nothing to restore and the
        /// form isn't in Rights mode.
        /// </summary>
        public bool DetaultSelected;
        /// <summary>
        /// Read in Load, so this and IsTradeDisc must be set after construction and before the form
        /// loads.
        /// </summary>
        public bool IsSeparateFreeQty;
        public bool IsTradeDisc;
        /// <summary>
        /// Starts true so a close by Escape or the title bar counts as cancelled; only OK sets it
        /// false.
        /// </summary>
        public bool IsCancel = true;
        /// <summary>
        /// Column whose values from checked rows go into strFilter; an empty string skips building
        /// it.
        /// </summary>
        public string strFilterColumn = "";
        public frmMultiSelectionBase()
        {
            // Builds controls only; dsgrid stays an empty DataSet with no tables, so Load skips
            // all binding.
            InitializeComponent();
        }
        public frmMultiSelectionBase(DataSet ds, string[,] ArrColBase, string Transaction, int Width, int Height, Point Origion, bool DetaultSelected)
        {
            // Ticks go into this copy, so the caller's DataSet is never edited.
            dsgrid = ds.Copy();


            // With no rows, no CheckIt column is added; the OK path guards its Select on CheckIt
            // with a row-count check.
            if ((dsgrid.Tables.Count > 0) && (dsgrid.Tables[0].Rows.Count > 0))
            {
                if (!dsgrid.Tables[0].Columns.Contains("CheckIt"))
                {
                    dsgrid.Tables[0].Columns.Add("CheckIt", typeof(Boolean));
                }
                // Ordinal 0 matters: the rest of the code reads and writes the tick as column 0,
                // and Load hides every column from index 1 on.
                dsgrid.Tables[0].Columns["CheckIt"].SetOrdinal(0);
            }
            InitializeComponent();
            // "Rights" is blanked, so the title becomes " List"; the counter is shown and the bulk
            // buttons hidden, which keeps the counter's one-by-one updates in step.
            if (Transaction == "Rights")
            {
                Transaction = "";
                TextVisible = true;
                lblNoOfChecked.Visible = true;
                txtNoOfChecked.Visible = true;
                btnInvertAll.Visible = false;
                btnSelectAll.Visible = false;
                btnDeselectAll.Visible = false;
            }
            ArrColBaseList = ArrColBase;

        // The alias keeps the CHDP hold rule active while the title shows "Cheques".
        if ( Transaction=="CHDP")
            {
                TranAlias = Transaction;
                Transaction = "Cheques";
            
        }



            // Trans forms the title, and the title is part of the key used to load and save the
            // grid layout.
            Trans = Transaction;
            this.Width = Width;
            this.Height = Height;
            // Leaves room for four button heights below the grid; e.g. Height 400 with 23 px
            // buttons gives a 308 px grid.
            dgBaseList.Height = this.Height - this.btnCancel.Height * 4;
            dgBaseList.Width = this.Width - 20;

            // Centres three buttons of Select All's width: with Width 400 and 71 px buttons,
            // (400-213)/2 = 93, so Deselect sits at 164 and Invert at 235.
            int selectAllX = (this.Width - this.btnSelectAll.Width * 3) / 2;
            int deselectAllX = (this.Width - this.btnSelectAll.Width * 3) / 2 + this.btnSelectAll.Width ;
            int invertAllX = (this.Width - this.btnSelectAll.Width * 3) / 2 + this.btnSelectAll.Width  + this.btnSelectAll.Width;
            // Centres OK and Cancel as a pair: (400-142)/2 = 129 for OK and 200 for Cancel.
            int okX = (this.Width - this.btnSelectAll.Width * 2) / 2;
            int cancelX = (this.Width - this.btnSelectAll.Width * 2) / 2 + this.btnSelectAll.Width ;

            // The bulk buttons sit right under the grid, and OK/Cancel one button height lower.
            int selectAllY = dgBaseList.Location.Y + dgBaseList.Height;
            int deselectAllY = dgBaseList.Location.Y + dgBaseList.Height;
            int invertAllY = dgBaseList.Location.Y + dgBaseList.Height;
            int okY = dgBaseList.Location.Y + dgBaseList.Height + btnCancel.Height;
            int cancelY = dgBaseList.Location.Y + dgBaseList.Height + btnCancel.Height;

            Point selectAllPos = new Point(selectAllX, selectAllY);
            Point deselectAllPos = new Point(deselectAllX, deselectAllY);
            Point invertAllPos = new Point(invertAllX, invertAllY);
            Point okPos = new Point(okX, okY);
            Point cancelPos = new Point(cancelX, cancelY);

            this.btnSelectAll.Location = selectAllPos;
            this.btnDeselectAll.Location = deselectAllPos; ;
            this.btnInvertAll.Location = invertAllPos;
            this.btnOk.Location = okPos;
            this.btnCancel.Location = cancelPos;
            this.DetaultSelected = DetaultSelected;

            // Takes effect because the designer sets StartPosition to Manual.
            this.Location = Origion;
            dgBaseList.AllowFilter = false;
        }
        private void frmMultiListBase_Load(object sender, EventArgs e)
        {
            dgBaseList.BeforeColEdit += new C1.Win.C1TrueDBGrid.BeforeColEditEventHandler(dgBaseList_BeforeColEdit);
            this.dgBaseList.FilterBar = true;
            this.dgBaseList.AllowAddNew = false;
            this.dgBaseList.AllowDelete = false;
            this.dgBaseList.ColumnFooters = false;
            dgBaseList.AllowSort = true;
            dgBaseList.AllowFilter = false;
            // The title is part of the layout key, so it must be set before LoadLayout.
            this.Text = Trans + " List";
            if (dsgrid.Tables.Count > 0)
            {
                UIGeneral.LoadLayout(dgBaseList, this.Name + Text);
                dgBaseList.AllowFilter = false;
                // No display columns means no saved layout was applied, so the columns are set up
                // from scratch.
                if (dgBaseList.Splits[0].DisplayColumns.Count == 0)
                {
                    dgBaseList.SetDataBinding(dsgrid, dsgrid.Tables[0].TableName, false);
                    // Every column from index 1 on is hidden, locked and skipped by focus; the
                    // loop below re-shows listed columns but leaves them locked, so only the tick
                    // column is editable.
                    for (int i = 1; i < dsgrid.Tables[0].Columns.Count; i++)
                    {
                        dgBaseList.Splits[0].DisplayColumns[i].Visible = false;
                        dgBaseList.Splits[0].DisplayColumns[i].Locked = true;
                        dgBaseList.Splits[0].DisplayColumns[i].AllowFocus = false;
                    }
                    // The tick column gets a blank caption and 20 px width, and the view is sorted
                    // by the first data column.
                    if ((dsgrid.Tables[0].Columns.Count > 1))
                    {
                        dgBaseList.Columns[0].Caption = ("");
                        dgBaseList.Splits[0].DisplayColumns[0].Width = 20;
                        dsgrid.Tables[0].DefaultView.Sort = dsgrid.Tables[0].Columns[1].ColumnName;
                    }
                    for (int i = 0; i < ArrColBaseList.GetLength(0); i++)
                    {
                        if (dgBaseList.Splits[0].DisplayColumns[ArrColBaseList[i, 0]].DataColumn.DataType == typeof(System.DateTime))
                        {
                            dgBaseList.Columns[ArrColBaseList[i, 0]].NumberFormat = SystemClass.General.objSystemDef.DateFormat;
                        }
                        else if (dgBaseList.Splits[0].DisplayColumns[ArrColBaseList[i, 0]].DataColumn.DataType == typeof(decimal))
                        {
                            // Decimal columns with AMT or AMOUNT in their caption get two decimals
                            // unless the system uses four-decimal amounts; other decimals keep the
                            // default format.
                            if (ArrColBaseList[i, 1].ToUpper().Contains("AMT") || ArrColBaseList[i, 1].ToUpper().Contains("AMOUNT"))
                            {
                                if (SystemClass.General.objSystemDef.AmountOnFourDec == false)
                                {
                                    dgBaseList.Columns[ArrColBaseList[i, 0]].NumberFormat = "0.00";
                                }
                            }
                        }
                        dgBaseList.Splits[0].DisplayColumns[ArrColBaseList[i, 0]].Visible = true;
                        dgBaseList.Splits[0].DisplayColumns[ArrColBaseList[i, 0]].AllowFocus = true;
                        dgBaseList.Columns[ArrColBaseList[i, 0]].Caption = ArrColBaseList[i, 1];
                        dgBaseList.Splits[0].DisplayColumns[ArrColBaseList[i, 0]].Width = BrironexConvert.ToInt16(ArrColBaseList[i, 2]);

                    }
                }
                else
                {
                    // Used when a saved layout already supplied display columns, so the setup
                    // above is skipped.
                    dgBaseList.SetDataBinding(dsgrid, dsgrid.Tables[0].TableName, true);
                }

                // Ticks are restored by row position, not by key, so they line up only when rows
                // come in the same order; dsList rows beyond dsgrid's count are ignored.
                if (dsList.Tables.Count > 0 && dsList.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dsList.Tables[0].Rows.Count; i++)
                    {
                        if (dsgrid.Tables[0].Rows.Count > i)
                        {
                            dsgrid.Tables[0].Rows[i][0] = dsList.Tables[0].Rows[i][0];
                        }
                    }
                    if (TextVisible == true)
                    {
                        // Recounting here gives AfterColumnUpdate's plus/minus one changes the
                        // right starting total.
                        txtNoOfChecked.Text = BrironexConvert.ToString(dsgrid.Tables[0].Rows.Cast<DataRow>().Count(r => BrironexConvert.ToBoolean(r[0])));
                    }
                }
                else
                {
                    if (DetaultSelected == true && TextVisible == false)
                    {
                        for (int i = 0; i < dsgrid.Tables[0].Rows.Count; i++)
                        {
                            dsgrid.Tables[0].Rows[i][0] = true;
                        }
                    }
                }
                if (IsSeparateFreeQty == true)
                {
                    ChkSepFreeQty.Visible = true;
                    // Both optional check boxes are placed 150 px left of Select All, Trade Disc
                    // 20 px lower and only when the system EditDisc setting is also on.
                    ChkSepFreeQty.Location = new Point(btnSelectAll.Left - 150, btnSelectAll.Top);
                }
                if (SystemClass.General.objSystemDef.EditDisc == true && IsTradeDisc==true)
                {
                    ChkTradeDisc.Visible = true;
                    ChkTradeDisc.Location = new Point(btnSelectAll.Left - 150, btnSelectAll.Top + 20);
                }
            }
        }
        void dgBaseList_BeforeColEdit(object sender, C1.Win.C1TrueDBGrid.BeforeColEditEventArgs e)
        {

            if (dgBaseList.FilterActive == true && e.Column.DataColumn.DataField == "CheckIt")
            {
                e.Cancel = false;
            }

            // Reads ChequeStatus of the current row, so in CHDP mode the table must have that
            // column.
            if ( e.Column.DataColumn.DataField == "CheckIt" && TranAlias=="CHDP" && BrironexConvert.ToString(dgBaseList.Columns["ChequeStatus"].Value)=="H")
            {
                e.Cancel = true;
            }
        }
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Column Value reads and writes the current row, so the loop moves Row to each index;
            // UpdateData then commits the last pending edit to dsgrid.
            for (int i = 0; i < dgBaseList.RowCount; i++)
            {
                dgBaseList.Row = i;

                if (!(TranAlias == "CHDP" && BrironexConvert.ToString(dgBaseList.Columns["ChequeStatus"].Value) == "H"))
                {
                    dgBaseList.Columns[0].Value = true;
                }
            }

            dgBaseList.UpdateData();



        }

        private void btnDeselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgBaseList.RowCount; i++)
            {
                dgBaseList.Row = i;
                if (!(TranAlias == "CHDP" && BrironexConvert.ToString(dgBaseList.Columns["ChequeStatus"].Value) == "H"))
                {
                    dgBaseList.Columns[0].Value = false;
                }
            }
            dgBaseList.UpdateData();
        }

        private void btnInvertAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgBaseList.RowCount; i++)
            {
                dgBaseList.Row = i;
                if (!(TranAlias == "CHDP" && BrironexConvert.ToString(dgBaseList.Columns["ChequeStatus"].Value) == "H"))
                {
                    // Each row is flipped on its own, under the same hold rule as Select All.
                    dgBaseList.Columns[0].Value = !BrironexConvert.ToBoolean(dgBaseList.Columns[0].Value);
                }
            }
            dgBaseList.UpdateData();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // dsList is left as it was, and FormClosing skips rebuilding strFilter.
            IsCancel = true;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (TextVisible == true)
            {
                // More than 30 ticks shows a message and keeps the form open without publishing
                // anything.
                if (BrironexConvert.ToInt16(txtNoOfChecked.Text) > 30)
                {
                    SystemClass.MessageClass.Show("NtMore30",SystemClass.General.gblstrRGProductName);
                    return;
                }
                DataTable dt = dsgrid.Tables[0].Clone();
                DataRow[] view = dsgrid.Tables[0].Columns.Contains("CheckIt") ? dsgrid.Tables[0].Select("CheckIt = True ") : new DataRow[0];
                foreach (DataRow r in view)
                {
                    dt.Rows.Add(r.ItemArray);
                }
                dt.AcceptChanges();
                // The whole working copy, unticked rows included, becomes dsList, so a later open
                // can restore ticks by position.
                dsList = dsgrid;
            }
            else
            {
                if (dsgrid.Tables[0].Rows.Count > 0)
                {
                    // Rows never touched hold null; setting them false gives the CheckIt=True
                    // filter and FormClosing a definite value.
                    DataRow[] view = dsgrid.Tables[0].Select("CheckIt Is Null");
                    foreach (DataRow r in view)
                    {
                        r["CheckIt"] = BrironexConvert.ToBoolean(false);
                    }
                }
                dsList = dsgrid;
                if (dsList.Tables[0].Rows.Count > 0)
                {
                    // Only DefaultView is filtered; Rows still holds every row, which is why
                    // FormClosing tests each one.
                    dsList.Tables[0].DefaultView.RowFilter = "CheckIt=True";
                }
            }
            // Must be cleared before Close so FormClosing builds strFilter.
            IsCancel = false;
            this.Close();
        }

        private void dgBaseList_AfterColumnUpdate(C1.Win.C1TrueDBGrid.ColEventArgs e)
        {
            // Reads the tick after the edit: ticking adds one to the counter, unticking subtracts
            // one.
            if (TextVisible == true && e.Column.DataColumn.DataField == "CheckIt")
            {
                if (BrironexConvert.ToBoolean(dgBaseList.Columns["CheckIt"].Value))
                {
                    txtNoOfChecked.Text = BrironexConvert.ToString(BrironexConvert.ToInt16(txtNoOfChecked.Text) + 1); 
                }
                else
                {
                    txtNoOfChecked.Text = BrironexConvert.ToString(BrironexConvert.ToInt16(txtNoOfChecked.Text) - 1);
                }
            }
        }

        private void frmMultiSelectionBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsCancel = IsCancel;
            if (dsList.Tables.Count > 0)
            {
                // Example: checked rows with values 5 and 9 build ",5,9", which the trim below
                // turns into "5,9".
                if (strFilterColumn != "" && IsCancel== false)
                {
                    strFilter = "";
                    for (int i = 0; i < dsList.Tables[0].Rows.Count; i++)
                    {
                        if (BrironexConvert.ToBoolean((dsList.Tables[0].Rows[i]["CheckIt"])))
                        {
                            // strFilter is static. It is reset above and appended to here.
                            strFilter = strFilter + "," + dsList.Tables[0].Rows[i][strFilterColumn].ToString();
                        }
                    }
                }
            }
            // With nothing checked strFilter stays "" and no trim is done.
            if (strFilterColumn != "" && IsCancel == false && dsList.Tables.Count > 0 && strFilter != "" && strFilter != null)
            {
                strFilter = strFilter.Substring(1,strFilter.Length-1);
            }

            

        }
        private void frmMultiSelectionBase_KeyDown(object sender, KeyEventArgs e)
        {
            // IsCancel stays true, so this counts as a cancel.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void frmMultiSelectionBase_KeyUp(object sender, KeyEventArgs e)
        {
            // Outside filter-bar use, Space also sends a Down key so the cursor moves to the next
            // row.
            if (dgBaseList.FilterActive == false && e.KeyCode == Keys.Space)
            {
                SendKeys.Send("{Down}");
            }
        }
        public override void SaveLayout(Control.ControlCollection conCollection)
        {
            // Saved under form name plus title, the same key LoadLayout reads, so each title keeps
            // its own layout.
            UIGeneral.SaveLayout(dgBaseList, dgBaseList.Name, this.Name + Text);
            SystemClass.MessageClass.Show("LaySave", true);
        }

        public override void SetGridLayout(BrironexControls.BrironexTrueDbGridNew dg)
        {
            // Uses the same name-plus-title key as LoadLayout and SaveLayout.
            UIGeneral.SetGridLayout(dg, this, this.Name + Text, false, false, false);
        }
    }
}
