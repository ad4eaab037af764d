/*
 * Shows and edits the per-unit identifiers of one detail line of a stock transaction in a grid,
 * then hands the edited rows back to the transaction service. The constructor reads the detail row
 * and, by its challan link, invoice link, return number or stock flag, fetches rows and calls one
 * of four loaders. Each loader copies a table into dtUnique, binds it, calls SetUniqueIdEditor to
 * split each UniqueID into prompt columns, lays out the grid, and marks or filters rows by Sold
 * and by transaction serials. The user then edits, auto-generates, imports from Excel or ticks
 * Select All, and the host calls OnDone, which runs ValidData and copies dtUnique into the
 * service's table and the transaction's table. The prompt count, captions and widths are shared
 * fields loaded per product, and the same "caption:value;" layout is parsed on load and rebuilt
 * after edits and during validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using BrironexDataControls.DataSets;
using BrironexDataControls;
using wsTrekkerWinServices;
using System.IO;

namespace BaseForms.UserControls
{
    /// <summary> 
    /// Summary description for Unique Master 
    /// </summary>
    public class ucUniqueID : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Service object whose wsGetProdCatgDtl call, made in SetUniqueIdEditor, returns the
        /// product's prompt count, captions and widths.
        /// </summary>
        wsProduct objProduct = new wsProduct();
        /// <summary>
        /// Read only inside ReadFromSales: when true, that method ticks up to the line's quantity
        /// of free rows instead of hiding rows. The constructor's own call to ReadFromSales runs
        /// before a caller can set this, so that call sees false; only a later direct call to
        /// ReadFromSales picks up a new value.
        /// </summary>
        public bool IsFromNonMovingItem = false;
        /// <summary>
        /// Running count of rows for the current line: the loaders reset it, adding a row raises
        /// it, a delete lowers it, and ValidData resets it to the ticked count for a purchase
        /// invoice.
        /// </summary>
        int rCount;
        /// <summary>
        /// Serial of the detail line, set by ReadChallanFromInv and ReadFromSales; ValidData uses
        /// it to count rows sold against this line.
        /// </summary>
        long rowSrNo;
        wsGeneralService objwsGeneral = new wsGeneralService();
        /// <summary>
        /// Working table bound to the grid. Every loader replaces it with a copy, so edits stay
        /// local until OnDone merges it into the service and transaction tables.
        /// </summary>
        private DataTable dtUnique = new DataTable();
        /// <summary>
        /// Number of prompt parts, 0 to 3, that make up a UniqueID for the current product. With 0
        /// the UniqueID column is edited directly; otherwise the PromptVal columns are shown and
        /// UniqueID is built from them.
        /// </summary>
        int NoOfPrompt;
        public bool closeReason;
        /// <summary>
        /// Captions of the prompt parts; they become column headers and the text before each ':' in
        /// a built UniqueID.
        /// </summary>
        string Prompt1;
        string Prompt2;
        string Prompt3;
        /// <summary>
        /// Fixed widths of the prompt values: each value is padded to its width when the UniqueID
        /// is built, and the same width is cut back out when it is split.
        /// </summary>
        int WidthPrompt1;
        int WidthPrompt2;
        int WidthPrompt3;
        private string cCellValue = "";
        /// <summary>
        /// Serial written into InTrnSrNo of rows added in the grid, imported from Excel or passed
        /// to auto-generation.
        /// </summary>
        long GlobalSrNo;
        /// <summary>
        /// Copy of the transaction dataset taken by ReadChallanFromInv; its ProdUniqueMas table is
        /// searched for rows already linked to the challan line.
        /// </summary>
        DataSet dsSalesInvoice = new DataSet();
        /// <summary>
        /// trnName is set only by ReadChallanFromInv and is compared in ValidData and
        /// SetGridControl; trnAlias is set by ReadFromSales and ReadReturnFromRepl.
        /// </summary>
        private string trnName = "", trnAlias = "";
        /// <summary>
        /// Detail row being edited; its StockFlag, quantities and link keys steer the constructor,
        /// and OnDone passes it to wsSetUniqueIDData.
        /// </summary>
        private BrironexDataControls.DataSets.drDetail drInvoice;
        /// <summary>
        /// When false, OnDone still copies the rows into both tables but skips wsSetUniqueIDData;
        /// the constructor clears it on the return-number path.
        /// </summary>
        public bool SetUniqueID = true;
        /// <summary>
        /// Transaction service passed in by the host; OnDone overwrites its
        /// dsUniqueID.ProdUniqueMas table.
        /// </summary>
        private wsTran objwsBase;
        /// <summary>
        /// Passed to the service's wsGetUniqueIDOfTran or wsGetUniqueID calls in the constructor,
        /// after which the loaders copy its first table.
        /// </summary>
        private BrironexDataControls.DataSets.dsProdUnique dsUniqueID = new BrironexDataControls.DataSets.dsProdUnique();
        /// <summary>
        /// The transaction's own unique-ID table, either the return table or the normal one; OnDone
        /// clears it and refills it from dtUnique.
        /// </summary>
        private BrironexDataControls.DataSets.dtProdUnique dtProdUnique;
        wsProductService objwsProduct = new wsProductService();
        private System.ComponentModel.IContainer components;
        private BrironexControls.BrironexLabel lblFind;
        private BrironexControls.BrironexTextBox txtSelect;
        private BrironexControls.BrironexButton btnImport;
        private BrironexControls.BrironexCheckBox chkSelectAll;
        private BrironexControls.BrironexButton btnAutoGenerate;
        private BrironexControls.BrironexTrueDbGridNew dgUniqueID;
        private BrironexControls.BrironexTextBox txtQty;
        private BrironexControls.BrironexTextBox txtLot;
        private BrironexControls.BrironexTextBox txtLocation;
        private BrironexControls.BrironexTextBox txtProduct;
        private BrironexControls.BrironexLabel lblQty;
        private BrironexControls.BrironexLabel lblLoc;
        private BrironexControls.BrironexLabel lblLot;
        private BrironexControls.BrironexLabel lblProdName;
        #region Constructor Section

        /// <summary>
        /// Builds the panel for row Row of dtDetail. The branches are tried in order, so a line
        /// linked to a challan never reaches the invoice or return cases: challan link, then
        /// invoice link, then a non-empty ReturnNo, then StockFlag 'I' or 'O'. A StockFlag other
        /// than those two loads nothing and leaves the grid unbound.
        /// </summary>
        internal ucUniqueID(dsPurchase dsInvoice, bool IsReturn, int Row, object objwsBase, dtDetail dtDetail, string TranAlias,long nUID)
        {
            InitializeComponent();
            // StockFlag is read as a char; 'I' makes IsInward true, which the challan fetch passes
            // as it is and the invoice and return fetches pass inverted.
            drInvoice = dtDetail[Row]; bool IsInward = ((char)drInvoice["StockFlag"] == 'I' ? true : false);
            this.dgUniqueID.AllowUpdate = true;
            this.dgUniqueID.AllowFilter = true;
            this.dgUniqueID.IsFilter = false;
            this.dgUniqueID.FilterBar = false;
            // The cast throws InvalidCastException if the object passed in is not a wsTran.
            this.objwsBase = (wsTran)objwsBase;
            // IsReturn picks which of the transaction's two unique-ID tables this panel reads and
            // OnDone later rewrites.
            dtProdUnique = (IsReturn ? dsInvoice.ProdUniqueMasReturn : dsInvoice.ProdUniqueMas);
            // Quantity shown and used as the selection limit: the unit-2 total when SellLoose is
            // set, else the main total, always as an absolute value. A return line with TotalQty
            // -5 and SellLoose false gives 5.
            decimal Inward = (System.Convert.ToBoolean(drInvoice["SellLoose"]) == true ? Math.Abs(System.Convert.ToDecimal(drInvoice["TotalQtyUnit2"])) : Math.Abs(System.Convert.ToDecimal(drInvoice["TotalQty"])));
            if (drInvoice.FKChallanID > 0)
            {
                // Fetches the rows of the linked challan line into dsUniqueID; the loader then
                // ticks the ones already tied to this invoice line.
                this.objwsBase.wsGetUniqueIDOfTran(dsUniqueID, drInvoice.FKChallanSrID, drInvoice.FKChallanID, drInvoice.ChallanSrNo, dsInvoice.Transaction[0].FKSeriesID, dsInvoice.Transaction[0].PKInvID, drInvoice.SrNo, IsInward);
                ReadChallanFromInv(TranAlias, drInvoice.NameToDisplay, drInvoice.FKProdID, Inward, ref dsUniqueID, dsInvoice, drInvoice.ChallanSrNo, drInvoice.SrNo, true);
            }
            else if (drInvoice.FKInvoiceID > 0)
            {
                // Invoice-linked line: serial 0 is passed for the current line, and the IsInward
                // flag is inverted.
                this.objwsBase.wsGetUniqueIDOfTran(dsUniqueID, drInvoice.FKInvoiceSrID, drInvoice.FKInvoiceID, drInvoice.InvoiceSrNo, dsInvoice.Transaction[0].FKSeriesID, dsInvoice.Transaction[0].PKInvID, 0, !IsInward);
                // The true argument makes ReadFromSales lock the identifier columns and skip
                // hiding rows sold to other lines.
                ReadFromSales(TranAlias, drInvoice.NameToDisplay, drInvoice.FKProdID, Inward, dsUniqueID, dsInvoice, drInvoice.SrNo, dtProdUnique, dtDetail, true);
            }
            else if (drInvoice["ReturnNo"].ToString() != "")
            {
                this.objwsBase.wsGetUniqueIDOfTran(dsUniqueID, drInvoice.FKSeriesID, drInvoice.ID, drInvoice.SrNo, dsInvoice.Transaction[0].FKSeriesID, dsInvoice.Transaction[0].PKInvID, 0, !IsInward); //gets the unique id for outward transaction..
                // Every fetched row is shown ticked, and Select All is hidden.
                ReadReturnFromRepl(TranAlias, drInvoice.NameToDisplay, drInvoice.FKProdID, Inward, dsUniqueID);
                // Because of this, OnDone copies the rows back but does not call wsSetUniqueIDData
                // for a return line.
                this.SetUniqueID = false;
            }
            else
            {
                if (((char)drInvoice["StockFlag"] == 'I'))
                {
                    // Inward line with no link: rows come from the transaction's own table and are
                    // filtered to this product and serial; the lot key is shown as text in txtLot
                    // and the location text is left empty.
                    ReadUniqueMaster(drInvoice.NameToDisplay, drInvoice.FKProdID, drInvoice.FKLotID.ToString(), "", drInvoice.FKLocationID, Inward, drInvoice.SrNo, dsInvoice, true, dtProdUnique, dtDetail);
                }
                else if (((char)drInvoice["StockFlag"] == 'O'))
                {
                    // Outward line with no link: the series, product, lot, location, nUID, line
                    // serial and entry date go to the service together with dsUniqueID, which
                    // ReadFromSales then copies.
                    this.objwsBase.wsGetUniqueID(dsUniqueID, dsInvoice.Transaction[0].FKSeriesID, drInvoice.FKProdID, drInvoice.FKLotID, drInvoice.FKLocationID, nUID, drInvoice.SrNo, dsInvoice.Transaction[0].EntryDate); //gets the unique id for outward transaction..
                    // false here lets ReadFromSales carry over Sold marks from the transaction
                    // table and hide rows sold to other lines.
                    ReadFromSales(TranAlias, drInvoice.NameToDisplay, drInvoice.FKProdID, Inward, dsUniqueID, dsInvoice, drInvoice.SrNo, dtProdUnique, dtDetail, false);
                }
            }

        }

        #endregion
        /// <summary>
        /// Sets the unique master for Purchase Challan from Purcahse Invoice
        /// </summary>

        public void ReadChallanFromInv(string TranAlias, string strProduct, long intProdID, decimal intQty, ref dsProdUnique dsUnique, dsPurchase dsInvoice, long ChallanRowID, long InvRowId, Boolean IsNew)
        {
            // Loads rows fetched for a challan-linked line and ticks those already tied to this
            // invoice line. Product text and tag are set first, because SetUniqueIdEditor reads
            // the product ID from the tag.
            rCount = 0;
            // The copy is searched instead of dsInvoice itself, and it is replaced each time this
            // method runs.
            dsSalesInvoice = dsInvoice.Copy();
            this.txtProduct.Text = strProduct;
            this.txtProduct.Tag = intProdID.ToString();
            GlobalSrNo = InvRowId;
            this.txtQty.Text = intQty.ToString();
            trnName = TranAlias;
            rowSrNo = InvRowId;
            // Only the first table of dsUnique is used, and dtUnique becomes a copy of it, so the
            // ticks below leave the fetched dataset as it was.
            dtUnique = dsUnique.Tables[0].Copy();

            // Must follow the tag assignment and the table copy above, since it reads both.
            SetUniqueIdEditor();
            this.dgUniqueID.DataSource = dtUnique;
            // to mark the already selected unique id
            foreach (DataRow dr in dtUnique.Rows)
            {
                // All rows start unticked, so only the matches found below show as selected.
                dr["Sold"] = false;
            }
            DataRow[] selectedrows;
            // PINV matches on the inward serial pair, any other alias on the outward pair. With
            // ChallanRowID 3 and InvRowId 7, the PINV filter reads InTrnSrNo = 3 And RefInTrnSrNo
            // = 7.
            if (TranAlias == "PINV")
                selectedrows = dsSalesInvoice.Tables["ProdUniqueMas"].Select("InTrnSrNo = " + Convert.ToString(ChallanRowID) + " And RefInTrnSrNo = " + Convert.ToString(InvRowId));
            else
                selectedrows = dsSalesInvoice.Tables["ProdUniqueMas"].Select("OutTrnSrNo = " + Convert.ToString(ChallanRowID) + " And RefOutTrnSrNo = " + Convert.ToString(InvRowId));
            foreach (DataRow dr in selectedrows)
            {
                // Rows are matched by PKProdUniqueID; only the first match is ticked, and a key
                // missing from dtUnique is passed over.
                DataRow[] outrows = dtUnique.Select("PKProdUniqueID = " + GeneralClass.BrironexConvert.ToInt64(dr["PKProdUniqueID"]));
                if (outrows.Length != 0)
                {
                    outrows[0]["Sold"] = true;
                }
            }
            // Accepting here makes the ticks part of the rows' starting state rather than pending
            // edits.
            dtUnique.AcceptChanges();
            // The sales layout is used, so key columns are hidden, Sold shows as a checkbox and
            // the grid can neither add nor delete rows.
            SetGridControlSales(intProdID);
            // Challan rows are picked, not created, so import and auto-generate are hidden and
            // Select All is shown.
            btnImport.Visible = btnAutoGenerate.Visible = false;
            chkSelectAll.Visible = true;
        }
        /// <summary>
        /// Commits any pending cell edit before validating. Once closeReason is set, the service's
        /// table and the transaction's table are each replaced with this panel's rows. The line's
        /// IDs are sent on only while SetUniqueID is set.
        /// </summary>
        public void OnDone()
        {
            dgUniqueID.UpdateData();
            // ValidData may rewrite UniqueID values from the prompt columns and reset ModeForm
            // before it returns; a failed check has already shown its message.
            if (ValidData())
            {
                dtUnique.AcceptChanges();
                closeReason = true;
            }
            // closeReason is not cleared at the start, so once it is true, from an earlier call or
            // set by the host, the copy below also runs after a failed check.
            if (closeReason)
            {
                // Clearing first keeps rows of a previously opened line out of the service's
                // table, and keeps the transaction's own rows, which the panel copied, from being
                // added twice.
                objwsBase.dsUniqueID.ProdUniqueMas.Rows.Clear();
                // Rows that carry the soft-delete flag ModeForm 2 are merged too, so the flag
                // travels with them into the service's table.
                objwsBase.dsUniqueID.ProdUniqueMas.Merge(dtUnique);
                dtProdUnique.Clear();
                dtProdUnique.Merge(dtUnique);
                // Accepting changes leaves the service's merged rows Unchanged.
                objwsBase.dsUniqueID.AcceptChanges();

                if (SetUniqueID)
                    objwsBase.wsSetUniqueIDData(drInvoice, dtProdUnique);
            }
        }

        /// <summary>
        /// Sets the Unique master from Purchase form
        /// </summary>
        /// <param name="strProduct">Product Name</param>
        /// <param name="intProdID">Product ID</param>
        /// <param name="strLot">Lot ID</param>
        /// <param name="intLoc">Location ID</param>
        /// <param name="intQty">Total Quantity</param> 
        public void ReadUniqueMaster(string strProduct, long intProdID, string strLot, string strLocation, long intLoc, decimal intQty, long pInvSr, dsPurchase dsInvoice, Boolean IsNew, dtProdUnique dtProdUnique, dtDetail dtDetail)
        {
            try
            {
                // Loads rows for an inward line from the transaction's own table. The whole table
                // is copied and rows of other products, serials or transactions are hidden rather
                // than removed, so OnDone writes all of them back.
                rCount = 0;
                this.txtProduct.Text = strProduct;
                this.txtProduct.Tag = intProdID.ToString();
                this.txtLot.Text = strLot;
                this.txtLocation.Text = strLocation;
                this.txtLocation.Tag = intLoc.ToString();
                this.txtQty.Text = intQty.ToString();
                GlobalSrNo = pInvSr;
                dtUnique = dtProdUnique.Copy();
                SetUniqueIdEditor();
                this.dgUniqueID.DataSource = dtUnique;
                // A row stays visible when its FKProdID, InTrnSrNo and InTrnID match the product,
                // pInvSr and the ID of the first detail row; for product 12, serial 2 and ID 500,
                // a row 12/2/500 is shown and 12/3/500 is hidden.
                for (int intCounter = 0; intCounter < dgUniqueID.Splits[0].Rows.Count - 1; intCounter++)
                {
                    if ((GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["FKProdID"].CellText(intCounter)) == intProdID) &&
                        (GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["InTrnSrNo"].CellText(intCounter)) == pInvSr) &&
                        (GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["FKProdID"].CellText(intCounter)) == intProdID) &&
                        (GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["InTrnID"].CellText(intCounter)) == Convert.ToInt64(dtDetail[0]["ID"])))
                    {
                        dgUniqueID.Splits[0].Rows[intCounter].Visible = true;
                        // rCount counts the rows left visible for this line.
                        rCount = rCount + 1;
                    }
                    else
                    {
                        dgUniqueID.Splits[0].Rows[intCounter].Visible = false;
                    }
                }
                // Hides key and link columns, sets prompt captions and hides rows again by product
                // and serial.
                SetGridControl(intProdID, pInvSr);
            }
            catch (Exception ex)
            {
                // Any exception is reported through the shared handler, and the panel stays as far
                // as it got.
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_ReadUniqueMaster()");
            }
        }
        /// <summary>
        /// Loads rows for a sales-side line. IsReturn true locks the identifier columns and shows
        /// all rows; false carries Sold flags and outward serials over from dtProdUnique and hides
        /// rows sold to other lines. The SRTN alias takes its own marking path whatever IsReturn
        /// is.
        /// </summary>
        public void ReadFromSales(string trnAlias, string strProduct, long intProdID, decimal intQty, BrironexDataControls.DataSets.dsProdUnique dsUnique, DataSet dsInvoice, long rowId, dtProdUnique dtProdUnique, dtDetail dtDetail, Boolean IsReturn)
        {
            rCount = 0;
            new BrironexDataControls.DataSets.dsPurchase();
            this.trnAlias = trnAlias;
            this.txtProduct.Text = strProduct;
            this.txtProduct.Tag = intProdID.ToString();
            this.txtQty.Text = intQty.ToString();
            GlobalSrNo = rowId;
            rowSrNo = rowId;
            // dtUnique becomes a copy of the first fetched table, so the ticks below leave
            // dsUnique as it was.
            dtUnique = dsUnique.Tables[0].Copy();
            SetUniqueIdEditor();
            this.dgUniqueID.DataSource = dtUnique;
            // Layout is applied before the Sold reset; it depends on the columns and prompt
            // fields, not on the Sold values.
            SetGridControlSales(intProdID);
            foreach (DataRow dr in dtUnique.Rows)
                dr["Sold"] = false;

            // For a sales return, the transaction's rows for this inward serial that are not
            // soft-deleted are ticked by UniqueID text. Single quotes are doubled for the filter,
            // so O'Neil becomes 'O''Neil'.
            if (trnAlias == "SRTN")
            {
                drProdUnique[] SelRows = dtProdUnique.GetSelectedRows("ModeForm <> 2 And InTrnSrNo = " + rowId);
                foreach (drProdUnique dr in SelRows)
                {
                    DataRow[] outrows = dtUnique.Select("UniqueID = '" + dr.UniqueID.Replace("'", "''") + "'");
                    if (outrows.Length != 0)
                    {
                        outrows[0]["Sold"] = true;
                    }
                }
            }
            else
            {
                if (IsReturn)
                {
                    // Identifier and prompt columns are locked, so returned units can only be
                    // ticked, not renamed; the Contains checks pass over prompt columns a table
                    // lacks.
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
                    // Rows ticked anywhere in the transaction table are ticked here too and keep
                    // their OutTrnSrNo, which the visibility pass below uses to tell this line's
                    // units from other lines'.
                    drProdUnique[] SelRows = dtProdUnique.GetSelectedRows("Sold = true");
                    foreach (DataRow dr in dtUnique.Rows)
                    {
                        for (int rCount = 0; rCount < SelRows.Length; rCount++)
                        {
                            // Keys are compared as strings, so differing numeric column types
                            // still match.
                            if (dr["PKProdUniqueID"].ToString() == SelRows[rCount]["PKProdUniqueID"].ToString())
                            {
                                dr["OutTrnSrNo"] = SelRows[rCount]["OutTrnSrNo"];
                                dr["Sold"] = true;
                            }
                        }
                    }
                    // Sets the same Sold and OutTrnSrNo values again, this time finding each row
                    // through a Select filter on PKProdUniqueID.
                    foreach (drProdUnique dr in SelRows)
                    {
                        DataRow[] outrows = dtUnique.Select("PKProdUniqueID = " + dr.PKProdUniqueID);
                        if (outrows.Length != 0)
                        {
                            outrows[0]["Sold"] = true;
                            outrows[0]["OutTrnSrNo"] = dr.OutTrnSrNo;
                        }
                    }
                }
            }
            // Accepting here makes the carried-over marks the rows' starting state.
            dtUnique.AcceptChanges();
            if (IsFromNonMovingItem == false)
            {
                if (IsReturn == false)
                {
                    // A row stays visible when its OutTrnSrNo is 0 or equals this line's rowId.
                    // With rowId 4, rows with 0 or 4 are shown and a row with 6, sold to another
                    // line, is hidden.
                    for (int intItem = 0; intItem < dgUniqueID.Splits[0].Rows.Count; intItem++)
                    {
                        if (GeneralClass.BrironexConvert.ToInt32(dgUniqueID.Columns["OutTrnSrNo"].CellValue(intItem)) == 0 || GeneralClass.BrironexConvert.ToInt32(dgUniqueID.Columns["OutTrnSrNo"].CellValue(intItem)) == rowId)
                        {
                            dgUniqueID.Splits[0].Rows[intItem].Visible = true;
                        }
                        else
                        {
                            dgUniqueID.Splits[0].Rows[intItem].Visible = false;
                        }
                    }
                }
                // Sales rows are chosen from existing stock rather than created, so both buttons
                // are disabled and Select All is shown.
                btnImport.Enabled = btnAutoGenerate.Enabled = false;
                chkSelectAll.Visible = true;
            }
            else
            {
                // Ticks free rows, or rows already on this line, in table order until the quantity
                // is reached. i is compared with the decimal quantity, so 2.5 ticks three rows (i
                // = 0, 1, 2). These ticks come after AcceptChanges, so they stay pending edits.
                int i = 0;
                for (int j = 0; j < dtUnique.Rows.Count; j++)
                {
                    if (i < intQty)
                    {
                        if (GeneralClass.BrironexConvert.ToInt32(dtUnique.Rows[j]["OutTrnSrNo"]) == 0 || GeneralClass.BrironexConvert.ToInt32(dtUnique.Rows[j]["OutTrnSrNo"]) == rowId)
                        {
                            dtUnique.Rows[j]["Sold"] = true;
                            i += 1;
                        }
                    }
                }
            }
        }

        public void ReadReturnFromRepl(string trnAlias, string strProduct, long intProdID, decimal intQty, BrironexDataControls.DataSets.dsProdUnique dsUnique)
        {
            try
            {
                // Loads a return line: every fetched row is ticked and Select All is hidden, so
                // the whole fetched set goes back as it is.
                rCount = 0;
                this.trnAlias = trnAlias;
                this.txtProduct.Text = strProduct;
                this.txtProduct.Tag = intProdID.ToString();
                this.txtQty.Text = intQty.ToString();
                dtUnique = dsUnique.Tables[0].Copy();
                SetUniqueIdEditor();
                this.dgUniqueID.DataSource = dtUnique;
                SetGridControlSales(intProdID);
                foreach (DataRow dr in dtUnique.Rows)
                    dr["Sold"] = true;


                btnImport.Enabled = btnAutoGenerate.Enabled = false;
                chkSelectAll.Visible = false;
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_ReadReturnFromRepl()");
            }
        }
        /// <summary>
        /// Sets the prompt values and caption
        /// </summary>
        private void SetUniqueIdEditor()
        {
            // Runs the parser on the current working table.
            SetUniqueIdEditor(dtUnique);
        }
        /// <summary>
        /// Loads the product's prompt settings into the shared fields and splits each row's
        /// UniqueID into PromptVal1 to PromptVal3.
        /// </summary>
        public void SetUniqueIdEditor(DataTable dtUnique)
        {
            // The product ID comes from txtProduct.Tag, so callers set the tag before calling.
            DataSet dsTemp = objProduct.wsGetProdCatgDtl(GeneralClass.BrironexConvert.ToInt64(this.txtProduct.Tag));
            // With no category row, the prompt fields keep the values from the previous load, or
            // their defaults of 0 and null on first use.
            if (dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
            {
                NoOfPrompt = GeneralClass.BrironexConvert.ToInt32(dsTemp.Tables[0].Rows[0]["NoOfPrompt"]);
                WidthPrompt1 = GeneralClass.BrironexConvert.ToInt32(dsTemp.Tables[0].Rows[0]["WidthPrompt1"]);
                WidthPrompt2 = GeneralClass.BrironexConvert.ToInt32(dsTemp.Tables[0].Rows[0]["WidthPrompt2"]);
                WidthPrompt3 = GeneralClass.BrironexConvert.ToInt32(dsTemp.Tables[0].Rows[0]["WidthPrompt3"]);
                Prompt1 = GeneralClass.BrironexConvert.ToString(dsTemp.Tables[0].Rows[0]["Prompt1"]);
                Prompt2 = GeneralClass.BrironexConvert.ToString(dsTemp.Tables[0].Rows[0]["Prompt2"]);
                Prompt3 = GeneralClass.BrironexConvert.ToString(dsTemp.Tables[0].Rows[0]["Prompt3"]);
                if (dtUnique.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtUnique.Rows)
                    {
                        // Pads the ID so the fixed-width cuts below never run past its end: all
                        // caption lengths plus all widths plus 5. Captions Size and Color with
                        // widths 3 and 4 and an empty third prompt give 4+5+0+3+4+0+5 = 21.
                        int length = Prompt1.Length + Prompt2.Length + Prompt3.Length + WidthPrompt1 + WidthPrompt2 + WidthPrompt3 + 5;
                        string strWork = dr["UniqueId"].ToString().PadRight(length, ' ');
                        // Each row's own NoOfPrompt chooses the split, while the widths come from
                        // the product; a row with 0 is left as it is.
                        if (GeneralClass.BrironexConvert.ToInt16(dr["NoOfPrompt"]) == 3)
                        {
                            // Takes the width's worth of text after the first ':' and then drops
                            // everything up to the first ';'. For 'Size:XL ;Color:Red ' with
                            // widths 3 and 4 this gives 'XL ' and then 'Red ', keeping the padding
                            // spaces. A ':' or ';' inside a caption or value moves these cuts.
                            string strPromptVal1 = strWork.Substring(strWork.IndexOf(":") + 1, WidthPrompt1);
                            dr["PromptVal1"] = strPromptVal1;
                            strWork = strWork.Substring(strWork.IndexOf(";") + 1);
                            string strPromptVal2 = strWork.Substring(strWork.IndexOf(":") + 1, WidthPrompt2);
                            dr["PromptVal2"] = strPromptVal2;
                            strWork = strWork.Substring(strWork.IndexOf(";") + 1);
                            string strPromptVal3 = strWork.Substring(strWork.IndexOf(":") + 1, WidthPrompt3);
                            dr["PromptVal3"] = strPromptVal3;
                            strWork = strWork.Substring(strWork.IndexOf(";") + 1);
                        }
                        else if (GeneralClass.BrironexConvert.ToInt16(dr["NoOfPrompt"]) == 2)
                        {
                            string strPromptVal1 = strWork.Substring(strWork.IndexOf(":") + 1, WidthPrompt1);
                            dr["PromptVal1"] = strPromptVal1;
                            strWork = strWork.Substring(strWork.IndexOf(";") + 1);
                            string strPromptVal2 = strWork.Substring(strWork.IndexOf(":") + 1, WidthPrompt2);
                            dr["PromptVal2"] = strPromptVal2;
                            strWork = strWork.Substring(strWork.IndexOf(";") + 1);
                            dr["PromptVal3"] = "";
                        }
                        else if (GeneralClass.BrironexConvert.ToInt16(dr["NoOfPrompt"]) == 1)
                        {
                            string strPromptVal1 = strWork.Substring(strWork.IndexOf(":") + 1, WidthPrompt1);
                            dr["PromptVal1"] = strPromptVal1;
                            strWork = strWork.Substring(strWork.IndexOf(";") + 1);
                            dr["PromptVal2"] = "";
                            dr["PromptVal3"] = "";
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets the Grid Layout
        /// 1) Hides Invoice sr 
        /// 2) Hides empty columns for prompts
        /// 3) Unique master of sales invoice is readonly
        /// </summary>
        private void SetGridControlSales(long intProdID)
        {
            // Lays out the grid for picking existing units: key and link columns are hidden, Sold
            // becomes a narrow checkbox, and adding and deleting rows is turned off. Optional
            // columns are checked with Contains first, so a table without them is still laid out.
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
                // Only one entry style is shown: the raw UniqueID when the product has no prompts,
                // else the prompt columns. NoOfPrompt 2 shows PromptVal1 and PromptVal2 and hides
                // PromptVal3.
                dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Visible = NoOfPrompt == 0 ? true : false;
                dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Width = 200;
                if (dtUnique.Columns.Contains("PromptVal1"))
                {
                    dgUniqueID.Splits[0].DisplayColumns["PromptVal1"].Visible = NoOfPrompt >= 1 ? true : false;
                    dgUniqueID.Splits[0].DisplayColumns["PromptVal2"].Visible = NoOfPrompt >= 2 ? true : false;
                    dgUniqueID.Splits[0].DisplayColumns["PromptVal3"].Visible = NoOfPrompt == 3 ? true : false;
                    dgUniqueID.Splits[0].DisplayColumns["NoOfPrompt"].Visible = false;
                    // DataWidth is set to the same width that the build and split steps use for
                    // each prompt value.
                    dgUniqueID.Columns["PromptVal1"].DataWidth = WidthPrompt1;
                    dgUniqueID.Columns["PromptVal2"].DataWidth = WidthPrompt2;
                    dgUniqueID.Columns["PromptVal3"].DataWidth = WidthPrompt3;

                    // Captions are null when no prompt settings have ever been loaded; the null
                    // checks then keep the column's current caption.
                    if (Prompt1 != null)
                        dgUniqueID.Columns["PromptVal1"].Caption = Prompt1;
                    if (Prompt2 != null)
                        dgUniqueID.Columns["PromptVal2"].Caption = Prompt2;
                    if (Prompt3 != null)
                        dgUniqueID.Columns["PromptVal3"].Caption = Prompt3;
                }
                // Sold is shown as a checkbox with no caption and no header divider.
                dgUniqueID.Columns["Sold"].ValueItems.Presentation = C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox;
                dgUniqueID.Columns["Sold"].Caption = "";
                dgUniqueID.Splits[0].DisplayColumns["Sold"].HeaderDivider = false;
                dgUniqueID.Splits[0].DisplayColumns["Sold"].Width = 15;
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
                // Rows on a sales-side line are picked from existing ones, so the grid neither
                // adds nor deletes here.
                dgUniqueID.AllowAddNew = false;
                dgUniqueID.AllowDelete = false;
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_SetGridControlSales()");
            }
        }
        /// <summary>
        /// Sets the Grid Layout
        /// 1) Hides Invoice sr 
        /// 2) Hides empty columns for prompts
        /// </summary>
        private void SetGridControl(long intProdID, long pInvSr)
        {
            // Lays out the grid for entering new units on an inward line: adding and deleting stay
            // as the designer set them, and Sold is hidden. Most columns here are indexed without
            // a Contains check, so a table lacking one ends in the catch below with the rest of
            // the layout skipped.
            try
            {
                if (dtUnique.Columns.Contains("RefPKProdUniqueID"))
                    dgUniqueID.Splits[0].DisplayColumns["RefPKProdUniqueID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["PKProdUniqueID"].Visible = false;
                if (dtUnique.Columns.Contains("NameToDisplay"))
                    dgUniqueID.Splits[0].DisplayColumns["NameToDisplay"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["FKProdID"].Visible = false;
                dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Visible = NoOfPrompt == 0 ? true : false;
                if (dtUnique.Columns.Contains("PromptVal1"))
                {
                    dgUniqueID.Splits[0].DisplayColumns["PromptVal1"].Visible = NoOfPrompt >= 1 ? true : false;
                    dgUniqueID.Splits[0].DisplayColumns["PromptVal2"].Visible = NoOfPrompt >= 2 ? true : false;
                    dgUniqueID.Splits[0].DisplayColumns["PromptVal3"].Visible = NoOfPrompt == 3 ? true : false;
                    dgUniqueID.Splits[0].DisplayColumns["NoOfPrompt"].Visible = false;
                    dgUniqueID.Columns["PromptVal1"].DataWidth = WidthPrompt1;
                    dgUniqueID.Columns["PromptVal2"].DataWidth = WidthPrompt2;
                    dgUniqueID.Columns["PromptVal3"].DataWidth = WidthPrompt3;
                    dgUniqueID.Columns["PromptVal1"].Caption = Prompt1;
                    dgUniqueID.Columns["PromptVal2"].Caption = Prompt2;
                    dgUniqueID.Columns["PromptVal3"].Caption = Prompt3;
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
                // Hides each row whose FKProdID or InTrnSrNo differs from the line, and adds each
                // matching row to rCount.
                for (int intCounter = 0; intCounter < dgUniqueID.RowCount; intCounter++)
                {
                    if ((GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["FKProdID"].CellText(intCounter)) != intProdID) ||
                        ((trnName.ToUpper() == ("SALESRETURN")) ? GeneralClass.BrironexConvert.ToInt32(dgUniqueID.Columns["InTrnSrNo"].CellText(intCounter)) : GeneralClass.BrironexConvert.ToInt32(dgUniqueID.Columns["InTrnSrNo"].CellText(intCounter))) != pInvSr)
                    {
                        dgUniqueID.Splits[0].Rows[intCounter].Visible = false;
                    }
                    else
                    {
                        rCount = rCount + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_SetGridControl()");
            }
        }
        /// <summary>
        /// After each column update, rebuilds UniqueID as caption:value pairs joined by ';', each
        /// value padded to its width. With Prompt1 Size of width 3 and value XL, one prompt gives
        /// 'Size:XL '. The panel-wide NoOfPrompt is used here, and with 0 the typed UniqueID is
        /// kept.
        /// </summary>
        private void dgUniqueID_AfterColumnUpdate(C1.Win.C1TrueDBGrid.ColEventArgs e)
        {
            if (NoOfPrompt == 3)
            {
                dgUniqueID.Columns["UniqueID"].Value = GeneralClass.BrironexConvert.ToString(Prompt1 + ":" + dgUniqueID.Columns["PromptVal1"].Value.ToString().PadRight(WidthPrompt1, ' ') + ";" + Prompt2 + ":" + dgUniqueID.Columns["PromptVal2"].Value.ToString().PadRight(WidthPrompt2, ' ') + ";" + Prompt3 + ":" + dgUniqueID.Columns["PromptVal3"].Value.ToString().PadRight(WidthPrompt3, ' '));
            }
            else if (NoOfPrompt == 2)
            {
                dgUniqueID.Columns["UniqueID"].Value = GeneralClass.BrironexConvert.ToString(Prompt1 + ":" + dgUniqueID.Columns["PromptVal1"].Value.ToString().PadRight(WidthPrompt1, ' ') + ";" + Prompt2 + ":" + dgUniqueID.Columns["PromptVal2"].Value.ToString().PadRight(WidthPrompt2, ' '));
            }
            else if (NoOfPrompt == 1)
            {
                dgUniqueID.Columns["UniqueID"].Value = GeneralClass.BrironexConvert.ToString(Prompt1 + ":" + dgUniqueID.Columns["PromptVal1"].Value.ToString().PadRight(WidthPrompt1, ' '));
            }
        }
        private void dgUniqueID_BeforeColumnEdit(object sender, C1.Win.C1TrueDBGrid.BeforeColEditEventArgs e)
        {
            // Rows flagged ModeForm 2 are soft-deleted and cannot be edited until Ctrl+Z restores
            // them.
            if (dtUnique.Columns.Contains("ModeForm") && dgUniqueID.Columns["ModeForm"].Value.ToString() == "2")
                e.Cancel = true;
        }
        
        private void btnAutoGenerate_Click(object sender, EventArgs e)
        {
            // Commits the pending cell edit so the generator sees it.
            dgUniqueID.UpdateData();
            // The quantity text is truncated by the int cast: 4.9 gives 4.
            int intQty = (int)GeneralClass.BrironexConvert.ToDecimal(txtQty.Text);
            // The generator gets the field of the grid's current column, the product, lot and
            // location keys, the line serial and the prompt count, and dtUnique is passed by ref.
            // The lot key is parsed from txtLot's text, not from its tag.
            UIGeneral.UniqueIDAutoGenerate(ref dtUnique, intQty, dgUniqueID.Splits[0].DisplayColumns[dgUniqueID.Col].DataColumn.DataField, GeneralClass.BrironexConvert.ToInt64(this.txtProduct.Tag), GeneralClass.BrironexConvert.ToInt64(this.txtLot.Text), GeneralClass.BrironexConvert.ToInt64(this.txtLocation.Tag), GlobalSrNo, true, NoOfPrompt);
        }

        private void dgUniqueID_OnAddNewRow(object sender, EventArgs e)
        {
            try
            {
                // New grid rows get the line's product, lot and location keys, ModeForm 0, the
                // prompt count and the line serial.
                dgUniqueID.Columns["FKProdID"].Value = GeneralClass.BrironexConvert.ToInt64(this.txtProduct.Tag);
                dgUniqueID.Columns["FKLotID"].Value = GeneralClass.BrironexConvert.ToInt64(this.txtLot.Text);
                dgUniqueID.Columns["FKLocationID"].Value = GeneralClass.BrironexConvert.ToInt64(this.txtLocation.Tag);
                dgUniqueID.Columns["ModeForm"].Value = 0;
                dgUniqueID.Columns["NoOfPrompt"].Value = NoOfPrompt;
                dgUniqueID.Columns["InTrnSrNo"].Value = GlobalSrNo;
                rCount++;
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_ dgUniqueID_OnAddNewRow()");
            }
        }

        private void dgUniqueID_AfterColEdit(object sender, C1.Win.C1TrueDBGrid.ColEventArgs e)
        {
            // Keeps the UniqueID of the row just edited in cCellValue.
            cCellValue = dgUniqueID.Columns["UniqueID"].Value.ToString();
        }

        private void dgUniqueID_BeforeDelete(object sender, C1.Win.C1TrueDBGrid.CancelEventArgs e)
        {
            // The grid's own delete is cancelled, so the row stays in dtUnique flagged ModeForm 2;
            // ValidData skips such rows unless the unit is ticked and has an outward transaction,
            // and OnDone writes them back with the flag.
            if (e != null)
                e.Cancel = true;
            dgUniqueID.Columns["ModeForm"].Value = 2;
            rCount = rCount - 1;
        }

        private void dgUniqueID_AfterDelete(object sender, EventArgs e)
        {
            rCount = rCount - 1;
        }

        private void dgUniqueID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Z)
            {
                // Ctrl+Z puts back the ModeForm saved in PrevModeForm on a soft-deleted row. The
                // grid's current row number is used as an index into dtUnique.Rows, and the Count
                // check stops it when the cursor is past the table's last row.
                if (dtUnique != null && dtUnique.Rows.Count > dgUniqueID.Row && dtUnique.Columns.Contains("ModeForm") && dtUnique.Rows[dgUniqueID.Row]["ModeForm"].ToString().Trim() == "2")
                    dtUnique.Rows[dgUniqueID.Row]["ModeForm"] = GeneralClass.BrironexConvert.ToInt64(dtUnique.Rows[dgUniqueID.Row]["PrevModeForm"]);
            }
        }
        private void dgUniqueID_DoubleClick(object sender, EventArgs e)
        {
            // Opens a query form for the product and the current row's PKProdUniqueID. The type is
            // looked up by name in the running assembly, ignoring case; CreateInstance returns
            // null when that assembly has no such type, and then nothing opens.
            object[] o = new object[] { GeneralClass.BrironexConvert.ToInt64(this.txtProduct.Tag.ToString()), GeneralClass.BrironexConvert.ToInt64(dgUniqueID.Columns["PKProdUniqueID"].Value.ToString()) };
            object obj = (Assembly.GetExecutingAssembly().CreateInstance("Trekker07.Reports.FrmUniqueIDQry", true, BindingFlags.Default, null, o, null, null));
            if (obj != null)
                ((Form)obj).Show();
        }
        private void SetLockColumn()
        {
            // The tests are chained with else, so at most one column is locked: the first whose
            // test passes.
            if (dtUnique.Columns.Contains(Prompt1))
                dgUniqueID.Splits[0].DisplayColumns["PromptVal1"].Locked = true;
            else if (dtUnique.Columns.Contains(Prompt2))
                dgUniqueID.Splits[0].DisplayColumns["PromptVal2"].Locked = true;
            else if (dtUnique.Columns.Contains(Prompt3))
                dgUniqueID.Splits[0].DisplayColumns["PromptVal3"].Locked = true;
            else if (dtUnique.Columns.Contains("UniqueID"))
                dgUniqueID.Splits[0].DisplayColumns["UniqueID"].Locked = true;
        }
        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Commits any pending edit before the Sold values are rewritten.
            dgUniqueID.UpdateData();
            int intQty = (int)GeneralClass.BrironexConvert.ToDecimal(txtQty.Text);
            if (chkSelectAll.Checked)
            {
                // Selection starts at the first visible row already ticked, else at row 0; every
                // visible row is then cleared and up to the line quantity of visible rows from
                // that start are ticked. With rows 0 to 5 visible, row 2 ticked and quantity 3,
                // rows 2, 3 and 4 end up ticked; with quantity 10, rows 2 to 5.
                int intStart = 0;
                for (int intCounter = 0; intCounter < dgUniqueID.RowCount; intCounter++)
                {
                    if (dgUniqueID.Splits[0].Rows[intCounter].Visible == true && dgUniqueID.Columns["Sold"].CellText(intCounter).ToString() == "True")
                    { intStart = intCounter; break; }
                }
                for (int intCounter = 0; intCounter < dgUniqueID.RowCount; intCounter++)
                {
                    if (dgUniqueID.Splits[0].Rows[intCounter].Visible == true)
                    {
                        // Column values are written through the current row, so the cursor is
                        // moved to each row first.
                        dgUniqueID.Row = intCounter;
                        dgUniqueID.Columns["Sold"].Value = "False";
                    }
                }
                int intSel = 0;
                for (int intCounter = intStart; intCounter < dgUniqueID.RowCount; intCounter++)
                {
                    // Stops once the truncated quantity is reached; a quantity of 0 ticks nothing.
                    if (intSel == intQty) break;
                    if (dgUniqueID.Splits[0].Rows[intCounter].Visible == true)
                    {
                        dgUniqueID.Row = intCounter;
                        dgUniqueID.Columns["Sold"].Value = "True";
                        intSel = intSel + 1;
                    }
                }
            }
            else
            {
                // Unchecking clears every visible row; hidden rows keep their Sold values.
                for (int intCounter = 0; intCounter < dgUniqueID.RowCount; intCounter++)
                {
                    if (dgUniqueID.Splits[0].Rows[intCounter].Visible == true)
                    {
                        dgUniqueID.Row = intCounter;
                        dgUniqueID.Columns["Sold"].Value = "False";
                    }
                }
            }
            // Commits the last write into dtUnique.
            dgUniqueID.UpdateData();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending grid edits are committed before new rows are appended.
                dgUniqueID.UpdateData();
                System.Windows.Forms.OpenFileDialog OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                OpenFileDialog1.Filter = "Excel Files(*.xlsx,*.xls)|*.xlsx;*.xls|Excel Files(*.xlsx)|*.xlsx|Excel Files(*.xls)|*.xls";
                OpenFileDialog1.Title = "Select an Excel File";

                if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
                {

                    // An OK result with an empty file name only shows a message.
                    if (OpenFileDialog1.FileName == "")
                    {
                        SystemClass.MessageClass.Show("File");
                    }
                    else
                    {
                        String ExcelFilePath = OpenFileDialog1.FileName;
                        // The workbook is opened through Excel automation, so Excel must be
                        // installed; only the first worksheet is read.
                        Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
                        Microsoft.Office.Interop.Excel.Workbook wb = app.Workbooks.Open(ExcelFilePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        DataTable dtTemp = UIGeneral.ExcelSheetToTable((Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[1]);

                        DataSet dSet = new DataSet();
                        dSet.Tables.Add(dtTemp);
                        ((Microsoft.Office.Interop.Excel._Workbook)wb).Close(false, ExcelFilePath, Type.Missing);
                        if (System.Runtime.InteropServices.Marshal.IsComObject(wb))
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wb);
                        wb = null;
                        app.Quit();
                        if (System.Runtime.InteropServices.Marshal.IsComObject(app))
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
                        if (dSet != null && dSet.Tables.Count > 0)
                        {
                            int UniqueLen = 0;
                            int P1Len = 0, P2Len = 0, P3Len = 0;
                            // Each sheet row becomes one new row. With no prompts the first cell
                            // becomes UniqueID, cut to 255 characters; with prompts, cells one to
                            // three fill the prompt values, each cut to its width. A row is added
                            // if any used cell is non-blank. UniqueID of prompt rows is left empty
                            // here and built later by ValidData.
                            foreach (System.Data.DataRow r in dSet.Tables[0].Rows)
                            {
                                Boolean isValid = false;
                                DataRow newRow = dtUnique.NewRow();
                                if (dSet.Tables[0].Columns.Count > 0 && NoOfPrompt == 0 && r[0].ToString().Trim().Length != 0)
                                {
                                    newRow["UniqueID"] = r[0].ToString().Substring(0, Math.Min(r[0].ToString().Length, 255));
                                    isValid = true;
                                }
                                else
                                {
                                    if (dSet.Tables[0].Columns.Count > 0 && NoOfPrompt >= 1 && r[0].ToString().Trim().Length != 0)
                                    {
                                        // Raw length before cutting; each row with this cell
                                        // filled overwrites it, and the warning below compares the
                                        // last stored value with the width.
                                        UniqueLen = r[0].ToString().Length;
                                        newRow["PromptVal1"] = r[0].ToString().Substring(0, Math.Min(UniqueLen, WidthPrompt1));
                                        isValid = true;
                                    }
                                    if (dSet.Tables[0].Columns.Count > 1 && NoOfPrompt >= 2 && r[1].ToString().Trim().Length != 0)
                                    {
                                        P1Len = r[1].ToString().Length;
                                        newRow["PromptVal2"] = r[1].ToString().Substring(0, Math.Min(P1Len, WidthPrompt2));
                                        isValid = true;
                                    }
                                    if (dSet.Tables[0].Columns.Count > 2 && NoOfPrompt == 3 && r[2].ToString().Trim().Length != 0)
                                    {
                                        P2Len = r[2].ToString().Length;
                                        newRow["PromptVal3"] = r[2].ToString().Substring(0, Math.Min(P2Len, WidthPrompt3));
                                        isValid = true;
                                    }
                                }
                                if (isValid == true)
                                {
                                    // Imported rows get ModeForm 0, like rows added in the grid,
                                    // together with the product, lot, location and user keys, the
                                    // line's serial and the prompt count that builds their ID.
                                    if (dtUnique.Columns.Contains("ModeForm"))
                                        newRow["ModeForm"] = 0;
                                    if (dtUnique.Columns.Contains("FKProdID"))
                                        newRow["FKProdID"] = GeneralClass.BrironexConvert.ToInt64(this.txtProduct.Tag);
                                    if (dtUnique.Columns.Contains("FKLotID"))
                                        newRow["FKLotID"] = GeneralClass.BrironexConvert.ToInt64(this.txtLot.Text);
                                    if(dtUnique.Columns.Contains("FKLocationID"))
                                        newRow["FKLocationID"] = GeneralClass.BrironexConvert.ToInt64(this.txtLocation.Tag);
                                    if (dtUnique.Columns.Contains("FKUserID"))
                                        newRow["FKUserID"] = GeneralClass.BrironexConvert.ToInt64(SystemClass.General.objSystemDef.UserID);
                                    if (dtUnique.Columns.Contains("InTrnSrNo"))
                                        newRow["InTrnSrNo"] = GlobalSrNo;
                                    newRow["NoOfPrompt"] = NoOfPrompt;
                                    dtUnique.Rows.Add(newRow);
                                }
                            }
                            // Accepting marks the imported rows Unchanged rather than Added.
                            dtUnique.AcceptChanges();
                            string strWarn = "";
                            // Warns when a stored length exceeds its width: with width 3, a last
                            // value ABCDE of length 5 adds Prompt1's caption. The leading comma is
                            // removed before display.
                            if (UniqueLen > 0)
                                if (UniqueLen > WidthPrompt1)
                                    strWarn = "," + Prompt1;
                            if (P1Len > 0)
                                if (P1Len > WidthPrompt2)
                                    strWarn += "," + Prompt2;
                            if (P2Len > 0)
                                if (P2Len > WidthPrompt3)
                                    strWarn += "," + Prompt3;
                            if (strWarn.Trim().Length > 0)
                                SystemClass.MessageClass.Show("ColWidthGr", strWarn.Remove(0, 1), "Warning");
                        }
                    }
                }
                OpenFileDialog1.Dispose();
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "frmUniqueMaster_btnImport_Click");
            }
        }

        private void txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            // Searches the column the grid cursor is in; Enter in the Sold column does nothing.
            string str = dgUniqueID.Columns[dgUniqueID.Col].DataField;
            if (e.KeyCode == Keys.Return && str != "Sold")
            {
                // The trimmed text is quoted as a string literal with single quotes doubled; only
                // the first matching row is ticked, whether or not the grid shows it.
                DataRow[] RowFind = dtUnique.Select(str + "='" + txtSelect.Text.Trim().Replace("'", "''") + "'");
                if (RowFind.Length != 0)
                {
                    RowFind[0]["Sold"] = true;
                }
                else
                {
                    SystemClass.MessageClass.Show("NtFound", "Unique Master");
                    txtSelect.Focus();
                }
            }
        }
        public bool ValidData()
        {
            // First pass: rows not soft-deleted, and blank ones, get UniqueID rebuilt from their
            // prompt values using the row's own NoOfPrompt and the panel's captions and widths. A
            // row whose prompt values are all blank keeps its UniqueID, so a blank one fails the
            // next check. A deleted row with a UniqueID is left as it is.
            foreach (DataRow dr in dtUnique.Rows)
            {
                if ((dr["UniqueID"].ToString().Trim().Length == 0 || (dtUnique.Columns.Contains("ModeForm") && dr["ModeForm"].ToString() != "2")))
                {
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
            dtUnique.AcceptChanges();
            try
            {
                // For a PURCHASE INVOICE name, rCount becomes the number of ticked rows not sold
                // outward or sold to this line; with rowSrNo 5, rows whose OutTrnSrNo is null or 5
                // count.
                if (trnName.ToUpper() == ("PURCHASE INVOICE"))
                {
                    DataRow[] drTemp = dtUnique.Select("Sold = True And (OutTrnSrNo IS NULL OR OutTrnSrNo = " + Convert.ToString(rowSrNo) + ")");
                    rCount = drTemp.Length;
                }
            }
            catch (Exception e)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", e, true, e.Message, "frmUniqueMaster_ ValidData()");
                return false;
            }
            // Any non-deleted row still without a UniqueID fails validation; an exception on a
            // row, such as a missing ModeForm column, passes that row over.
            foreach (DataRow dr in dtUnique.Rows)
            {
                try
                {
                    if (((dr["UniqueID"].ToString().Trim().Length == 0 && dr["ModeForm"].ToString() != "2")))
                    {
                        SystemClass.MessageClass.Show("EmptyUnq");
                        return false;
                    }
                }
                catch
                {
                }
            }
            // A soft-deleted row cannot be dropped while it is ticked and has an outward
            // transaction; it is restored to ModeForm 1 and the check stops there, leaving later
            // rows for the next call.
            foreach (DataRow dr in dtUnique.Rows)
            {
                try
                {
                    if (dr["UniqueID"].ToString() != "" && dr["ModeForm"].ToString() == "2" && GeneralClass.BrironexConvert.ToBoolean(dr["Sold"]) == true && GeneralClass.BrironexConvert.ToInt64(dr["OutTrnID"]) != 0)
                    {
                        SystemClass.MessageClass.Show("DeleteUniqIDs", GeneralClass.BrironexConvert.ToString(dr["UniqueID"]), "Unique Master");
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
                // Rows are compared pairwise, skipping blank and deleted ones. A pair clashes when
                // their trimmed UniqueIDs are equal. The scan grows with the square of the row
                // count.
                foreach (DataRow dr1 in dtUnique.Rows)
                {
                    if (dr1["UniqueID"].ToString() != "" && dr1["ModeForm"].ToString() != "2")
                    {
                        foreach (DataRow dr2 in dtUnique.Rows)
                        {
                            if (dr2["UniqueID"].ToString() != "" && dr2["ModeForm"].ToString() != "2")
                            {
                                if (dtUnique.Rows.IndexOf(dr1) != dtUnique.Rows.IndexOf(dr2))
                                {
                                    if (dr1["UniqueID"].ToString().Trim() == dr2["UniqueID"].ToString().Trim())
                                    {
                                        SystemClass.MessageClass.Show("DupUniqID");
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return true;
        }

        public bool dgCheckDuplicate()
        {
            return true;
        }

        #region " Windows ucUniqueID generated code "

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds the labels, buttons and checkbox
            // created with it in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for ucUniqueID - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUniqueID));
            this.lblProdName = new BrironexControls.BrironexLabel(this.components);
            this.lblLot = new BrironexControls.BrironexLabel(this.components);
            this.lblLoc = new BrironexControls.BrironexLabel(this.components);
            this.lblQty = new BrironexControls.BrironexLabel(this.components);
            this.txtProduct = new BrironexControls.BrironexTextBox();
            this.txtLot = new BrironexControls.BrironexTextBox();
            this.txtLocation = new BrironexControls.BrironexTextBox();
            this.txtQty = new BrironexControls.BrironexTextBox();
            this.btnAutoGenerate = new BrironexControls.BrironexButton(this.components);
            this.chkSelectAll = new BrironexControls.BrironexCheckBox(this.components);
            this.btnImport = new BrironexControls.BrironexButton(this.components);
            this.txtSelect = new BrironexControls.BrironexTextBox();
            this.lblFind = new BrironexControls.BrironexLabel(this.components);
            dgUniqueID = new BrironexControls.BrironexTrueDbGridNew();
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
            this.dgUniqueID.CellTips = C1.Win.C1TrueDBGrid.CellTipEnum.Floating;
            this.dgUniqueID.CellTipsDelay = 200;
            this.dgUniqueID.ColumnFooters = true;
            this.dgUniqueID.ExtendRightColumn = true;
            this.dgUniqueID.FetchRowStyles = true;
            this.dgUniqueID.FilterBar = true;
            this.dgUniqueID.Images.Add(((System.Drawing.Image)(resources.GetObject("dgUniqueID.Images"))));
            this.dgUniqueID.Location = new System.Drawing.Point(5, 106);
            this.dgUniqueID.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell;
            this.dgUniqueID.Name = "dgUniqueID";
            this.dgUniqueID.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.dgUniqueID.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.dgUniqueID.PreviewInfo.ZoomFactor = 75;
            this.dgUniqueID.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("dgUniqueID.PrintInfo.PageSettings")));
            this.dgUniqueID.RecordSelectorWidth = 22;
            this.dgUniqueID.RowHeight = 22;
            this.dgUniqueID.Size = new System.Drawing.Size(244, 287);
            this.dgUniqueID.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation;
            this.dgUniqueID.TabIndex = 2;
            this.dgUniqueID.WrapCellPointer = true;
            this.dgUniqueID.AfterColumnUpdate += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnAfterColUpdate(this.dgUniqueID_AfterColumnUpdate);
            this.dgUniqueID.OnAddNewRow += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnAddNew(this.dgUniqueID_OnAddNewRow);
            this.dgUniqueID.BeforeColumnEdit += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnBeforeColEdit(this.dgUniqueID_BeforeColumnEdit);
            this.dgUniqueID.AfterDelete += new System.EventHandler(this.dgUniqueID_AfterDelete);
            this.dgUniqueID.BeforeDelete += new C1.Win.C1TrueDBGrid.CancelEventHandler(this.dgUniqueID_BeforeDelete);
            this.dgUniqueID.AfterColEdit += new C1.Win.C1TrueDBGrid.ColEventHandler(this.dgUniqueID_AfterColEdit);
            this.dgUniqueID.DoubleClick += new System.EventHandler(this.dgUniqueID_DoubleClick);
            this.dgUniqueID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgUniqueID_KeyUp);
            this.dgUniqueID.PropBag = resources.GetString("dgUniqueID.PropBag");
            // 
            // ucUniqueID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.txtSelect);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.btnAutoGenerate);
            this.Controls.Add(this.dgUniqueID);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.txtLot);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.lblLoc);
            this.Controls.Add(this.lblLot);
            this.Controls.Add(this.lblProdName);
            this.Name = "ucUniqueID";
            this.Size = new System.Drawing.Size(251, 400);
            ((System.ComponentModel.ISupportInitialize)(this.dgUniqueID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows ucUniqueID generated code
    }
}
