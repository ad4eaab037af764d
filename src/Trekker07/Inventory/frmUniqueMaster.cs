/*
 * Shows a modal dialog of per-unit identifiers (UniqueID rows) for one product on one transaction
 * line, where the user can view them, tick them, or enter them. Each public Read method copies the
 * caller's table into dtUnique, then calls SetUniqueIdEditor to load the product category's prompt
 * layout and split existing IDs into PromptVal cells. It then binds and configures the grid, hides
 * the rows that don't belong to the line, and calls ShowDialog. Rows can be deleted, but only by
 * marking ModeForm as 2, never by removing them. Done runs ValidData before closing and sets
 * closeReason, and the editing Read methods merge dtUnique back into the caller's data only when
 * closeReason is true.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using C1.Win.C1TrueDBGrid;
using System.Data;
using System.IO;

using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace Trekker07.Inventory
{
    /// <summary>
    /// Every Read method resets rCount, replaces dtUnique with a fresh copy and reloads the prompt
    /// fields, so state from an earlier call on the same instance is overwritten. closeReason and
    /// IsFromNonMovingItem are the exceptions: no Read method resets them.
    /// </summary>
    public class frmUniqueMaster : BaseForms.BrironexForm
    {
        #region Members Variable

        /// <summary>
        /// When set by the caller, ReadFromSales skips the dialog. It ticks Sold on free rows up to
        /// the quantity and merges the result straight back into the caller's dataset.
        /// </summary>
        public bool IsFromNonMovingItem = false;

        /// <summary>
        /// Web service proxy. SetUniqueIdEditor calls it on every Read to fetch the category's
        /// prompt count, names and widths for the product id.
        /// </summary>
        private wsTrekkerWinServices.wsProduct objProduct = new wsTrekkerWinServices.wsProduct();

        /// <summary>
        /// Working copy that the grid is bound to. Grid edits, imports and ticks change only this
        /// table until a Read method clears the caller's table and merges this one into it.
        /// </summary>
        DataTable dtUnique = new DataTable();
        /// <summary>
        /// Row counter. Grid add and delete events move it up and down, and ValidData,
        /// SetGridControl and the Read methods reset or recompute it.
        /// </summary>
        private int rCount = 0;
        /// <summary>
        /// Holds the UniqueID cell text after the most recent column edit.
        /// </summary>
        string cCellValue = "";
        /// <summary>
        /// Invoice line serial number set by ReadChallanFromInv and ReadFromSales. ValidData uses
        /// it in its Purchase Invoice filter.
        /// </summary>
        long rowSrNo = 0;

        /// <summary>
        /// Copy of the caller's invoice dataset made in ReadChallanFromInv. Its ProdUniqueMas table
        /// tells which units are already linked to the challan and invoice line.
        /// </summary>
        DataSet dsSalesInvoice = new DataSet();

        /// <summary>
        /// True only after Done passed ValidData, and false after Exit. The Read methods test it
        /// once ShowDialog returns to decide whether to write dtUnique back.
        /// </summary>
        bool closeReason = false;
        /// <summary>
        /// Line serial number that OnAddNewRow and Excel import stamp into InTrnSrNo of new rows,
        /// and that is passed to auto generation.
        /// </summary>
        long GlobalSrNo = 0;

        /// <summary>
        /// Set only from ReadChallanFromInv's TranAlias. ValidData compares it, ignoring case, with
        /// "PURCHASE INVOICE", and SetGridControl tests it as well.
        /// </summary>
        string trnName = "";
        string trnAlias = "";

        /// <summary>
        /// Number of prompt parts, 0 to 3, loaded by SetUniqueIdEditor. At 0 the user types
        /// UniqueID directly. At 1 to 3 the grid shows PromptVal columns and UniqueID is assembled
        /// from them.
        /// </summary>
        int NoOfPrompt = 0;
        string Prompt1;
        string Prompt2;
        string Prompt3;

        /// <summary>
        /// Fixed width of each prompt value. Each value is padded to this width inside a composite
        /// UniqueID, and the same width sets the grid's DataWidth and the truncation length on
        /// Excel import.
        /// </summary>
        int WidthPrompt1 = 0;
        int WidthPrompt2 = 0;
        int WidthPrompt3 = 0;

        #endregion

        #region Designer Variables

        private System.ComponentModel.IContainer components;
        private BrironexControls.BrironexLabel lblProdName;
        private BrironexControls.BrironexLabel lblLot;
        private BrironexControls.BrironexLabel lblLoc;
        private BrironexControls.BrironexLabel lblQty;
        private BrironexControls.BrironexTextBox txtProduct;
        private BrironexControls.BrironexTextBox txtLot;
        private BrironexControls.BrironexTextBox txtLocation;
        private BrironexControls.BrironexTextBox txtQty;
        /// <summary>
        /// Grid bound to dtUnique. Its add, delete, edit, key and button events are wired in
        /// InitializeComponent.
        /// </summary>
        private BrironexControls.BrironexTrueDbGridNew dgUniqueID;
        private BrironexControls.BrironexButton btnExit;
        private BrironexControls.BrironexButton btnDone;
        private BrironexControls.BrironexButton btnAutoGenerate;
        private BrironexControls.BrironexCheckBox chkSelectAll;
        private BrironexControls.BrironexButton btnImport;
        private BrironexControls.BrironexTextBox txtSelect;
        private BrironexControls.BrironexLabel lblFind;

        #endregion

        #region Constructors & Destructor

        /// <summary>
        /// The grid starts editable, with filtering allowed but the filter bar hidden. View-only
        /// Read methods later switch off updates, add and delete and hide Done, so only Exit can
        /// close the dialog.
        /// </summary>
        public frmUniqueMaster()
        {
            InitializeComponent();
            dgUniqueID.AllowUpdate = true;
            this.btnDone.Visible = true;
            dgUniqueID.AllowFilter = true;
            dgUniqueID.IsFilter = false;
            dgUniqueID.FilterBar = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event

        /// <summary>
        /// Fires when the user starts a new grid row. It stamps the row with the form's product,
        /// lot, location, prompt count and line serial so hand-typed rows carry the same keys as
        /// imported ones. ModeForm 0 marks the row as new.
        /// </summary>
        private void dgUniqueID_OnAddNewRow(object sender, EventArgs e)
        {
            try
            {
                dgUniqueID.Columns["FKProdID"].Value = GeneralClass.BrironexConvert.ToInt64(txtProduct.Tag);
                
                // The lot id is parsed from the lot box's Text, while product and location ids
                // come from the Tag strings set by the Read methods. txtLocation.Tag stays at its
                // designer value "0" unless ReadUniqueMaster sets it.
                dgUniqueID.Columns["FKLotID"].Value = GeneralClass.BrironexConvert.ToInt64(txtLot.Text);
                dgUniqueID.Columns["FKLocationID"].Value = GeneralClass.BrironexConvert.ToInt64(txtLocation.Tag);
                dgUniqueID.Columns["ModeForm"].Value = 0;
                dgUniqueID.Columns["NoOfPrompt"].Value = NoOfPrompt;
                dgUniqueID.Columns["InTrnSrNo"].Value = GlobalSrNo;
                rCount++;

            }
            catch (Exception ex)
            {
                // Any failure while stamping, such as a missing column, goes to the common error
                // handler and the new row keeps whatever columns were already set.
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_ dgUniqueID_OnAddNewRow()");
            }
        }

        /// <summary>
        /// Fires after any column edit and always reads the UniqueID cell, whichever column was
        /// edited.
        /// </summary>
        private void dgUniqueID_AfterColEdit(object sender, C1.Win.C1TrueDBGrid.ColEventArgs e)
        {
            cCellValue = dgUniqueID.Columns["UniqueID"].Value.ToString();
        }

        /// <summary>
        /// Soft delete: cancelling the event keeps the row in dtUnique, and ModeForm 2 marks it as
        /// deleted. ValidData and the empty and duplicate checks skip such rows, BeforeColumnEdit
        /// blocks editing them, and Ctrl+Z in the grid can restore the earlier mode from
        /// PrevModeForm.
        /// </summary>
        private void dgUniqueID_BeforeDelete(object sender, C1.Win.C1TrueDBGrid.CancelEventArgs e)
        {
            if (e != null)
                e.Cancel = true;
            dgUniqueID.Columns["ModeForm"].Value = 2;
            rCount--;
        }

        /// <summary>
        /// Closes only when ValidData passes. AcceptChanges first commits the edits as unchanged
        /// rows in the working copy, and closeReason then tells the calling Read method to merge.
        /// </summary>
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            if (ValidData())
            {
                dtUnique.AcceptChanges();
                closeReason = true;
                this.Close();
            }
        }

        /// <summary>
        /// Lowers the counter again when the grid reports a completed delete.
        /// </summary>
        private void dgUniqueID_AfterDelete(object sender, System.EventArgs e)
        {
            rCount--;
        }

        #endregion

        #region Another Functions

        /// <summary>
        /// UpdateData pushes any half-typed cell into dtUnique before closing. Because closeReason
        /// is false, Read methods that merge on it leave the caller's data as it was.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            dgUniqueID.UpdateData();
            
            closeReason = false;
            this.Close();
        }

        /// <summary>
        /// Only buttons in the Image column react; SetGridControl turns those cells into
        /// always-visible buttons. The picked file is read whole into memory and stored in the cell
        /// as a Base64 string, so the cell holds the image bytes and not a path.
        /// </summary>
        private void dgUniqueID_ButtonClick(object sender, ColEventArgs e)
        {
            if (e.Column.DataColumn.DataField.ToUpper() == "IMAGE")
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Multiselect = false;
                ofd.Filter = "Image files (*.JPG)|*.JPG|(*.JPEG)|*.JPEG|(*.bmp)|*.bmp|(*.gif)|*.gif";
                ofd.RestoreDirectory = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The file length is cast to int for a single Read call, so the whole file is
                    // loaded in one buffer before the stream is closed.
                    FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                    byte[] bytes = new byte[fs.Length];
                    fs.Read(bytes, 0, (int)fs.Length);
                    fs.Close();
                    fs = null;

                    string imageData = GeneralClass.BrironexConvert.ToBase64String(bytes);
                    dgUniqueID.Columns["Image"].Value = imageData;
                }
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first one that fails, after showing
        /// its message: rebuild the composite IDs, recount for Purchase Invoice, reject blank IDs,
        /// reject deleting sold units, reject duplicates. It returns true only when all of them
        /// pass.
        /// </summary>
        public bool ValidData()
        {
            // Must run first, so that rows holding only prompt values get a UniqueID before the
            // blank and duplicate checks. Without it, every prompt-based row whose UniqueID was
            // blank would be reported as empty.
            SetUniqueIDColumn();
            try
            {
                // Example: with rowSrNo 3 the filter is "Sold = True And (OutTrnSrNo IS NULL OR
                // OutTrnSrNo = 3)". rCount then becomes the number of ticked units that are free
                // or already on this line.
                if (trnName.ToUpper() == "PURCHASE INVOICE")
                {
                    DataRow[] dr = dtUnique.Select("Sold = True And (OutTrnSrNo IS NULL OR OutTrnSrNo = " + rowSrNo.ToString() + ")");
                    rCount = dr.Length;
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_ ValidData()");
                return false;
            }

            // A live row (ModeForm not 2) whose UniqueID is empty or only spaces blocks Done with
            // message key EmptyUnq. Soft-deleted rows may stay blank. If reading a row throws, the
            // exception is swallowed and that row passes.
            foreach (DataRow dr in dtUnique.Rows)
            {
                try
                {
                    if (dr["UniqueID"].ToString().Trim().Length == 0 && dr["ModeForm"].ToString() != "2")
                    {
                        SystemClass.MessageClass.Show("EmptyUnq");
                        return false;
                    }
                }
                catch
                {
                }
            }

            // A row marked deleted that is Sold and has a non-zero OutTrnID is already used by an
            // outgoing transaction and cannot be deleted. The message shows its ID, the row is set
            // back to ModeForm 1 and committed, and rCount becomes the grid's row count. Only the
            // first such row is restored per Done click.
            foreach (DataRow dr in dtUnique.Rows)
            {
                try
                {
                    if (dr["UniqueID"].ToString() != "" && dr["ModeForm"].ToString() == "2" && GeneralClass.BrironexConvert.ToBoolean(dr["Sold"]) && GeneralClass.BrironexConvert.ToInt64(dr["OutTrnID"]) != 0)
                    {
                        SystemClass.MessageClass.Show("DeleteUniqIDs", dr["UniqueID"].ToString());
                        dr["ModeForm"] = 1;
                        dtUnique.AcceptChanges();
                        rCount = dgUniqueID.RowCount;
                        return false;
                    }
                }
                catch
                {

                }
            }

            try
            {
                foreach (DataRow dr1 in dtUnique.Rows)
                {
                    
                    // Two live rows count as duplicates when their trimmed UniqueIDs are equal.
                    // IndexOf keeps a row from matching itself. This
                    // is an O(n²) scan, which is acceptable for the number of units on one line.
                    if (dr1["UniqueID"].ToString() != "" && dr1["ModeForm"].ToString() != "2")
                    {
                        foreach (DataRow dr2 in dtUnique.Rows)
                        {
                            // The comparison is ordinal and case-sensitive after trimming, so "A1
                            // " and "A1" clash but "A1" and "a1" do not.
                            if (dr2["UniqueID"].ToString() != "" && dr2["ModeForm"].ToString() != "2" && dtUnique.Rows.IndexOf(dr1) != dtUnique.Rows.IndexOf(dr2) && dr1["UniqueID"].ToString().Trim() == dr2["UniqueID"].ToString().Trim())
                            {
                                SystemClass.MessageClass.Show("DupUniqID");
                                return false;
                            }
                            
                        }
                        
                    }
                }
            }
            catch { }

            return true;
        }

        /// <summary>
        /// Rebuilds UniqueID from the prompt cells as "Prompt1:value;Prompt2:value;...", padding
        /// each value to its width. Example: prompts Serial (width 6) and Color (width 4) with
        /// values A12 and Red give "Serial:A12   ;Color:Red ". PadRight never shortens a value, so
        /// a value longer than its width keeps its full length.
        /// </summary>
        private void SetUniqueIDColumn()
        {
            foreach (DataRow dr in dtUnique.Rows)
            {
                // A row is rebuilt when its UniqueID is blank, or when the table has ModeForm and
                // the row is not deleted. Deleted rows therefore keep their old ID unless it is
                // blank, and without a ModeForm column only blank rows are touched.
                if (dr["UniqueID"].ToString().Trim().Length == 0 || (dtUnique.Columns.Contains("ModeForm") && dr["ModeForm"].ToString() != "2"))
                {
                    // Each row's own NoOfPrompt chooses the format, while names and widths come
                    // from the form fields. If every used prompt value is blank the row's UniqueID
                    // is left as is, and rows whose NoOfPrompt is 0 or outside 1 to 3 are never
                    // changed.
                    if (GeneralClass.BrironexConvert.ToInt16(dr["NoOfPrompt"]) == 3)
                    {
                        if (dr["PromptVal1"].ToString().Trim().Length > 0 || dr["PromptVal2"].ToString().Trim().Length > 0 || dr["PromptVal3"].ToString().Trim().Length > 0)
                            dr["UniqueID"] = GeneralClass.BrironexConvert.ToString(Prompt1 + ":" + dr["PromptVal1"].ToString().PadRight(WidthPrompt1, ' ') + ";" + Prompt2 + ":" + dr["PromptVal2"].ToString().PadRight(WidthPrompt2, ' ') + ";" + Prompt3 + ":" + dr["PromptVal3"].ToString().PadRight(WidthPrompt3, ' '));
                    }
                    else if (GeneralClass.BrironexConvert.ToInt16(dr["NoOfPrompt"]) == 2)
                    {
                        if (dr["PromptVal1"].ToString().Trim().Length > 0 || dr["PromptVal2"].ToString().Trim().Length > 0)
                            dr["UniqueID"] = GeneralClass.BrironexConvert.ToString(Prompt1 + ":" + dr["PromptVal1"].ToString().PadRight(WidthPrompt1, ' ') + ";" + Prompt2 + ":" + dr["PromptVal2"].ToString().PadRight(WidthPrompt2, ' '));
                    }
                    else if (GeneralClass.BrironexConvert.ToInt16(dr["NoOfPrompt"]) == 1)
                    {
                        if (dr["PromptVal1"].ToString().Trim().Length > 0)
                            dr["UniqueID"] = GeneralClass.BrironexConvert.ToString(Prompt1 + ":" + dr["PromptVal1"].ToString().PadRight(WidthPrompt1, ' '));
                    }
                }
            }
            // Commits the rebuilt IDs so they show as unchanged rows, both when ValidData runs
            // this and when the Excel import does.
            dtUnique.AcceptChanges();

        }

        public bool dgCheckDuplicate()
        {
            return true;
        }

        /// <summary>
        /// Read-only lookup of one product's units. Rows of other products are hidden, UniqueID and
        /// Sold are locked, add and delete are off and Done is hidden. Nothing is ever assigned
        /// back to idtUnique, so the caller's dataset is only read.
        /// </summary>
        public void ReadForProdQry(string strProduct, long intProdID, string strLot, decimal intQty, ref DataSet idtUnique, IWin32Window Owner)
        {
            rCount = 0;

            txtProduct.Text = strProduct;
            txtProduct.Tag = intProdID.ToString();

            txtLot.Text = strLot;
            txtQty.Text = intQty.ToString();

            // Copying keeps grid activity away from the caller's table.
            dtUnique = idtUnique.Tables[0].Copy();
            // Needs txtProduct.Tag set above, because that is where it reads the product id. It
            // must also run before the grid setup below, which reads NoOfPrompt, the widths and
            // the prompt names it loads.
            SetUniqueIdEditor();

            // Moves the Sold column to the second column position.
            dtUnique.Columns["Sold"].SetOrdinal(1);
            dgUniqueID.DataSource = dtUnique;

            // Query Form Grid Properties
            dgUniqueID.Splits[0].DisplayColumns["PKProdUniqueID"].Visible = false;
            if (dtUnique.Columns.Contains("NameToDisplay"))
                dgUniqueID.Splits[0].DisplayColumns["NameToDisplay"].Visible = false;
            dgUniqueID.Splits[0].DisplayColumns["FKProdID"].Visible = false;
            dgUniqueID.Splits[0].DisplayColumns["FKLotID"].Visible = false;
            dgUniqueID.Splits[0].DisplayColumns["FKLocationID"].Visible = false;
            if (dtUnique.Columns.Contains("OutTrnID"))
                dgUniqueID.Splits[0].DisplayColumns["OutTrnID"].Visible = false;
            if (dtUnique.Columns.Contains("OutTrnSrNo"))
                dgUniqueID.Splits[0].DisplayColumns["OutTrnSrNo"].Visible = false;
            if (dtUnique.Columns.Contains("InTrnID"))
                dgUniqueID.Splits[0].DisplayColumns["InTrnID"].Visible = false;
            if (dtUnique.Columns.Contains("InTrnSrNo"))
                dgUniqueID.Splits[0].DisplayColumns["InTrnSrNo"].Visible = false;
            if (dtUnique.Columns.Contains("InTrnFKSeriesID"))
                dgUniqueID.Splits[0].DisplayColumns["InTrnFKSeriesID"].Visible = false;

            if (dtUnique.Columns.Contains("RefOutTrnID"))
            {
                dgUniqueID.Splits[0].DisplayColumns["RefOutTrnID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefOutTrnSrNo"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefOutTrnFKSeriesID"].Visible = false;
            }
            if (dtUnique.Columns.Contains("RefInTrnID"))
            {
                dgUniqueID.Splits[0].DisplayColumns["RefInTrnID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefInTrnSrNo"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefInTrnFKSeriesID"].Visible = false;
            }

            if (dtUnique.Columns.Contains("OutTrnFKSeriesID"))
                dgUniqueID.Splits[0].DisplayColumns["OutTrnFKSeriesID"].Visible = false;


            if (dtUnique.Columns.Contains("ModeForm"))
                dgUniqueID.Splits[0].DisplayColumns["ModeForm"].Visible = false;
            if (dtUnique.Columns.Contains("PrevModeForm"))
                dgUniqueID.Splits[0].DisplayColumns["PrevModeForm"].Visible = false;
            if (dtUnique.Columns.Contains("FKUserID"))
                dgUniqueID.Splits[0].DisplayColumns["FKUserID"].Visible = false;

            SetLockColumn();
            btnImport.Visible = btnAutoGenerate.Visible = false;
            chkSelectAll.Visible = false;
            btnDone.Visible = false;

            dgUniqueID.Columns["UniqueID"].Caption = "Unique ID";
            dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Width = 200;
            dgUniqueID.Splits[0].DisplayColumns["Sold"].Width = 40;

            //For Prompts
            dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Visible = (NoOfPrompt == 0);
            if (dtUnique.Columns.Contains("PromptVal1"))
            {
                dgUniqueID.Splits[0].DisplayColumns["PromptVal1"].Visible = (NoOfPrompt >= 1);
                dgUniqueID.Splits[0].DisplayColumns["PromptVal2"].Visible = (NoOfPrompt >= 2);
                dgUniqueID.Splits[0].DisplayColumns["PromptVal3"].Visible = (NoOfPrompt == 3);
                dgUniqueID.Splits[0].DisplayColumns["NoOfPrompt"].Visible = false;
                dgUniqueID.Columns["PromptVal1"].DataWidth = WidthPrompt1;
                dgUniqueID.Columns["PromptVal2"].DataWidth = WidthPrompt2;
                dgUniqueID.Columns["PromptVal3"].DataWidth = WidthPrompt3;
                dgUniqueID.Columns["PromptVal1"].Caption = Prompt1;
                dgUniqueID.Columns["PromptVal2"].Caption = Prompt2;
                dgUniqueID.Columns["PromptVal3"].Caption = Prompt3;
            }

            dgUniqueID.Columns["Sold"].ValueItems.Presentation = PresentationEnum.CheckBox;
            // Hides grid rows of other products by reading FKProdID from the bound grid, so this
            // must follow setting DataSource.
            for (int rows = 0; rows < dgUniqueID.RowCount; rows++)
            {
                if (GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["FKProdID"].CellText(rows)) != intProdID)
                    dgUniqueID.Splits[0].Rows[rows].Visible = false;
            }

            dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Locked = true;
            dgUniqueID.Splits[0].DisplayColumns["Sold"].Locked = true;

            btnImport.Visible = btnAutoGenerate.Visible = false;
            btnDone.Visible = false;
            chkSelectAll.Visible = false;

            dgUniqueID.AllowAddNew = false;
            dgUniqueID.AllowDelete = false;

            // Blocks until the user closes the dialog with Exit, since Done is hidden here.
            this.ShowDialog(Owner);
        }

        /// <summary>
        /// Read-only view of the units on one transaction line. For the four inbound transaction
        /// names it shows unsold units whose InTrnID and InTrnSrNo match the line, and for any
        /// other name it shows sold units whose OutTrnID and OutTrnSrNo match. The caller's
        /// dsUnique is never written to.
        /// </summary>
        public void ReadForCustQry(string tranName, string strProduct, long intProdID, string strLot, decimal intQty, ref DataSet dsUnique, long InOutTrnID, long SrNo, IWin32Window Owner)
        {
            rCount = 0;

            txtProduct.Text = strProduct;
            txtProduct.Tag = intProdID.ToString();
            // SrNo also becomes the serial stamped on rows added in this session.
            GlobalSrNo = (int)SrNo;
            txtLot.Text = strLot;
            txtQty.Text = intQty.ToString();

            dtUnique = dsUnique.Tables[0].Copy();

            SetUniqueIdEditor();

            dgUniqueID.DataSource = dtUnique;

            // Query Form Grid Properties
            dgUniqueID.Splits[0].DisplayColumns["PKProdUniqueID"].Visible = false;
            if (dtUnique.Columns.Contains("NameToDisplay"))
                dgUniqueID.Splits[0].DisplayColumns["NameToDisplay"].Visible = false;

            //For Prompts
            dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Visible = (NoOfPrompt == 0);
            if (dtUnique.Columns.Contains("PromptVal1"))
            {
                dgUniqueID.Splits[0].DisplayColumns["PromptVal1"].Visible = (NoOfPrompt >= 1);
                dgUniqueID.Splits[0].DisplayColumns["PromptVal2"].Visible = (NoOfPrompt >= 2);
                dgUniqueID.Splits[0].DisplayColumns["PromptVal3"].Visible = (NoOfPrompt == 3);
                dgUniqueID.Splits[0].DisplayColumns["NoOfPrompt"].Visible = false;
                dgUniqueID.Columns["PromptVal1"].DataWidth = WidthPrompt1;
                dgUniqueID.Columns["PromptVal2"].DataWidth = WidthPrompt2;
                dgUniqueID.Columns["PromptVal3"].DataWidth = WidthPrompt3;
                dgUniqueID.Columns["PromptVal1"].Caption = Prompt1;
                dgUniqueID.Columns["PromptVal2"].Caption = Prompt2;
                dgUniqueID.Columns["PromptVal3"].Caption = Prompt3;
            }

            dgUniqueID.Splits[0].DisplayColumns["FKProdID"].Visible = false;
            dgUniqueID.Splits[0].DisplayColumns["FKLotID"].Visible = false;
            dgUniqueID.Splits[0].DisplayColumns["FKLocationID"].Visible = false;
            if (dtUnique.Columns.Contains("OutTrnID"))
                dgUniqueID.Splits[0].DisplayColumns["OutTrnID"].Visible = false;
            if (dtUnique.Columns.Contains("OutTrnSrNo"))
                dgUniqueID.Splits[0].DisplayColumns["OutTrnSrNo"].Visible = false;
            if (dtUnique.Columns.Contains("InTrnID"))
                dgUniqueID.Splits[0].DisplayColumns["InTrnID"].Visible = false;
            if (dtUnique.Columns.Contains("InTrnSrNo"))
                dgUniqueID.Splits[0].DisplayColumns["InTrnSrNo"].Visible = false;
            if (dtUnique.Columns.Contains("InTrnFKSeriesID"))
                dgUniqueID.Splits[0].DisplayColumns["InTrnFKSeriesID"].Visible = false;

            if (dtUnique.Columns.Contains("RefInTrnID"))
            {
                dgUniqueID.Splits[0].DisplayColumns["RefInTrnID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefInTrnSrNo"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefInTrnFKSeriesID"].Visible = false;
            }

            if (dtUnique.Columns.Contains("OutTrnFKSeriesID"))
                dgUniqueID.Splits[0].DisplayColumns["OutTrnFKSeriesID"].Visible = false;

            if (dtUnique.Columns.Contains("RefOutTrnID"))
            {
                dgUniqueID.Splits[0].DisplayColumns["RefOutTrnID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefOutTrnSrNo"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefOutTrnFKSeriesID"].Visible = false;
            }

            if (dtUnique.Columns.Contains("ModeForm"))
                dgUniqueID.Splits[0].DisplayColumns["ModeForm"].Visible = false;
            if (dtUnique.Columns.Contains("PrevModeForm"))
                dgUniqueID.Splits[0].DisplayColumns["PrevModeForm"].Visible = false;

            dgUniqueID.Columns["UniqueID"].Caption = "Unique ID";
            dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Width = 200;
            dgUniqueID.Splits[0].DisplayColumns["Sold"].Width = 40;

            dgUniqueID.Columns["Sold"].ValueItems.Presentation = PresentationEnum.CheckBox;
            for (int rows = 0; rows < dgUniqueID.RowCount; rows++)
            {
                if (GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["FKProdID"].CellText(rows)) != intProdID)
                    dgUniqueID.Splits[0].Rows[rows].Visible = false;
            }

            dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Locked = true;
            dgUniqueID.Splits[0].DisplayColumns["Sold"].Locked = true;
            dgUniqueID.AllowAddNew = false;
            dgUniqueID.AllowDelete = false;
            dtUnique.AcceptChanges();

            // For each grid row, visibility is set again for every matching table row, and the
            // last comparison decides. All matches share the same transaction id and serial from
            // the filter, so a row ends up visible only when it is on this line and its Sold state
            // fits. Example: InOutTrnID 10 and SrNo 2 keep an unsold row with InTrnID 10 and
            // InTrnSrNo 2 visible and hide a sold one. When nothing matches, rows keep the product
            // filter's visibility.
            for (int rows = 0; rows < dgUniqueID.Splits[0].Rows.Count; rows++)
            {
                DataRow[] dr = new DataRow[1];

                // The names are compared exactly, with case, so "sales return" falls into the
                // outbound branch.
                if (tranName == "Sales Return" || tranName == "Distribution Return" || tranName == "Purchase Invoice" || tranName == "Purchase Challan")
                {
                    dr = dtUnique.Select("InTrnID = " + InOutTrnID.ToString() + " And InTrnSrNo =" + SrNo.ToString());

                    if (dr.Length > 0)
                    {
                        for (int i = 0; i < dr.Length; i++)
                        {
                            if (GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["InTrnID"].CellValue(rows)) == GeneralClass.BrironexConvert.ToInt64(dr[i]["InTrnID"])
                                   && GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["InTrnSrNo"].CellValue(rows)) == GeneralClass.BrironexConvert.ToInt64(dr[i]["InTrnSrNo"])
                                    && dgUniqueID.Columns["Sold"].CellValue(rows).ToString().ToUpper() == "FALSE")
                            {
                                dgUniqueID.Splits[0].Rows[rows].Visible = true;
                            }
                            else

                                dgUniqueID.Splits[0].Rows[rows].Visible = false;
                        }
                    }
                }
                else
                {
                    // Outbound case: the same per-row rule, but on the Out columns, keeping only
                    // rows already ticked Sold.
                    dr = dtUnique.Select("OutTrnID = " + InOutTrnID.ToString() + " And OutTrnSrNo=" + SrNo.ToString());
                    if (dr.Length > 0)
                    {
                        for (int i = 0; i < dr.Length; i++)
                        {
                            if (GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["OutTrnID"].CellValue(rows)) == GeneralClass.BrironexConvert.ToInt64(dr[i]["OutTrnID"])
                                 && GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["OutTrnSrNo"].CellValue(rows)) == GeneralClass.BrironexConvert.ToInt64(dr[i]["OutTrnSrNo"]) && dgUniqueID.Columns["Sold"].CellValue(rows).ToString().ToUpper() == "TRUE")
                            {
                                dgUniqueID.Splits[0].Rows[rows].Visible = true;
                            }
                            else
                                dgUniqueID.Splits[0].Rows[rows].Visible = false;

                        }
                    }
                }
            }
            // The grid is made read-only just before showing. The statements after ShowDialog run
            // only once the user has closed the dialog.
            dgUniqueID.AllowUpdate = false;
            btnDone.Visible = false;
            this.ShowDialog(Owner);
            dgUniqueID.AllowUpdate = false;
            btnDone.Visible = true;
            SetLockColumn();
            btnImport.Visible = btnAutoGenerate.Visible = false;
            btnDone.Visible = false;
            chkSelectAll.Visible = false;
        }

        /// <summary>
        /// Rebuilds the current row's UniqueID after any column update using the form-level
        /// NoOfPrompt, so the ID always follows the prompt cells. Unlike SetUniqueIDColumn, it also
        /// rebuilds when all the values are blank, giving an ID made only of names, separators and
        /// padding.
        /// </summary>
        private void dgUniqueID_AfterColumnUpdate(ColEventArgs e)
        {
            if (NoOfPrompt == 3)
                dgUniqueID.Columns["UniqueID"].Value = GeneralClass.BrironexConvert.ToString(Prompt1 + ":" + dgUniqueID.Columns["PromptVal1"].Value.ToString().PadRight(WidthPrompt1, ' ') + ";" + Prompt2 + ":" + dgUniqueID.Columns["PromptVal2"].Value.ToString().PadRight(WidthPrompt2, ' ') + ";" + Prompt3 + ":" + dgUniqueID.Columns["PromptVal3"].Value.ToString().PadRight(WidthPrompt3, ' '));
            else if (NoOfPrompt == 2)
                dgUniqueID.Columns["UniqueID"].Value = GeneralClass.BrironexConvert.ToString(Prompt1 + ":" + dgUniqueID.Columns["PromptVal1"].Value.ToString().PadRight(WidthPrompt1, ' ') + ";" + Prompt2 + ":" + dgUniqueID.Columns["PromptVal2"].Value.ToString().PadRight(WidthPrompt2, ' '));
            else if (NoOfPrompt == 1)
                dgUniqueID.Columns["UniqueID"].Value = GeneralClass.BrironexConvert.ToString(Prompt1 + ":" + dgUniqueID.Columns["PromptVal1"].Value.ToString().PadRight(WidthPrompt1, ' '));
        }

        /// <summary>
        /// Stops editing any cell of a soft-deleted row. The ModeForm check is skipped when the
        /// table has no such column.
        /// </summary>
        private void dgUniqueID_BeforeColumnEdit(object sender, C1.Win.C1TrueDBGrid.BeforeColEditEventArgs e)
        {
            if (dtUnique.Columns.Contains("ModeForm") && dgUniqueID.Columns["ModeForm"].Value.ToString() == "2")
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Convenience overload that works on the form's working table and reads the product id
        /// from txtProduct.Tag.
        /// </summary>
        private void SetUniqueIdEditor()
        {
            SetUniqueIdEditor(dtUnique, GeneralClass.BrironexConvert.ToInt64(txtProduct.Tag));
        }

        /// <summary>
        /// Loads the product category's prompt names and widths from the web service, then splits
        /// each existing UniqueID back into PromptVal1..3. The split is driven by each row's own
        /// NoOfPrompt. If the service returns no row, the prompt settings are left unchanged.
        /// Only the rows of product ProdID are split, with that product's prompts.
        /// </summary>
        public void SetUniqueIdEditor(DataTable dtUnique, long ProdID)
        {
            // Every call goes back to the web service. The returned DataSet is used without a null
            // check.
            DataSet ds = objProduct.wsGetProdCatgDtl(ProdID);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                NoOfPrompt = GeneralClass.BrironexConvert.ToInt32(ds.Tables[0].Rows[0]["NoOfPrompt"]);
                WidthPrompt1 = GeneralClass.BrironexConvert.ToInt32(ds.Tables[0].Rows[0]["WidthPrompt1"]);
                WidthPrompt2 = GeneralClass.BrironexConvert.ToInt32(ds.Tables[0].Rows[0]["WidthPrompt2"]);
                WidthPrompt3 = GeneralClass.BrironexConvert.ToInt32(ds.Tables[0].Rows[0]["WidthPrompt3"]);
                Prompt1 = GeneralClass.BrironexConvert.ToString(ds.Tables[0].Rows[0]["Prompt1"]);
                Prompt2 = GeneralClass.BrironexConvert.ToString(ds.Tables[0].Rows[0]["Prompt2"]);
                Prompt3 = GeneralClass.BrironexConvert.ToString(ds.Tables[0].Rows[0]["Prompt3"]);

                if (dtUnique.Rows.Count > 0)
                {
                    // The filter is built by concatenating the numeric id, for example "FKProdID =
                    // 42". All matching rows are parsed with one product's prompt layout.
                    foreach (DataRow dr in dtUnique.Select("FKProdID = " + ProdID))
                    {
                        // The length of a full composite ID: three prompt names, three widths and
                        // 5 separators (three colons, two semicolons). Example: names Serial and
                        // Color, an empty third name and widths 6, 4 and 0 give 6+5+0+6+4+0+5 =
                        // 26. Padding to it keeps the fixed-length Substring calls inside short or
                        // blank IDs.
                        int tempLen = Prompt1.Length + Prompt2.Length + Prompt3.Length + WidthPrompt1 + WidthPrompt2 + WidthPrompt3 + 5;
                        string uniqId = dr["UniqueId"].ToString().PadRight(tempLen, ' ');

                        // Parsing walks the string: take the width after the first colon, then
                        // drop everything up to the next semicolon. Example: "Serial:A12
                        // ;Color:Red " gives PromptVal1 "A12   " and PromptVal2 "Red ", with the
                        // padding kept. A blank ID has no colon, so IndexOf returns -1 and each
                        // value becomes spaces taken from the start.
                        if (GeneralClass.BrironexConvert.ToInt16(dr["NoOfPrompt"]) == 3)
                        {
                            string val1 = uniqId.Substring(uniqId.IndexOf(':') + 1, WidthPrompt1);
                            dr["PromptVal1"] = val1;
                            uniqId = uniqId.Substring(uniqId.IndexOf(';') + 1);
                            string val2 = uniqId.Substring(uniqId.IndexOf(':') + 1, WidthPrompt2);
                            dr["PromptVal2"] = val2;
                            uniqId = uniqId.Substring(uniqId.IndexOf(';') + 1);
                            string val3 = uniqId.Substring(uniqId.IndexOf(':') + 1, WidthPrompt3);
                            dr["PromptVal3"] = val3;
                            uniqId = uniqId.Substring(uniqId.IndexOf(';') + 1);
                        }
                        else if (GeneralClass.BrironexConvert.ToInt16(dr["NoOfPrompt"]) == 2)
                        {
                            string val1 = uniqId.Substring(uniqId.IndexOf(':') + 1, WidthPrompt1);
                            dr["PromptVal1"] = val1;
                            uniqId = uniqId.Substring(uniqId.IndexOf(';') + 1);
                            string val2 = uniqId.Substring(uniqId.IndexOf(':') + 1, WidthPrompt2);
                            dr["PromptVal2"] = val2;
                            uniqId = uniqId.Substring(uniqId.IndexOf(';') + 1);
                            dr["PromptVal3"] = "";
                        }
                        else if (GeneralClass.BrironexConvert.ToInt16(dr["NoOfPrompt"]) == 1)
                        {
                            string val1 = uniqId.Substring(uniqId.IndexOf(':') + 1, WidthPrompt1);
                            dr["PromptVal1"] = val1;
                            uniqId = uniqId.Substring(uniqId.IndexOf(';') + 1);
                            dr["PromptVal2"] = "";
                            dr["PromptVal3"] = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Commits any pending cell first. The quantity is cast from decimal to int, which drops
        /// the fraction (2.7 becomes 2). The current grid column's data field, the form's ids,
        /// GlobalSrNo and NoOfPrompt go to the shared generator, which receives the working table
        /// by ref.
        /// </summary>
        private void btnAutoGenerate_Click(object sender, System.EventArgs e)
        {
            dgUniqueID.UpdateData();
            int Quantity = (int)GeneralClass.BrironexConvert.ToDecimal(txtQty.Text);

            BaseForms.UIGeneral.UniqueIDAutoGenerate(ref dtUnique, Quantity, dgUniqueID.Splits[0].DisplayColumns[dgUniqueID.Col].DataColumn.DataField, GeneralClass.BrironexConvert.ToInt64(txtProduct.Tag), GeneralClass.BrironexConvert.ToInt64(txtLot.Text), GeneralClass.BrironexConvert.ToInt64(txtLocation.Tag), GlobalSrNo, true, NoOfPrompt);
        }

        /// <summary>
        /// Ctrl+Z on a soft-deleted row puts back the mode held in PrevModeForm. The grid's current
        /// row index is used directly as the position in dtUnique.Rows, and the count check keeps
        /// that index in range.
        /// </summary>
        private void dgUniqueID_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl + Z
            if (e.Control && e.KeyCode == Keys.Z)
            {
                if (dtUnique != null && dtUnique.Rows.Count > dgUniqueID.Row && (dtUnique.Columns.Contains("ModeForm") && dtUnique.Rows[dgUniqueID.Row]["ModeForm"].ToString().Trim() == (2).ToString()))
                    dtUnique.Rows[dgUniqueID.Row]["ModeForm"] = GeneralClass.BrironexConvert.ToInt64(dtUnique.Rows[dgUniqueID.Row]["PrevModeForm"]);
            }
        }

        /// <summary>
        /// Locks at most one column, taking the first branch whose test passes. The tests look for
        /// table columns named after the prompt captions Prompt1 to Prompt3, and the last branch
        /// falls back to UniqueID.
        /// </summary>
        private void SetLockColumn()
        {
            if (dtUnique.Columns.Contains(Prompt1))
                dgUniqueID.Splits[0].DisplayColumns["PromptVal1"].Locked = true;
            else if (dtUnique.Columns.Contains(Prompt2))
                dgUniqueID.Splits[0].DisplayColumns["PromptVal2"].Locked = true;
            else if (dtUnique.Columns.Contains(Prompt3))
                dgUniqueID.Splits[0].DisplayColumns["PromptVal3"].Locked = true;
            else if (dtUnique.Columns.Contains("UniqueID"))
                dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Locked = true;
        }

        /// <summary>
        /// Ticking finds the first visible row already marked Sold, clears Sold on every visible
        /// row, then ticks up to the quantity of visible rows starting from that row. Example:
        /// quantity 3, visible rows 0 to 5, first ticked row 2: rows 2, 3 and 4 end up ticked. With
        /// nothing ticked the start is row 0. Unticking just clears every visible row.
        /// </summary>
        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            dgUniqueID.UpdateData();
            int Quantity = (int)GeneralClass.BrironexConvert.ToDecimal(txtQty.Text);

            if (chkSelectAll.Checked)
            {
                // Rows above startRow are never ticked, even when fewer than the quantity of
                // visible rows remain below it.
                int startRow = 0;
                for (int i = 0; i < dgUniqueID.RowCount; i++)
                {
                    if (dgUniqueID.Splits[0].Rows[i].Visible && dgUniqueID.Columns["Sold"].CellText(i).ToString() == "True")
                    {
                        startRow = i;
                        break;
                    }
                }

                for (int i = 0; i < dgUniqueID.RowCount; i++)
                {
                    if (dgUniqueID.Splits[0].Rows[i].Visible)
                    {
                        // Values are written through the grid by moving its current row, so the
                        // final UpdateData is needed to push the last edit into dtUnique.
                        dgUniqueID.Row = i;
                        dgUniqueID.Columns["Sold"].Value = "False";
                    }
                }

                int selected = 0;
                for (; startRow < dgUniqueID.RowCount; startRow++)
                {
                    if (selected == Quantity)
                        break;
                    if (dgUniqueID.Splits[0].Rows[startRow].Visible)
                    {
                        dgUniqueID.Row = startRow;
                        dgUniqueID.Columns["Sold"].Value = "True";
                        selected++;
                    }
                }
            }
            else
            {
                for (int i = 0; i < dgUniqueID.RowCount; i++)
                {
                    if (dgUniqueID.Splits[0].Rows[i].Visible)
                    {
                        dgUniqueID.Row = i;
                        dgUniqueID.Columns["Sold"].Value = "False";
                    }
                }
            }

            dgUniqueID.UpdateData();
        }
        /// <summary>
        /// Reads the first worksheet into a DataTable with the shared helper, then closes the
        /// workbook without saving, quits Excel and releases the COM objects. Each sheet row
        /// becomes a new dtUnique row. With no prompts, column 0 becomes UniqueID. With prompts,
        /// columns 0 to 2 become PromptVal1 to PromptVal3, each cut to its width. Rows with nothing
        /// usable are skipped.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                dgUniqueID.UpdateData();
                
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Excel Files(*.xlsx,*.xls)|*.xlsx;*.xls|Excel Files(*.xlsx)|*.xlsx|Excel Files(*.xls)|*.xls";
                ofd.Title = "Select an Excel File";
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    // Guards the case where the dialog returns OK with no file name.
                    if (ofd.FileName == "")
                    {
                        SystemClass.MessageClass.Show("File");
                    }
                    else
                    {
                        string strFileName = ofd.FileName;
                        Excel.Application myexcel = new Excel.Application();
                        Excel.Workbook wb = myexcel.Workbooks.Open(strFileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        Excel.Worksheet worksheet = (Excel.Worksheet)wb.Worksheets[1];
                        DataTable dt = BaseForms.UIGeneral.ExcelSheetToTable(worksheet);
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt);

                        // The workbook and Excel are released right after the sheet is copied, so
                        // the row processing below works only on the in-memory table.
                        wb.Close(false, strFileName, System.Reflection.Missing.Value);
                        if (Marshal.IsComObject(wb))
                            Marshal.ReleaseComObject(wb);
                        wb = null;
                        myexcel.Quit();
                        if (Marshal.IsComObject(myexcel))
                            Marshal.ReleaseComObject(myexcel);
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            int lastPromptLen1 = 0; int lastPromptLen2 = 0; int lastPromptLen3 = 0;
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                    bool rowHasValue = false;
                                    DataRow drUniq = dtUnique.NewRow();
                                    // With NoOfPrompt 0 and a blank first cell, control reaches
                                    // the prompt branch, but every prompt test needs NoOfPrompt of
                                    // at least 1, so the row stays empty and is not added.
                                    if (ds.Tables[0].Columns.Count > 0 && NoOfPrompt == 0 && dr[0].ToString().Trim().Length > 0)
                                    {
                                        // UniqueID is capped at 255 characters, so a 300-character
                                        // cell keeps its first 255.
                                        drUniq["UniqueID"] = dr[0].ToString().Substring(0, Math.Min(dr[0].ToString().Length, 255));
                                        rowHasValue = true;
                                    }
                                    else
                                    {
                                        drUniq["NoOfPrompt"] = NoOfPrompt;

                                        if (ds.Tables[0].Columns.Count > 0 && NoOfPrompt >= 1 && dr[0].ToString().Trim().Length > 0)
                                        {
                                            // lastPromptLen1..3 keep the length of the last non-empty
                                            // cell read in each column. The width warning below is
                                            // based on those lengths.
                                            lastPromptLen1 = dr[0].ToString().Length;
                                            // Example: with WidthPrompt1 4, the cell "ABCDEF"
                                            // stores "ABCD" and records length 6 for the warning.
                                            drUniq["PromptVal1"] = dr[0].ToString().Substring(0, Math.Min(lastPromptLen1, WidthPrompt1));
                                            rowHasValue = true;
                                        }

                                        if (ds.Tables[0].Columns.Count > 1 && NoOfPrompt >= 2 && dr[1].ToString().Trim().Length > 0)
                                        {
                                            lastPromptLen2 = dr[1].ToString().Length;
                                            drUniq["PromptVal2"] = dr[1].ToString().Substring(0, Math.Min(lastPromptLen2, WidthPrompt2));
                                            rowHasValue = true;
                                        }

                                        if (ds.Tables[0].Columns.Count > 2 && NoOfPrompt == 3 && dr[2].ToString().Trim().Length > 0)
                                        {
                                            lastPromptLen3 = dr[2].ToString().Length;
                                            drUniq["PromptVal3"] = dr[2].ToString().Substring(0, Math.Min(lastPromptLen3, WidthPrompt3));
                                            rowHasValue = true;
                                        }
                                    }
                                    if (rowHasValue)
                                    {
                                        // Imported rows are treated like generated rows: new
                                        // (ModeForm 0) and stamped with the form's product, lot,
                                        // location, line serial number and the current user.
                                        if (dtUnique.Columns.Contains("ModeForm"))
                                            drUniq["ModeForm"] = 0;

                                        if (dtUnique.Columns.Contains("FKProdID"))
                                            drUniq["FKProdID"] = GeneralClass.BrironexConvert.ToInt64(txtProduct.Tag);

                                        if (dtUnique.Columns.Contains("FKLotID"))
                                            drUniq["FKLotID"] = GeneralClass.BrironexConvert.ToInt64(txtLot.Text);

                                        if (dtUnique.Columns.Contains("FKLocationID"))
                                            drUniq["FKLocationID"] = GeneralClass.BrironexConvert.ToInt64(txtLocation.Tag);

                                        if (dtUnique.Columns.Contains("FKUserID"))
                                            drUniq["FKUserID"] = GeneralClass.BrironexConvert.ToInt64(SystemClass.General.objSystemDef.UserID);

                                        if (dtUnique.Columns.Contains("InTrnSrNo"))
                                            drUniq["InTrnSrNo"] = GlobalSrNo;

                                        dtUnique.Rows.Add(drUniq);
                                    }
                            }
                            // Commits the imported rows as unchanged, so their newness is carried
                            // only by ModeForm 0 and not by the row state.
                            dtUnique.AcceptChanges();
                            // With prompts, the composite UniqueIDs are built now from the
                            // imported PromptVal cells. With NoOfPrompt 0 the ID was already set
                            // from column 0.
                            if (ds.Tables[0].Columns.Count > 0 && NoOfPrompt > 0)
                            {
                                SetUniqueIDColumn();
                            }

                            // Collects prompt names with a leading comma each, then Remove drops
                            // the first comma. Example: Serial and Batch too long gives
                            // ",Serial,Batch", shown as "Serial,Batch". This is only a warning,
                            // and the truncated rows stay imported.
                            String errMsg = "";
                            if (lastPromptLen1 > 0 && lastPromptLen1 > WidthPrompt1)
                                errMsg = "," + Prompt1;
                            if (lastPromptLen2 > 0 && lastPromptLen2 > WidthPrompt2)
                                errMsg = errMsg + "," + Prompt2;
                            if (lastPromptLen3 > 0 && lastPromptLen3 > WidthPrompt3)
                                errMsg = errMsg + "," + Prompt3;
                            if (errMsg.Trim().Length > 0)
                            {
                                SystemClass.MessageClass.Show("ColWidthGr", errMsg.Remove(0, 1), "Warning");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including Excel or COM errors, is reported here. Rows already added
                // to dtUnique before the failure stay in it.
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_btnImport_Click");
            }
        }

        /// <summary>
        /// Enter looks up rows whose current grid column equals the trimmed text and ticks Sold on
        /// the first match. Single quotes are doubled for the filter syntax, so O'Neil is searched
        /// as 'O''Neil'. The Sold column is skipped because its values are booleans, not text.
        /// </summary>
        private void txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            string ColumnName = dgUniqueID.Columns[dgUniqueID.Col].DataField;
            if (e.KeyCode == Keys.Return && ColumnName != "Sold")
            {
                DataRow[] dr = dtUnique.Select(ColumnName + "='" + txtSelect.Text.Trim().Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    dr[0]["Sold"] = true;
                }
                else
                {
                    SystemClass.MessageClass.Show("NtFound", "Unique Master");
                    txtSelect.Focus();
                }
            }
        }

        /// <summary>
        /// Picks which units from a challan go onto an invoice line. All units are first unticked,
        /// then the ones already linked to this challan row and invoice row are ticked. Select All
        /// is offered, and after Done the caller's dsUnique is replaced by the working copy.
        /// Returns whether Done was used.
        /// </summary>
        public bool ReadChallanFromInv(string TranAlias, string strProduct, long intProdID, decimal intQty, ref BrironexDataControls.DataSets.dsProdUnique dsUnique, BrironexDataControls.DataSets.dsPurchase dsInvoice, long ChallanRowID, long InvRowId, bool IsNew, IWin32Window Owner)
        {
            rCount = 0;
            dsSalesInvoice = dsInvoice.Copy();

            txtProduct.Text = strProduct;
            txtProduct.Tag = intProdID.ToString();
            GlobalSrNo = InvRowId;
            txtQty.Text = intQty.ToString();
            // Stored in trnName, which ValidData tests for Purchase Invoice.
            trnName = TranAlias;
            rowSrNo = InvRowId;

            dtUnique = dsUnique.Tables[0].Copy();

            SetUniqueIdEditor();

            dgUniqueID.DataSource = dtUnique;

            foreach (DataRow dr in dtUnique.Rows)
            {
                dr["Sold"] = false;
            }

            DataRow[] rows;
            // Example: alias PINV, ChallanRowID 4 and InvRowId 7 select "InTrnSrNo = 4 And
            // RefInTrnSrNo = 7". Any other alias uses the matching Out columns.
            if (TranAlias == "PINV")
                rows = dsSalesInvoice.Tables["ProdUniqueMas"].Select("InTrnSrNo = " + ChallanRowID.ToString() + " And RefInTrnSrNo = " + InvRowId.ToString());
            else
                rows = dsSalesInvoice.Tables["ProdUniqueMas"].Select("OutTrnSrNo = " + ChallanRowID.ToString() + " And RefOutTrnSrNo = " + InvRowId.ToString());
            foreach (DataRow dr in rows)
            {
                // Links are matched on PKProdUniqueID, and only the first working row with that
                // key is ticked.
                DataRow[] dr1 = dtUnique.Select("PKProdUniqueID = " + GeneralClass.BrironexConvert.ToInt64(dr["PKProdUniqueID"]).ToString());
                if (dr1.Length > 0)
                    dr1[0]["Sold"] = true; ;
            }

            // Commits the ticks so the dialog starts from this state as unchanged rows.
            dtUnique.AcceptChanges();

            SetGridControlSales(intProdID);
            btnImport.Visible = btnAutoGenerate.Visible = false;
            chkSelectAll.Visible = true;

            this.ShowDialog(Owner);

            // Clearing before merging makes the caller's table end up with exactly the working
            // copy's rows. AcceptChanges then marks them unchanged in the caller's dataset.
            if (closeReason)
            {
                dsUnique.Tables[0].Rows.Clear();
                dsUnique.Tables[0].Merge(dtUnique);
                dsUnique.AcceptChanges();
            }
            return closeReason;
        }

        /// <summary>
        /// Editable entry of unit IDs for an inward line. Add and delete stay as the designer set
        /// them, Done validates, and on Done dtProdUnique is cleared and refilled from the working
        /// copy. Rows stay visible only when they belong to this product, line serial pInvSr and
        /// the transaction id in dtDetail's first row.
        /// </summary>
        public void ReadUniqueMaster(string strProduct, long intProdID, string strLot, string strLocation, long intLoc, decimal intQty, long pInvSr, BrironexDataControls.DataSets.dsPurchase dsInvoice, bool IsNew, BrironexDataControls.DataSets.dtProdUnique dtProdUnique, BrironexDataControls.DataSets.dtDetail dtDetail, IWin32Window Owner)
        {
            try
            {
                rCount = 0;

                txtProduct.Text = strProduct;
                txtProduct.Tag = intProdID.ToString();
                txtLot.Text = strLot;
                txtLocation.Text = strLocation;
                txtLocation.Tag = intLoc.ToString();
                txtQty.Text = intQty.ToString();
                GlobalSrNo = pInvSr;
                dtUnique = dtProdUnique.Copy();
                SetUniqueIdEditor();

                dgUniqueID.DataSource = dtUnique;

                // rCount counts the rows left visible here. SetGridControl below runs its own
                // visibility pass and adds to it again.
                for (int j = 0; j < dgUniqueID.Splits[0].Rows.Count - 1; j++)
                {
                    // The transaction id is unboxed with a direct cast, so dtDetail's ID value
                    // must be stored as a 64-bit integer or this throws, and the catch below
                    // reports the error.
                    if (GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["FKProdID"].CellText(j)) == intProdID && GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["InTrnSrNo"].CellText(j)) == pInvSr && GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["FKProdID"].CellText(j)) == intProdID && GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["InTrnID"].CellText(j)) == (long)dtDetail[0]["ID"])
                    {
                        dgUniqueID.Splits[0].Rows[j].Visible = true;
                        rCount++;
                    }
                    else
                        dgUniqueID.Splits[0].Rows[j].Visible = false;
                }

                  // Configures the columns and hides rows by product and InTrnSrNo. The dialog
                  // must be shown only after this.
                  SetGridControl(intProdID, pInvSr);

                this.ShowDialog(Owner);

                if (closeReason)
                {
                    // Only this branch writes back. Exit leaves both dtProdUnique and dsInvoice
                    // untouched.
                    dtProdUnique.Clear();
                    dtProdUnique.Merge(dtUnique);
                    dsInvoice.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_ReadUniqueMaster()");
            }
        }

        /// <summary>
        /// Selects units for an outbound or return line. All units are unticked, then ticks are
        /// restored: for SRTN from live rows on this line, matched by UniqueID; for other
        /// non-return aliases from ticked rows in dtProdUnique, matched by PKProdUniqueID. The
        /// dialog shows only free units or units on this line, or with IsFromNonMovingItem no
        /// dialog is shown and units are auto-ticked. Returns closeReason.
        /// </summary>
        public bool ReadFromSales(string trnAlias, string strProduct, long intProdID, decimal intQty, BrironexDataControls.DataSets.dsProdUnique dsUnique, DataSet dsInvoice, long rowId, BrironexDataControls.DataSets.dtProdUnique dtProdUnique, BrironexDataControls.DataSets.dtDetail dtDetail, bool IsReturn, IWin32Window Owner)
        {
            rCount = 0;


            this.trnAlias = trnAlias;

            txtProduct.Text = strProduct;
            txtProduct.Tag = intProdID.ToString();
            txtQty.Text = intQty.ToString();
            GlobalSrNo = rowId;
            rowSrNo = rowId;
            dtUnique = dsUnique.Tables[0].Copy();

            SetUniqueIdEditor();

            dgUniqueID.DataSource = dtUnique;
            // Sets the selection layout: a narrow unlabeled checkbox column and no add or delete.
            // Row visibility is handled further down.
            SetGridControlSales(intProdID);

            foreach (DataRow dr in dtUnique.Rows)
            {
                dr["Sold"] = false;
            }

            if (trnAlias == "SRTN")
            {
                // Only live rows (ModeForm not 2) already assigned to this line through InTrnSrNo
                // count.
                BrironexDataControls.DataSets.drProdUnique[] drProdUnique = dtProdUnique.GetSelectedRows("ModeForm <> 2 And InTrnSrNo = " + rowId.ToString());

                foreach (BrironexDataControls.DataSets.drProdUnique dr in drProdUnique)
                {
                    // Matching is by UniqueID text, with quotes doubled for the filter, and only
                    // the first match is ticked.
                    DataRow[] rows = dtUnique.Select("UniqueID = '" + dr.UniqueID.Replace("'", "''") + "'");
                    if (rows.Length > 0)
                    {
                        rows[0]["Sold"] = true;
                    }
                }
            }
            else
            {
                if (IsReturn)
                {
                    // Returns lock the ID and prompt columns, so only the Sold ticks can change.
                    // This branch restores no ticks.
                    dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Locked = true;
                    if (dtUnique.Columns.Contains("PromptVal1"))
                        dgUniqueID.Splits[0].DisplayColumns["PromptVal1"].Locked = true;
                    if (dtUnique.Columns.Contains("PromptVal2"))
                        dgUniqueID.Splits[0].DisplayColumns["PromptVal2"].Locked = true;
                    if (dtUnique.Columns.Contains("PromptVal3"))
                        dgUniqueID.Splits[0].DisplayColumns["PromptVal3"].Locked = true;
                }
                else
                {
                    // Rows ticked in the caller's table bring their Sold state and their
                    // OutTrnSrNo into the working copy, matched by primary key compared as text.
                    BrironexDataControls.DataSets.drProdUnique[] drProdUnique = dtProdUnique.GetSelectedRows("Sold = true");

                    foreach (DataRow dr in dtUnique.Rows)
                    {
                        for (int i = 0; i < drProdUnique.Length; i++)
                        {
                            if (dr["PKProdUniqueID"].ToString() == drProdUnique[i]["PKProdUniqueID"].ToString())
                            {
                                dr["OutTrnSrNo"] = drProdUnique[i]["OutTrnSrNo"];
                                dr["Sold"] = true;
                            }
                        }
                    }
                    // Applies the same ticks through a key lookup, which updates the first working
                    // row per key.
                    foreach (BrironexDataControls.DataSets.drProdUnique dr in drProdUnique)
                    {
                        DataRow[] rows = dtUnique.Select("PKProdUniqueID = " + dr.PKProdUniqueID.ToString());
                        if (rows.Length > 0)
                        {
                            rows[0]["Sold"] = true;
                            rows[0]["OutTrnSrNo"] = dr.OutTrnSrNo;
                        }
                    }
                }
            }

            dtUnique.AcceptChanges();
            if (!IsFromNonMovingItem)
            {
                if (!IsReturn)
                {
                    for (int i = 0; i < dgUniqueID.Splits[0].Rows.Count; i++)
                    {
                        // Rows whose OutTrnSrNo is 0 (free) or equal to this line stay visible.
                        // Example: with rowId 5, rows on 0 or 5 show and a row on 3 is hidden.
                        // Returns skip this filter.
                        if (GeneralClass.BrironexConvert.ToInt32(dgUniqueID.Columns["OutTrnSrNo"].CellValue(i)) == 0 || GeneralClass.BrironexConvert.ToInt32(dgUniqueID.Columns["OutTrnSrNo"].CellValue(i)) == rowId)
                        {
                            dgUniqueID.Splits[0].Rows[i].Visible = true;
                        }
                        else
                            dgUniqueID.Splits[0].Rows[i].Visible = false;
                    }
                }

                // The buttons stay visible but are disabled, since units here come only from
                // existing stock rows.
                btnImport.Enabled = btnAutoGenerate.Enabled = false;
                chkSelectAll.Visible = true;

                this.ShowDialog(Owner);
            }
            else
            {
                // Example: intQty 2 ticks the first two rows in table order whose OutTrnSrNo is 0
                // or rowId. The count includes only rows ticked by this loop, so rows ticked
                // earlier stay ticked and are not counted.
                int tickedCount = 0;
                for (int i = 0; i < dtUnique.Rows.Count; i++)
                {
                    if (tickedCount < intQty)
                    {
                        if (GeneralClass.BrironexConvert.ToInt32(dtUnique.Rows[i]["OutTrnSrNo"]) == 0 || GeneralClass.BrironexConvert.ToInt32(dtUnique.Rows[i]["OutTrnSrNo"]) == rowId)
                        {
                            dtUnique.Rows[i]["Sold"] = true;
                            tickedCount +=1;
                        }
                    }
                }
            }

            // In the non-moving path no dialog is shown, so the merge runs without waiting for
            // Done.
            if (closeReason || IsFromNonMovingItem)
            {
                dsUnique.Tables[0].Rows.Clear();
                dsUnique.Tables[0].Merge(dtUnique);
                dsUnique.AcceptChanges();
            }
            return closeReason;
        }

        /// <summary>
        /// Read-only display for a return. Every unit is ticked Sold, Done is hidden and import and
        /// generation are disabled. Nothing is written back to dsUnique.
        /// </summary>
        public void ReadReturnFromRepl(string trnAlias, string strProduct, long intProdID, decimal intQty, BrironexDataControls.DataSets.dsProdUnique dsUnique, System.Windows.Forms.IWin32Window Owner)
        {
            try
            {
                rCount = 0;

                this.trnAlias = trnAlias;

                txtProduct.Text = strProduct;
                txtProduct.Tag = intProdID.ToString();
                txtQty.Text = intQty.ToString();

                dtUnique = dsUnique.Tables[0].Copy();
                SetUniqueIdEditor();

                dgUniqueID.DataSource = dtUnique;

                SetGridControlSales(intProdID);

                foreach (DataRow dr in dtUnique.Rows)
                {
                    dr["Sold"] = true;
                }
                btnDone.Visible = false;
                btnImport.Enabled = btnAutoGenerate.Enabled = false;
                chkSelectAll.Visible = false;

                this.ShowDialog(Owner);
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_ReadReturnFromRepl()");
            }
        }

        /// <summary>
        /// Layout for the entry form. It hides the key and bookkeeping columns, shows prompt or
        /// UniqueID columns, hides Sold and turns Image cells into buttons. It then hides rows of
        /// other products or other InTrnSrNo values and adds each row it leaves visible to rCount.
        /// Unlike other setup code, most columns here are accessed without a Contains guard, so a
        /// missing one throws into the catch and the remaining setup is skipped.
        /// </summary>
        private void SetGridControl(long intProdID, long pInvSr)
        {
            try
            {
                if (dtUnique.Columns.Contains("RefPKProdUniqueID"))
                    dgUniqueID.Splits[0].DisplayColumns["RefPKProdUniqueID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["PKProdUniqueID"].Visible = false;

                if (dtUnique.Columns.Contains("NameToDisplay"))
                    dgUniqueID.Splits[0].DisplayColumns["NameToDisplay"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["FKProdID"].Visible = false;
                //For Prompts
                dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Visible = (NoOfPrompt == 0);
                if (dtUnique.Columns.Contains("PromptVal1"))
                {
                    dgUniqueID.Splits[0].DisplayColumns["PromptVal1"].Visible = (NoOfPrompt >= 1);
                    dgUniqueID.Splits[0].DisplayColumns["PromptVal2"].Visible = (NoOfPrompt >= 2);
                    dgUniqueID.Splits[0].DisplayColumns["PromptVal3"].Visible = (NoOfPrompt == 3);
                    dgUniqueID.Splits[0].DisplayColumns["NoOfPrompt"].Visible = false;
                    dgUniqueID.Columns["PromptVal1"].DataWidth = WidthPrompt1;
                    dgUniqueID.Columns["PromptVal2"].DataWidth = WidthPrompt2;
                    dgUniqueID.Columns["PromptVal3"].DataWidth = WidthPrompt3;
                    dgUniqueID.Columns["PromptVal1"].Caption = Prompt1;
                    dgUniqueID.Columns["PromptVal2"].Caption = Prompt2;
                    dgUniqueID.Columns["PromptVal3"].Caption = Prompt3;
                }

                // Some tables carry the prompt names as columns, and those are hidden because the
                // names already serve as captions.
                if (dtUnique.Columns.Contains("Prompt1"))
                {
                    dgUniqueID.Splits[0].DisplayColumns["Prompt1"].Visible = false;
                    dgUniqueID.Splits[0].DisplayColumns["Prompt2"].Visible = false;
                    dgUniqueID.Splits[0].DisplayColumns["Prompt3"].Visible = false;
                }

                dgUniqueID.Columns["UniqueID"].Caption = "Unique ID";
                dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Width = 200;
                dgUniqueID.Splits[0].DisplayColumns["FKLotID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["FKLocationID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["InTrnID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["InTrnSrNo"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["InTrnFKSeriesID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefInTrnID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefInTrnSrNo"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefInTrnFKSeriesID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["OutTrnID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["OutTrnSrNo"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["OutTrnFKSeriesID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefOutTrnID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefOutTrnSrNo"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["RefOutTrnFKSeriesID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["ModeForm"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["PrevModeForm"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["FKUserID"].Visible = false;

                dgUniqueID.Splits[0].DisplayColumns["Sold"].Visible = false;
                if (dgUniqueID.ContainsColumn("Image"))
                {
                    // ButtonAlways shows the button in every row, not only the current one. Clicks
                    // are handled by dgUniqueID_ButtonClick.
                    dgUniqueID.Splits[0].DisplayColumns["Image"].Button = true;
                    dgUniqueID.Splits[0].DisplayColumns["Image"].ButtonText = true;
                    dgUniqueID.Splits[0].DisplayColumns["Image"].ButtonAlways = true;
                }
                for (int rows = 0; rows < dgUniqueID.RowCount; rows++)
                {
                    // A row stays visible only for product intProdID on line pInvSr. Both branches
                    // of the conditional read InTrnSrNo, so the transaction name doesn't change
                    // the test.
                    if (GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["FKProdID"].CellText(rows)) != intProdID || (trnName.ToUpper() == "SALESRETURN" ? GeneralClass.BrironexConvert.ToInt32(dgUniqueID.Columns["InTrnSrNo"].CellText(rows)) : GeneralClass.BrironexConvert.ToInt32(dgUniqueID.Columns["InTrnSrNo"].CellText(rows))) != pInvSr)
                        dgUniqueID.Splits[0].Rows[rows].Visible = false;
                    else
                        rCount += 1;
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_SetGridControl()");
            }
        }

        /// <summary>
        /// Layout shared by the selection and display Read methods. Sold becomes a narrow,
        /// unlabeled checkbox column, bookkeeping columns are hidden, and add and delete are turned
        /// off. It doesn't hide any rows; the callers do that.
        /// </summary>
        private void SetGridControlSales(long intProdID)
        {
            try
            {
                if (dtUnique.Columns.Contains("RefPKProdUniqueID"))
                    dgUniqueID.Splits[0].DisplayColumns["RefPKProdUniqueID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["PKProdUniqueID"].Visible = false;

                if (dtUnique.Columns.Contains("NameToDisplay"))
                    dgUniqueID.Splits[0].DisplayColumns["NameToDisplay"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["FKProdID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["FKLotID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["FKLocationID"].Visible = false;

                if (dtUnique.Columns.Contains("FKUserID"))
                    dgUniqueID.Splits[0].DisplayColumns["FKUserID"].Visible = false;

                dgUniqueID.Splits[0].DisplayColumns["OutTrnID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["OutTrnSrNo"].Visible = false;

                dgUniqueID.Columns["UniqueID"].Caption = "Unique ID";
                dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Visible = NoOfPrompt == 0;
                dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Width = 200;

                //Prompts
                if (dtUnique.Columns.Contains("PromptVal1"))
                {
                    dgUniqueID.Splits[0].DisplayColumns["PromptVal1"].Visible = NoOfPrompt >= 1;
                    dgUniqueID.Splits[0].DisplayColumns["PromptVal2"].Visible = NoOfPrompt >= 2;
                    dgUniqueID.Splits[0].DisplayColumns["PromptVal3"].Visible = NoOfPrompt == 3;
                    dgUniqueID.Splits[0].DisplayColumns["NoOfPrompt"].Visible = false;
                    dgUniqueID.Columns["PromptVal1"].DataWidth = WidthPrompt1;
                    dgUniqueID.Columns["PromptVal2"].DataWidth = WidthPrompt2;
                    dgUniqueID.Columns["PromptVal3"].DataWidth = WidthPrompt3;
                    // Prompt1 to Prompt3 stay null until SetUniqueIdEditor finds a category row,
                    // and then the designer captions are kept.
                    if (Prompt1 != null)
                        dgUniqueID.Columns["PromptVal1"].Caption = Prompt1;
                    if (Prompt2 != null)
                        dgUniqueID.Columns["PromptVal2"].Caption = Prompt2;
                    if (Prompt3 != null)
                        dgUniqueID.Columns["PromptVal3"].Caption = Prompt3;
                }

                dgUniqueID.Columns["Sold"].ValueItems.Presentation = PresentationEnum.CheckBox;
                dgUniqueID.Columns["Sold"].Caption = "";
                dgUniqueID.Splits[0].DisplayColumns["Sold"].HeaderDivider = false;
                dgUniqueID.Splits[0].DisplayColumns["Sold"].Width = 15;
                // Painting the divider in the control colour lets the tick column blend into the
                // grid.
                dgUniqueID.Splits[0].DisplayColumns["Sold"].ColumnDivider.Color = System.Drawing.SystemColors.Control;

                if (dtUnique.Columns.Contains("InTrnID"))
                {
                    dgUniqueID.Splits[0].DisplayColumns["InTrnID"].Visible = false;
                    dgUniqueID.Splits[0].DisplayColumns["InTrnSrNo"].Visible = false;
                }
                if (dtUnique.Columns.Contains("InTrnFKSeriesID"))
                    dgUniqueID.Splits[0].DisplayColumns["InTrnFKSeriesID"].Visible = false;
                if (dtUnique.Columns.Contains("RefInTrnID"))
                {
                    dgUniqueID.Splits[0].DisplayColumns["RefInTrnID"].Visible = false;
                    dgUniqueID.Splits[0].DisplayColumns["RefInTrnSrNo"].Visible = false;
                    dgUniqueID.Splits[0].DisplayColumns["RefInTrnFKSeriesID"].Visible = false;
                }
                if (dtUnique.Columns.Contains("OutTrnFKSeriesID"))
                    dgUniqueID.Splits[0].DisplayColumns["OutTrnFKSeriesID"].Visible = false;
                if (dtUnique.Columns.Contains("RefOutTrnID"))
                {
                    dgUniqueID.Splits[0].DisplayColumns["RefOutTrnID"].Visible = false;
                    dgUniqueID.Splits[0].DisplayColumns["RefOutTrnSrNo"].Visible = false;
                    dgUniqueID.Splits[0].DisplayColumns["RefOutTrnFKSeriesID"].Visible = false;
                }
                if (dtUnique.Columns.Contains("ModeForm"))
                    dgUniqueID.Splits[0].DisplayColumns["ModeForm"].Visible = false;
                if (dtUnique.Columns.Contains("PrevModeForm"))
                    dgUniqueID.Splits[0].DisplayColumns["PrevModeForm"].Visible = false;
                if (dtUnique.Columns.Contains("Prompt1"))
                {
                    dgUniqueID.Splits[0].DisplayColumns["Prompt1"].Visible = false;
                    dgUniqueID.Splits[0].DisplayColumns["Prompt2"].Visible = false;
                    dgUniqueID.Splits[0].DisplayColumns["Prompt3"].Visible = false;
                }

                // Selection lists never grow or shrink here, so the soft-delete and add-new
                // handlers don't run in these views.
                dgUniqueID.AllowAddNew = false;
                dgUniqueID.AllowDelete = false;
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_SetGridControlSales()");
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. It also wires the grid's add, delete, edit, update, key and button
        /// events to the handlers above. The lot and location boxes and their labels are hidden but
        /// still hold values, and their Tags default to "0", so rows get location 0 unless a Read
        /// method sets one.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUniqueMaster));
            this.lblProdName = new BrironexControls.BrironexLabel(this.components);
            this.lblLot = new BrironexControls.BrironexLabel(this.components);
            this.lblLoc = new BrironexControls.BrironexLabel(this.components);
            this.lblQty = new BrironexControls.BrironexLabel(this.components);
            this.txtProduct = new BrironexControls.BrironexTextBox();
            this.txtLot = new BrironexControls.BrironexTextBox();
            this.txtLocation = new BrironexControls.BrironexTextBox();
            this.txtQty = new BrironexControls.BrironexTextBox();
            this.dgUniqueID = new BrironexControls.BrironexTrueDbGridNew();
            this.btnExit = new BrironexControls.BrironexButton(this.components);
            this.btnDone = new BrironexControls.BrironexButton(this.components);
            this.btnAutoGenerate = new BrironexControls.BrironexButton(this.components);
            this.chkSelectAll = new BrironexControls.BrironexCheckBox(this.components);
            this.btnImport = new BrironexControls.BrironexButton(this.components);
            this.txtSelect = new BrironexControls.BrironexTextBox();
            this.lblFind = new BrironexControls.BrironexLabel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgUniqueID)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProdName
            // 
            this.lblProdName.AutoSize = true;
            this.lblProdName.Location = new System.Drawing.Point(2, 10);
            this.lblProdName.Name = "lblProdName";
            this.lblProdName.Size = new System.Drawing.Size(44, 13);
            this.lblProdName.TabIndex = 4;
            this.lblProdName.Text = "Product";
            // 
            // lblLot
            // 
            this.lblLot.AutoSize = true;
            this.lblLot.Location = new System.Drawing.Point(197, 112);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new System.Drawing.Size(22, 13);
            this.lblLot.TabIndex = 10;
            this.lblLot.Text = "Lot";
            this.lblLot.Visible = false;
            // 
            // lblLoc
            // 
            this.lblLoc.AutoSize = true;
            this.lblLoc.Location = new System.Drawing.Point(9, 108);
            this.lblLoc.Name = "lblLoc";
            this.lblLoc.Size = new System.Drawing.Size(48, 13);
            this.lblLoc.TabIndex = 11;
            this.lblLoc.Text = "Location";
            this.lblLoc.Visible = false;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(2, 36);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(23, 13);
            this.lblQty.TabIndex = 6;
            this.lblQty.Text = "Qty";
            // 
            // txtProduct
            // 
            this.txtProduct.DecimalPlace = 2;
            this.txtProduct.Enabled = false;
            this.txtProduct.IsInteger = false;
            this.txtProduct.IsMandatory = false;
            this.txtProduct.IsNegative = true;
            this.txtProduct.IsNumeric = false;
            this.txtProduct.IsPercentage = false;
            this.txtProduct.Location = new System.Drawing.Point(62, 6);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(178, 20);
            this.txtProduct.TabIndex = 5;
            // 
            // txtLot
            // 
            this.txtLot.DecimalPlace = 2;
            this.txtLot.Enabled = false;
            this.txtLot.IsInteger = false;
            this.txtLot.IsMandatory = false;
            this.txtLot.IsNegative = true;
            this.txtLot.IsNumeric = false;
            this.txtLot.IsPercentage = false;
            this.txtLot.Location = new System.Drawing.Point(126, 169);
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new System.Drawing.Size(65, 20);
            this.txtLot.TabIndex = 9;
            this.txtLot.Tag = "0";
            this.txtLot.Visible = false;
            // 
            // txtLocation
            // 
            this.txtLocation.DecimalPlace = 2;
            this.txtLocation.Enabled = false;
            this.txtLocation.IsInteger = false;
            this.txtLocation.IsMandatory = false;
            this.txtLocation.IsNegative = true;
            this.txtLocation.IsNumeric = false;
            this.txtLocation.IsPercentage = false;
            this.txtLocation.Location = new System.Drawing.Point(12, 108);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(179, 20);
            this.txtLocation.TabIndex = 8;
            this.txtLocation.Tag = "0";
            this.txtLocation.Visible = false;
            // 
            // txtQty
            // 
            this.txtQty.DecimalPlace = 2;
            this.txtQty.Enabled = false;
            this.txtQty.IsInteger = false;
            this.txtQty.IsMandatory = false;
            this.txtQty.IsNegative = true;
            this.txtQty.IsNumeric = false;
            this.txtQty.IsPercentage = false;
            this.txtQty.Location = new System.Drawing.Point(62, 33);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(65, 20);
            this.txtQty.TabIndex = 7;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dgUniqueID
            // 
            this.dgUniqueID.AllowAddNew = true;
            this.dgUniqueID.AllowColMove = false;
            this.dgUniqueID.AllowColSelect = false;
            this.dgUniqueID.AllowDelete = true;
            this.dgUniqueID.AllowDrag = true;
            this.dgUniqueID.AllowFilter = false;
            this.dgUniqueID.AllowSort = false;
            this.dgUniqueID.CaptionHeight = 25;
            this.dgUniqueID.FetchRowStyles = true;
            this.dgUniqueID.GroupByCaption = "Drag a column header here to group by that column";
            this.dgUniqueID.Images.Add(((System.Drawing.Image)(resources.GetObject("dgUniqueID.Images"))));
            this.dgUniqueID.Location = new System.Drawing.Point(5, 106);
            this.dgUniqueID.Name = "dgUniqueID";
            this.dgUniqueID.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.dgUniqueID.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.dgUniqueID.PreviewInfo.ZoomFactor = 75D;
            this.dgUniqueID.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("dgUniqueID.PrintInfo.PageSettings")));
            this.dgUniqueID.RecordSelectorWidth = 22;
            this.dgUniqueID.RowHeight = 22;
            this.dgUniqueID.Size = new System.Drawing.Size(244, 265);
            this.dgUniqueID.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation;
            this.dgUniqueID.TabIndex = 2;
            this.dgUniqueID.WrapCellPointer = true;
            this.dgUniqueID.AfterColEdit += new C1.Win.C1TrueDBGrid.ColEventHandler(this.dgUniqueID_AfterColEdit);
            this.dgUniqueID.BeforeDelete += new C1.Win.C1TrueDBGrid.CancelEventHandler(this.dgUniqueID_BeforeDelete);
            this.dgUniqueID.AfterColumnUpdate += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnAfterColUpdate(this.dgUniqueID_AfterColumnUpdate);
            this.dgUniqueID.OnAddNewRow += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnAddNew(this.dgUniqueID_OnAddNewRow);
            this.dgUniqueID.AfterDelete += new System.EventHandler(this.dgUniqueID_AfterDelete);
            this.dgUniqueID.BeforeColumnEdit += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnBeforeColEdit(this.dgUniqueID_BeforeColumnEdit);
            this.dgUniqueID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgUniqueID_KeyUp);
            this.dgUniqueID.ButtonClick += new C1.Win.C1TrueDBGrid.ColEventHandler(this.dgUniqueID_ButtonClick);
            this.dgUniqueID.PropBag = resources.GetString("dgUniqueID.PropBag");
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(128, 373);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(91, 24);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "&Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(35, 373);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(91, 24);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnAutoGenerate
            // 
            this.btnAutoGenerate.Location = new System.Drawing.Point(141, 32);
            this.btnAutoGenerate.Name = "btnAutoGenerate";
            this.btnAutoGenerate.Size = new System.Drawing.Size(100, 21);
            this.btnAutoGenerate.TabIndex = 1;
            this.btnAutoGenerate.Text = "&Auto Generate";
            this.btnAutoGenerate.UseVisualStyleBackColor = true;
            this.btnAutoGenerate.Click += new System.EventHandler(this.btnAutoGenerate_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new System.Drawing.Point(8, 56);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(70, 17);
            this.chkSelectAll.TabIndex = 0;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.Visible = false;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelect_CheckedChanged);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(141, 53);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 21);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "&Import from Excel";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // txtSelect
            // 
            this.txtSelect.BackColor = System.Drawing.Color.White;
            this.txtSelect.DecimalPlace = 2;
            this.txtSelect.IsInteger = false;
            this.txtSelect.IsMandatory = false;
            this.txtSelect.IsNegative = true;
            this.txtSelect.IsNumeric = false;
            this.txtSelect.IsPercentage = false;
            this.txtSelect.Location = new System.Drawing.Point(62, 79);
            this.txtSelect.Name = "txtSelect";
            this.txtSelect.Size = new System.Drawing.Size(178, 20);
            this.txtSelect.TabIndex = 1;
            this.txtSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFind_KeyDown);
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new System.Drawing.Point(5, 81);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(37, 13);
            this.lblFind.TabIndex = 13;
            this.lblFind.Text = "Select";
            // 
            // frmUniqueMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(251, 400);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.txtSelect);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.btnAutoGenerate);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.dgUniqueID);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.txtLot);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.lblLoc);
            this.Controls.Add(this.lblLot);
            this.Controls.Add(this.lblProdName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmUniqueMaster";
            this.Text = "Unique Master";
            ((System.ComponentModel.ISupportInitialize)(this.dgUniqueID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
