/*
 * Turns a table of product rows into runs of barcode labels and sends them to one of three places:
 * a C1 report printed to a Windows printer, an on-screen preview, or text rendered for a port and
 * sent through a batch file. A caller supplies the rows, with or without unique-ID rows; in direct
 * mode the user picks products with the Product button instead. The checked list lbProduct decides
 * which rows print. SetPrintBarCodeDocument, Pd_DosPrinter and btnPreview_Click expand rows the
 * same way: blank rows first, then each checked row repeated once per label, with quantities
 * scaled for loose items or replaced by unique-ID counts. FrmPrintBarcode_Load creates dlgPrint
 * and seeds the layout boxes from saved "Print Barcode" parameters, so the print paths rely on the
 * form having loaded first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BaseForms;
using GeneralClass;
using BrironexControls;
using wsTrekkerWinServices;
using C1.C1Report;
using C1.Win.C1BarCode;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;

namespace Trekker07.Inventory
{
    /// <summary>
    /// For Printing Barcode
    /// <remarks>
    /// Open This Form From Any Form
    /// Pass Data table which contains filed required for barcode
    /// First column must be FKProdID then others(any)
    /// 
    /// </remarks>
    /// </summary>
    public partial class FrmPrintBarcode : BaseForms.BrironexForm
    {
        #region --Variable Declaration--

        /// <summary>
        /// Labels across one row, read from txtNoOfLable at the start of each print or preview. It
        /// sets the report column count and, in the dot-matrix path, how many label rows are packed
        /// into one result row.
        /// </summary>
        private int NoOfLable;
        /// <summary>
        /// Saved parameters under the "Print Barcode" name, read once in FrmPrintBarcode_Load to
        /// seed the layout boxes, printer name, dot-matrix flag, format name and pack option.
        /// </summary>
        private DataSet dsRptParam;
        /// <summary>
        /// Working copy of the caller's or the filter's rows, matched to lbProduct entries by its
        /// NameToDisplay value. AddExtraColumns adds columns to it and the print paths overwrite
        /// some of its display columns, so only this copy changes and the caller's table does not.
        /// </summary>
        private DataTable dtBarDetail;
        /// <summary>
        /// Unique-ID rows handed in by the first constructor. When it is set, btnUniqueIDList_Click
        /// takes its IDs from here and does not query a service.
        /// </summary>
        private DataTable dtUniqueID;
        /// <summary>
        /// When true, the product group box is shown and cboProduct is filled at load in place of
        /// the checked list.
        /// </summary>
        private bool FlagProductDtl;
        /// <summary>
        /// Set by the save-to-file button and cleared by Print. While true, Pd_DosPrinter writes
        /// BarFormat.PRN but neither runs the batch file nor writes the print log.
        /// </summary>
        private bool SaveToFile;
        /// <summary>
        /// Set by the caller before the form loads. It puts the first row's quantity into
        /// txtPrintNoLable for editing and hides the unique-ID button.
        /// </summary>
        public bool IsFromRightClick;

        /// <summary>
        /// Service that records which detail rows were printed; it receives one row per printed
        /// detail row, not one per label.
        /// </summary>
        private wsLog objwsLog = new wsLog();
        private wsProductMaster objWsProduct = new wsProductMaster();
        /// <summary>
        /// Holds the printer choice. It is created in FrmPrintBarcode_Load and replaced by the
        /// Print Option dialog's own instance.
        /// </summary>
        private System.Windows.Forms.PrintDialog dlgPrint;
        private BrironexPanel pnlSettingInfo;

        /// <summary>
        /// Starts from the global setting. The saved UseDotMatrix parameter and the Print Option
        /// dialog can change it, and it chooses Pd_DosPrinter over SetPrintBarCodeDocument.
        /// </summary>
        private bool IsDotMatrix = SystemClass.General.gblboolDotMatrixPrinter;

        //for uniqid details
        private DataSet dsUniqueID = new DataSet();
        /// <summary>
        /// Queried for the unique IDs of all checked products in direct mode.
        /// </summary>
        private wsUniqueIDQry objwsUniqueID = new wsUniqueIDQry();
        /// <summary>
        /// Only the value 'D' is tested. It shows the Product button, skips filling the checked
        /// list at load, and switches the unique-ID lookup to the product-list query. The blank
        /// default turns none of these on.
        /// </summary>
        private Char DirectPrintBarcode = ' ';
        /// <summary>
        /// ProductIds and LocationIds come from the product filter. OldProdIDs keeps the last
        /// product list sent to the unique-ID lookup, so a changed list forces the picker to be
        /// rebuilt.
        /// </summary>
        private string ProductIds = "", OldProdIDs = "", LocationIds = "";
        /// <summary>
        /// While true, the unique-ID picker is built from dsUniqueID. One picker run sets it to
        /// false, and later runs reuse the shared selection list until the product list changes.
        /// </summary>
        public bool IsRefreshList = true;
        /// <summary>
        /// Label format name. At print time it falls back to "Print Barcode" whenever the format
        /// combo is blank.
        /// </summary>
        private string FormatFileName = "Print Barcode";

        #endregion

        #region --Constructors--

        /// <summary>
        /// Copies both tables so later edits leave the caller's data alone. dsUniqueID gets a
        /// further copy: the print paths read IDs from dsUniqueID, while dtUniqueID stays the
        /// source for btnUniqueIDList_Click.
        /// </summary>
        public FrmPrintBarcode(DataTable dtDetail, DataTable dtUniqueID, bool FlagProdDtl)
        {
            InitializeComponent();
            dtBarDetail = dtDetail.Copy();
            this.dtUniqueID = dtUniqueID.Copy();
            dsUniqueID = new DataSet();
            dsUniqueID.Tables.Add(dtUniqueID.Copy());
            FlagProductDtl = FlagProdDtl;
        }

        public FrmPrintBarcode(DataTable dtDetail, bool FlagProdDtl)
        {
            InitializeComponent();
            dtBarDetail = dtDetail.Copy();
            // Renames PKLotID to FKLotID, because btnUniqueIDList_Click builds its lot list from
            // FKLotID.
            if (dtBarDetail.Columns.Contains("PKLotID"))
                dtBarDetail.Columns["PKLotID"].ColumnName = "FKLotID";
            FlagProductDtl = FlagProdDtl;
        }

        /// <summary>
        /// No rows are passed here, so dtBarDetail stays null until the Product button fills it.
        /// The print paths skip their work while it is null.
        /// </summary>
        public FrmPrintBarcode(bool FlagProdDtl)
        {
            InitializeComponent();
            FlagProductDtl = FlagProdDtl;
        }

        /// <summary>
        /// Direct-print entry: the rows come later from the Product button.
        /// </summary>
        public FrmPrintBarcode(string DirectPrintBarcode)
        {
            InitializeComponent();
            this.DirectPrintBarcode = BrironexConvert.ToChar(DirectPrintBarcode);
        }

        /// <summary>
        /// Same as the direct-print constructor, and also stores the caller's object in the form's
        /// Tag.
        /// </summary>
        public FrmPrintBarcode(object Tag, string DirectPrintBarcode)
        {
            InitializeComponent();
            this.Tag = Tag;
            this.DirectPrintBarcode = BrironexConvert.ToChar(DirectPrintBarcode);
        }

        #endregion

        #region --Function--

        private void SetPrintBarCodeDocument()
        {
            decimal MulConv = 0;
            decimal FinalQty = 0;
            DataRow dr;
            long srno;

            if (dtBarDetail != null)
            {
                // Must run before dtBarDetail is cloned, so the clone carries the UniqueID and
                // display columns that are filled below.
                AddExtraColumns();

                NoOfLable = BrironexConvert.ToInt32(txtNoOfLable.Text);
                DataSet dsInsert = new DataSet();
                DataTable dtInsert = dtBarDetail.Clone();

                DataSet dsPH = objwsGeneral.wsGetReportsHeader();

                // Each report-header column missing from the label table is added with the
                // header's first-row value as its default. Every new label row, blank ones
                // included, then carries the header data without copying it in.
                foreach (DataColumn dc in dsPH.Tables[0].Columns)
                {
                    if (!dtInsert.Columns.Contains(dc.ColumnName))
                    {
                        dtInsert.Columns.Add(dc.ColumnName, dc.DataType);
                        dtInsert.Columns[dc.ColumnName].DefaultValue = dsPH.Tables[0].Rows[0][dc.ColumnName];
                    }
                }
                dsInsert.Tables.Add(dtInsert.Copy());

                // Same schema as the label set, but it collects one row per checked detail row for
                // the print log.
                DataSet dsSave = dsInsert.Clone();

                // With zero or fewer labels per row, nothing is printed or logged.
                if (NoOfLable > 0)
                {
                    FormatFileName = cboFormatName.Text.Trim() != "" ? cboFormatName.Text : "Print Barcode";

                    var report = new Report("PRBC", FormatFileName, false, false);
                    report.c1Report1.DataSource.ConnectionString = null;
                    PrintData.ProvidStrConnToExtraFields(report);

                    Layout layout = report.c1Report1.Layout;
                    var section = report.c1Report1.Sections[SectionTypeEnum.Detail];
                    var field = report.c1Report1.Sections.Detail.Fields["Field1"];
                    // C1Report measures in twips, 1440 per inch, so the boxes are read as inches:
                    // a bar height of 0.5 becomes 720 twips. Field1 of the detail section takes
                    // the bar size, and the section takes the label height.
                    field.Height = Convert.ToDouble(txtBarHeight.Text) * 1440;
                    field.Width = Convert.ToDouble(txtBarWidth.Text) * 1440;

                    // Each label is one report column, and the custom width is label width times
                    // count. For example, 3 labels of 3.00 in give 3 × 4320 = 12960 twips.
                    layout.Columns = NoOfLable;
                    layout.MarginLeft = Convert.ToDouble(txtLeftMargin.Text) * 1440;
                    // txtVSpace is labelled Right Margin and txtHSpace Bottom Margin on the form.
                    // The saved parameter names call them VerticalSpace and HorizontalSpace.
                    layout.MarginRight = Convert.ToDouble(txtVSpace.Text) * 1440;
                    layout.MarginTop = Convert.ToDouble(txtTopMargin.Text) * 1440;
                    layout.MarginBottom = Convert.ToDouble(txtHSpace.Text) * 1440;
                    layout.Width = Convert.ToDouble(txtWidth.Text) * 1440;
                    section.Height = Convert.ToDouble(txtHeight.Text) * 1440;
                    layout.CustomWidth = NoOfLable * layout.Width;

                    // Blank rows go in before any product row, so printing starts that many label
                    // positions into the sheet. These rows hold only the header defaults.
                    int blnkLabel = BrironexConvert.ToInt16(txtNoOfBlankLabel.Text);
                    for (int i = 0; i < blnkLabel; i++)
                    {
                        DataRow drInsertBlank = dsInsert.Tables[0].NewRow();
                        dsInsert.Tables[0].Rows.Add(drInsertBlank);
                    }
                    // drFalgProdDtl is read with the same index k as dtBarDetail.Rows, so both
                    // point at the same row. The column copies below therefore take effect before
                    // the row's values are copied into labels.
                    DataRow[] drFalgProdDtl = dtBarDetail.Select();
                    for (int k = 0; k < dtBarDetail.Rows.Count; k++)
                    {
                        // Copies product master values into the display columns the label format
                        // reads, but only where both columns exist.
                        if (dtBarDetail.Columns.Contains("ProdProduct") && dtBarDetail.Columns.Contains("Product"))
                        {
                            dtBarDetail.Rows[k]["Product"] = dtBarDetail.Rows[k]["ProdProduct"];
                        }
                        if (dtBarDetail.Columns.Contains("ProdStrength") && dtBarDetail.Columns.Contains("Strength"))
                        {
                            dtBarDetail.Rows[k]["Strength"] = dtBarDetail.Rows[k]["ProdStrength"];
                        }
                        if (dtBarDetail.Columns.Contains("MfgGroupName") && dtBarDetail.Columns.Contains("Manufacturer"))
                        {
                            dtBarDetail.Rows[k]["Manufacturer"] = dtBarDetail.Rows[k]["MfgGroupName"];
                        }
                        if (dtBarDetail.Columns.Contains("ProdAlias") && dtBarDetail.Columns.Contains("Alias"))
                        {
                            dtBarDetail.Rows[k]["Alias"] = dtBarDetail.Rows[k]["ProdAlias"];
                        }
                        if (dtBarDetail.Columns.Contains("MRPUnit") && dtBarDetail.Columns.Contains("MRPSaleRateUnit"))
                        {
                            dtBarDetail.Rows[k]["MRPSaleRateUnit"] = dtBarDetail.Rows[k]["MRPUnit"];
                        }
                        if (dtBarDetail.Columns.Contains("MRPUnitDesc") && dtBarDetail.Columns.Contains("MRPSaleRateUnitDesc"))
                        {
                            dtBarDetail.Rows[k]["MRPSaleRateUnitDesc"] = dtBarDetail.Rows[k]["MRPUnitDesc"];
                        }

                        object objProd = dtBarDetail.Rows[k]["NameToDisplay"];
                        // Only rows whose display name is checked print. Rows that share a display
                        // name share one check box.
                        if (lbProduct.GetItemChecked(lbProduct.Items.IndexOf(objProd)))
                        {
                            // Loose-sold items print one label per unit unless Print For Packs is
                            // checked. For example, TotQty 2 and TotFreeQty 1 with SellLoose and
                            // ProdConv1 of 10 give 20 + 10 = 30 labels.
                            if (dtBarDetail.Columns.Contains("SellLoose") && !chkPrintForPack.Checked)
                            {
                                if (BrironexConvert.ToBoolean(dtBarDetail.Rows[k]["SellLoose"]))
                                {
                                    MulConv = Convert.ToDecimal(dtBarDetail.Rows[k]["ProdConv1"]);
                                }
                                else
                                {
                                    MulConv = 1;
                                }
                            }
                            else
                            {
                                MulConv = 1;
                            }
                            //get tot qty
                            if (dtBarDetail.Columns.Contains("TotQty"))
                            {
                                FinalQty = (BrironexConvert.ToDecimal(dtBarDetail.Rows[k]["TotQty"])) * MulConv;
                            }

                            if (dtBarDetail.Columns.Contains("TotFreeQty"))
                            {
                                FinalQty = FinalQty + (BrironexConvert.ToDecimal(dtBarDetail.Rows[k]["TotFreeQty"]) * MulConv);
                            }

                            // The fractional part is dropped: a computed 2.5 yields 2 labels.
                            FinalQty = (int)FinalQty;
                            DataRow[] drResult = new DataRow[0];

                            // Unique IDs are used only for the first printed row of a product.
                            // Once a label row for that FKProdID exists, a later row of the same
                            // product that has IDs gets zero labels, so no ID repeats. Blank rows
                            // carry no FKProdID and never match.
                            if (dsUniqueID != null && dsUniqueID.Tables.Count > 0 && dsUniqueID.Tables[0].Rows.Count > 0)
                            {
                                //Select for if any Uniqueid is available then add it to datatable
                                //Search any barcode is uniqueidapplied or not
                                if (dsInsert.Tables[0].Select("FKProdID =" + BrironexConvert.ToInt64(drFalgProdDtl[k]["FKProdID"])).Length == 0)
                                {
                                    drResult = dsUniqueID.Tables[0].Select("FKProdID=" + BrironexConvert.ToInt64(drFalgProdDtl[k]["FKProdID"]));
                                }
                                else if (dsUniqueID.Tables[0].Select("FKProdID=" + BrironexConvert.ToInt64(drFalgProdDtl[k]["FKProdID"])).Length > 0)
                                {
                                    FinalQty = 0;
                                }
                            }

                            // The ID count replaces the quantity: 4 matching IDs give 4 labels,
                            // whatever TotQty holds.
                            if (drResult.Length > 0)
                            {
                                FinalQty = drResult.Length;
                            }

                            for (int M = 0; M < FinalQty; M++)
                            {
                                dr = dsInsert.Tables[0].NewRow();
                                // Keeps the SrNo the new row was given by the table, because
                                // copying the source ItemArray would otherwise overwrite it.
                                if (dr.Table.Columns.Contains("SrNo"))
                                {
                                    srno = BrironexConvert.ToInt64(dr["SrNo"]);
                                    dr.ItemArray = drFalgProdDtl[k].ItemArray;
                                    dr["SrNo"] = srno;
                                }
                                else
                                {
                                    dr.ItemArray = drFalgProdDtl[k].ItemArray;
                                }


                                //if uniqid is applied then this code will be execute other wise previous code-2 times the same barcode
                                if (drResult.Length > 0)
                                {
                                    // Label M takes the M-th ID, and PromptVal1–3 go to
                                    // UniqueID1–3 when the ID table has those columns.
                                    dr["UniqueID"] = BrironexConvert.ToString(drResult[M]["UniqueID"]);
                                    if (drResult[M].Table.Columns.Contains("PromptVal1"))
                                    {
                                        dr["UniqueID1"] = BrironexConvert.ToString(drResult[M]["PromptVal1"]);
                                    }
                                    if (drResult[M].Table.Columns.Contains("PromptVal2"))
                                    {
                                        dr["UniqueID2"] = BrironexConvert.ToString(drResult[M]["PromptVal2"]);
                                    }
                                    if (drResult[M].Table.Columns.Contains("PromptVal3"))
                                    {
                                        dr["UniqueID3"] = BrironexConvert.ToString(drResult[M]["PromptVal3"]);
                                    }
                                }
                                else
                                {
                                    // Without IDs, the four ID columns are set to empty strings
                                    // instead of being left null.
                                    dr["UniqueID"] = "";
                                    dr["UniqueID1"] = "";
                                    dr["UniqueID2"] = "";
                                    dr["UniqueID3"] = "";
                                }
                                dsInsert.Tables[0].Rows.Add(dr);
                            }
                            // One log row per checked detail row, whatever its label count.
                            dsSave.Tables[0].Rows.Add(drFalgProdDtl[k].ItemArray);
                        }
                    }

                    report.c1Report1.DataSource.Recordset = dsInsert.Tables[0];
                    PrintData.ProvidStrConnToExtraFields(report);
                    // Prints to the printer held in dlgPrint, which comes from the saved
                    // PrinterName or from Print Option.
                    report.c1Report1.Document.PrinterSettings = dlgPrint.PrinterSettings;

                    report.MethodPrint();

                    // The report form is shown only if MethodPrint left it undisposed.
                    if (report.IsDisposed==false)
                    {
                        report.ShowDialog(this);
                    }

                    // Accepted before it is sent to the log service, which receives the rows as
                    // unchanged.
                    dsSave.AcceptChanges();
                    objwsLog.wsSetPrintBarcodeLog(dsSave);
                }
            }
        }

        /// <summary>
        /// Dot-matrix path. It expands labels as in SetPrintBarCodeDocument and packs NoOfLable
        /// labels into each result row. It then renders the form's own c1Report1 to paged text and
        /// copies that text into BarFormat.PRN. Unless SaveToFile is set, it runs Print.Bat to send
        /// the file to the port and writes the print log.
        /// </summary>
        private void Pd_DosPrinter()
        {
            decimal TotQty;
            decimal MulConv;

            DataSet dsInsert = new DataSet();
            DataTable dtInsert;

            if (dtBarDetail != null)
            {
                AddExtraColumns();

                dtInsert = dtBarDetail.Clone();
                DataSet dsPH = objwsGeneral.wsGetReportsHeader();

                foreach (DataColumn dc in dsPH.Tables[0].Columns)
                {
                    if (!dtInsert.Columns.Contains(dc.ColumnName))
                    {
                        dtInsert.Columns.Add(dc.ColumnName, dc.DataType);
                        dtInsert.Columns[dc.ColumnName].DefaultValue = dsPH.Tables[0].Rows[0][dc.ColumnName];
                    }
                }

                // Captured before the loop and read by index k, so it points at the same rows the
                // loop updates.
                DataRow[] drFalgProdDtl = dtBarDetail.Select();
                dsInsert.Tables.Add(dtInsert.Copy());
                // Constraints are turned off on the label set, so repeated copies of one source
                // row are added without constraint checks.
                dsInsert.EnforceConstraints = false;

                DataSet dsSave = dsInsert.Clone();

                StreamWriter swPrintFile;
                // Print.Bat holds one command: Type "<dir>\BarFormat.PRN" > port. The port is the
                // global barcode port, or LPT1 when that is empty.
                swPrintFile = new StreamWriter(SystemClass.General.gblstrExecutableDir + "\\Print.Bat");
                swPrintFile.WriteLine("Type \"" + SystemClass.General.gblstrExecutableDir + "\\BarFormat.PRN\" >" + (SystemClass.General.gblstrBarcodePort == "" ? "LPT1" : SystemClass.General.gblstrBarcodePort));
                swPrintFile.Close();

                // Opening BarFormat.PRN here creates or empties it before the label count is
                // checked.
                swPrintFile = new StreamWriter(SystemClass.General.gblstrExecutableDir + "\\BarFormat.PRN");

                DataTable dtResult = new DataTable();
                NoOfLable = BrironexConvert.ToInt32(txtNoOfLable.Text);
                int blnkLabel = BrironexConvert.ToInt16(txtNoOfBlankLabel.Text);

                FormatFileName = cboFormatName.Text.Trim() != "" ? cboFormatName.Text : "Print Barcode";
                // The format's XML comes from the first row the service returns for the PRBC
                // alias. The report inside it is chosen by name: "DOS " or "WIN " plus the format
                // name, for example "DOS Print Barcode".
                DataSet dsFormat = objwsGeneral.wsGetFormatFileByTranAlias("PRBC", FormatFileName);

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                string Format = dsFormat.Tables[0].Rows[0]["Format"].ToString();
                xmlDoc.LoadXml(Format);
                c1Report1.Load(xmlDoc, (IsDotMatrix == true) ? "DOS " + FormatFileName : "WIN " + FormatFileName);

                if (NoOfLable > 0)
                {
                    for (int i = 0; i < blnkLabel; i++)
                    {
                        DataRow drInsertBlank = dsInsert.Tables[0].NewRow();
                        dsInsert.Tables[0].Rows.Add(drInsertBlank);
                    }

                    for (int k = 0; k < dtBarDetail.Rows.Count; k++)
                    {
                        if (dtBarDetail.Columns.Contains("ProdProduct") && dtBarDetail.Columns.Contains("Product"))
                        {
                            dtBarDetail.Rows[k]["Product"] = dtBarDetail.Rows[k]["ProdProduct"];
                        }
                        if (dtBarDetail.Columns.Contains("ProdStrength") && dtBarDetail.Columns.Contains("Strength"))
                        {
                            dtBarDetail.Rows[k]["Strength"] = dtBarDetail.Rows[k]["ProdStrength"];
                        }
                        if (dtBarDetail.Columns.Contains("MfgGroupName") && dtBarDetail.Columns.Contains("Manufacturer"))
                        {
                            dtBarDetail.Rows[k]["Manufacturer"] = dtBarDetail.Rows[k]["MfgGroupName"];
                        }
                        if (dtBarDetail.Columns.Contains("ProdAlias") && dtBarDetail.Columns.Contains("Alias"))
                        {
                            dtBarDetail.Rows[k]["Alias"] = dtBarDetail.Rows[k]["ProdAlias"];
                        }

                        object objProd = dtBarDetail.Rows[k]["NameToDisplay"];

                        if (lbProduct.GetItemChecked(lbProduct.Items.IndexOf(objProd)))
                        {
                            // Same pack and loose scaling as the Windows path: ProdConv1 applies
                            // only when SellLoose is true and Print For Packs is unchecked.
                            if (BrironexConvert.ToBoolean(dtBarDetail.Rows[k]["SellLoose"]) && !chkPrintForPack.Checked)
                            {
                                MulConv = Convert.ToDecimal(dtBarDetail.Rows[k]["ProdConv1"]);
                            }
                            else
                            {
                                MulConv = 1;
                            }

                            TotQty = (BrironexConvert.ToDecimal(dtBarDetail.Rows[k]["TotQty"])) * MulConv; 
                            if (dtBarDetail.Columns.Contains("TotFreeQty"))
                            {
                                TotQty = TotQty + (BrironexConvert.ToDecimal(dtBarDetail.Rows[k]["TotFreeQty"]) * MulConv);
                            }
                            TotQty = (int)TotQty;
                            DataRow[] drResult = new DataRow[0];

                            // Same one-use rule as the Windows path: only the first printed row of
                            // a product takes its unique IDs.
                            if (dsUniqueID != null && dsUniqueID.Tables.Count > 0 && dsUniqueID.Tables[0].Rows.Count > 0)
                            {
                                //Select for if any Uniqueid is available then add it to datatable
                                if (dsInsert.Tables[0].Select("FKProdID =" + BrironexConvert.ToInt64(drFalgProdDtl[k]["FKProdID"])).Length == 0)
                                {
                                    drResult = dsUniqueID.Tables[0].Select("FKProdID=" + BrironexConvert.ToInt64(drFalgProdDtl[k]["FKProdID"]));
                                }
                                else if (dsUniqueID.Tables[0].Select("FKProdID=" + BrironexConvert.ToInt64(drFalgProdDtl[k]["FKProdID"])).Length > 0)
                                {
                                    TotQty = 0;
                                }
                            }

                            if (drResult.Length > 0)
                            {
                                TotQty = drResult.Length;
                            }

                            for (int M = 0; M < TotQty; M++)
                            {
                                DataRow dr = dsInsert.Tables[0].NewRow();

                                dr.ItemArray = drFalgProdDtl[k].ItemArray;

                                //if uniqid is applied then this code will be execute other wise previous code-2 times the same barcode
                                if (drResult.Length > 0)
                                {
                                    dr["UniqueID"] = BrironexConvert.ToString(drResult[M]["UniqueID"]);
                                    if (drResult[M].Table.Columns.Contains("PromptVal1"))
                                    {
                                        dr["UniqueID1"] = BrironexConvert.ToString(drResult[M]["PromptVal1"]);
                                    }
                                    if (drResult[M].Table.Columns.Contains("PromptVal2"))
                                    {
                                        dr["UniqueID2"] = BrironexConvert.ToString(drResult[M]["PromptVal2"]);
                                    }
                                    if (drResult[M].Table.Columns.Contains("PromptVal3"))
                                    {
                                        dr["UniqueID3"] = BrironexConvert.ToString(drResult[M]["PromptVal3"]);
                                    }
                                }
                                else
                                {
                                    dr["UniqueID"] = "";
                                    dr["UniqueID1"] = "";
                                    dr["UniqueID2"] = "";
                                    dr["UniqueID3"] = "";
                                }
                                dsInsert.Tables[0].Rows.Add(dr);
                            }
                            dsSave.Tables[0].Rows.Add(drFalgProdDtl[k].ItemArray);
                        }
                    }

                    // One result column per source column per label position, named with a
                    // position suffix. With 3 labels, Product becomes Product1, Product2 and
                    // Product3.
                    for (int i = 0; i < dsSave.Tables[0].Columns.Count; i++)
                    {
                        for (int j = 1; j <= NoOfLable; j++)
                        {
                            dtResult.Columns.Add(dsSave.Tables[0].Columns[i].ColumnName + j, dsSave.Tables[0].Columns[i].DataType);
                        }
                    }

                    // Packs consecutive label rows into result rows. For example, 7 label rows at
                    // 3 per row give 3 result rows, and the last has only position 1 filled. Any
                    // exception stops the packing silently, and result rows already added stay.
                    try  //error catch when unit fraction Remainder is Anyother [empty] or More than integer Range
                    {
                        int j = 0;

                        while (j < dsInsert.Tables[0].Rows.Count)
                        {
                            DataRow newRw = dtResult.NewRow();

                            for (int i = 1; i <= NoOfLable; i++)
                            {
                                if (j < dsInsert.Tables[0].Rows.Count)
                                {
                                    for (int k = 0; k < dsInsert.Tables[0].Columns.Count; k++)
                                    {
                                        newRw[dsInsert.Tables[0].Columns[k].ColumnName.ToString() + i] = dsInsert.Tables[0].Rows[j][k];
                                    }
                                    j++;
                                }
                            }
                            dtResult.Rows.Add(newRw);
                        }
                    }
                    catch
                    { }

                    c1Report1.DataSource.Recordset = dtResult;

                    // The render goes to tmpPrint.PRN first; its text is then read back and
                    // appended to BarFormat.PRN, which the batch file sends.
                    c1Report1.RenderToFile(SystemClass.General.gblstrExecutableDir + "\\tmpPrint.PRN", FileFormatEnum.TextPaged);

                    StreamReader srTmpPrint = new StreamReader(SystemClass.General.gblstrExecutableDir + "\\tmpPrint.PRN");
                    string strRendered = srTmpPrint.ReadToEnd();
                    srTmpPrint.Close();

                    swPrintFile.Write(strRendered);
                    dsSave.AcceptChanges();
                }
                else
                {
                    // Shows the entered count in the message and returns focus to the box.
                    // BarFormat.PRN has already been emptied at this point.
                    SystemClass.MessageClass.Show("TypeOneIn", txtNoOfLable.Text.Trim());
                    txtNoOfLable.Focus();
                }

                swPrintFile.Close();
                // Running Print.Bat is what sends the file to the port, and the log is written
                // only on this branch.
                if (!SaveToFile)
                {
                    System.Diagnostics.Process.Start(SystemClass.General.gblstrExecutableDir + "\\Print.Bat");
                    objwsLog.wsSetPrintBarcodeLog(dsSave);
                }
            }
        }

        /// <summary>
        /// Binding Product To Productlist
        /// </summary>
        private void SetProductCheckListBox()
        {
            // Rebuilt from scratch on each call, one entry per distinct display name. An entry
            // starts checked when its first row has IsBarCodeApplied true.
            if (lbProduct.Items.Count > 0)
            {
                lbProduct.Items.Clear();
            }
            for (int i = 0; i < dtBarDetail.Rows.Count; i++)
            {
                if (!lbProduct.Items.Contains(dtBarDetail.Rows[i]["NameToDisplay"]))
                {
                    if (BrironexConvert.ToBoolean(dtBarDetail.Rows[i]["IsBarCodeApplied"]))
                    {
                        lbProduct.Items.Add(dtBarDetail.Rows[i]["NameToDisplay"], true);
                    }
                    else
                    {
                        lbProduct.Items.Add(dtBarDetail.Rows[i]["NameToDisplay"], false);
                    }
                }

            }
        }

        #endregion

        #region --Events--
        #region --Form Events--

        private void FrmPrintBarcode_Load(object sender, EventArgs e)
        {
            // Created here, so every print path needs the form to have loaded first.
            dlgPrint = new PrintDialog();
            dlgPrint.UseEXDialog = true;

            // Fills the format combo with the formats whose Alias is PRBC.
            UIGeneral.FillCombo(cboFormatName, "tblFormat_Mas", "PKFormatID", "FormatName", "Alias", "Alias='PRBC'", false);

            //for uniqid details
            btnUniqueIDList.Visible = SystemClass.General.gblboolProdUniqueID;

            decimal TotQty = 0;
            btnProduct.Visible = DirectPrintBarcode == 'D';

            // Right-click mode works only on the first row. For example, TotQty 5 plus TotFreeQty
            // 1 shows 6 in txtPrintNoLable.
            if (IsFromRightClick)
            {
                if (dtBarDetail.Rows.Count > 0)
                {
                    if (dtBarDetail.Columns.Contains("TotQty"))
                    {
                        TotQty = BrironexConvert.ToDecimal(dtBarDetail.Rows[0]["TotQty"]);
                        if (dtBarDetail.Columns.Contains("TotFreeQty"))
                        {
                            TotQty = TotQty + BrironexConvert.ToDecimal(dtBarDetail.Rows[0]["TotFreeQty"]);
                            // Free quantity is zeroed after being folded into the shown total.
                            // txtPrintNoLable_Leave writes the edited total back into TotQty, and
                            // the print paths then add no free quantity a second time.
                            dtBarDetail.Rows[0]["TotFreeQty"] = 0;
                        }
                        
                        txtPrintNoLable.Text = ((int)TotQty).ToString();
                        lblTotalLabel.Visible = true;
                        txtPrintNoLable.Visible = true;
                        txtPrintNoLable.Focus();
                    }
                }
            }
            else if (DirectPrintBarcode == 'D')
                btnProduct.Focus();

            // Replaces the visibility set earlier from the global flag: the button shows whenever
            // the form was not opened from a right click.
            btnUniqueIDList.Visible = !IsFromRightClick;
            // The designer sets no selection; one selectable item is allowed from here on.
            lbProduct.SelectionMode = System.Windows.Forms.SelectionMode.One;
            gbProductDtl.Visible = FlagProductDtl;

            // Each saved parameter goes to its own box or setting; names not listed in the switch
            // are ignored.
            dsRptParam = objwsGeneral.GetRptParameter("Print Barcode");
            if (dsRptParam.Tables[0].Rows.Count > 0)
            {
                for (int Row = 0; Row < dsRptParam.Tables[0].Rows.Count; Row++)
                {
                    switch (BrironexConvert.ToString(dsRptParam.Tables[0].Rows[Row]["ParameterName"]))
                    {
                        case "PrinterName":
                            if (BrironexConvert.ToString(dsRptParam.Tables[0].Rows[Row]["ParameterValue"]) != "")
                            {
                                dlgPrint.PrinterSettings.PrinterName = BrironexConvert.ToString(dsRptParam.Tables[0].Rows[Row]["ParameterValue"]);
                            }
                            break;
                        case "NoOfLabel":
                            txtNoOfLable.Text = dsRptParam.Tables[0].Rows[Row]["ParameterValue"].ToString();
                            break;
                        case "TopMargin":
                            txtTopMargin.Text = dsRptParam.Tables[0].Rows[Row]["ParameterValue"].ToString();
                            break;
                        case "LeftMargin":
                            txtLeftMargin.Text = dsRptParam.Tables[0].Rows[Row]["ParameterValue"].ToString();
                            break;
                        case "HorizontalSpace":
                            txtHSpace.Text = dsRptParam.Tables[0].Rows[Row]["ParameterValue"].ToString();
                            break;
                        case "VerticalSpace":
                            txtVSpace.Text = dsRptParam.Tables[0].Rows[Row]["ParameterValue"].ToString();
                            break;
                        case "LabelHeight":
                            txtHeight.Text = dsRptParam.Tables[0].Rows[Row]["ParameterValue"].ToString();
                            break;
                        case "LabelWidth":
                            txtWidth.Text = dsRptParam.Tables[0].Rows[Row]["ParameterValue"].ToString();
                            break;
                        case "BarHeight":
                            txtBarHeight.Text = dsRptParam.Tables[0].Rows[Row]["ParameterValue"].ToString();
                            break;
                        case "BarWidth":
                            txtBarWidth.Text = dsRptParam.Tables[0].Rows[Row]["ParameterValue"].ToString();
                            break;
                        case "UseDotMatrix":
                            IsDotMatrix = BrironexConvert.ToBoolean(dsRptParam.Tables[0].Rows[Row]["ParameterValue"]);
                            break;
                        case "FormatFileName":
                            FormatFileName = BrironexConvert.ToString(dsRptParam.Tables[0].Rows[Row]["ParameterValue"]);
                            cboFormatName.Text = FormatFileName;
                            break;
                        case "PrintForPacks":
                            chkPrintForPack.Checked = BrironexConvert.ToBoolean(dsRptParam.Tables[0].Rows[Row]["ParameterValue"]);
                            break;
                    }
                }
            }
            // The combo ends with the saved format name, or with the default when none was saved.
            cboFormatName.Text = FormatFileName;

            // Product-detail mode fills cboProduct with products whose Status is C. Otherwise the
            // checked list is filled from the passed rows, except in direct mode, where the
            // Product button fills it.
            if (FlagProductDtl)
            {
                UIGeneral.FillCombo(cboProduct, "tblProd_Mas", "PKProdID", "NameToDisplay", "Status", "Status='C'", "Alias", true);
            }
            else
            {
                if (DirectPrintBarcode != 'D')
                {
                    SetProductCheckListBox();
                }
            }
        }

        private void FrmPrintBarcode_Shown(object sender, EventArgs e)
        {
            // Focus set again once the form is visible.
            if (IsFromRightClick)
            {
                txtPrintNoLable.Focus();
            }
            else if (DirectPrintBarcode == 'D')
                btnProduct.Focus();
        }

        /// <summary>
        /// Stops the parameters dialog from appearing when the form's own report, used by
        /// Pd_DosPrinter, is rendered.
        /// </summary>
        private void c1Report1_InitializeParametersDialog(object sender, DialogEventArgs e)
        {
            e.ShowDialog = false;
        }
        #endregion
        #region --User Defined--

        /// <summary>
        /// Both the dot-matrix flag and the printer dialog are replaced with the option form's
        /// results.
        /// </summary>
        private void btnPrintOption_Click(object sender, EventArgs e)
        {
            frmPrintoptions objPrtOption = new frmPrintoptions();
            IsDotMatrix = objPrtOption.ShowOption();
            dlgPrint = objPrtOption.dlgPrint;
        }

        /// <summary>
        /// Works only in dot-matrix mode. It saves 11 layout parameters, then writes BarFormat.PRN
        /// without sending it. If that throws, btnPrint_Click runs instead; it clears SaveToFile
        /// and, with IsDotMatrix still true, runs Pd_DosPrinter again, this time sending the file.
        /// </summary>
        private void btnSaveToFile_Click(object sender, EventArgs e)
        {
            if (IsDotMatrix)
            {
                SaveToFile = true;
                string[] strParam = { "UseDotMatrix", "TopMargin", "LeftMargin", "HorizontalSpace" 
                                        , "VerticalSpace", "LabelHeight", "LabelWidth", "BarHeight", "BarWidth", "NoOfLabel","FormatFileName"};
                string[] strValue = { IsDotMatrix.ToString(),txtTopMargin.Text,txtLeftMargin.Text,txtHSpace.Text
                                      ,txtVSpace.Text,txtHeight.Text,txtWidth.Text,txtBarHeight.Text,txtBarWidth.Text,
                                      txtNoOfLable.Text,FormatFileName};
                objwsGeneral.wsSetRptParameter(strParam, strValue, "Print Barcode", false);
                try
                {
                    Pd_DosPrinter();
                }
                catch
                {
                    btnPrint_Click(sender, e);
                }
            }
            else
            {
                SystemClass.MessageClass.Show("DOSPrn");
            }
        }

        /// <summary>
        /// Only in right-click mode: the edited count becomes the first row's TotQty. The free
        /// quantity was zeroed at load, so it is not added again.
        /// </summary>
        private void txtPrintNoLable_Leave(object sender, EventArgs e)
        {
            if (IsFromRightClick)
                if (dtBarDetail.Rows.Count > 0)
                {
                    if (dtBarDetail.Columns.Contains("TotQty"))
                    {
                        dtBarDetail.Rows[0]["TotQty"] = BrironexConvert.ToInt64(txtPrintNoLable.Text.Trim());
                    }
                }
        }

        /// <summary>
        /// Lets the user filter products and locations. The returned product rows, second table,
        /// pass through UIGeneral.SetBarCodeTable together with the first table. They then replace
        /// dtBarDetail, and the checked list is rebuilt.
        /// </summary>
        private void btnProduct_Click(object sender, EventArgs e)
        {
            frmFilterProduct frmFilter = new frmFilterProduct();
            frmFilter.ShowDialog(this);
            ProductIds = frmFilter.strFilterProduct;
            LocationIds = frmFilter.strFilterLocationIDs;
            DataSet dsResult;
            dsResult = objWsProduct.wsGetProduct(ProductIds, LocationIds);

            UIGeneral.SetBarCodeTable(dsResult.Tables[1], dsResult.Tables[0]);
            dtBarDetail = dsResult.Tables[1].Copy();

            SetProductCheckListBox();

            frmFilter.Dispose();
        }

        /// <summary>
        /// Gathers unique IDs from one of three sources: a service lookup by product and lots, a
        /// lookup by all checked products in direct mode, or the IDs passed to the constructor. It
        /// then shows a picker, and unchecked entries are removed from dsUniqueID, which the print
        /// paths read.
        /// </summary>
        private void btnUniqueIDList_Click(object sender, EventArgs e)
        {
            dsUniqueID = new DataSet();
            //this is for general product uniqueid
            if (dtUniqueID == null && dtBarDetail != null && BrironexConvert.ToBoolean(dtBarDetail.Rows[0]["IsUniqueIDApplied"]) && DirectPrintBarcode != 'D')
            {
                // First branch: the product comes from the first row, the lots from every row, and
                // it runs only when that row has IsUniqueIDApplied true.
                string LotIds = "";
                long ProdID = BrironexConvert.ToInt64(dtBarDetail.Rows[0]["FKProdID"]);

                foreach (DataRow dr in dtBarDetail.Rows)
                {
                    object objProd = dr["NameToDisplay"];
                    LotIds = LotIds + dr["FKLotID"].ToString() + ",";
                }
                // Drops the trailing comma: "11,12," becomes "11,12".
                if (LotIds.Length > 0)
                {
                    if (LotIds.Substring(LotIds.Length - 1) == ",")
                    {
                        LotIds = LotIds.Substring(0, LotIds.Length - 1);
                    }
                }
                if (ProdID != 0 && LotIds.Trim().Length > 0)
                {

                    frmUniqueMaster ObjScanCode = new frmUniqueMaster();
                    dsUniqueID = objWsProduct.wsGetAllUniqueID(ProdID, LotIds);
                    frmUniqueMaster FrmUIDList = new frmUniqueMaster();

                    FrmUIDList.SetUniqueIdEditor(dsUniqueID.Tables[0], ProdID);
                }
            }
            else if (dtUniqueID == null && dtBarDetail != null && DirectPrintBarcode == 'D')
            {
                ProductIds = "";

                foreach (DataRow dr in dtBarDetail.Rows)
                {
                    object objProd = dr["NameToDisplay"];

                    if (lbProduct.GetItemChecked(lbProduct.Items.IndexOf(objProd)))
                    {
                        // Each ID is padded to 12 characters before the duplicate test, so "15" is
                        // not found inside "150": "15          ," differs from "150         ,".
                        if (!ProductIds.Contains(dr["FKProdID"].ToString().PadRight(12, ' ') + ","))
                            ProductIds = ProductIds + dr["FKProdID"].ToString().PadRight(12, ' ') + ",";
                    }
                }
                if (ProductIds.Length > 0)
                {
                    if (ProductIds.Substring(ProductIds.Length - 1) == ",")
                    {
                        ProductIds = ProductIds.Substring(0, ProductIds.Length - 1);
                    }
                }
                if (ProductIds.Trim().Length > 0)
                {
                    dsUniqueID = objwsUniqueID.wsGetUniqeIDList(ProductIds);
                    frmUniqueMaster FrmUIDList = new frmUniqueMaster();

                    // Splitting the joined list gives each padded ID back, and trimming restores
                    // the number for conversion.
                    foreach (string strProdID in ProductIds.Split(','))
                    {
                        FrmUIDList.SetUniqueIdEditor(dsUniqueID.Tables[0], BrironexConvert.ToInt64(strProdID.Trim()));
                    }
                }

                // A changed product list forces the picker to be rebuilt from fresh data.
                if (OldProdIDs != ProductIds)
                {
                    OldProdIDs = ProductIds;
                    IsRefreshList = true;
                }
            }
            else if (dtUniqueID != null)
            {
                dsUniqueID = new DataSet();
                frmUniqueMaster FrmUIDList = new frmUniqueMaster();

                foreach (DataRow dr in dtBarDetail.Rows)
                {
                    FrmUIDList.SetUniqueIdEditor(dtUniqueID, BrironexConvert.ToInt64(dr["FKProdID"]));
                }
                // The passed IDs become the set the print paths read.
                dsUniqueID.Tables.Add(dtUniqueID.Copy());
            }

            if (dsUniqueID.Tables.Count > 0 && dsUniqueID.Tables[0].Rows.Count > 0)
            {
                // Picker columns as source field, caption and width.
                string[,] str = new string[6, 3] {
                    {"NameToDisplay",     "Product",       "100"},
                    {"FKLotID",            "LotNo",         "100"},
                    {"UniqueID",           "UniqueID",      "70"},
                    {"PromptVal1",         "Unique ID1",    "70"},
                    {"PromptVal2",         "Unique ID2",    "70"},
                    {"PromptVal3",         "Unique ID3",    "70"}
             };


                // Reuses the shared selection list, with the user's earlier ticks, when no refresh
                // is pending and the list has rows.
                if (!IsRefreshList && frmMultiSelectionBase.dsList.Tables.Count > 0 && frmMultiSelectionBase.dsList.Tables[0].Rows.Count > 0)
                {
                    frmMultiSelectionBase ObjmultiSelctBrand = new frmMultiSelectionBase(frmMultiSelectionBase.dsList, str, "UniqueID", 270, 300, new Point(115, 130), false);
                    ObjmultiSelctBrand.ShowDialog(this);
                    ObjmultiSelctBrand.Dispose();
                }
                else
                {
                    // Empties the shared list's rows before a new picker fills it from dsUniqueID.
                    if (frmMultiSelectionBase.dsList != null && frmMultiSelectionBase.dsList.Tables.Count > 0 && frmMultiSelectionBase.dsList.Tables.Count > 0)
                        frmMultiSelectionBase.dsList.Tables[0].Rows.Clear();

                    frmMultiSelectionBase ObjmultiSelctBrand = new frmMultiSelectionBase(dsUniqueID, str, "UniqueID", 400, 300, new Point(115, 130), false);
                    ObjmultiSelctBrand.ShowDialog(this);
                    IsRefreshList = false;
                    ObjmultiSelctBrand.Dispose();
                }

                // The picker leaves its result in the shared list, which is read back here.
                DataSet dsListTemp = frmMultiSelectionBase.dsList;

                if (dsListTemp.Tables.Count > 0)
                {
                    DataRow[] drDeselect = new DataRow[0];

                    // Unchecked entries are removed only when at least one is checked. With none
                    // checked, every ID stays.
                    if (dsListTemp.Tables[0].Select("Isnull(CheckIt,0)=true").Length > 0)
                        drDeselect = dsListTemp.Tables[0].Select("Isnull(CheckIt,0)=False");

                    if (drDeselect.Length > 0)
                    {
                        foreach (DataRow drDS in drDeselect)
                        {
                            // Removes the unique ID row of each unchecked entry, matched by its
                            // product, lot and ID.
                            DataRow[] dvr = dsUniqueID.Tables[0].Select("FKProdID=" + BrironexConvert.ToInt64(drDS["FKProdID"]) + " And FKLotID=" + BrironexConvert.ToInt64(drDS["FKLotID"]) + " And UniqueID='" + BrironexConvert.ToString(drDS["UniqueID"]).Replace("'", "''") + "'");

                            if (dvr.Length > 0)
                                dsUniqueID.Tables[0].Rows.Remove(dvr[0]);
                        }
                    }
                }
            }
            else
            {
                // Shown when no source gave any IDs.
                SystemClass.MessageClass.Show("NtAvailUniqid", this.Text, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Print Preview Button for Testing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Preview path. It expands labels and sizes the layout exactly as
            // SetPrintBarCodeDocument does, but keeps no log rows and does not set the printer.
            // After the preview closes, it saves 11 layout parameters.
            decimal TotQty = 0;
            decimal MulConv;
            int blnkLabel = 0;

            blnkLabel = BrironexConvert.ToInt16(txtNoOfBlankLabel.Text);
            NoOfLable = BrironexConvert.ToInt32(txtNoOfLable.Text);
            DataSet dsInsert = new DataSet();
            DataTable dtInsert;

            if (dtBarDetail != null)
            {
                AddExtraColumns();
                dtInsert = dtBarDetail.Clone();

                DataSet dsPH = objwsGeneral.wsGetReportsHeader();

                foreach (DataColumn dc in dsPH.Tables[0].Columns)
                {
                    if (!dtInsert.Columns.Contains(dc.ColumnName))
                    {
                        dtInsert.Columns.Add(dc.ColumnName, dc.DataType);
                        dtInsert.Columns[dc.ColumnName].DefaultValue = dsPH.Tables[0].Rows[0][dc.ColumnName];
                    }
                }
                dsInsert.Tables.Add(dtInsert.Copy());

                if (NoOfLable > 0)
                {
                    // Falls back to the default format name when the combo is blank.
                    FormatFileName = cboFormatName.Text.Trim() != "" ? cboFormatName.Text : "Print Barcode";

                    var report = new Report("PRBC", FormatFileName, true, false);
                    report.c1Report1.DataSource.ConnectionString = null;

                    Layout layout = report.c1Report1.Layout;
                    var section = report.c1Report1.Sections[SectionTypeEnum.Detail];
                    var field = report.c1Report1.Sections.Detail.Fields["Field1"];
                    // Inches to twips, 1440 per inch, as in the print path.
                    field.Height = Convert.ToDouble(txtBarHeight.Text) * 1440;
                    field.Width = Convert.ToDouble(txtBarWidth.Text) * 1440;

                    layout.Columns = NoOfLable;
                    layout.MarginLeft = Convert.ToDouble(txtLeftMargin.Text) * 1440;
                    layout.MarginRight = Convert.ToDouble(txtVSpace.Text) * 1440;
                    layout.MarginTop = Convert.ToDouble(txtTopMargin.Text) * 1440;
                    layout.MarginBottom = Convert.ToDouble(txtHSpace.Text) * 1440;
                    layout.Width = Convert.ToDouble(txtWidth.Text) * 1440;
                    section.Height = Convert.ToDouble(txtHeight.Text) * 1440;
                    layout.CustomWidth = NoOfLable * layout.Width;

                    // Blank rows come first, as in the print path.
                    for (int i = 0; i < blnkLabel; i++)
                    {
                        DataRow drInsertBlank = dsInsert.Tables[0].NewRow();
                        dsInsert.Tables[0].Rows.Add(drInsertBlank);
                    }
                    dtBarDetail.Select();
                    foreach (DataRow dtBrDtl in dtBarDetail.Rows)
                    {
                        if (dtBarDetail.Columns.Contains("ProdProduct") && dtBarDetail.Columns.Contains("Product"))
                        {
                            dtBrDtl["Product"] = dtBrDtl["ProdProduct"];
                        }
                        if (dtBarDetail.Columns.Contains("ProdStrength") && dtBarDetail.Columns.Contains("Strength"))
                        {
                            dtBrDtl["Strength"] = dtBrDtl["ProdStrength"];
                        }
                        if (dtBarDetail.Columns.Contains("MfgGroupName") && dtBarDetail.Columns.Contains("Manufacturer"))
                        {
                            dtBrDtl["Manufacturer"] = dtBrDtl["MfgGroupName"];
                        }
                        if (dtBarDetail.Columns.Contains("ProdAlias") && dtBarDetail.Columns.Contains("Alias"))
                        {
                            dtBrDtl["Alias"] = dtBrDtl["ProdAlias"];
                        }
                        object objProd = dtBrDtl["NameToDisplay"];
                        // Only checked display names print; the quantity rules below match the
                        // print path.
                        if (lbProduct.GetItemChecked(lbProduct.Items.IndexOf(objProd)))
                        {
                            if (dtBarDetail.Columns.Contains("SellLoose") && !chkPrintForPack.Checked)
                            {
                                if (BrironexConvert.ToBoolean(dtBrDtl["SellLoose"]))
                                {
                                    MulConv = Convert.ToDecimal(dtBrDtl["ProdConv1"]);
                                }
                                else
                                {
                                    MulConv = 1;
                                }
                            }
                            else
                            {
                                MulConv = 1;
                            }

                            if (dtBarDetail.Columns.Contains("TotQty"))
                            {
                                TotQty = (BrironexConvert.ToDecimal(dtBrDtl["TotQty"])) * MulConv;
                            }
                            if (dtBarDetail.Columns.Contains("TotFreeQty"))
                            {
                                TotQty = TotQty + (BrironexConvert.ToDecimal(dtBrDtl["TotFreeQty"]) * MulConv);
                            }
                            TotQty = (int)TotQty;

                            DataRow[] drResult = new DataRow[0];

                            // Only the first printed row of a product takes its unique IDs; later
                            // rows of that product get zero labels.
                            if (dsUniqueID != null && dsUniqueID.Tables.Count > 0 && dsUniqueID.Tables[0].Rows.Count > 0)
                            {
                                //Select for if any Uniqueid is available then add it to datatable
                                if (dsInsert.Tables[0].Select("FKProdID =" + BrironexConvert.ToInt64(dtBrDtl["FKProdID"])).Length == 0)
                                {
                                    drResult = dsUniqueID.Tables[0].Select("FKProdID=" + BrironexConvert.ToInt64(dtBrDtl["FKProdID"]));
                                }
                                else if (dsUniqueID.Tables[0].Select("FKProdID=" + BrironexConvert.ToInt64(dtBrDtl["FKProdID"])).Length > 0)
                                {
                                    TotQty = 0;
                                }
                            }

                            if (drResult.Length > 0)
                            {
                                TotQty = drResult.Length;
                            }

                            for (int M = 0; M < TotQty; M++)
                            {
                                DataRow dr = dsInsert.Tables[0].NewRow();
                                // Restores the table-assigned SrNo after the source values are
                                // copied over the row.
                                if (dr.Table.Columns.Contains("SrNo"))
                                {
                                    long srno = BrironexConvert.ToInt64(dr["SrNo"]);
                                    dr.ItemArray = dtBrDtl.ItemArray;
                                    dr["SrNo"] = srno;
                                }
                                else
                                {
                                    dr.ItemArray = dtBrDtl.ItemArray;
                                }

                                if (drResult.Length > 0)
                                {
                                    dr["UniqueID"] = BrironexConvert.ToString(drResult[M]["UniqueID"]);
                                    if (drResult[M].Table.Columns.Contains("PromptVal1"))
                                    {
                                        dr["UniqueID1"] = BrironexConvert.ToString(drResult[M]["PromptVal1"]);
                                    }
                                    if (drResult[M].Table.Columns.Contains("PromptVal2"))
                                    {
                                        dr["UniqueID2"] = BrironexConvert.ToString(drResult[M]["PromptVal2"]);
                                    }
                                    if (drResult[M].Table.Columns.Contains("PromptVal3"))
                                    {
                                        dr["UniqueID3"] = BrironexConvert.ToString(drResult[M]["PromptVal3"]);
                                    }
                                }
                                else
                                {
                                    dr["UniqueID"] = "";
                                    dr["UniqueID1"] = "";
                                    dr["UniqueID2"] = "";
                                    dr["UniqueID3"] = "";
                                }
                                dsInsert.Tables[0].Rows.Add(dr);
                            }
                        }
                    }

                    if (dsInsert.Tables.Count > 0)
                    {
                        report.c1Report1.DataSource.Recordset = dsInsert.Tables[0];
                        PrintData.ProvidStrConnToExtraFields(report);

                        // The report form is shown after the preview is prepared, and the settings
                        // are saved once it closes.
                        report.MethodPreview();

                        report.ShowDialog(this);
                        // Saves the same 11 parameters as the save-to-file button; PrintForPacks
                        // and PrinterName are not among them.
                        string[] strParam = { "UseDotMatrix", "TopMargin", "LeftMargin", "HorizontalSpace" 
                                                , "VerticalSpace", "LabelHeight", "LabelWidth", "BarHeight", "BarWidth", "NoOfLabel","FormatFileName"};
                        string[] strValue = { IsDotMatrix.ToString(),txtTopMargin.Text,txtLeftMargin.Text,txtHSpace.Text
                                              ,txtVSpace.Text,txtHeight.Text,txtWidth.Text,txtBarHeight.Text,txtBarWidth.Text,
                                              txtNoOfLable.Text,FormatFileName};
                        objwsGeneral.wsSetRptParameter(strParam, strValue, "Print Barcode", false);
                    }
                    else
                    {
                        SystemClass.MessageClass.Show("PrintData");
                    }
                }
                else
                {
                    // Reached when the labels-per-row count is zero or less.
                    SystemClass.MessageClass.Show("TypeOneIn", txtNoOfLable.Text.Trim());
                    txtNoOfLable.Focus();
                }
            }
        }

        /// <summary>
        /// Each add is guarded, so later calls leave the table unchanged. The ID columns receive
        /// per-label values, and the display columns receive product master values in the print
        /// paths.
        /// </summary>
        private void AddExtraColumns()
        {
            if (!dtBarDetail.Columns.Contains("UniqueID")) dtBarDetail.Columns.Add("UniqueID", typeof(string));
            if (!dtBarDetail.Columns.Contains("UniqueID1")) dtBarDetail.Columns.Add("UniqueID1", typeof(string));
            if (!dtBarDetail.Columns.Contains("UniqueID2")) dtBarDetail.Columns.Add("UniqueID2", typeof(string));
            if (!dtBarDetail.Columns.Contains("UniqueID3")) dtBarDetail.Columns.Add("UniqueID3", typeof(string));

            if (!dtBarDetail.Columns.Contains("Product")) dtBarDetail.Columns.Add("Product", typeof(string));
            if (!dtBarDetail.Columns.Contains("Strength")) dtBarDetail.Columns.Add("Strength", typeof(string));
            if (!dtBarDetail.Columns.Contains("Manufacturer")) dtBarDetail.Columns.Add("Manufacturer", typeof(string));
            if (!dtBarDetail.Columns.Contains("Alias")) dtBarDetail.Columns.Add("Alias", typeof(string));
            if (!dtBarDetail.Columns.Contains("MRPSaleRateUnit")) dtBarDetail.Columns.Add("MRPSaleRateUnit", typeof(string));
            if (!dtBarDetail.Columns.Contains("MRPSaleRateUnitDesc")) dtBarDetail.Columns.Add("MRPSaleRateUnitDesc", typeof(string));
        }


        /// <summary>
        /// Print Button For Single Label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Dot-matrix printing goes through Pd_DosPrinter, and an exception there falls back to
            // the preview. Otherwise the Windows path runs. The settings below are saved in both
            // cases.
            if (IsDotMatrix)
            {
                SaveToFile = false;
                try
                {
                    Pd_DosPrinter();
                }
                catch
                {
                    btnPreview_Click(sender, e);
                }
            }
            else
            {
                SetPrintBarCodeDocument();
            }
            // Saves 13 parameters: the 11 the preview saves plus PrintForPacks and the printer
            // name from dlgPrint. FrmPrintBarcode_Load reads them back on the next open.
            string[] strParam = { "UseDotMatrix", "TopMargin", "LeftMargin", "HorizontalSpace" 
                                      , "VerticalSpace", "LabelHeight", "LabelWidth", "BarHeight", "BarWidth", "NoOfLabel"
                                    ,"FormatFileName","PrintForPacks","PrinterName" };
            string[] strValue = { IsDotMatrix.ToString(),txtTopMargin.Text,txtLeftMargin.Text,txtHSpace.Text
                                          ,txtVSpace.Text,txtHeight.Text,txtWidth.Text,txtBarHeight.Text,txtBarWidth.Text,
                                          txtNoOfLable.Text,FormatFileName
                                    ,BrironexConvert.ToString(chkPrintForPack.Checked),dlgPrint.PrinterSettings.PrinterName};

            objwsGeneral.wsSetRptParameter(strParam, strValue, "Print Barcode", false);
        }

        #endregion

        #endregion
    }
}
