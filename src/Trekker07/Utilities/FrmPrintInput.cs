/*
 * Windows form that prints, previews or prints barcodes for a range of stored transactions. The
 * transaction combo drives the rest: choosing one loads its alias, a wsTran for it, the series and
 * format-file lists, which party and account filters show, and the print settings saved for that
 * alias. Print and Preview both validate the input, copy the filters into fields with
 * SetVariables, save the print settings back, then fetch matching IDs through wsGetIDList.
 * Printing loads each ID with wsTran.wsGetData and sends each non-draft one to a single cached
 * Report. Preview opens a single match directly, or lists several in the grid, where a
 * double-click previews one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1List;
using BaseForms;
using System.IO;
using GeneralClass;
using wsTrekkerWinServices;
using System.Data.OleDb;
using BrironexControls;
using System.Data;
using BrironexDataControls.DataSets;

namespace Trekker07.Utilities
{
    /// <summary>
    /// Print dialog whose fields carry state between its steps. Selecting a transaction sets
    /// TranAlias and objwsTran. SetVariables then fills the filter fields that SetDoc, Preview and
    /// the barcode handler pass to wsGetIDList.
    /// </summary>
    public class FrmPrintInput : BaseForms.BrironexForm
    {
        #region ' Private Members '

        /// <summary>
        /// Document number range read from the From and To boxes by SetVariables and passed to
        /// wsGetIDList.
        /// </summary>
        public long frmNo;
        public long toNo;
        /// <summary>
        /// When set, SetDoc prints the document already loaded in objwsTran and does not fetch a
        /// range.
        /// </summary>
        public dsPurchase dsPrint;

        /// <summary>
        /// FromDate and ToDate are null when the picker is empty, otherwise a short date string.
        /// </summary>
        private object FromDate;
        private object ToDate;
        /// <summary>
        /// Customer or vendor id from whichever party combo is visible, or 0 when none is chosen.
        /// </summary>
        private long PartyName;
        private short Copy;
        public string Transaction;
        public long Series;
        public string TranAlias;
        private string TransactionPrintFileName;
        /// <summary>
        /// Printer defaults come from the global settings and are replaced by the saved parameters
        /// each time a transaction is selected.
        /// </summary>
        private bool IsDotMatrix = SystemClass.General.gblboolDotMatrixPrinter;
        private bool IsThermal = SystemClass.General.gblboolThermalPrinter;
        private string PrinterName = "";
        private short PageLength;
        /// <summary>
        /// Passed to SetPrint's print call as held; nothing in this form assigns it, so it stays
        /// false.
        /// </summary>
        private bool IsPrintPreview;
        /// <summary>
        /// Set by DisplayPreview so SetPrnt prints only the record already loaded, then cleared by
        /// SetPrnt.
        /// </summary>
        public bool IsFromPrintPrvForm;

        /// <summary>
        /// SeriesID, SeriesNo and IsListBase come only from the four-argument constructor and
        /// prefill the form in Load.
        /// </summary>
        private long SeriesID;
        private int SeriesNo;
        private bool IsListBase;
        /// <summary>
        /// Report reused across print and preview runs; set to null wherever a setting that the
        /// Report constructor takes changes, so the next run rebuilds it.
        /// </summary>
        private Report objReport;
        private wsTran objwsTran;
        /// <summary>
        /// Holds objwsTran.dsInvoice; the draft checks read its first row after each wsGetData
        /// call.
        /// </summary>
        private dsPurchase dsPrintData;
        private DataSet dsTemp;
        private long AccountName;
        private IContainer components;
        private BrironexControls.BrironexTextBox txtfrmNo;
        private BrironexControls.BrironexTextBox txttoNo;
        private BrironexControls.BrironexTextBox txtCopyNo;
        private BrironexLabel LblCopies;
        private BrironexLabel lblFr;
        private BrironexLabel lblTo;
        private BrironexButton btnOK;
        private BrironexButton btnCancel;
        private OpenFileDialog openFileDialog1;
        private BrironexGroupBox gbRange;
        private Custom_Controls.cboSeries cboSeries;
        private BrironexLabel lblTransaction;
        private BrironexToolTip ttPrintInput;
        private DataSet dsRptParam = new DataSet();
        private BrironexButton btnPrintOption;
        private BrironexLabel lblReports;
        private BrironexLabel lblPartyName;
        private BrironexGroupBox gbDateRange;
        private BrironexLabel lblToDate;
        private BrironexLabel lblFromDate;
        private BrironexDateTimePicker dtpToDate;
        private BrironexDateTimePicker dtpFromDate;
        private Custom_Controls.cboCustomer cboCustomer;
        private Custom_Controls.cboVendor cboVendor;
        private BrironexButton btnPreview;
        private BrironexControls.BrironexComboBox cboTransaction;
        private Custom_Controls.cboPrintFormatFile cboPrintFormatFile;
        private BrironexTrueDbGridNew dgTranList;
        private Custom_Controls.cboAccount cboAccount;
        private BrironexLabel lblAccount;
        private BrironexButton btnPrintBarcode;

        public string titleName = "";

        /// <summary>
        /// Copy count handed to PrintData.Print; SetPrnt overwrites it with the validated copy
        /// count before each run.
        /// </summary>
        private short NoOfCopies = 1;

        #endregion

        #region ' Constructors '

        /// <summary>
        /// Default Constructor
        /// </summary>
        public FrmPrintInput()
        {
            // Initialize the member variables
            InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's tag on the form after the controls exist.
        /// </summary>
        public FrmPrintInput(object Tag)
        {
            // Initialize the member variables
            InitializeComponent();
            this.Tag = Tag;
        }

        /// <summary>
        /// Transaction is set before InitializeComponent, so it is already in place when Load runs.
        /// </summary>
        public FrmPrintInput(string Trans)
        {
            // Initialize the member variables
            this.Transaction = Trans;
            InitializeComponent();
        }

        /// <summary>
        /// The frmNo argument is stored in SeriesNo, not in the frmNo field; Load copies it into
        /// both range boxes so a single document is targeted.
        /// </summary>
        public FrmPrintInput(string Trans, long SeriesID, int frmNo, bool IsListBase)
        {
            // Initialize the member variables
            this.Transaction = Trans;
            this.SeriesID = SeriesID;
            this.SeriesNo = frmNo;
            this.IsListBase = IsListBase;
            InitializeComponent();
        }

        #endregion

        #region ' Methods '

        /// <summary>
        /// When opened from a list, the form is already filled in, so focus goes straight to Print.
        /// </summary>
        private void FrmPrintInput_Shown(object sender, EventArgs e)
        {
            if (IsListBase == true)
            {
                btnOK.Focus();
            }
            else
            {
                cboTransaction.Focus();
            }
        }

        private void FrmPrintInput_Load(System.Object sender, System.EventArgs e)
        {
            
            #region ' General Load Stuff '

            // Must run before the list-base block below, because it may replace a four-letter
            // alias in Transaction with its display name.
            cboTransactionSetDropDown();
           
            // Clearing the pickers leaves ValueIsDbNull true, so SetVariables passes null dates
            // unless the user picks one.
            txtCopyNo.Text = "1";
            this.dtpFromDate.DisplayFormat.CustomFormat = SystemClass.General.gblstrDateFormat;
            this.dtpFromDate.CustomFormat = SystemClass.General.gblstrDateFormat;
            this.dtpToDate.DisplayFormat.CustomFormat = SystemClass.General.gblstrDateFormat;
            this.dtpToDate.CustomFormat = SystemClass.General.gblstrDateFormat;
            this.dtpFromDate.Clear();
            this.dtpToDate.Clear();

            // Prefills transaction, format, series and a one-number range.
            // SetTransactionValueChange is called directly so the alias, wsTran and saved settings
            // are loaded before the user acts.
            if (IsListBase == true)
            {
                cboTransaction.Text = Transaction;
                SetTransactionValueChange();
                cboPrintFormatFile.Text = Transaction;
                TransactionPrintFileName = Transaction;
                cboSeries.SelectedValue = (int)SeriesID;
                txtfrmNo.Text = BrironexConvert.ToString(SeriesNo);
                txttoNo.Text = BrironexConvert.ToString(SeriesNo);

            }

            // The grid only lists matches for preview, so editing is turned off.
            dgTranList.AllowAddNew = false;
            dgTranList.AllowDelete = false;
            dgTranList.AllowUpdate = false;

            #endregion
            
        }
        
        private void btnftype_Click(System.Object sender, System.EventArgs e)
        {
            openFileDialog1.Filter = "XML Files (*.xml)|*.xml";
            openFileDialog1.ShowDialog(this);
        }

        /// <summary>
        /// Print button. It validates and prints the range, then closes the form only when it was
        /// shown modally.
        /// </summary>
        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {
            SetPrint();
            if (Modal == true)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Applies the options dialog's choices, including the copy count, to the form. The cached
        /// Report is dropped because the page length, dot-matrix and thermal flags are fixed when
        /// it is built.
        /// </summary>
        private void btnPrintOption_Click(object sender, EventArgs e)
        {
            frmPrintoptions objfrmPrintoption = new frmPrintoptions(IsDotMatrix, PageLength, NoOfCopies,IsThermal,PrinterName);
            IsDotMatrix = objfrmPrintoption.ShowOption();
            this.PageLength = objfrmPrintoption.PageLength;
            this.NoOfCopies = objfrmPrintoption.NoOfCopies;
            this.txtCopyNo.Text = NoOfCopies.ToString();
            this.IsThermal = objfrmPrintoption.IsThermal;
            this.PrinterName = objfrmPrintoption.PrinterName;
            objfrmPrintoption = null;
            objReport = null;
        }

        private void btnPreview_Click(System.Object sender, System.EventArgs e)
        {
            SetPreview();
        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Picking another format file invalidates the cached Report, whose constructor takes the
        /// file name.
        /// </summary>
        private void cboPrintFormatFile_ValueChange(System.Object sender, System.EventArgs e)
        {

            TransactionPrintFileName = cboPrintFormatFile.Text;
            objReport = null;
        }
        
        private void cboPrintFormatFile_SelectionChangeCommitted(object sender, EventArgs e)
        {
            TransactionPrintFileName = cboPrintFormatFile.SelectedItem.ToString();
            objReport = null;
        }

        /// <summary>
        /// Keeps Transaction in step with the combo text, which SetTransactionValueChange passes to
        /// the format-file list.
        /// </summary>
        private void cboTransaction_ValueChange(System.Object sender, System.EventArgs e)
        {
            Transaction = cboTransaction.Text;
            objReport = null;
            SetTransactionValueChange();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. The copy check compares text, so only
        /// an empty box and exactly "0" are rejected. A transaction with no selected value shows a
        /// message and resets the inputs.
        /// </summary>
        private bool ValidData()
        {
            if (cboTransaction.Text == "")
            {
                ttPrintInput.Show("Enter Valid Transaction Name To Print Document", cboTransaction, 1000);
                cboTransaction.Focus();
                return false;
            }
            if (txtCopyNo.Text == "" || txtCopyNo.Text == "0")
            {
                ttPrintInput.Show("Enter Valid Value For No. Of Copies To Print Document", txtCopyNo, 1000);
                txtCopyNo.Focus();
                return false;
            }
            if (BrironexConvert.ToInt64(this.cboTransaction.SelectedValue) == 0)
            {
                SystemClass.MessageClass.Show("PrewForPrnTrn");
                ClearData();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the on-screen filters into fields and persists the print settings for TranAlias.
        /// It resets the party, account and date fields first, so a filter that is hidden or empty
        /// passes 0 or null, not a value left from an earlier run.
        /// </summary>
        private void SetVariables()
        {
            Series = BrironexConvert.ToInt64(cboSeries.SelectedValue);
            this.PartyName = 0;
            this.AccountName = 0;
            this.FromDate = null;
            this.ToDate = null;
            if (cboCustomer.Visible == true && BrironexConvert.ToInt64(cboCustomer.SelectedValue) > 0)
            {
                this.PartyName = BrironexConvert.ToInt64(cboCustomer.SelectedValue);
            }
            // Checked after the customer, so a visible vendor selection would take precedence.
            if (cboVendor.Visible == true && BrironexConvert.ToInt64(cboVendor.SelectedValue) > 0)
            {
                this.PartyName = BrironexConvert.ToInt64(cboVendor.SelectedValue);
            }
            if (this.dtpFromDate.ValueIsDbNull == false)
            {
                this.FromDate = BrironexConvert.ToDateTime(this.dtpFromDate.Value).ToShortDateString();
            }
            if (this.dtpToDate.ValueIsDbNull == false)
            {
                this.ToDate = BrironexConvert.ToDateTime(this.dtpToDate.Value).ToShortDateString();
            }
            if (cboAccount.Visible == true && BrironexConvert.ToInt64(cboAccount.SelectedValue) > 0)
            {
                this.AccountName = BrironexConvert.ToInt64(cboAccount.SelectedValue);
            }
            // Range boxes are converted with BrironexConvert; an empty box gives whatever it
            // returns for empty text.
            this.frmNo = BrironexConvert.ToInt64(txtfrmNo.Text);
            this.toNo = BrironexConvert.ToInt64(txttoNo.Text);
            Copy = BrironexConvert.ToInt16(txtCopyNo.Text);
            TransactionPrintFileName = this.cboPrintFormatFile.Text;
            string[] strDataValues = new string[6];
            string[] strFields = new string[]{"UseDotMatrix",
                                             "PrintFormatFileName",
                                             "NoOfCopies",
                                             "PageLength",
                                             "IsThermal",
                                             "PrinterName"};
            strDataValues = new string[]{BrironexConvert.ToString(IsDotMatrix), 
                                            TransactionPrintFileName,
                                            txtCopyNo.Text,
                                            PageLength.ToString(),
                                            BrironexConvert.ToString(IsThermal),
                                            PrinterName};

            // Saves the six settings under TranAlias. SetTransactionValueChange reads them back
            // when this transaction is chosen again, except PrintFormatFileName, which its loop
            // does not restore.
            objwsGeneral.wsSetRptParameter(strFields, strDataValues, TranAlias, false);
        }

        /// <summary>
        /// Print path: validate, capture filters, print the range into the cached Report, then
        /// reset the inputs for the next run.
        /// </summary>
        private void SetPrint()
        {
            if (ValidData() == true)
            {
                SetVariables();
               
                    // SetPrnt receives the field IsDotMatrix, which at this point holds the saved
                    // or option-dialog value.
                    SetPrnt(TransactionPrintFileName, IsPrintPreview, IsDotMatrix, Copy);
                
                ClearData();
            }
        }

        /// <summary>
        /// Preview path. It needs a Report before Preview can read its Cancel flag, so it builds
        /// one when none is cached or re-arms a cancelled one.
        /// </summary>
        public void SetPreview()
        {
            if (ValidData() == true)
            {
                SetVariables();

                if (objReport == null)
                {
                    // Account vouchers have no report of their own and use the journal report
                    // alias, matching the format list set up for V_AC.
                    objReport = new Report(TranAlias == "V_AC" ? "V_JR" : TranAlias, TransactionPrintFileName, IsPrintPreview, IsDotMatrix, PageLength, IsThermal);
                    objReport.c1Report1.DataSource.ConnectionString = null;

                }
                else
                {
                    objReport.c1Report1.Cancel = false;
                }
                Preview();
            }
        }

        public void ClearData()
        {
            this.txtCopyNo.Text = "1";
            this.txtfrmNo.Text = "";
            this.txttoNo.Text = "";
            this.dtpToDate.Clear();
            this.dtpFromDate.Clear();
            this.cboVendor.SelectedIndex = -1;
            this.cboCustomer.SelectedIndex = -1;
        }

        /// <summary>
        /// Fills the transaction combo from wsGetTransactions. It adds a synthetic Account Voucher
        /// row and removes three aliases before binding.
        /// </summary>
        private void cboTransactionSetDropDown()
        {
            DataSet ds;
            ds = objwsGeneral.wsGetTransactions(true);
            // The new row takes the largest existing id plus one, so its value never clashes with
            // a fetched row. For example, a maximum of 42 gives the Account Voucher row id 43.
            long maxTranID = BrironexConvert.ToInt64(ds.Tables[0].Compute("Max(PKTranId)", ""));
            DataRow dr = ds.Tables[0].NewRow();
            dr["PKTranId"] = maxTranID = maxTranID + 1;
            dr["TranName"] = "Account Voucher";
            dr["TranType"] = "A";
            dr["TranAlias"] = "V_AC";
            ds.Tables[0].Rows.Add(dr);

            #region" Removed From Join Receipt and Payment "
            // Each Select removes only the first matching row.
            DataRow[] drsExcluded;
            drsExcluded = ds.Tables[0].Select("TranAlias = 'CHDH'");
            if (drsExcluded.Length > 0)
            {
                ds.Tables[0].Rows.Remove(drsExcluded[0]);
            }

            drsExcluded = ds.Tables[0].Select("TranAlias = 'CSTK'");
            if (drsExcluded.Length > 0)
            {
                ds.Tables[0].Rows.Remove(drsExcluded[0]);
            }

            drsExcluded = ds.Tables[0].Select("TranAlias = 'UPDP'");
            if (drsExcluded.Length > 0)
            {
                ds.Tables[0].Rows.Remove(drsExcluded[0]);
            }
            #endregion

            cboTransaction.DataSource = ds.Tables[0];
            cboTransaction.DisplayMember = "TranName";
            cboTransaction.ValueMember = "PKTranId";

            #region ' Set Additional Columns to Width 0 '
            // Only TranName stays visible in the drop-down; TranAlias and TranType remain in the
            // bound table so later code can read them from Columns.
            for (int i = 0; i < cboTransaction.Splits[0].DisplayColumns.Count; i++)
            {
                if (cboTransaction.Splits[0].DisplayColumns[i].DataColumn.DataField.ToString() != "TranName")
                {
                    cboTransaction.Splits[0].DisplayColumns[i].Visible = false;
                }
            }
            cboTransaction.Splits[0].DisplayColumns["TranName"].AutoSize();
            cboTransaction.Splits[0].DisplayColumns["TranName"].ColumnDivider.Style = LineStyleEnum.None;
            #endregion
            // A four-character Transaction is treated as an alias and swapped for its display
            // name, so Load can set the combo text. Single quotes are doubled for the Select
            // filter.
            if (this.IsListBase == true && this.Transaction.Length == 4)
            {
                DataRow[] dr1 = ds.Tables[0].Select("TranAlias='" + this.Transaction.Replace("'", "''") + "'");
                if (dr1.Length > 0)
                {
                    this.Transaction = BrironexConvert.ToString(dr1[0]["TranName"]);
                }
            }
        }

        /// <summary>
        /// Runs on every transaction change and from Load. It has no effect until the combo has a
        /// selected value.
        /// </summary>
        public void SetTransactionValueChange()
        {
            if (cboTransaction.SelectedValue != null)
            {
                TranAlias = BrironexConvert.ToString(cboTransaction.Columns["TranAlias"].Value);

                
                // A new wsTran is created for each alias; every later wsGetData call on this form
                // goes through it.
                objwsTran = new wsTran(TranAlias);
                dsPrintData = objwsTran.dsInvoice;

                // The series list is reloaded for the new alias, and the party combos are reset so
                // a party from the previous transaction is not carried over.
                cboSeries.SetDropDown("", 2, TranAlias);
                gbDateRange.Enabled = true;

                cboVendor.SelectedIndex = -1;
                this.cboCustomer.SelectedIndex = -1;


                this.cboAccount.SelectedIndex = -1;
                this.lblAccount.Visible = true;
                this.cboAccount.Visible = true;

                // TranType 'P' shows vendors. 'S', and the CHDP alias, show customers. V_AC shows
                // no party and locks the format list to journal formats. Any other type shows no
                // party.
                if (BrironexConvert.ToChar(cboTransaction.Columns["TranType"].Value) == 'P')
                {
                    cboVendor.Visible = true;
                    cboCustomer.Visible = false;
                    lblPartyName.Visible = true;

                    cboPrintFormatFile.Enabled = true;
                    cboPrintFormatFile.SetDropDown(TranAlias, this.Transaction);
                }
                else if (BrironexConvert.ToChar(cboTransaction.Columns["TranType"].Value) == 'S' || TranAlias == "CHDP")
                {

                    cboVendor.Visible = false;
                    cboCustomer.Visible = true;
                    lblPartyName.Visible = true;
                    cboPrintFormatFile.Enabled = true;
                    cboPrintFormatFile.SetDropDown(TranAlias, this.Transaction);
                }
                else if (TranAlias == "V_AC")
                {
                    cboVendor.Visible = false;
                    cboCustomer.Visible = false;
                    lblPartyName.Visible = false;
                    cboPrintFormatFile.SetDropDown("V_JR", this.Transaction);
                    cboPrintFormatFile.Enabled = false;
                    
                }
                else
                {
                    cboVendor.Visible = false;
                    cboCustomer.Visible = false;
                    lblPartyName.Visible = false;

                    cboPrintFormatFile.Enabled = true;
                    cboPrintFormatFile.SetDropDown(TranAlias, this.Transaction);
                }
               

                // The posting-account filter is hidden for types 'A' and 'I' and for PORD and
                // SORD, but RCPT and PYMT keep it. For example, RCPT with type 'A' passes the
                // outer test, fails the inner one, and the account combo stays visible. CONV hides
                // every party and account filter.
                if (BrironexConvert.ToChar(cboTransaction.Columns["TranType"].Value) == 'A' ||
                    BrironexConvert.ToChar(cboTransaction.Columns["TranType"].Value) == 'I' ||
                    TranAlias == "PORD" ||
                    TranAlias == "SORD")
                {
                    if (TranAlias != "RCPT" && TranAlias != "PYMT")
                    {
                        this.lblAccount.Visible = false;
                        this.cboAccount.Visible = false;

                    }
                }
                else if (TranAlias == "CONV")
                {
                    this.lblAccount.Visible = false;
                    this.cboAccount.Visible = false;
                    this.cboVendor.Visible = false;
                    this.cboCustomer.Visible = false;
                    this.lblPartyName.Visible = false;
                }


                // Setting Printing Parameters For Selected Transaction
                DataSet dsRpt;
                // The saved print settings override the defaults for this transaction. Only the
                // five names matched below are applied, and any others are ignored. The defaults
                // are set first, so nothing carries over from the transaction chosen before.
                this.IsDotMatrix = SystemClass.General.gblboolDotMatrixPrinter;
                this.IsThermal = SystemClass.General.gblboolThermalPrinter;
                PageLength = 0;
                PrinterName = "";
                txtCopyNo.Text = "1";
                dsRpt = objwsGeneral.GetRptParameter(TranAlias);
                if (dsRpt.Tables.Count > 0 && dsRpt.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dsRpt.Tables[0].Rows)
                    {
                        if (dr["ParameterName"].ToString() == "UseDotMatrix")
                        {
                            this.IsDotMatrix = BrironexConvert.ToBoolean(dr["ParameterValue"]);
                        }
                        else if (dr["ParameterName"].ToString() == "NoOfCopies")
                        {
                            txtCopyNo.Text = dr["ParameterValue"].ToString();
                        }
                        else if (dr["ParameterName"].ToString() == "PageLength")
                        {
                            PageLength = BrironexConvert.ToInt16(dr["ParameterValue"]);
                        }
                        else if (dr["ParameterName"].ToString() == "IsThermal")
                        {
                            this.IsThermal  = BrironexConvert.ToBoolean(dr["ParameterValue"]);
                        }
                        else if (dr["ParameterName"].ToString() == "PrinterName")
                        {
                            PrinterName = BrironexConvert.ToString(dr["ParameterValue"]);
                        }
                    }
                }
                
        
            }
        }

        /// <summary>
        /// Prints into objReport and returns false when the range is empty, which makes SetPrnt
        /// close the report.
        /// </summary>
        public bool SetDoc(Report objReport, bool IsPrintPreview)
        {
            bool flag = true;
            if (this.dsPrint != null)
            {
                // The dot-matrix path passes an empty printer name, as PrintPreviewData does
                // below.
                if (PrintData.Print(objReport, IsPrintPreview, TranAlias, NoOfCopies, PageLength, true, objwsTran, "", false, (IsDotMatrix == true) ? "" : PrinterName, true, false) == false)
                {
                    objReport.Close();
                }
                
            }
            else
            {
                // Range mode: the report collects every document in the range into one output,
                // which LastTime completes.
                objReport.IsMultiple=true;
                dsTemp = objwsGeneral.wsGetIDList(TranAlias, FromDate, ToDate, PartyName, this.frmNo, this.toNo, Series,this.AccountName );
                // With no rows the message shows and flag becomes false. LastRow is then -1, so
                // neither loop below runs.
                if (dsTemp.Tables[0].Rows.Count == 0)
                {
                    SystemClass.MessageClass.Show("Range", "Printing", MessageBoxButtons.OK);
                    flag = false;
                }
                // LastTime marks the last row of the range that prints. This lets the report,
                // running with IsMultiple set, send the combined output after this document and
                // not wait for more. Drafts at the end of the range are skipped when printing, so
                // the mark moves back over them.
                int LastRow = dsTemp.Tables[0].Rows.Count - 1;
                // The backward scan never inspects row 0. For example, with four rows where rows 3
                // and 2 are drafts, it loads 3, then 2, stops at 1, and LastRow is 1. If every row
                // from 1 up is a draft, the scan ends at 0 unchecked.
                for (; LastRow > 0; LastRow--)
                {
                    objwsTran.wsGetData(BrironexConvert.ToInt64(dsTemp.Tables[0].Rows[LastRow]["FKSeriesID"]), BrironexConvert.ToInt64(dsTemp.Tables[0].Rows[LastRow]["ID"]));
                    if (!this.dsPrintData.Tables[0].Columns.Contains("DraftMode") || BrironexConvert.ToBoolean(this.dsPrintData.Tables[0].Rows[0]["DraftMode"]) == false)
                    {
                        break;
                    }
                }
                // Each row is reloaded before printing, so the records loaded during the backward
                // scan do not affect which record PrintPreviewData sees.
                foreach (DataRow dr in dsTemp.Tables[0].Rows)
                {
                    objReport.LastTime = (dsTemp.Tables[0].Rows.IndexOf(dr) == LastRow);
                    long ID = BrironexConvert.ToInt64(dr["ID"]);
                    long FKSeriesID = BrironexConvert.ToInt64(dr["FKSeriesID"]);
                    objwsTran.wsGetData(FKSeriesID, ID);
                    PrintPreviewData(objReport, IsPrintPreview);
                }
            }
            return flag;
        }

        /// <summary>
        /// Prints the record currently loaded in objwsTran. A missing DraftMode column counts as
        /// not a draft.
        /// </summary>
        private void PrintPreviewData(Report objReport, bool IsPrintPreview)
        {
            if (!this.dsPrintData.Tables[0].Columns.Contains("DraftMode") || BrironexConvert.ToBoolean(this.dsPrintData.Tables[0].Rows[0]["DraftMode"]) == false)
            {
                // A false result from PrintData.Print closes the report and stops here.
                if (PrintData.Print(objReport, IsPrintPreview, TranAlias, NoOfCopies, PageLength, true, this.objwsTran, "", false, (IsDotMatrix == true) ? "" : PrinterName, true, false) == false)
                {
                    objReport.Close();
                    return;
                }
            }
            else
            {
                // Draft records are not printed. The message names the series and entry number
                // when both columns exist, otherwise a generic message is shown.
                if (this.dsPrintData.Tables[0].Columns.Contains("Series") && this.dsPrintData.Tables[0].Columns.Contains("EntryNo"))
                {
                    SystemClass.MessageClass.Show("CanclePrnNt", BrironexConvert.ToString(this.dsPrintData.Tables[0].Rows[0]["Series"]) + BrironexConvert.ToString(this.dsPrintData.Tables[0].Rows[0]["EntryNo"]), "");
                    return;
                }
                SystemClass.MessageClass.Show("EntPrnNtPoss");
            }
        }

        /// <summary>
        /// Builds the Report when none is cached or the cached one was disposed. It then runs
        /// either a single-record print or a full range print. The IsDotMatrix parameter only
        /// reaches the Report constructor; SetDoc and PrintPreviewData read the field when choosing
        /// the printer name.
        /// </summary>
        public void SetPrnt(string TransactionPrintFileName, bool IsPrintPreview, bool IsDotMatrix, short Copy)
        {
            try
            {
                if (objReport == null || objReport.IsDisposed)
                {
                    objReport = new Report(TranAlias == "V_AC" ? "V_JR" : TranAlias, TransactionPrintFileName, IsPrintPreview, IsDotMatrix, PageLength,IsThermal);
                    objReport.c1Report1.DataSource.ConnectionString = null;
                }

                // PrintData.Print reads NoOfCopies, so the copy count from the caller must be
                // stored before printing. DisplayPreview passes 1.
                NoOfCopies = Copy;
                this.Copy = Copy;

                // A report cancelled by the user is closed and not printed.
                if (objReport.c1Report1.Cancel == false)
                {
                    //added for additional copies
                    if (IsFromPrintPrvForm == true)
                    {
                        // Preview from the grid: the record was already loaded by DisplayPreview,
                        // so no range fetch is made. The flag is cleared so the next run prints
                        // the full range again.
                        PrintPreviewData(objReport, IsPrintPreview);
                        IsFromPrintPrvForm = false;
                    }
                    else if (SetDoc(objReport, IsPrintPreview) == false)
                    {
                        objReport.Close();
                    }
                }
                else
                {
                    objReport.Close();
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("NtConReqField", ex, true, "Format not Contain Required Fields", "FrmPrintInput");
                // Any failure while printing is reported as a format missing required fields, and
                // the report, when one was built, is closed.
                if (objReport != null)
                    objReport.Close();
            }
        }

        /// <summary>
        /// Requires objReport to be set, as SetPreview ensures. It fetches the matches with the
        /// same filters used for printing.
        /// </summary>
        public void Preview()
        {
            if (objReport.c1Report1.Cancel == false)
            {
                DataSet dsPrintPreview = objwsGeneral.wsGetIDList(TranAlias, FromDate, ToDate, PartyName, this.frmNo, this.toNo,Series,this.AccountName);
                if (dsPrintPreview.Tables.Count > 0 && dsPrintPreview.Tables[0].Rows.Count == 1)
                {
                    // A single match is previewed at once, without the dot-matrix layout.
                    SetPrnt(TransactionPrintFileName, true, false, Copy);
                }
                else if (dsPrintPreview.Tables.Count > 0 && dsPrintPreview.Tables[0].Rows.Count > 1)
                {
                    // Several matches go into the grid. The ID and FKSeriesID columns are hidden
                    // but kept, because DisplayPreview reads them from the current row.
                    dgTranList.SetDataBinding(dsPrintPreview, dsPrintPreview.Tables[0].TableName, false);
                    dgTranList.Splits[0].DisplayColumns["ID"].Visible = false;
                    dgTranList.Splits[0].DisplayColumns["FKSeriesID"].Visible = false;
                    // Captions and widths depend on whether the Transaction text is exactly
                    // "Voucher".
                    if (this.Transaction != "Voucher")
                    {
                        dgTranList.Columns["InvoiceNo"].Caption = "Entry No.";
                        dgTranList.Splits[0].DisplayColumns["InvoiceNo"].Width = 75;
                        dgTranList.Columns["EntryDate"].Caption = "Entry Date";
                        dgTranList.Splits[0].DisplayColumns["EntryDate"].Width = 75;
                    }
                    else
                    {
                        dgTranList.Columns["InvoiceNo"].Caption = "Voucher No.";
                        dgTranList.Columns["EntryDate"].Caption = "Voucher Date";
                    }
                    dgTranList.Columns["EntryDate"].NumberFormat = SystemClass.General.gblstrDateFormat;

                }
                else
                {
                    // No Data
                    SystemClass.MessageClass.Show("Range", "Print Preview", MessageBoxButtons.OK);
                    return;
                }
            }
            else
            {
                objReport.Close();
            }
        }

        private void dgTranList_DoubleClick(object sender, EventArgs e)
        {
            DisplayPreview();
        }

        /// <summary>
        /// Loads the grid's current row into objwsTran, then previews just that record with one
        /// copy through the IsFromPrintPrvForm path of SetPrnt.
        /// </summary>
        public void DisplayPreview()
        {
            if (dgTranList.DataSource != null)
            {
                IsFromPrintPrvForm = true;
                objwsTran.wsGetData(BrironexConvert.ToInt64(dgTranList.Columns["FKSeriesID"].Value), BrironexConvert.ToInt64(dgTranList.Columns["ID"].Value));
                SetPrnt(TransactionPrintFileName, true, false, 1);
            }
        }

        /// <summary>
        /// Collects product lines from every document in the range into one dsPurchase and opens
        /// the barcode printing form with them. It calls SetVariables directly, without the
        /// ValidData step.
        /// </summary>
        private void btnPrintBarcode_Click(object sender, EventArgs e)
        {
            SetVariables();
            // This local dsTemp hides the field of the same name.
            dsPurchase dsTemp = new dsPurchase();
            DataSet dsBarcode = objwsGeneral.wsGetIDList(TranAlias, FromDate, ToDate, PartyName, this.frmNo, this.toNo, Series, this.AccountName); 
            if (dsBarcode == null || dsBarcode.Tables.Count == 0 || dsBarcode.Tables[0].Rows.Count == 0)
            {
                SystemClass.MessageClass.Show("Range", "Printing", MessageBoxButtons.OK);
                return;
            }
            Int64 ID=0 ;
            Int64 FKSeriesID = 0;
            foreach (DataRow dr in dsBarcode.Tables[0].Rows)
            {
                ID = BrironexConvert.ToInt64(dr["ID"]);
                FKSeriesID = BrironexConvert.ToInt64(dr["FKSeriesID"]);
                objwsTran.wsGetData(FKSeriesID, ID);

                // CONV documents take their lines from the Return and ProdUniqueMasReturn tables;
                // every other alias uses Detail and ProdUniqueMas.
                if (this.TranAlias == "CONV")
                {
                    foreach (drDetail dr1 in objwsTran.dsInvoice.Return)
                    {
                        // Lines with the same FKProdID and FKLotID are merged by adding TotQty and
                        // TotFreeQty. For example, two invoices with 5 and 2 of product 7 in lot 3
                        // give one row with TotQty 7.
                        drDetail[] drDtl = dsTemp.Detail.GetSelectedRows("FKProdID=" + BrironexConvert.ToInt64(dr1["FKProdID"]) + " And FKLotID=" + dr1.FKLotID);
                        if (drDtl.Length > 0)
                        {
                            drDtl[0]["TotQty"] = BrironexConvert.ToDecimal(drDtl[0]["TotQty"]) + BrironexConvert.ToDecimal(dr1["TotQty"]);
                            drDtl[0]["TotFreeQty"] = BrironexConvert.ToDecimal(drDtl[0]["TotFreeQty"]) + BrironexConvert.ToDecimal(dr1["TotFreeQty"]);
                        }
                        else
                        {
                            dsTemp.Detail.AddNewRowByItemArray(dr1);
                        }
                    }
                    foreach (drProdUnique dr1 in objwsTran.dsInvoice.ProdUniqueMasReturn)
                    {
                        // ProdUniqueMas rows are appended as they are, with no merging.
                        dsTemp.ProdUniqueMas.AddNewRowByItemArray(dr1);   
                    }

                }
                else
                {
                    foreach (drDetail dr1 in objwsTran.dsInvoice.Detail)
                    {
                        drDetail[] drDtl = dsTemp.Detail.GetSelectedRows("FKProdID=" + BrironexConvert.ToInt64(dr1["FKProdID"]) + " And FKLotID=" + dr1.FKLotID);
                        if (drDtl.Length > 0)
                        {
                            drDtl[0]["TotQty"] = BrironexConvert.ToDecimal(drDtl[0]["TotQty"]) + BrironexConvert.ToDecimal(dr1["TotQty"]);
                            drDtl[0]["TotFreeQty"] = BrironexConvert.ToDecimal(drDtl[0]["TotFreeQty"]) + BrironexConvert.ToDecimal(dr1["TotFreeQty"]);
                        }
                        else
                        {
                            dsTemp.Detail.AddNewRowByItemArray(dr1);
                        }
                    }
                    foreach (drProdUnique dr1 in objwsTran.dsInvoice.ProdUniqueMas)
                    {
                        dsTemp.ProdUniqueMas.AddNewRowByItemArray(dr1);
                    }

                }

            }
            
            // The dialog is shown modally and disposed here once it closes.
            Trekker07.Inventory.FrmPrintBarcode frmbrcd = new Trekker07.Inventory.FrmPrintBarcode(dsTemp.Tables["Detail"], dsTemp.Tables["ProdUniqueMas"], false);
            frmbrcd.ShowDialog(this);
            frmbrcd.Dispose();

        }
        #endregion

        #region ' Close Stuff '

        /// <summary>
        /// Disposes the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ' Designer generated code '

        /// <summary>
        /// This method initializes the component and should not be modified.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintInput));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblReports = new BrironexLabel(this.components);
            this.btnPrintOption = new BrironexButton(this.components);
            this.lblTransaction = new BrironexLabel(this.components);
            this.gbRange = new BrironexGroupBox(this.components);
            this.cboSeries = new Trekker07.Custom_Controls.cboSeries();
            this.txtfrmNo = new BrironexControls.BrironexTextBox();
            this.txttoNo = new BrironexControls.BrironexTextBox();
            this.lblTo = new BrironexLabel(this.components);
            this.lblFr = new BrironexLabel(this.components);
            this.lblPartyName = new BrironexLabel(this.components);
            this.LblCopies = new BrironexLabel(this.components);
            this.btnOK = new BrironexButton(this.components);
            this.txtCopyNo = new BrironexControls.BrironexTextBox();
            this.btnCancel = new BrironexButton(this.components);
            this.ttPrintInput = new BrironexControls.BrironexToolTip(this.components);
            this.gbDateRange = new BrironexGroupBox(this.components);
            this.lblToDate = new BrironexLabel(this.components);
            this.lblFromDate = new BrironexLabel(this.components);
            this.dtpToDate = new BrironexDateTimePicker();
            this.dtpFromDate = new BrironexDateTimePicker();
            this.cboCustomer = new Trekker07.Custom_Controls.cboCustomer();
            this.cboVendor = new Trekker07.Custom_Controls.cboVendor();
            this.btnPreview = new BrironexButton(this.components);
            this.cboTransaction = new BrironexControls.BrironexComboBox(this.components);
            this.cboPrintFormatFile = new Trekker07.Custom_Controls.cboPrintFormatFile();
            this.dgTranList = new BrironexTrueDbGridNew();
            this.cboAccount = new Trekker07.Custom_Controls.cboAccount();
            this.lblAccount = new BrironexLabel(this.components);
            this.btnPrintBarcode = new BrironexButton(this.components);
            this.gbRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSeries)).BeginInit();
            this.gbDateRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboVendor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransaction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrintFormatFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTranList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAccount)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lblReports
            // 
            this.lblReports.AutoSize = true;
            this.lblReports.Location = new System.Drawing.Point(349, 9);
            this.lblReports.Name = "lblReports";
            this.lblReports.Size = new System.Drawing.Size(69, 13);
            this.lblReports.TabIndex = 2;
            this.lblReports.Text = "Format File";
            // 
            // btnPrintOption
            // 
            this.btnPrintOption.Location = new System.Drawing.Point(364, 133);
            this.btnPrintOption.Name = "btnPrintOption";
            this.btnPrintOption.Size = new System.Drawing.Size(97, 22);
            this.btnPrintOption.TabIndex = 7;
            this.btnPrintOption.Text = "Print &Option";
            this.btnPrintOption.UseVisualStyleBackColor = true;
            this.btnPrintOption.Click += new System.EventHandler(this.btnPrintOption_Click);
            // 
            // lblTransaction
            // 
            this.lblTransaction.AutoSize = true;
            this.lblTransaction.Location = new System.Drawing.Point(3, 9);
            this.lblTransaction.Name = "lblTransaction";
            this.lblTransaction.Size = new System.Drawing.Size(74, 13);
            this.lblTransaction.TabIndex = 0;
            this.lblTransaction.Text = "Transaction";
            // 
            // gbRange
            // 
            this.gbRange.Controls.Add(this.cboSeries);
            this.gbRange.Controls.Add(this.txtfrmNo);
            this.gbRange.Controls.Add(this.txttoNo);
            this.gbRange.Controls.Add(this.lblTo);
            this.gbRange.Controls.Add(this.lblFr);
            this.gbRange.Location = new System.Drawing.Point(352, 68);
            this.gbRange.Name = "gbRange";
            this.gbRange.Size = new System.Drawing.Size(331, 48);
            this.gbRange.TabIndex = 5;
            this.gbRange.TabStop = false;
            this.gbRange.Text = "Range";
            // 
            // cboSeries
            // 
            this.cboSeries.AddItemSeparator = ';';
            this.cboSeries.AutoCompletion = true;
            this.cboSeries.AutoDropDown = true;
            this.cboSeries.Caption = "";
            this.cboSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboSeries.CheckTextValidation = true;
            this.cboSeries.ColumnHeaders = false;
            this.cboSeries.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboSeries.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboSeries.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboSeries.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSeries.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSeries.FormattingEnabled = true;
            this.cboSeries.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSeries.Images"))));
            this.cboSeries.IsAlias = false;
            this.cboSeries.LimitToList = true;
            this.cboSeries.Location = new System.Drawing.Point(9, 19);
            this.cboSeries.MatchEntryTimeout = ((long)(2000));
            this.cboSeries.MaxDropDownItems = ((short)(5));
            this.cboSeries.MaxLength = 32767;
            this.cboSeries.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSeries.Name = "cboSeries";
            this.cboSeries.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSeries.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSeries.SelectedItem = "";
            this.cboSeries.Size = new System.Drawing.Size(108, 21);
            this.cboSeries.SuperBack = true;
            this.cboSeries.TabIndex = 0;
            this.cboSeries.PropBag = resources.GetString("cboSeries.PropBag");
            // 
            // txtfrmNo
            // 
            this.txtfrmNo.DecimalPlace = 2;
            this.txtfrmNo.IsInteger = false;
            this.txtfrmNo.IsMandatory = false;
            this.txtfrmNo.IsNegative = true;
            this.txtfrmNo.IsNumeric = false;
            this.txtfrmNo.IsPercentage = false;
            this.txtfrmNo.Location = new System.Drawing.Point(161, 20);
            this.txtfrmNo.Name = "txtfrmNo";
            this.txtfrmNo.Size = new System.Drawing.Size(69, 20);
            this.txtfrmNo.TabIndex = 1;
            // 
            // txttoNo
            // 
            this.txttoNo.DecimalPlace = 2;
            this.txttoNo.IsInteger = false;
            this.txttoNo.IsMandatory = false;
            this.txttoNo.IsNegative = true;
            this.txttoNo.IsNumeric = false;
            this.txttoNo.IsPercentage = false;
            this.txttoNo.Location = new System.Drawing.Point(259, 20);
            this.txttoNo.Name = "txttoNo";
            this.txttoNo.Size = new System.Drawing.Size(68, 20);
            this.txttoNo.TabIndex = 2;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(232, 23);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 15);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "To";
            // 
            // lblFr
            // 
            this.lblFr.AutoSize = true;
            this.lblFr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFr.Location = new System.Drawing.Point(120, 20);
            this.lblFr.Name = "lblFr";
            this.lblFr.Size = new System.Drawing.Size(40, 15);
            this.lblFr.TabIndex = 1;
            this.lblFr.Text = "From";
            // 
            // lblPartyName
            // 
            this.lblPartyName.AutoSize = true;
            this.lblPartyName.Location = new System.Drawing.Point(3, 39);
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Size = new System.Drawing.Size(36, 13);
            this.lblPartyName.TabIndex = 2;
            this.lblPartyName.Text = "Party";
            // 
            // LblCopies
            // 
            this.LblCopies.AutoSize = true;
            this.LblCopies.Location = new System.Drawing.Point(9, 126);
            this.LblCopies.Name = "LblCopies";
            this.LblCopies.Size = new System.Drawing.Size(45, 13);
            this.LblCopies.TabIndex = 9;
            this.LblCopies.Text = "Copies";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(465, 133);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(62, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "&Print";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtCopyNo
            // 
            this.txtCopyNo.DecimalPlace = 2;
            this.txtCopyNo.IsInteger = false;
            this.txtCopyNo.IsMandatory = false;
            this.txtCopyNo.IsNegative = true;
            this.txtCopyNo.IsNumeric = false;
            this.txtCopyNo.IsPercentage = false;
            this.txtCopyNo.Location = new System.Drawing.Point(83, 122);
            this.txtCopyNo.Name = "txtCopyNo";
            this.txtCopyNo.Size = new System.Drawing.Size(42, 20);
            this.txtCopyNo.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(600, 133);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ttPrintInput
            // 
            this.ttPrintInput.IsBalloon = true;
            this.ttPrintInput.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // gbDateRange
            // 
            this.gbDateRange.Controls.Add(this.lblToDate);
            this.gbDateRange.Controls.Add(this.lblFromDate);
            this.gbDateRange.Controls.Add(this.dtpToDate);
            this.gbDateRange.Controls.Add(this.dtpFromDate);
            this.gbDateRange.Location = new System.Drawing.Point(6, 64);
            this.gbDateRange.Name = "gbDateRange";
            this.gbDateRange.Size = new System.Drawing.Size(331, 52);
            this.gbDateRange.TabIndex = 4;
            this.gbDateRange.TabStop = false;
            this.gbDateRange.Text = "Date Range";
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDate.Location = new System.Drawing.Point(168, 21);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(23, 15);
            this.lblToDate.TabIndex = 2;
            this.lblToDate.Text = "To";
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDate.Location = new System.Drawing.Point(4, 21);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(40, 15);
            this.lblFromDate.TabIndex = 0;
            this.lblFromDate.Text = "From";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Calendar.BackColor = System.Drawing.SystemColors.Window;
            this.dtpToDate.Calendar.DayNameLength = 1;
            this.dtpToDate.Calendar.DayNamesFont = new System.Drawing.Font("Tahoma", 8F);
            this.dtpToDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpToDate.Calendar.MaxDate = new System.DateTime(2079, 6, 6, 0, 0, 0, 0);
            this.dtpToDate.Calendar.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpToDate.Calendar.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpToDate.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.dtpToDate.EmptyAsNull = true;
            this.dtpToDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpToDate.Location = new System.Drawing.Point(209, 21);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(105, 20);
            this.dtpToDate.TabIndex = 3;
            this.dtpToDate.Tag = null;
            this.dtpToDate.Value = new System.DateTime(2013, 7, 25, 11, 52, 44, 108);
            this.dtpToDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Calendar.BackColor = System.Drawing.SystemColors.Window;
            this.dtpFromDate.Calendar.DayNameLength = 1;
            this.dtpFromDate.Calendar.DayNamesFont = new System.Drawing.Font("Tahoma", 8F);
            this.dtpFromDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFromDate.Calendar.MaxDate = new System.DateTime(2079, 6, 6, 0, 0, 0, 0);
            this.dtpFromDate.Calendar.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpFromDate.Calendar.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpFromDate.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.dtpFromDate.EmptyAsNull = true;
            this.dtpFromDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpFromDate.Location = new System.Drawing.Point(45, 21);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(107, 20);
            this.dtpFromDate.TabIndex = 1;
            this.dtpFromDate.Tag = null;
            this.dtpFromDate.Value = new System.DateTime(2013, 7, 25, 11, 52, 44, 879);
            this.dtpFromDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // cboCustomer
            // 
            this.cboCustomer.AddItemSeparator = ';';
            this.cboCustomer.AutoCompletion = true;
            this.cboCustomer.AutoDropDown = true;
            this.cboCustomer.Caption = "";
            this.cboCustomer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCustomer.CheckTextValidation = true;
            this.cboCustomer.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCustomer.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightBottom;
            this.cboCustomer.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboCustomer.DropDownWidth = 600;
            this.cboCustomer.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCustomer.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCustomer.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCustomer.ExtendRightColumn = true;
            this.cboCustomer.FormattingEnabled = true;
            this.cboCustomer.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCustomer.Images"))));
            this.cboCustomer.IsAlias = false;
            this.cboCustomer.Location = new System.Drawing.Point(83, 35);
            this.cboCustomer.MatchEntryTimeout = ((long)(2000));
            this.cboCustomer.MaxDropDownItems = ((short)(5));
            this.cboCustomer.MaxLength = 32767;
            this.cboCustomer.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCustomer.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCustomer.SelectedItem = "";
            this.cboCustomer.Size = new System.Drawing.Size(254, 21);
            this.cboCustomer.SuperBack = true;
            this.cboCustomer.TabIndex = 2;
            this.cboCustomer.Tag = 205;
            this.cboCustomer.PropBag = resources.GetString("cboCustomer.PropBag");
            // 
            // cboVendor
            // 
            this.cboVendor.AddItemSeparator = ';';
            this.cboVendor.AutoCompletion = true;
            this.cboVendor.AutoDropDown = true;
            this.cboVendor.Caption = "";
            this.cboVendor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboVendor.CheckTextValidation = true;
            this.cboVendor.ColumnHeaders = false;
            this.cboVendor.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboVendor.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightBottom;
            this.cboVendor.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboVendor.DropDownWidth = 600;
            this.cboVendor.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboVendor.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVendor.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboVendor.FormattingEnabled = true;
            this.cboVendor.Images.Add(((System.Drawing.Image)(resources.GetObject("cboVendor.Images"))));
            this.cboVendor.IsAlias = false;
            this.cboVendor.Location = new System.Drawing.Point(83, 35);
            this.cboVendor.MatchEntryTimeout = ((long)(2000));
            this.cboVendor.MaxDropDownItems = ((short)(5));
            this.cboVendor.MaxLength = 32767;
            this.cboVendor.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboVendor.Name = "cboVendor";
            this.cboVendor.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboVendor.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboVendor.SelectedItem = "";
            this.cboVendor.Size = new System.Drawing.Size(254, 21);
            this.cboVendor.SuperBack = true;
            this.cboVendor.TabIndex = 2;
            this.cboVendor.Tag = 204;
            this.cboVendor.PropBag = resources.GetString("cboVendor.PropBag");
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(533, 133);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(62, 23);
            this.btnPreview.TabIndex = 9;
            this.btnPreview.Text = "Pre&view";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += btnPreview_Click;
            // 
            // cboTransaction
            // 
            this.cboTransaction.AddItemSeparator = ';';
            this.cboTransaction.AutoCompletion = true;
            this.cboTransaction.AutoDropDown = true;
            this.cboTransaction.Caption = "";
            this.cboTransaction.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboTransaction.CheckTextValidation = true;
            this.cboTransaction.ColumnHeaders = false;
            this.cboTransaction.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboTransaction.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboTransaction.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboTransaction.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTransaction.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboTransaction.FormattingEnabled = true;
            this.cboTransaction.Images.Add(((System.Drawing.Image)(resources.GetObject("cboTransaction.Images"))));
            this.cboTransaction.IsAlias = false;
            this.cboTransaction.LimitToList = true;
            this.cboTransaction.Location = new System.Drawing.Point(83, 5);
            this.cboTransaction.MatchEntryTimeout = ((long)(2000));
            this.cboTransaction.MaxDropDownItems = ((short)(5));
            this.cboTransaction.MaxLength = 32767;
            this.cboTransaction.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboTransaction.Name = "cboTransaction";
            this.cboTransaction.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboTransaction.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboTransaction.SelectedItem = "";
            this.cboTransaction.Size = new System.Drawing.Size(254, 21);
            this.cboTransaction.SuperBack = true;
            this.cboTransaction.TabIndex = 0;
            this.cboTransaction.ValueChange += new BrironexControls.BrironexComboBox.MyEventHandlerOnValueChange(this.cboTransaction_ValueChange);
            this.cboTransaction.PropBag = resources.GetString("cboTransaction.PropBag");
            // 
            // cboPrintFormatFile
            // 
            this.cboPrintFormatFile.AddItemSeparator = ';';
            this.cboPrintFormatFile.AutoCompletion = true;
            this.cboPrintFormatFile.AutoDropDown = true;
            this.cboPrintFormatFile.Caption = "";
            this.cboPrintFormatFile.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPrintFormatFile.CheckTextValidation = true;
            this.cboPrintFormatFile.ColumnHeaders = false;
            this.cboPrintFormatFile.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboPrintFormatFile.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboPrintFormatFile.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboPrintFormatFile.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPrintFormatFile.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPrintFormatFile.FormattingEnabled = true;
            this.cboPrintFormatFile.Images.Add(((System.Drawing.Image)(resources.GetObject("cboPrintFormatFile.Images"))));
            this.cboPrintFormatFile.IsAlias = false;
            this.cboPrintFormatFile.LimitToList = true;
            this.cboPrintFormatFile.Location = new System.Drawing.Point(429, 5);
            this.cboPrintFormatFile.MatchEntryTimeout = ((long)(2000));
            this.cboPrintFormatFile.MaxDropDownItems = ((short)(5));
            this.cboPrintFormatFile.MaxLength = 32767;
            this.cboPrintFormatFile.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboPrintFormatFile.Name = "cboPrintFormatFile";
            this.cboPrintFormatFile.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboPrintFormatFile.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboPrintFormatFile.SelectedItem = "";
            this.cboPrintFormatFile.Size = new System.Drawing.Size(254, 21);
            this.cboPrintFormatFile.SuperBack = true;
            this.cboPrintFormatFile.TabIndex = 1;
            this.cboPrintFormatFile.ValueChange += new BrironexControls.BrironexComboBox.MyEventHandlerOnValueChange(this.cboPrintFormatFile_ValueChange);
            this.cboPrintFormatFile.PropBag = resources.GetString("cboPrintFormatFile.PropBag");
            // 
            // dgTranList
            // 
            this.dgTranList.AllowAddNew = true;
            this.dgTranList.AllowDelete = true;
            this.dgTranList.AllowFilter = false;
            this.dgTranList.AllowSort = false;
            this.dgTranList.BackColor = System.Drawing.Color.White;
            this.dgTranList.CellTips = C1.Win.C1TrueDBGrid.CellTipEnum.Floating;
            this.dgTranList.CellTipsDelay = 200;
            this.dgTranList.ColumnFooters = true;
            this.dgTranList.EnterKeyAction = BrironexControls.BrironexTrueDbGridNew.EnterKeyEnum.NextCell;
            this.dgTranList.FilterBar = true;
            this.dgTranList.Images.Add(((System.Drawing.Image)(resources.GetObject("dgTranList.Images"))));
            this.dgTranList.Location = new System.Drawing.Point(5, 168);
            this.dgTranList.Name = "dgTranList";
            this.dgTranList.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.dgTranList.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.dgTranList.PreviewInfo.ZoomFactor = 75D;
            this.dgTranList.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("dgTranList.PrintInfo.PageSettings")));
            this.dgTranList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTranList.Size = new System.Drawing.Size(678, 277);
            this.dgTranList.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.dgTranList.TabIndex = 12;
            this.dgTranList.Text = "c1TrueDBGrid1";
            this.dgTranList.WrapCellPointer = true;
            this.dgTranList.DoubleClick += new System.EventHandler(this.dgTranList_DoubleClick);
            this.dgTranList.PropBag = resources.GetString("dgTranList.PropBag");
            // 
            // cboAccount
            // 
            this.cboAccount.AddItemSeparator = ';';
            this.cboAccount.AutoCompletion = true;
            this.cboAccount.AutoDropDown = true;
            this.cboAccount.Caption = "";
            this.cboAccount.CaptionHeight = 17;
            this.cboAccount.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboAccount.CheckTextValidation = true;
            this.cboAccount.ColumnCaptionHeight = 17;
            this.cboAccount.ColumnFooterHeight = 17;
            this.cboAccount.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboAccount.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboAccount.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboAccount.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAccount.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Images.Add(((System.Drawing.Image)(resources.GetObject("cboAccount.Images"))));
            this.cboAccount.IsAlias = false;
            this.cboAccount.ItemHeight = 15;
            this.cboAccount.Location = new System.Drawing.Point(429, 39);
            this.cboAccount.MatchEntryTimeout = ((long)(2000));
            this.cboAccount.MaxDropDownItems = ((short)(5));
            this.cboAccount.MaxLength = 32767;
            this.cboAccount.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboAccount.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboAccount.SelectedItem = "";
            this.cboAccount.Size = new System.Drawing.Size(254, 23);
            this.cboAccount.SuperBack = true;
            this.cboAccount.TabIndex = 3;
            this.cboAccount.Tag = "Posting Account";
            this.cboAccount.PropBag = resources.GetString("cboAccount.PropBag");
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(349, 41);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(80, 20);
            this.lblAccount.TabIndex = 12;
            this.lblAccount.Text = "Posting A/C";
            // 
            // btnPrintBarcode
            // 
            this.btnPrintBarcode.Location = new System.Drawing.Point(240, 134);
            this.btnPrintBarcode.Name = "btnPrintBarcode";
            this.btnPrintBarcode.Size = new System.Drawing.Size(97, 22);
            this.btnPrintBarcode.TabIndex = 11;
            this.btnPrintBarcode.Text = "Print &Barcode";
            this.btnPrintBarcode.UseVisualStyleBackColor = true;
            this.btnPrintBarcode.Click += new System.EventHandler(this.btnPrintBarcode_Click);
            // 
            // FrmPrintInput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(694, 452);
            this.Controls.Add(this.btnPrintBarcode);
            this.Controls.Add(this.dgTranList);
            this.Controls.Add(this.cboPrintFormatFile);
            this.Controls.Add(this.cboTransaction);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.gbRange);
            this.Controls.Add(this.cboVendor);
            this.Controls.Add(this.cboCustomer);
            this.Controls.Add(this.cboAccount);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblPartyName);
            this.Controls.Add(this.gbDateRange);
            this.Controls.Add(this.lblReports);
            this.Controls.Add(this.btnPrintOption);
            this.Controls.Add(this.lblTransaction);
            this.Controls.Add(this.LblCopies);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtCopyNo);
            this.Controls.Add(this.btnCancel);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPrintInput";
            this.Text = "Print Transaction";
            this.Load += new System.EventHandler(this.FrmPrintInput_Load);
            this.Shown += new System.EventHandler(this.FrmPrintInput_Shown);
            this.gbRange.ResumeLayout(false);
            this.gbRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSeries)).EndInit();
            this.gbDateRange.ResumeLayout(false);
            this.gbDateRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboVendor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransaction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrintFormatFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTranList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAccount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
