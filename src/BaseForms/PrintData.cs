/*
 * Prints and previews grid, pivot and transaction documents, and can also send one line of text to
 * a serial port. Grid and pivot output get a letterhead from HeaderSetting, plus fonts, a footer
 * and margins set directly on the control or print document. A transaction document goes through a
 * pipeline. The Print overloads reject a blank alias, SetDataSetToPrint has the transaction object
 * build a print DataSet, and SetDataToReport binds its tables to the report and to subreport
 * fields found by name. SetPrint then reads the document ids, and BasePrint picks printers, copy
 * counts and formats before calling the report's print or preview. The static Prefix field is
 * shared state written during this pipeline.
 */
using System;
using C1.Win.C1TrueDBGrid;
using System.Drawing;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using C1.Win.FlexPivot;
using System.IO.Ports;
using BaseForms.Properties;
using GeneralClass;
namespace BaseForms
{
    public static class PrintData
    {
        /// <summary>
        /// Uses the containing form's Name as the layout key, so the grid must sit on a form. If
        /// FindForm returns null, reading Name throws here, outside the other overload's try block.
        /// </summary>
        public static void Print(C1TrueDBGrid dg, string Header, string Caption, bool PrintHeader)
        {
            Print(dg, Header, Caption, PrintHeader, dg.FindForm().Name);
        }

        /// <summary>
        /// Prints the grid using a print-specific saved layout and the shared page setup, then
        /// reloads the screen layout.
        /// </summary>
        public static void Print(C1TrueDBGrid dg, string Header, string Caption, bool PrintHeader,string FormName)
        {
            try
            {
                // HeaderSetting returns an empty string when PrintHeader is false, so the page
                // header is blank, but pagesetting still reserves its height of 150.
                string strHeader = HeaderSetting(Header, PrintHeader);
                pagesetting(dg, strHeader, Caption);
                dg.HeadingStyle.WrapText = true;
                // The split caption puts Caption on paper for this print only; it is set back to
                // an empty string right after PrintInfo.Print returns.
                dg.Splits[0].Caption = Caption;
                dg.Splits[0].CaptionHeight = 31;
                // Loads the layout saved under "Print" plus the form name, e.g. "PrintfrmSales"
                // for a form named frmSales. The cast requires the grid to be the derived grid
                // type LoadLayout takes; any other grid raises InvalidCastException, which lands
                // in the catch below.
                UIGeneral.LoadLayout((BrironexControls.BrironexTrueDbGridNew)dg, "Print" + FormName);
                dg.PrintInfo.Print();
                dg.Splits[0].Caption = "";
                // Reloading the form's own layout after the print keeps the columns chosen for
                // printing from staying on screen; it has to come after PrintInfo.Print, which
                // renders with the print layout.
                UIGeneral.LoadLayout((BrironexControls.BrironexTrueDbGridNew)dg, FormName);
            }
            catch (Exception exp)
            {
                // Every failure shows the same printer message, whether it comes from a missing
                // printer, a bad cast or a layout error. The exception is then logged and not
                // rethrown, so the caller is never told.
                SystemClass.MessageClass.Show("PrnInstled", "Printing");
                SystemClass.MessageClass.ErrorHandling("NtValid", exp, false, exp.Message, "PrintData_PrintData");
            }
        }

        /// <summary>
        /// Same layout-key rule as the grid Print overload: the grid must be hosted on a form.
        /// </summary>
        public static void PrintPreview(C1TrueDBGrid dg, string Header, string Caption, bool PrintHeader)
        {
            PrintPreview(dg, Header, Caption, PrintHeader, dg.FindForm().Name);
        }

        public static void PrintPreview(C1TrueDBGrid dg, string Header, string Caption, bool PrintHeader, string FormName)
        {
            try
            {
                string strHeader = HeaderSetting(Header, PrintHeader);
                pagesetting(dg, strHeader, Caption);
                // OnSplit page breaks apply only while the preview runs; the setting is put back
                // to ClipAtMargin afterwards.
                dg.PrintInfo.PageBreak = C1.Win.C1TrueDBGrid.PrintInfo.PageBreaksEnum.OnSplit;
                dg.HeadingStyle.WrapText = true;
                // The print layout is in place before PrintPreview renders, and the form's layout
                // is reloaded after it returns, as in Print.
                UIGeneral.LoadLayout((BrironexControls.BrironexTrueDbGridNew)dg, "Print" + FormName);
                dg.PrintInfo.PrintPreview();
                dg.PrintInfo.PageBreak = C1.Win.C1TrueDBGrid.PrintInfo.PageBreaksEnum.ClipAtMargin;
                UIGeneral.LoadLayout((BrironexControls.BrironexTrueDbGridNew)dg, FormName);
            }
            catch (Exception exp)
            {
                SystemClass.MessageClass.Show("PrnInstled", "Printing");
                SystemClass.MessageClass.ErrorHandling("NtValid", exp, false, exp.Message, "PrintData_PrintPreviewData");
            }
        }


        /// <summary>
        /// Page setup shared by both grid overloads: header and footer text and fonts, margins, and
        /// preview window settings. It changes the grid's PrintInfo and PreviewInfo in place, so
        /// these values remain on the grid after the call.
        /// </summary>
        public static void pagesetting(C1TrueDBGrid dg, string strHeader, string Caption)
        {
            // A grid without PageSettings gets a new PageSettings object, so the margin code below
            // always has one to work on.
            if (dg.PrintInfo.PageSettings == null)
            {
                dg.PrintInfo.PageSettings = new PageSettings();
            }
            dg.PrintInfo.PageHeaderStyle.Font = new Font("Times New Roman", 12, FontStyle.Bold);
            dg.PrintInfo.PageHeader = strHeader;
            dg.PrintInfo.PageHeaderStyle.HorizontalAlignment = AlignHorzEnum.Center;
            dg.PrintInfo.PageHeaderHeight = 150;
            dg.PrintInfo.UseGridColors = false;
            dg.PrintInfo.PrintEmptyGrid = false;
            dg.PrintInfo.FillAreaWidth = C1.Win.C1TrueDBGrid.PrintInfo.FillEmptyEnum.ExtendAll;
            dg.PrintInfo.GridLines = C1.Win.C1TrueDBGrid.PrintInfo.GridLinesEnum.None;
            // With no rows the user gets the GridEmpty message, but setup continues and the caller
            // still goes on to print or preview.
            if (dg.RowCount < 1)
            {
                SystemClass.MessageClass.Show("GridEmpty", "Printing");
            }
            dg.PrintInfo.PageFooterStyle.Font = new Font("Times New Roman", 12, FontStyle.Bold);
            // Footer text is the date, a long run of spaces that pushes the page number to the
            // right, then a single backslash followed by p, which the grid's page header and
            // footer treat as the page-number placeholder. The date uses the format at index 10 of
            // the current culture's GetDateTimeFormats list.
            dg.PrintInfo.PageFooter = "Date: " + System.DateTime.Now.GetDateTimeFormats()[10] + "                                                                                           "
                               + "Page no. :  " + '\\' + "p";

            //to adjust Margin
            // Under Mono the margins, too, need a printer: without one the preview keeps its own page.
            if (dg.PrintInfo.PageSettings.PrinterSettings.IsValid)
            {
                // Margins are in hundredths of an inch, so 50 gives half an inch on the left,
                // right and top.
                dg.PrintInfo.PageSettings.Margins.Left = 50;
                dg.PrintInfo.PageSettings.Margins.Right = 50;
                dg.PrintInfo.PageSettings.Margins.Top = 50;
                try
                {
                    // The bottom margin takes whatever paper height is left after the page header
                    // height, the grid's on-screen height, its caption height and a fixed 500.
                    // Example: paper 1100, header 150, grid 300, caption 20 gives 1100 - 970 =
                    // 130, which is used. A 600-high grid gives -170, so the floor value 40
                    // applies.
                    int BottomMargin = dg.PrintInfo.PageSettings.PaperSize.Height - (dg.PrintInfo.PageHeaderHeight + (dg.Height) + dg.CaptionHeight + 500);
                    if (BottomMargin > 50)
                    {
                        dg.PrintInfo.PageSettings.Margins.Bottom = BottomMargin;
                    }
                    else
                    {
                        dg.PrintInfo.PageSettings.Margins.Bottom = 40;
                    }
                }
                catch
                {
                    // An exception while reading the paper size or applying the computed value
                    // falls back to the same 40 used for small results.
                    dg.PrintInfo.PageSettings.Margins.Bottom = 40;
                }
            }

            // Preview window settings: Caption becomes the preview caption, zoom is fixed at 100
            // percent, and the window size is set to 785 by 514.
            dg.PreviewInfo.Caption = Caption;
            dg.PreviewInfo.ZoomFactor = 100.0;
            dg.PreviewInfo.Size = new System.Drawing.Size(785, 514);
            dg.HeadingStyle.Font = new Font("Times New Roman", 8, FontStyle.Bold);
        }

        /// <summary>
        /// Prints a pivot page on the print document's printer. PrintChart picks one part: true
        /// hides the grid so only the chart prints, and false hides the chart so only the grid
        /// prints. Neither overload prints both.
        /// </summary>
        public static void Print(C1FlexPivotPage OlapRpt, string Header, string Footer, string Caption, bool PrintHeader, bool PrintChart)
        {
            try
            {
                C1FlexPivotPrintDocument objPrint = new C1FlexPivotPrintDocument(OlapRpt);

                if (PrintChart)
                    objPrint.ShowGrid = false;
                else
                    objPrint.ShowChart = false;

                // The header, footer, fonts and margins must be in place before Print so that
                // every page gets them.
                SetPrintDocument(objPrint, Header, Footer, Caption, PrintHeader);

                objPrint.Print();
            }
            catch (Exception exp)
            {
                SystemClass.MessageClass.Show("PrnInstled", "Printing");
                SystemClass.MessageClass.ErrorHandling("NtValid", exp, false, exp.Message, "PrintData_PrintData");
            }
        }

        /// <summary>
        /// Preview counterpart of the pivot Print. It makes the same grid-or-chart choice and shows
        /// the document in a modal preview dialog whose title is Caption.
        /// </summary>
        public static void PrintPreview(C1FlexPivotPage OlapRpt, string Header, string Footer, string Caption, bool PrintHeader, bool PrintChart)
        {
            try
            {
                C1FlexPivotPrintDocument objPrint = new C1FlexPivotPrintDocument(OlapRpt);

                if (PrintChart)
                    objPrint.ShowGrid = false;
                else
                    objPrint.ShowChart = false;

                C1FlexPivotPrintPreviewDialog objPrintPreviewDialog = new C1FlexPivotPrintPreviewDialog();

                objPrintPreviewDialog.Document = objPrint;
                objPrintPreviewDialog.Text = Caption;

                // SetPrintDocument runs after the document is attached but before ShowDialog, so
                // the header, footer and margins are set by the time the preview is shown.
                SetPrintDocument(objPrint, Header, Footer, Caption, PrintHeader);

                objPrintPreviewDialog.ShowDialog();
                // The dialog is disposed once the user closes it, because ShowDialog does not
                // dispose a form when it closes.
                objPrintPreviewDialog.Dispose();
            }
            catch (Exception exp)
            {
                SystemClass.MessageClass.Show("PrnInstled", "Printing");
                SystemClass.MessageClass.ErrorHandling("NtValid", exp, false, exp.Message, "PrintData_PrintData");
            }
        }

        /// <summary>
        /// Document setup shared by both pivot outputs. Margins are in hundredths of an inch: 50
        /// left and right, 175 at the top and 125 at the bottom, which leaves room for the
        /// multi-line letterhead and the footer.
        /// </summary>
        private static void SetPrintDocument(C1FlexPivotPrintDocument objPrint, string Header, string Footer, string Caption, bool PrintHeader)
        {
            string strHeader = HeaderSetting(Header, PrintHeader);

            objPrint.DocumentName = Caption;
            objPrint.HeaderText = strHeader;

            objPrint.HeaderFont = new Font("Times New Roman", 12, FontStyle.Bold);
            objPrint.FooterFont = new Font("Times New Roman", 12, FontStyle.Bold);

            // The caller's Footer is joined directly to "Date:" with no separator, so a Footer
            // should end in a space or line break if the two must not run together. The page
            // number comes from the document's &[Page] tag, and the date format index matches
            // pagesetting.
            objPrint.FooterText = Footer + "Date: " + System.DateTime.Now.GetDateTimeFormats()[10] + "      Page No. &[Page]";
            objPrint.HeaderSeparator = false;

            objPrint.DefaultPageSettings.Margins.Left = 50;
            objPrint.DefaultPageSettings.Margins.Right = 50;
            objPrint.DefaultPageSettings.Margins.Top = 175;
            objPrint.DefaultPageSettings.Margins.Bottom = 125;
        }

        /// <summary>
        /// Builds the letterhead text for grid and pivot output. With PrintHeader false it returns
        /// an empty string and reads none of the branch settings.
        /// </summary>
        public static string HeaderSetting(string Header, bool PrintHeader)
        {
            string strHeader, strInnerHeader;
            strHeader = ""; strInnerHeader = "";

            // Lines are appended in a fixed order: branch name, an agent or distributor line,
            // address, phones, pin code, tax ids, a blank line, and finally the caller's Header
            // with its own line break. The caller's title therefore ends up below the branch
            // details.
            if (PrintHeader == true)
            {
                strHeader = Header + NewLineAdd(1);
                strInnerHeader = SystemClass.General.objSystemDef.BranchName.Trim() + NewLineAdd(1);

                // BranchType picks the second line: "S" adds a consignee-agent line and "D" a
                // distributor line, each naming the company. Any other value adds nothing.
                if (SystemClass.General.objSystemDef.BranchType == "S")
                {
                    strInnerHeader += "Consignee Agent For " + SystemClass.General.objSystemDef.CompanyName.Trim() + NewLineAdd(1);
                }
                else if (SystemClass.General.objSystemDef.BranchType == "D")
                {
                    strInnerHeader += "Distributor For " + SystemClass.General.objSystemDef.CompanyName.Trim() + NewLineAdd(1);
                }

                strInnerHeader += SystemClass.General.objSystemDef.BranchAdd.Trim() + NewLineAdd(1);
                // Both phones share one line. Contact1 is followed by " , " with no line break, so
                // the break comes from Contact2. Example: both set gives "(O) 111 , (R) 222" and a
                // break. Only Contact1 set leaves "(O) 111 , " with the pin code or tax text
                // continuing on the same line.
                if (SystemClass.General.objSystemDef.BranchContact1.Trim() != "")
                {
                    strInnerHeader += "(O) " + SystemClass.General.objSystemDef.BranchContact1.Trim() + " , ";
                }

                if (SystemClass.General.objSystemDef.BranchContact2.Trim() != "")
                {
                    strInnerHeader += "(R) " + SystemClass.General.objSystemDef.BranchContact2.Trim() + NewLineAdd(1);
                }

                // A pin code stored as "0" counts as unset and is skipped. An empty pin code is
                // not skipped and adds a lone line break.
                if (SystemClass.General.objSystemDef.BranchPincode.Trim() != "0")
                {
                    strInnerHeader += SystemClass.General.objSystemDef.BranchPincode.Trim() + NewLineAdd(1);
                }


                // Both tax ids share one line, licence first and then GSTIN. These checks compare
                // untrimmed values, so an id made only of spaces still counts as present and
                // triggers the line break below.
                if (SystemClass.General.objSystemDef.BranchLIC1 != "")
                {
                    strInnerHeader += "Tin No. " + SystemClass.General.objSystemDef.BranchLIC1.Trim();
                }
                if (SystemClass.General.objSystemDef.BranchGSTIN != "")
                {
                    strInnerHeader += " GSTIN " + SystemClass.General.objSystemDef.BranchGSTIN.Trim();
                }
                if (SystemClass.General.objSystemDef.BranchLIC1 != "" || SystemClass.General.objSystemDef.BranchGSTIN != "")
                {
                    strInnerHeader += NewLineAdd(1);
                }
                // This extra break leaves a blank line between the branch block and the caller's
                // Header.
                strInnerHeader += NewLineAdd(1);
                strInnerHeader = strInnerHeader + strHeader;
            }
            return strInnerHeader;
        }

        /// <summary>
        /// Returns count copies of CR-LF: count 2 gives two pairs, and zero or a negative count
        /// gives an empty string.
        /// </summary>
        private static string NewLineAdd(int count)
        {
            string newline = "";
            for (int i = 0; i < count; i++)
            {
                newline += "\r\n";
            }
            return newline;
        }

        #region Print Pattern

        /// <summary>
        /// Returns a string instead of a flag. A blank or whitespace TranAlias returns an empty
        /// string without printing. Otherwise it prints with preview off, no printer port and
        /// TwoCopies false, and returns the string that comes back from the print step.
        /// </summary>
        internal static string Print(Report objReport, string TranAlias, short NoOfCopies, short PageLength, bool CheckAmt, wsTrekkerWinServices.wsTran objTran,bool Collate)
        {
            if (TranAlias.Trim().Length > 0) return SetDataSetToPrint(objReport, false, TranAlias, NoOfCopies, PageLength, CheckAmt, "", objTran, Collate, false);
            {
                return "";
            }
        }

        /// <summary>
        /// Transaction print or preview with no named printer, Collate true and TwoCopies false. A
        /// blank TranAlias returns false without touching the report.
        /// </summary>
        internal static bool Print(Report objReport, bool IsPrintPreview, string TranAlias, short NoOfCopies, short PageLength, bool CheckAmt, wsTrekkerWinServices.wsTran objTran, string AttachmentType, bool IsUnSavePrint)
        {
            if (TranAlias.Trim().Length > 0) return SetDataSetToPrint(objReport, IsPrintPreview, TranAlias, NoOfCopies, PageLength, CheckAmt, "", objTran, AttachmentType, IsUnSavePrint, true, false);
            {
                return false;
            }
        }

        /// <summary>
        /// Full transaction overload in which the caller chooses the printer, collation and the
        /// TwoCopies flag. Returns false for a blank TranAlias, otherwise the result of
        /// SetDataSetToPrint.
        /// </summary>
        internal static bool Print(Report objReport, bool IsPrintPreview, string TranAlias, short NoOfCopies, short PageLength, bool CheckAmt, wsTrekkerWinServices.wsTran objTran, string AttachmentType,
                bool IsUnSavePrint, string PrinterName, bool Collate,bool TwoCopies)
        {
            if (TranAlias.Trim().Length > 0)
                return SetDataSetToPrint(objReport, IsPrintPreview, TranAlias, NoOfCopies, PageLength,
                    CheckAmt, PrinterName, objTran, AttachmentType, IsUnSavePrint, Collate,TwoCopies);

            return false;
        }

        /// <summary>
        /// This method is used when Report Calling from Transaction Window
        /// </summary>
        /// <param name="objReport"></param>
        /// <param name="IsPrintPreview"></param>
        /// <param name="TranAlias"></param>
        /// <param name="NoOfCopies"></param>
        /// <param name="PageLength"></param>
        /// <param name="CheckAmt"></param>
        /// <param name="objTran"></param>
        /// <param name="AttachmentType"></param>
        /// <returns></returns>
        internal static bool Print(Report objReport, DataSet dsCommon, bool IsPrintPreview, string TranAlias, short NoOfCopies, short PageLength, bool CheckAmt, wsTrekkerWinServices.wsTran objTran, string AttachmentType,string PrinterPort)
        {
            // The print data is built through the transaction object's CreatePrintDataset overload
            // that takes the caller's dsCommon. A blank TranAlias returns false.
            if (TranAlias.Trim().Length > 0) return SetDataSetToPrint(objReport, dsCommon, IsPrintPreview, TranAlias, NoOfCopies, PageLength, CheckAmt, PrinterPort, objTran, AttachmentType);
            {
                return false;
            }
        }

        /// <summary>
        /// String pipeline: build the print DataSet, bind it to the report, clear Prefix, then
        /// print through the string SetPrint, which never previews. An invalid DataSet skips
        /// printing and returns an empty string.
        /// </summary>
        internal static string SetDataSetToPrint(Report objReport, bool IsPrintPreview, string TranAlias, short NoOfCopies, short PageLength, bool CheckAmt, string PrinterPort, wsTrekkerWinServices.wsTran objTran,bool Collate, bool TwoCopies)
        {
            bool IsValidDataSet;
            DataSet dsPrintData;
            string strDetails = "";

            SetDataForTran(objReport, TranAlias, CheckAmt, objTran, out IsValidDataSet, out dsPrintData);

            if (IsValidDataSet)
            {
                SetDataToReport(objReport, dsPrintData);
                Prefix = "";

                strDetails = SetPrint(dsPrintData, objReport, TranAlias, NoOfCopies,
                  PageLength, CheckAmt, PrinterPort, Collate, TwoCopies);
            }

            return strDetails;
        }


        /// <summary>
        /// Marker word for reports that cannot carry the watermark picture. The unsaved branch
        /// below sets it to Cancelled, Draft or Unsaved for dot-matrix and thermal reports. It is
        /// cleared when IsUnSavePrint is false and by the other SetDataSetToPrint overloads. Being
        /// static and public, it is shared by all reports and keeps its value until the next
        /// assignment.
        /// </summary>
        public static string Prefix = "";
        /// <summary>
        /// Main flag pipeline: SetDataForTran builds and validates the data, SetDataToReport binds
        /// it, unsaved prints get their document number marked, and SetPrint prints or previews
        /// unless PrintAction is false. Returns false for an invalid DataSet, true when printing is
        /// skipped, and SetPrint's result otherwise.
        /// </summary>
        internal static bool SetDataSetToPrint(Report objReport, bool IsPrintPreview, string TranAlias, short NoOfCopies, short PageLength, bool CheckAmt, string PrinterPort, wsTrekkerWinServices.wsTran objTran, string AttachmentType, bool IsUnSavePrint,bool Collate,bool TwoCopies,bool PrintAction=true, bool ReturnString=false)
        {
            bool IsValidDataSet;
            DataSet dsPrintData;
            bool bResult = true;
            SetDataForTran(objReport, TranAlias, CheckAmt, objTran, out IsValidDataSet, out dsPrintData);

            if (IsValidDataSet)
            {
                //For Set Header and Footer Print
                SetDataToReport(objReport, dsPrintData);

                //Add Draft and Unsaved String on Document No. When Print
                if (IsUnSavePrint)
                {
                    // Marking rules read the first row of the first table. DraftMode true with
                    // TrnStatus "C" means Cancelled; DraftMode true otherwise means Draft;
                    // DraftMode false means Unsaved. The word is prepended to DocumentNo and
                    // Series, e.g. "1045" becomes "Cancelled1045". The changed values stay in
                    // dsPrintData, which SetPrint then uses.
                    if ((GeneralClass.BrironexConvert.ToBoolean(dsPrintData.Tables[0].Rows[0]["DraftMode"])) &&
                            (GeneralClass.BrironexConvert.ToString(dsPrintData.Tables[0].Rows[0]["TrnStatus"]).Trim() == "C"))
                    {
                        dsPrintData.Tables[0].Rows[0]["DocumentNo"] =
                            "Cancelled" + GeneralClass.BrironexConvert.ToString(dsPrintData.Tables[0].Rows[0]["DocumentNo"]);

                        dsPrintData.Tables[0].Rows[0]["Series"] =
                            "Cancelled" + GeneralClass.BrironexConvert.ToString(dsPrintData.Tables[0].Rows[0]["Series"]);

                         // Page-format reports get the matching picture as a scaled watermark.
                         // Dot-matrix and thermal reports get the word in Prefix instead.
                         if (!objReport.IsDotMatrix && !objReport.IsThermal)
                         {
                             objReport.c1Report1.Layout.Picture = Resources.Cancelled;
                             objReport.c1Report1.Layout.PictureScale = C1.C1Report.PictureScaleEnum.Scale;
                         }
                         else
                         {
                             Prefix = "Cancelled";
                         }
                    }
                    else if (GeneralClass.BrironexConvert.ToBoolean(dsPrintData.Tables[0].Rows[0]["DraftMode"]))
                    {
                        // Draft case: the same prefixing, with the Drafted picture or "Draft" in
                        // Prefix.
                        dsPrintData.Tables[0].Rows[0]["DocumentNo"] =
                            "Draft" + GeneralClass.BrironexConvert.ToString(dsPrintData.Tables[0].Rows[0]["DocumentNo"]);

                        dsPrintData.Tables[0].Rows[0]["Series"] =
                            "Draft" + GeneralClass.BrironexConvert.ToString(dsPrintData.Tables[0].Rows[0]["Series"]);

                         if (!objReport.IsDotMatrix && !objReport.IsThermal)
                         {
                             objReport.c1Report1.Layout.Picture = Resources.Drafted;
                             objReport.c1Report1.Layout.PictureScale = C1.C1Report.PictureScaleEnum.Scale;
                         }
                         else
                         {
                             Prefix = "Draft";
                         }
                    }
                    else
                    {
                        // Every unsaved print whose DraftMode is false lands here and is marked
                        // Unsaved in the same two ways.
                        dsPrintData.Tables[0].Rows[0]["DocumentNo"] =
                            "Unsaved" + GeneralClass.BrironexConvert.ToString(dsPrintData.Tables[0].Rows[0]["DocumentNo"]);

                        dsPrintData.Tables[0].Rows[0]["Series"] =
                            "Unsaved" + GeneralClass.BrironexConvert.ToString(dsPrintData.Tables[0].Rows[0]["Series"]);
                        if (!objReport.IsDotMatrix && !objReport.IsThermal)
                        {
                            objReport.c1Report1.Layout.Picture = Resources.Unsaved;
                            objReport.c1Report1.Layout.PictureScale = C1.C1Report.PictureScaleEnum.Scale;
                        }
                        else
                        {
                            Prefix = "Unsaved";
                        }


                    }
                }
                else
                {
                    // Ordinary prints clear any marker left by an earlier job.
                    Prefix = "";
                }
                //this method is called on while prsenting consolidate report
                if (PrintAction == true)
                {
                    // ReturnString, Collate and TwoCopies are passed on unchanged, and the flag
                    // from SetPrint becomes the result.
                    bResult = SetPrint(dsPrintData, objReport, IsPrintPreview, TranAlias, NoOfCopies,
                       PageLength, CheckAmt, PrinterPort, AttachmentType, ReturnString, Collate,TwoCopies);
                }
            }
            else
            {
                return false;
            }
            return bResult;
        }

        /// <summary>
        /// Method is used when Parent Wizard is called from Child Wizard
        /// </summary>
        /// <param name="objReport"></param>
        /// <param name="dsCommon"></param>
        /// <param name="IsPrintPreview"></param>
        /// <param name="TranAlias"></param>
        /// <param name="NoOfCopies"></param>
        /// <param name="PageLength"></param>
        /// <param name="CheckAmt"></param>
        /// <param name="objTran"></param>
        /// <param name="AttachmentType"></param>
        /// <returns></returns>
        internal static bool SetDataSetToPrint(Report objReport, DataSet dsCommon, bool IsPrintPreview, string TranAlias, short NoOfCopies, short PageLength, bool CheckAmt, string PrinterPort, wsTrekkerWinServices.wsTran objTran, string AttachmentType)
        {
            // Same flow as the main pipeline but built from dsCommon. There is no unsaved marking,
            // Prefix is cleared, and SetPrint gets ReturnString false, Collate true and TwoCopies
            // false.
            bool IsValidDataSet;
            DataSet dsPrintData;
            bool bResult = true;
            SetDataForTran(objReport, dsCommon, TranAlias, CheckAmt, objTran, out IsValidDataSet, out dsPrintData);

            if (IsValidDataSet)
            {
                SetDataToReport(objReport, dsPrintData);
                Prefix = "";

                bResult = SetPrint(dsPrintData, objReport, IsPrintPreview, TranAlias, NoOfCopies,
                    PageLength, CheckAmt, PrinterPort, AttachmentType, false,true,false);
            }
            else
            {
                return false;
            }

            return bResult;
        }

        /// <summary>
        /// The transaction object builds the print DataSet, reports validity through IsValidDataSet
        /// and puts any user message in strMessage, which is shown when not empty. objTran is typed
        /// object and cast to wsTran, so an object of another type throws InvalidCastException.
        /// Multi-quantity columns are added for every alias except INTR.
        /// </summary>
        private static void SetDataForTran(Report objReport, string TranAlias, bool CheckAmt, object objTran, out bool IsValidDataSet, out DataSet dsPrintData)
        {
            string strMessage = "";
            IsValidDataSet = true;
            dsPrintData = ((wsTrekkerWinServices.wsTran)objTran).CreatePrintDataset(TranAlias, CheckAmt, ref IsValidDataSet, ref strMessage);
            if (strMessage != "") SystemClass.MessageClass.Show(strMessage);
            if (TranAlias != "INTR") AddMultiQtyColToPrint(objReport, TranAlias, dsPrintData);
        }

        /// <summary>
        /// Typed counterpart that takes dsCommon. Unlike the overload above, it adds multi-quantity
        /// columns for INTR as well.
        /// </summary>
        private static void SetDataForTran(Report objReport, DataSet dsCommon, string TranAlias, bool CheckAmt, wsTrekkerWinServices.wsTran objTran, out bool IsValidDataSet, out DataSet dsPrintData)
        {
            IsValidDataSet = true;
            string strMessage = "";
            dsPrintData = objTran.CreatePrintDataset(dsCommon, TranAlias, CheckAmt, ref IsValidDataSet, ref strMessage);
            if (strMessage != "") SystemClass.MessageClass.Show(strMessage);
            AddMultiQtyColToPrint(objReport, TranAlias, dsPrintData);
        }



        /// <summary>
        /// Finds the document ids and the report's main table, then hands everything to BasePrint.
        /// With dsPrintData, the ids come from its first row: IntCalStmTrn for INTR, Transaction
        /// otherwise. Without it, dsGetData supplies the ids and stands in as the print data. The
        /// returned flag starts true and SetFieldsToPrint sets it true, so every normal return is
        /// true.
        /// </summary>
        public static bool SetPrint(DataSet dsPrintData, Report objReport, bool IsPrintPreview, string TranAlias, short NoOfCopies, short PageLength,  bool CheckAmt, string PrinterPort, string AttachmentType, bool ReturnString, bool Collate,bool TwoCopies, DataSet dsGetData=null)
        {
            bool setDocument = true;
            string strTableName = "";
            string strIdentityFieldName = "";
            long nFKSeriesID = 0;
            long nUID = 0;
            string strReportTableName = "";
            if (dsPrintData != null)
            {
                SetFieldsToPrint(dsPrintData, TranAlias, out setDocument, out strTableName, out strIdentityFieldName, out nFKSeriesID, out nUID);
                if (TranAlias == "INTR")
                {
                    // Looking the table up by its literal name returns that same name. A missing
                    // table makes the indexer return null and TableName throw.
                    strReportTableName = dsPrintData.Tables["IntCalStmTrn"].TableName;
                }
                else
                {
                    strReportTableName = dsPrintData.Tables["Transaction"].TableName;
                }
            }
            else if (dsGetData != null)
            {
                // Here dsPrintData is null, so ids come from dsGetData's PKID column, and the
                // first GetData table drives the report.
                SetFieldsToPrint(dsPrintData, TranAlias, out setDocument, out strTableName, out strIdentityFieldName, out nFKSeriesID, out nUID, dsGetData);
                // dsGetData replaces the null dsPrintData from here on, so BasePrint receives a
                // DataSet.
                strReportTableName = dsGetData.Tables[0].TableName;
                dsPrintData = dsGetData;
            }


            BasePrint(dsPrintData, objReport, IsPrintPreview, NoOfCopies, PageLength, PrinterPort, AttachmentType,
                strTableName, strIdentityFieldName, nFKSeriesID, nUID, strReportTableName, ReturnString, Collate,TwoCopies);

            return setDocument;
        }

        /// <summary>
        /// String variant used by the string pipeline. It has no INTR branch, preview is off,
        /// attachment type is empty and ReturnString is true. The string BasePrint returns is
        /// passed back.
        /// </summary>
        public static string SetPrint(DataSet dsPrintData, Report objReport, string TranAlias, short NoOfCopies, short PageLength, bool CheckAmt, string PrinterPort, bool Collate, bool TwoCopies)
        {
            bool setDocument = true;
            string strTableName = "";
            string strIdentityFieldName = "";
            long nFKSeriesID = 0;
            long nUID = 0;
            string strReportTableName = "";
            if (dsPrintData != null)
            {
                SetFieldsToPrint(dsPrintData, TranAlias, out setDocument, out strTableName, out strIdentityFieldName, out nFKSeriesID, out nUID);
                strReportTableName = dsPrintData.Tables["Transaction"].TableName;
            }

            string strPrint = BasePrint(dsPrintData, objReport, false, NoOfCopies, PageLength, PrinterPort, "",
                strTableName, strIdentityFieldName, nFKSeriesID, nUID, strReportTableName, true, Collate,TwoCopies);

            return strPrint;
        }

        /// <summary>
        /// Core output step. It first sends the optional serial line, then previews or prints. For
        /// a print it reads the printer routing value for the report's alias and builds a table of
        /// printers with per-printer copy quotas. It then prints each copy separately when
        /// collating more than one copy, and all copies in one call otherwise. Returns the last
        /// string from the report's print method, or an empty string for a preview.
        /// </summary>
        private static string BasePrint(DataSet dsPrintData, Report objReport, bool IsPrintPreview, short NoOfCopies, short PageLength, string PrinterPort,
            string AttachmentType, string TableName, string IdentityFieldName, long FKSeriesID, long nUID, string ReportTableName, bool ReturnString, bool Collate,bool TwoCopies )
        {
            string strRetVal = "";

            // The serial step runs for previews as well as prints, before any printer work.
            SetOutPutstringForScreen(dsPrintData, objReport, ReportTableName);

            if (!IsPrintPreview)
            {
                //SetPrinter Print count start
                wsTrekkerWinServices.wsGeneralService objGeneral = new wsTrekkerWinServices.wsGeneralService();
                DataSet dsPrinterParameters = new DataSet();
                // Routing is stored under the report's TranAlias plus "Printer". The row whose
                // ParameterName equals the document's Series wins, and a row with an empty
                // ParameterName is the fallback for every series. Series is read from the first
                // row of the first table.
                dsPrinterParameters = objGeneral.GetRptParameter(objReport.TranAlias + "Printer");
                DataTable dt = new DataTable();
                string PrinterPort1 = "";
                if (dsPrinterParameters.Tables[0].Rows.Count > 0)
                {

                    DataRow[] drFound;
                    drFound = dsPrinterParameters.Tables[0].Select("ParameterName='" + BrironexConvert.ToString(dsPrintData.Tables[0].Rows[0]["Series"]) + "'");
                    if (drFound == null || drFound.Length == 0)
                    {
                        drFound = dsPrinterParameters.Tables[0].Select("ParameterName=''");
                    }
                    if (drFound.Length > 0)
                    {
                        string strPrinter = BrironexConvert.ToString(drFound[0]["ParameterValue"]);
                        string strprintcount = "";
                        // Value format: an optional "count#" prefix, then semicolon-separated
                        // entries "name:copies" with an optional ":formatId". Example
                        // "3#P1:2;P2:1:15": the prefix sets NoOfCopies to 3, leaving
                        // "P1:2;P2:1:15", which gives a row for P1 with 2 copies and a row for P2
                        // with 1 copy and format 15. A prefix count of zero or less keeps the
                        // caller's NoOfCopies.
                        if (strPrinter.Contains("#"))
                        {
                            strprintcount = strPrinter.Substring(0, strPrinter.IndexOf("#"));
                            strPrinter = strPrinter.Replace(strprintcount + "#", "");
                            if (BrironexConvert.ToInt16(strprintcount) > 0)
                            {
                                NoOfCopies = BrironexConvert.ToInt16(strprintcount);
                            }
                        }
                        string[] strPrinterCol = BrironexConvert.ToString(strPrinter).Split(';');
                        dt.Columns.Add(new DataColumn("SNo", typeof(System.Int32)));
                        dt.Columns.Add(new DataColumn("PrinterName", typeof(System.String)));
                        dt.Columns.Add(new DataColumn("NoOfCopies", typeof(System.Int32)));
                        dt.Columns.Add(new DataColumn("PrintCount", typeof(System.Int32)));
                        dt.Columns.Add(new DataColumn("PKFormatID", typeof(System.String)));

                        int sno = 0;
                        foreach (string value in strPrinterCol)
                        {
                            if (!string.IsNullOrEmpty(value))
                            {
                                string[] ColPrint = value.Split(':');
                                // Entries with no name, or with a copy count not above zero, are
                                // dropped, so "P3:0" and ":2" add no row.
                                if (ColPrint.Length > 1 && ColPrint[0] != "" && BrironexConvert.ToInt16(ColPrint[1]) > 0)
                                {
                                    DataRow dr = dt.NewRow();
                                    dr["SNo"] = sno;
                                    dr["PrinterName"] = ColPrint[0];
                                    dr["NoOfCopies"] = BrironexConvert.ToInt16(ColPrint[1]);
                                    dr["PrintCount"] = 0;
                                    if (ColPrint.Length > 2 && ColPrint[2] != "")
                                    {
                                        dr["PKFormatID"] = ColPrint[2];
                                    }
                                    else
                                    {
                                        dr["PKFormatID"] = "";
                                    }
                                    dt.Rows.Add(dr);
                                }
                            }
                        }
                    }
                }
                //SetPrinter Print count end

                if (NoOfCopies > 1 & Collate == true)
                {
                    // Collated path: each copy gets its own MethodPrint call with a copy count of
                    // 1. Before each call the added CopyNo column is set to the copy number on
                    // every row of the first table, so a report field bound to CopyNo sees 1, 2, 3
                    // in turn.
                    if (dsPrintData != null && dsPrintData.Tables[0].Columns.Contains("CopyNo") == false)
                    { dsPrintData.Tables[0].Columns.Add("CopyNo", typeof(System.Int32)); }
                    // LastTime is captured once; after the loop sets it per copy, it ends true
                    // only on the final copy and only if it was true on entry.
                    bool IsLastDoc = objReport.LastTime;
                    for (int i = 1; i <= NoOfCopies; i++)
                    {
                        PrinterPort1 = PrinterPort;

                        if (dsPrintData != null)
                        {
                            foreach (DataRow dr in dsPrintData.Tables[0].Rows)
                            {
                                dr["CopyNo"] = i;
                            }

                            // Rebinding the report table on each pass makes the copy read the
                            // CopyNo values just written.
                            objReport.c1Report1.DataSource.Recordset = dsPrintData.Tables[ReportTableName];
                        }

                        DataRow[] FoundDr = null;
                        //SetPrinter Print count start
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Each copy takes the first printer row whose PrintCount is still
                            // below its NoOfCopies, and raises that PrintCount. With rows P1:2 and
                            // P2:1 and three copies, copies 1 and 2 go to P1 and copy 3 to P2.
                            // Once every quota is used, copies fall back to the lookup below or to
                            // the caller's PrinterPort.
                            FoundDr = dt.Select("PrintCount<NoOfCopies", "SNo");

                            if (FoundDr.Length > 0)
                            {
                                FoundDr[0]["PrintCount"] = BrironexConvert.ToInt16(FoundDr[0]["PrintCount"]) + 1;
                                PrinterPort1 = BrironexConvert.ToString(FoundDr[0]["PrinterName"]);

                                if (BrironexConvert.ToString(FoundDr[0]["PKFormatID"]).Length > 0)
                                {
                                    DataSet dsGetFormat;
                                    string strReportName;
                                    string strFormat;
                                    // A format id on the printer entry loads that format's name
                                    // and layout and builds a new Report, keeping the alias,
                                    // preview, dot-matrix, page length and thermal settings. The
                                    // local objReport is replaced, so later copies keep using it
                                    // until another entry names a format. The data must be bound
                                    // again, with the connection string cleared first.
                                    dsGetFormat = objGeneral.wsGetList("tblFormat_Mas", "Format", "PKFormatID", "FormatName",
                                        "PKFormatID=" + BrironexConvert.ToInt64(FoundDr[0]["PKFormatID"]).ToString());
                                    if (dsGetFormat.Tables.Count > 0)
                                    {
                                        strReportName = BrironexConvert.ToString(dsGetFormat.Tables[0].Rows[0]["FormatName"]);
                                        strFormat = BrironexConvert.ToString(dsGetFormat.Tables[0].Rows[0]["Format"]);

                                        objReport = new Report(objReport.TranAlias, strReportName, strFormat, IsPrintPreview, objReport.IsDotMatrix, PageLength, objReport.IsThermal);
                                        objReport.c1Report1.DataSource.ConnectionString = null;
                                        SetDataToReport(objReport, dsPrintData);
                                    }
                                }
                                dsPrinterParameters.AcceptChanges();
                            }
                        }
                        //SetPrinter Print count end
                        if (NoOfCopies >= 2 && i >= 2)
                        {
                            // From the second copy on, when no routing row served this copy, the
                            // alias's report parameters can name a printer by series. Copy 2 tries
                            // "PrinterName;<Series>" and then "PrinterName;<Series>;D", while
                            // later copies try only the ;D key. Example for series A: copy 3 looks
                            // only for PrinterName;A;D. If nothing matches, the caller's
                            // PrinterPort is used.
                            if (FoundDr == null || FoundDr.Length == 0)
                            {
                                if (dsPrintData != null && dsPrintData.Tables.Count > 0 &&
                                    dsPrintData.Tables[0].Rows.Count > 0 &&
                                    dsPrintData.Tables[0].Columns.Contains("Series"))
                                {
                                    DataSet dsRptParameter = new DataSet();
                                    dsRptParameter = objGeneral.GetRptParameter(objReport.TranAlias);

                                    DataRow[] dr = null;
                                    if (i == 2)
                                    {
                                        dr = dsRptParameter.Tables[0].Select(
                                            "ParameterName='PrinterName;" +
                                            BrironexConvert.ToString(dsPrintData.Tables[0].Rows[0]["Series"]) + "'");
                                    }
                                    if (dr == null || dr.Length == 0)
                                    {
                                        dr = dsRptParameter.Tables[0].Select(
                                            "ParameterName='PrinterName;" +
                                            BrironexConvert.ToString(dsPrintData.Tables[0].Rows[0]["Series"]) + ";D'");
                                    }
                                    if (dr != null && dr.Length > 0)
                                    {
                                        PrinterPort1 = BrironexConvert.ToString(dr[0]["ParameterValue"]);
                                    }
                                }
                            }
                        }
                        objReport.LastTime = IsLastDoc && i == NoOfCopies;
                        // Only the last copy's return string is kept in strRetVal.
                        strRetVal = objReport.MethodPrint(TableName, IdentityFieldName, nUID, FKSeriesID, 1, PageLength, PrinterPort1, i, ReturnString, Collate,TwoCopies, false);
                    }
                }
                else
                {
                    //SetPrinter Print count start
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DataRow[] FoundDr;
                        // Uncollated path: one printer is chosen, the first row with quota left,
                        // and all NoOfCopies go to it in a single MethodPrint call. The other rows
                        // in the routing value are not used here.
                        FoundDr = dt.Select("PrintCount<NoOfCopies", "SNo");

                        if (FoundDr.Length > 0)
                        {
                            FoundDr[0]["PrintCount"] = BrironexConvert.ToInt16(FoundDr[0]["PrintCount"]) + 1;
                            PrinterPort = BrironexConvert.ToString(FoundDr[0]["PrinterName"]);
                            dsPrinterParameters.AcceptChanges();
                        }
                    }
                    //SetPrinter Print count end
                    strRetVal = objReport.MethodPrint(TableName, IdentityFieldName, nUID, FKSeriesID, NoOfCopies, PageLength, PrinterPort, 1,ReturnString,Collate,TwoCopies, false);
                }
            }
            else
            {
                // For a preview, the same ids and copy settings go to MethodPreview. The report
                // form is shown modally and then disposed only when AttachmentType is empty and
                // the form is still undisposed; with an AttachmentType it is neither shown nor
                // disposed here.
                objReport.MethodPreview(TableName, IdentityFieldName, nUID, FKSeriesID, NoOfCopies, PageLength, PrinterPort, 1);
                if (AttachmentType == "" && !objReport.IsDisposed)
                {
                    objReport.ShowDialog();
                    objReport.Dispose();
                }
            }

            return strRetVal;
        }

        /// <summary>
        /// OutPut String is used to Save any Trn and Print with OutPutstring 
        ///Export also is done with DownloadPrint form but Prints through OutputString Format
        /// </summary>
        /// <param name="dsPrintData"></param>
        /// <param name="objReport"></param>
        /// <param name="strReportTableName"></param>
        private static void SetOutPutstringForScreen(DataSet dsPrintData, Report objReport, string strReportTableName)
        {
            // Sends one line of text over a serial port when the report header contains a __COM
            // field. Its value has the form port_widths_expression: "COM3_10/20_X" gives port
            // COM3, widths 10 and 20, and expression X. The value needs at least two underscores;
            // otherwise IndexOf returns -1 and Substring throws, and this method does not catch
            // that.
            if (objReport.c1Report1.Sections.Header.Fields.Contains("__COM") == true)
            {
                string Com = BrironexConvert.ToString(objReport.c1Report1.Sections.Header.Fields["__COM"].Value);
                string PortNo = Com.Substring(0, Com.IndexOf("_"));
                Com = Com.Substring(Com.IndexOf("_") + 1);

                string Format = Com.Substring(0, Com.IndexOf("_"));
                Com = Com.Substring(Com.IndexOf("_") + 1);

                string[] Cols = Format.Split('/');
                string DisplayStr = "";
                // A caption row named DisplayString in the global captions table supplies the
                // label; without that row the label is empty. If the label contains an underscore,
                // the part after it replaces the expression taken from __COM, so "Total_X" gives
                // the label "Total" and the expression X.
                if (SystemClass.General.gbldsCaptions != null && SystemClass.General.gbldsCaptions.Tables.Count > 0)
                {
                    DataRow[] drFound = SystemClass.General.gbldsCaptions.Tables[0]
                        .Select("ControlName = 'DisplayString'");
                    if (drFound.Length > 0)
                    {
                        DisplayStr = BrironexConvert.ToString(drFound[0]["EnglishName"]);
                        if (DisplayStr.Contains("_"))
                        {
                            Com = DisplayStr.Substring(DisplayStr.IndexOf("_") + 1);
                            DisplayStr = DisplayStr.Substring(0, DisplayStr.IndexOf("_"));
                        }
                    }
                }

                // The label is padded with spaces to the first width and the evaluated expression
                // to the second, then the two are joined. With widths 10/20, label "Total" and
                // value "250.00", the line is "Total" plus 5 spaces and "250.00" plus 14 spaces,
                // 30 characters in all. PadRight never cuts longer text, so the widths are
                // minimums.
                DisplayStr = DisplayStr.PadRight(BrironexConvert.ToInt32(Cols[0]), ' ');
                // The expression is evaluated against the first row of the report's main table.
                Com = SystemClass.General.EvaluateExpression(Com, dsPrintData.Tables[strReportTableName].Rows[0])
                    .PadRight(BrironexConvert.ToInt32(Cols[1]), ' ');
                DisplayStr += Com;

                // An error while opening or writing the port is swallowed after the port is
                // closed, so a port problem does not stop the print. The finally block closes the
                // port again either way.
                SerialPort objSendPort = UIGeneral.GetSerialPort();
                try
                {
                    objSendPort.PortName = PortNo;
                    objSendPort.Open();
                    objSendPort.DiscardInBuffer();
                    objSendPort.DiscardNull = true;
                    objSendPort.WriteLine(DisplayStr);
                }
                catch
                {
                    objSendPort.Close();
                }
                finally
                {
                    objSendPort.Close();
                }
            }
        }

        /// <summary>
        /// Gets the database table and identity column for the alias from the general service, then
        /// reads the series id and document id from the first row of the main table: FKSeriesID and
        /// PKID of IntCalStmTrn for INTR, FKSeriesID and PKInvID of Transaction otherwise.
        /// setDocument is set true. An empty TranAlias makes Substring throw before the service
        /// call.
        /// </summary>
        private static void SetFieldsToPrint(DataSet dsPrintData, string TranAlias, out bool setDocument, out string TableName, out string IdentityFieldName, out long FKSeriesID, out long nUID)
        {
            char cFirstChr;

            setDocument = true;
            TableName = ""; IdentityFieldName = "";

            cFirstChr = BrironexConvert.ToChar(TranAlias.Substring(0, 1));

            //When Get Table and Fields
            wsTrekkerWinServices.wsGeneralService objRptParameter = new wsTrekkerWinServices.wsGeneralService();
            objRptParameter.wsGetTableNColByTranAlias(TranAlias, ref TableName, ref IdentityFieldName);
            if(TranAlias=="INTR")
            {
                FKSeriesID =BrironexConvert.ToInt64( dsPrintData.Tables["IntCalStmTrn"].Rows[0]["FKSeriesID"]);
                nUID = BrironexConvert.ToInt64(dsPrintData.Tables["IntCalStmTrn"].Rows[0]["PKID"]);
            }
            else
            {
                FKSeriesID = BrironexConvert.ToInt64(dsPrintData.Tables["Transaction"].Rows[0]["FKSeriesID"]);
                nUID = BrironexConvert.ToInt64(dsPrintData.Tables["Transaction"].Rows[0]["PKInvID"]);
            }

            return;
           
        }

        /// <summary>
        /// GetData variant. The table and identity column come from the service in the same way.
        /// The document id is the PKID of the first row of dsGetData's first table, used only when
        /// the service returned both names and that column exists; otherwise it is 0. The series id
        /// is 0 on this path.
        /// </summary>
        private static void SetFieldsToPrint(DataSet dsPrintData, string TranAlias, out bool setDocument, out string TableName, out string IdentityFieldName, out long FKSeriesID, out long nUID, DataSet dsGetData)
        {
            char cFirstChr;

            setDocument = true;
            TableName = ""; IdentityFieldName = "";

            cFirstChr = BrironexConvert.ToChar(TranAlias.Substring(0, 1));


            //When Get Table and Fields
            wsTrekkerWinServices.wsGeneralService objRptParameter = new wsTrekkerWinServices.wsGeneralService();
            objRptParameter.wsGetTableNColByTranAlias(TranAlias, ref TableName, ref IdentityFieldName);

            //When GetData Print, take the ID from PKID
            if (!string.IsNullOrEmpty(TableName) && !string.IsNullOrEmpty(IdentityFieldName) && dsGetData != null && dsGetData.Tables.Count > 0 &&
                dsGetData.Tables[0].Columns.Contains("PKID"))
            {
                nUID = BrironexConvert.ToInt64(dsGetData.Tables[0].Rows[0]["PKID"]);
            }
            else
            {
                nUID = 0;
            }

            //Set SeriesID 
            FKSeriesID = 0;

            return;
        }

       
        /// <summary>
        /// When the first Transaction row has MultiQtyEditor true, the print data is merged into a
        /// new typed purchase DataSet. The service adds and fills the multi-quantity column on its
        /// Detail table, and that DataSet's second table is bound to the multi-quantity subreport
        /// field. Only the merged DataSet gets the new column; dsPrintData is not passed to the
        /// service.
        /// </summary>
        private static void AddMultiQtyColToPrint(Report objReport, string TranAlias, DataSet dsPrintData)
        {
            if (BrironexConvert.ToBoolean(dsPrintData.Tables["Transaction"].Rows[0]["MultiQtyEditor"]))
            {
                wsTrekkerWinServices.wsGeneralService objWS = new wsTrekkerWinServices.wsGeneralService();
                BrironexDataControls.DataSets.dsPurchase objDS = new BrironexDataControls.DataSets.dsPurchase();
                objDS.Merge(dsPrintData);

                objWS.wsAddMultiColumnQtyColumn(objDS, "Detail");
                objWS.wsGetMultiColumnQtyValues(objDS);

                // Fields named __DtlMutiQty and __DtlMultiQty are both checked, so a format that
                // uses either name is served.
                if (objReport.c1Report1.Sections.Detail.Fields.Contains("__DtlMutiQty"))
                {
                    objReport.c1Report1.Sections.Detail.Fields["__DtlMutiQty"].Subreport.DataSource.ConnectionString = null;
                    objReport.c1Report1.Sections.Detail.Fields["__DtlMutiQty"].Subreport.DataSource.Recordset = objDS.Tables[1];
                }

                if (objReport.c1Report1.Sections.Detail.Fields.Contains("__DtlMultiQty"))
                {
                    objReport.c1Report1.Sections.Detail.Fields["__DtlMultiQty"].Subreport.DataSource.ConnectionString = null;
                    objReport.c1Report1.Sections.Detail.Fields["__DtlMultiQty"].Subreport.DataSource.Recordset = objDS.Tables[1];
                }
            }
        }

        /// <summary>
        /// Public entry that binds a print DataSet to the report and its subreport fields through
        /// baseSetDataToSubReport.
        /// </summary>
        public static void SetDataToReport(Report objReport, DataSet dsPrint)
        {
            baseSetDataToSubReport(objReport, dsPrint);
        }

        /// <summary>
        /// Binds the main report and each known subreport field by name. Fields missing from the
        /// format are skipped. Any exception is logged as the format lacking required fields and
        /// the report is closed; the cause may be a missing table, or a DataSet that is not the
        /// typed purchase DataSet where one is cast.
        /// </summary>
        private static void baseSetDataToSubReport(Report objReport, DataSet dsPrint)
        {
            try
            {
                // The main recordset is Transaction when it has rows, else IntCalStmTrn. An empty
                // Transaction table together with no IntCalStmTrn table throws here and lands in
                // the catch.
                if (dsPrint.Tables["Transaction"].Rows.Count > 0)
                {
                    long nUID = BrironexConvert.ToInt64(dsPrint.Tables["Transaction"].Rows[0]["PKInvID"]);
                    objReport.c1Report1.DataSource.Recordset = dsPrint.Tables["Transaction"];

                    // The signed QR field is shown in the header, page header, footer and page
                    // footer only when the first Transaction row has a non-empty EInvSignedQRCode;
                    // a DBNull value counts as empty. Otherwise it is hidden, so a reused format
                    // does not keep the visibility from an earlier document.
                    if (string.IsNullOrEmpty(dsPrint.Tables["Transaction"].Rows[0]["EInvSignedQRCode"].ToString()))
                    {
                        if (objReport.c1Report1.Sections.Header.Fields.Contains("EInvSignedQRCode"))
                            objReport.c1Report1.Sections.Header.Fields["EInvSignedQRCode"].Visible = false;
                        if (objReport.c1Report1.Sections.PageHeader.Fields.Contains("EInvSignedQRCode"))
                            objReport.c1Report1.Sections.PageHeader.Fields["EInvSignedQRCode"].Visible = false;
                        if (objReport.c1Report1.Sections.Footer.Fields.Contains("EInvSignedQRCode"))
                            objReport.c1Report1.Sections.Footer.Fields["EInvSignedQRCode"].Visible = false;
                        if (objReport.c1Report1.Sections.PageFooter.Fields.Contains("EInvSignedQRCode"))
                            objReport.c1Report1.Sections.PageFooter.Fields["EInvSignedQRCode"].Visible = false;
                    }
                    else
                    { 
                        if (objReport.c1Report1.Sections.Header.Fields.Contains("EInvSignedQRCode"))
                            objReport.c1Report1.Sections.Header.Fields["EInvSignedQRCode"].Visible = true;
                        if (objReport.c1Report1.Sections.PageHeader.Fields.Contains("EInvSignedQRCode"))
                            objReport.c1Report1.Sections.PageHeader.Fields["EInvSignedQRCode"].Visible = true;
                        if (objReport.c1Report1.Sections.Footer.Fields.Contains("EInvSignedQRCode"))
                            objReport.c1Report1.Sections.Footer.Fields["EInvSignedQRCode"].Visible = true;
                        if (objReport.c1Report1.Sections.PageFooter.Fields.Contains("EInvSignedQRCode"))
                            objReport.c1Report1.Sections.PageFooter.Fields["EInvSignedQRCode"].Visible = true;
                    }
                }
                else if (dsPrint.Tables["IntCalStmTrn"].Rows.Count > 0)
                {
                    long nUID = BrironexConvert.ToInt64(dsPrint.Tables["IntCalStmTrn"].Rows[0]["PKID"]);
                    objReport.c1Report1.DataSource.Recordset = dsPrint.Tables["IntCalStmTrn"];
                    SetDataToSubRptField(objReport, dsPrint.Tables["IntCalStmDtl"], "__IntDtl", objReport.c1Report1.Sections.Detail);
                }
                // From here on, a subreport field named __Something in the format receives the
                // matching table. Some names are looked up only in the Detail section, others in
                // every section through a loop.
                string strFieldName = "__Hdr";
                SetHeaderData(objReport, dsPrint, strFieldName);


                SetDataToSubRptField(objReport, dsPrint.Tables["Detail"], "__Dtl", objReport.c1Report1.Sections.Detail);

                // __DtlField1 gets Detail in the Detail, PageFooter and Footer sections, but not
                // in any header.
                SetDataToSubRptField(objReport, dsPrint.Tables["Detail"], "__DtlField1", objReport.c1Report1.Sections.Detail);
                SetDataToSubRptField(objReport, dsPrint.Tables["Detail"], "__DtlField1", objReport.c1Report1.Sections.PageFooter);
                SetDataToSubRptField(objReport, dsPrint.Tables["Detail"], "__DtlField1", objReport.c1Report1.Sections.Footer);

                SetDataToSubRptField(objReport, dsPrint.Tables["Detail"], "__DtlIn", objReport.c1Report1.Sections.Detail);
                SetDataToSubRptField(objReport, dsPrint.Tables["ReturnDtl"], "__DtlOut", objReport.c1Report1.Sections.Detail);
                SetDataToSubRptField(objReport, dsPrint.Tables["Voucher_Dtl"], "__VoucherDtl", objReport.c1Report1.Sections.Detail);
                SetDataToSubRptField(objReport, dsPrint.Tables["Detail"], "__DtlFreeProduct", objReport.c1Report1.Sections.Detail);

                SetDataToSubRptField(objReport, dsPrint.Tables["ProdUniqueMas"], "__UniqueIDDtl", objReport.c1Report1.Sections.Detail);

                strFieldName = "__DtlAdj";
                foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
                {
                    SetDataToSubRptField(objReport, dsPrint.Tables["AdjustmentsHdr"], strFieldName, objSection);
                }

                strFieldName = "__DtlAdv";
                foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
                {
                    SetDataToSubRptField(objReport, dsPrint.Tables["AdvanceAdj"], strFieldName, objSection);
                }


                strFieldName = "__Points";
                foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
                {
                    // PointsLedger is the only table here checked for presence. The others are
                    // passed even when absent, and a missing table's indexer result is null, so a
                    // format with that field gets a null recordset.
                    if (dsPrint.Tables.Contains("PointsLedger") == true)
                        SetDataToSubRptField(objReport, dsPrint.Tables["PointsLedger"], strFieldName, objSection);
                }

                strFieldName = "__BillingHead";
                foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
                {
                    SetDataToSubRptField(objReport, dsPrint.Tables["BillingHead_Dtl"], strFieldName, objSection);
                }

                strFieldName = "__TaxDtl";
                foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
                {

                    SetDataToSubRptField(objReport, dsPrint.Tables["Detail"], strFieldName, objSection);
                }

                strFieldName = "__Tax_Dtl";
                foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
                {
                    SetDataToSubRptField(objReport, dsPrint.Tables["TaxDtl"], strFieldName, objSection);
                }

                strFieldName = "__RtnDtl";
                foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
                {
                    SetDataToSubRptField(objReport, dsPrint.Tables["ReturnDtl"], strFieldName, objSection);
                }

                // Grouped detail works on a copy of Detail in which every row's SrNo becomes the
                // lowest SrNo among rows with the same FKProdID, so lines of one product share one
                // number. Example: product 7 on SrNo 2 and 5 gives both rows SrNo 2. The copy's
                // constraints are cleared first so duplicate SrNo values raise no constraint
                // error, and the original Detail is left unchanged.
                if (objReport.c1Report1.Sections.Detail.Fields.Contains("__GroupDtl") && dsPrint.Tables["Detail"].Columns.Contains("SrNo"))
                {
                    DataRow[] dRow;
                    DataTable dtGroup1 = dsPrint.Tables["Detail"].Copy();
                    dtGroup1.Constraints.Clear();

                    foreach (DataRow dr in dtGroup1.Rows)
                    {
                        // Select sorts by SrNo, so dRow[0] holds the smallest number for that
                        // product.
                        dRow = dsPrint.Tables["Detail"].Select("FKProdID=" + dr["FKProdID"]?.ToString(), "SrNo");
                        if (dRow.Length > 0)
                            dr["SrNo"] = dRow[0]["SrNo"];
                    }

                    SetDataToSubRptField(objReport, dtGroup1, "__GroupDtl", objReport.c1Report1.Sections.Detail);
                }
                // Same grouping applied to the ReturnDtl table.
                if (objReport.c1Report1.Sections.Detail.Fields.Contains("__GroupRtnDtl") && dsPrint.Tables["ReturnDtl"].Columns.Contains("SrNo"))
                {
                    DataRow[] dRow;
                    DataTable dtRtnGroup = dsPrint.Tables["ReturnDtl"].Copy();
                    dtRtnGroup.Constraints.Clear();

                    foreach (DataRow dr in dtRtnGroup.Rows)
                    {
                        dRow = dsPrint.Tables["ReturnDtl"].Select("FKProdID=" + dr["FKProdID"]?.ToString(), "SrNo");
                        if (dRow.Length > 0)
                            dr["SrNo"] = dRow[0]["SrNo"];
                    }

                    SetDataToSubRptField(objReport, dtRtnGroup, "__GroupRtnDtl", objReport.c1Report1.Sections.Detail);
                }


                strFieldName = "__RcptDtl";
                // The receipt subreport is bound only when both the field and the ReceiptEntry
                // table exist.
                if (objReport.c1Report1.Sections.Detail.Fields.Contains("__RcptDtl") && dsPrint.Tables.Contains("ReceiptEntry"))
                    SetDataToSubRptField(objReport, dsPrint.Tables["ReceiptEntry"], strFieldName, objReport.c1Report1.Sections.Detail);

                // The transaction service computes the HSN tax summary from the whole print
                // DataSet, which must be the typed purchase DataSet for the cast. The footer and
                // page footer each make their own service call when both have the field.
                if (objReport.c1Report1.Sections.Footer.Fields.Contains("__HSNTaxDtl"))
                {
                    // called the service to get the dataset that contains the HSN wise details
                    DataSet HSNDetails = new wsTrekkerWinServices.wsTran("").wsSetHSNTaxDetails((BrironexDataControls.DataSets.dsPurchase)dsPrint);
                    SetDataToSubRptField(objReport, HSNDetails.Tables[0], "__HSNTaxDtl", objReport.c1Report1.Sections.Footer);
                }

                if (objReport.c1Report1.Sections.PageFooter.Fields.Contains("__HSNTaxDtl"))
                {
                    // called the service to get the dataset that contains the HSN wise details
                    DataSet HSNDetails = new wsTrekkerWinServices.wsTran("").wsSetHSNTaxDetails((BrironexDataControls.DataSets.dsPurchase)dsPrint);
                    SetDataToSubRptField(objReport, HSNDetails.Tables[0], "__HSNTaxDtl", objReport.c1Report1.Sections.PageFooter);
                }

                // The billing-head tax summary is built and bound the same way as the HSN summary.
                if (objReport.c1Report1.Sections.Footer.Fields.Contains("__BillingHeadTaxDtl"))
                {
                    // called the service to get the dataset that contains the BillingHead Tax wise details
                    DataSet BillingHeadDetails = new wsTrekkerWinServices.wsTran("").wsSetBillingHeadTaxDetails((BrironexDataControls.DataSets.dsPurchase)dsPrint);
                    SetDataToSubRptField(objReport, BillingHeadDetails.Tables[0], "__BillingHeadTaxDtl", objReport.c1Report1.Sections.Footer);
                }
                if (objReport.c1Report1.Sections.PageFooter.Fields.Contains("__BillingHeadTaxDtl"))
                {
                    // called the service to get the dataset that contains the BillingHead Tax wise details
                    DataSet BillingHeadDetails = new wsTrekkerWinServices.wsTran("").wsSetBillingHeadTaxDetails((BrironexDataControls.DataSets.dsPurchase)dsPrint);
                    SetDataToSubRptField(objReport, BillingHeadDetails.Tables[0], "__BillingHeadTaxDtl", objReport.c1Report1.Sections.PageFooter);
                }

                // Outstanding invoices are fetched once and bound to whichever of page footer and
                // footer has the field.
                if (objReport.c1Report1.Sections.PageFooter.Fields.Contains("__OutstandingDtl") ||
                   objReport.c1Report1.Sections.Footer.Fields.Contains("__OutstandingDtl"))
                {
                    // called the service to get the dataset that contains the outstanding invoice details
                    DataSet OutstandingInv = new wsTrekkerWinServices.wsTran("").wsSetOutstandingInv((BrironexDataControls.DataSets.dsPurchase)dsPrint);
                    if (objReport.c1Report1.Sections.PageFooter.Fields.Contains("__OutstandingDtl"))
                        SetDataToSubRptField(objReport, OutstandingInv.Tables[0], "__OutstandingDtl", objReport.c1Report1.Sections.PageFooter);
                    if (objReport.c1Report1.Sections.Footer.Fields.Contains("__OutstandingDtl"))
                        SetDataToSubRptField(objReport, OutstandingInv.Tables[0], "__OutstandingDtl", objReport.c1Report1.Sections.Footer);
                }
                if (objReport.c1Report1.Sections.PageFooter.Fields.Contains("__PendingOrderDtl") ||
                    objReport.c1Report1.Sections.Footer.Fields.Contains("__PendingOrderDtl"))
                {
                    // Pending orders use the document's party, location and entry date. A new
                    // transaction object for the document's alias is loaded with the print data.
                    // DocType "B" is passed as an empty type and other types as they are.
                    wsTrekkerWinServices.wsTran objTran = new wsTrekkerWinServices.wsTran(((BrironexDataControls.DataSets.dsPurchase)dsPrint).Transaction[0].TranAlias);
                    DataSet dsOrder = new DataSet();
                    BrironexDataControls.DataSets.dsInvoiceList objDS = new BrironexDataControls.DataSets.dsInvoiceList();

                    objTran.dsInvoice.Merge(dsPrint);

                    string DocType = BrironexConvert.ToString(((BrironexDataControls.DataSets.dsPurchase)dsPrint).Transaction[0].DocType);
                    Int64 FKPartyID = BrironexConvert.ToInt64(((BrironexDataControls.DataSets.dsPurchase)dsPrint).Transaction[0].FKPartyID);
                    Int64 FKLocationID = BrironexConvert.ToInt64(((BrironexDataControls.DataSets.dsPurchase)dsPrint).Transaction[0].FKLocationID);
                    DateTime EntryDate = BrironexConvert.ToDateTime(((BrironexDataControls.DataSets.dsPurchase)dsPrint).Transaction[0].EntryDate);
                    Int64 FKSeriesID = BrironexConvert.ToInt64(((BrironexDataControls.DataSets.dsPurchase)dsPrint).Transaction[0].FKSeriesID);

                    dsOrder = objTran.wsGetOrderTrn(FKPartyID, FKLocationID, EntryDate,
                        DocType == "B" ? "" : DocType, "A");

                    // Every fetched order row gets Status 1 before wsGetOrderFromTrn fills the
                    // invoice-list DataSet, whose first table feeds the subreport.
                    foreach (DataRow dr in dsOrder.Tables[0].Rows)
                    {
                        dr["Status"] = 1;
                    }

                    
                    objTran.wsGetOrderFromTrn(objDS, FKPartyID, FKLocationID, EntryDate,
                        DocType == "B" ? "" : DocType, dsOrder, FKSeriesID, "A");
                    
                    if (objReport.c1Report1.Sections.PageFooter.Fields.Contains("__PendingOrderDtl"))
                        SetDataToSubRptField(objReport, objDS.Tables[0], "__PendingOrderDtl", objReport.c1Report1.Sections.PageFooter);
                    if (objReport.c1Report1.Sections.Footer.Fields.Contains("__PendingOrderDtl"))
                        SetDataToSubRptField(objReport, objDS.Tables[0], "__PendingOrderDtl", objReport.c1Report1.Sections.Footer);
                }
                // These run after all the bindings. Amount-in-words fields read the first row of
                // the first table, and __Extra subreports receive a database connection string.
                SetAmountInWords(objReport, dsPrint);
                ProvidStrConnToExtraFields(objReport);
            }
            catch (Exception exp)
            {
                // The exception is not rethrown; the report is closed after the message is shown.
                SystemClass.MessageClass.ErrorHandling("NtConReqField", exp, true, "Format not Contain Required Fields", "FrmPrintInput");
                objReport.Close();
            }
        }

        /// <summary>
        /// Binds ReportHeader to the given field name in every section, and also to __DtlHdr in
        /// Detail, __FtrPage in PageFooter and __Ftr in Footer.
        /// </summary>
        public static void SetHeaderData(Report objReport, DataSet dsPrint, string FieldName)
        {
            foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
            {
                SetDataToSubRptField(objReport, dsPrint.Tables["ReportHeader"], FieldName, objSection);
            }
            SetDataToSubRptField(objReport, dsPrint.Tables["ReportHeader"], "__DtlHdr", objReport.c1Report1.Sections.Detail);
            SetDataToSubRptField(objReport, dsPrint.Tables["ReportHeader"], "__FtrPage", objReport.c1Report1.Sections.PageFooter);
            SetDataToSubRptField(objReport, dsPrint.Tables["ReportHeader"], "__Ftr", objReport.c1Report1.Sections.Footer);
        }

        private static void SetDataToSubRptField(Report objReport, DataTable dtData, string FieldName, C1.C1Report.Section Section)
        {
            if (Section.Fields.Contains(FieldName))
            {
                // Clearing ConnectionString before setting Recordset makes the subreport read the
                // given DataTable instead of querying a database. A field absent from the section
                // is skipped, and a null table is bound as it is.
                Section.Fields[FieldName].Subreport.DataSource.ConnectionString = null;
                Section.Fields[FieldName].Subreport.DataSource.Recordset = dtData;
            }
        }

        /// <summary>
        /// Fills fields whose names start with AMTW or NETAMTAFTADJW, in any case, with amounts
        /// spelled out in words, read from the first row of the first table.
        /// </summary>
        private static void SetAmountInWords(Report objReport, DataSet dsPrint)
        {
            string field;
            foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
            {
                foreach (C1.C1Report.Field objField in objSection.Fields)
                {
                    string fieldname = objField.Name;
                    // For AMTW the rest of the name is the column: "AmtwTaxAmt" reads TaxAmt, and
                    // a bare "AMTW" reads NetAmt. Only the casings AMTW, amtw and Amtw are
                    // removed, and Replace removes every occurrence, not just the leading one.
                    if (fieldname.ToUpper().StartsWith("AMTW"))
                    {
                        //Get the Field Name, replace only Amtw from Field Name
                        field = fieldname.Replace("AMTW", "").Replace("amtw", "").Replace("Amtw", "");
                        if (field.Trim().Length == 0)
                            objSection.Fields[fieldname].Value = SystemClass.General.ConvertAmountinWords(BrironexConvert.ToDecimal(dsPrint.Tables[0].Rows[0]["NetAmt"]));
                        else
                            objSection.Fields[fieldname].Value = SystemClass.General.ConvertAmountinWords(BrironexConvert.ToDecimal(dsPrint.Tables[0].Rows[0][field]));
                    }
                    else if (fieldname.ToUpper().StartsWith("NETAMTAFTADJW"))
                    {
                        // Whatever follows NETAMTAFTADJW in the name, the value always comes from
                        // NetAmtAftAdj.
                        objSection.Fields[fieldname].Value = SystemClass.General.ConvertAmountinWords(BrironexConvert.ToDecimal(dsPrint.Tables[0].Rows[0]["NetAmtAftAdj"]));

                    }
                }
            }
        }

        /// <summary>
        /// Report-form overload that forwards to the C1Report version below.
        /// </summary>
        public static void ProvidStrConnToExtraFields(Report objReport)
        {
            ProvidStrConnToExtraFields(objReport.c1Report1);
        }

        /// <summary>
        /// Sets one SQL Server OLE DB connection string, built from the global server and database
        /// settings, on every subreport field named __Extra1 to __Extra10. Windows integrated
        /// security is used when no user id is set; otherwise the stored user id and password are
        /// used.
        /// </summary>
        public static void ProvidStrConnToExtraFields(C1.C1Report.C1Report objC1Report)
        {
            string strExtraField;
            string strConn = "";

            if (SystemClass.General.gblstrUID == null || SystemClass.General.gblstrUID == "")
            {
                strConn = "Provider=SQLOLEDB.1;Integrated Security=SSPI;" +
                        "Persist Security Info=False;Initial Catalog=" + SystemClass.General.gblstrDBName +
                        ";Data Source=" + SystemClass.General.gblstrServerName;
            }
            else
            {
                strConn = "Provider=SQLOLEDB.1;Password=" + SystemClass.General.gblstrPassword +
                        ";Persist Security Info=True;User ID=" + SystemClass.General.gblstrUID +
                        ";Initial Catalog=" + SystemClass.General.gblstrDBName +
                        ";Data Source=" + SystemClass.General.gblstrServerName;
            }

            // Each of the ten names is searched through the report's sections and through
            // subreports nested up to three levels below them. An __Extra field inside a fourth
            // nested subreport is not reached.
            for (int i = 1; i <= 10; i++)
            {
                strExtraField = "__Extra" + i.ToString();
                foreach (C1.C1Report.Section objSection in objC1Report.Sections)
                {

                    if (objSection.Fields.Contains(strExtraField) == true)
                    {
                        objSection.Fields[strExtraField].Subreport.DataSource.ConnectionString = strConn;
                    }

                    foreach (C1.C1Report.Field objField in objSection.Fields)
                    {

                        if ((objField.Subreport != null))
                        {
                            foreach (C1.C1Report.Section objSectionLvl2 in objField.Subreport.Sections)
                            {

                                if ((objSectionLvl2.Fields.Contains(strExtraField) == true))
                                {
                                    objSectionLvl2.Fields[strExtraField].Subreport.DataSource.ConnectionString = strConn;
                                }

                                foreach (C1.C1Report.Field objFieldLvl2 in objSectionLvl2.Fields)
                                {

                                    if ((objFieldLvl2.Subreport != null))
                                    {
                                        foreach (C1.C1Report.Section objSectionLvl3 in objFieldLvl2.Subreport.Sections)
                                        {

                                            if ((objSectionLvl3.Fields.Contains(strExtraField) == true))
                                            {
                                                objSectionLvl3.Fields[strExtraField].Subreport.DataSource.ConnectionString = strConn;
                                            }

                                            foreach (C1.C1Report.Field objFieldLvl3 in objSectionLvl3.Fields)
                                            {
                                                if ((objFieldLvl3.Subreport != null))
                                                {
                                                    foreach (C1.C1Report.Section objSectionLvl4 in objFieldLvl3.Subreport.Sections)
                                                    {

                                                        if ((objSectionLvl4.Fields.Contains(strExtraField) == true))
                                                        {
                                                            objSectionLvl4.Fields[strExtraField].Subreport.DataSource.ConnectionString = strConn;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Entry for reports fed by GetData and grid DataSets. objTran may be null, in which case
        /// no transaction print data is built. The printer port is empty here; the next overload
        /// takes one.
        /// </summary>
        public static bool Print(Report objReport, bool IsPrintPreview, string TranAlias, short NoOfCopies, short PageLength,
            bool CheckAmt, object objTran, string AttachmentType,
            DataSet dsGetData, DataSet dsGridDta)
        {
            if (TranAlias.Trim().Length > 0)
                return SetDataSetToPrint(objReport, IsPrintPreview, TranAlias, NoOfCopies, PageLength,
                    CheckAmt, "", objTran, AttachmentType, dsGetData, dsGridDta);

            return false;
        }
        
        public static bool Print(Report objReport, bool IsPrintPreview, string TranAlias, short NoOfCopies, short PageLength,
            bool CheckAmt, object objTran, string AttachmentType,
            DataSet dsGetData, DataSet dsGridDta, string PrinterPort)
        {
            if (TranAlias.Trim().Length > 0)
                return SetDataSetToPrint(objReport, IsPrintPreview, TranAlias, NoOfCopies, PageLength,
                    CheckAmt, PrinterPort, objTran, AttachmentType, dsGetData, dsGridDta);

            return false;
        }

        /// <summary>
        /// With objTran null, IsValidDataSet stays true and dsPrintData stays null, so the report
        /// is bound from dsGetData and dsGridData alone, and SetPrint uses dsGetData as the print
        /// data. With objTran given, the usual transaction data is built and checked first, and an
        /// invalid result returns false.
        /// </summary>
        internal static bool SetDataSetToPrint(Report objReport, bool IsPrintPreview, string TranAlias, short NoOfCopies, short PageLength, bool CheckAmt,
            string PrinterPort, object objTran, string AttachmentType,
            DataSet dsGetData, DataSet dsGridData)
        {
            bool IsValidDataSet = true;
            DataSet dsPrintData = null;

            if (objTran != null)
            {
                SetDataForTran(objReport, TranAlias, CheckAmt, objTran, out IsValidDataSet, out dsPrintData);
            }

            bool bResult = true;

            if (IsValidDataSet)
            {
                SetDataToReport(objReport, dsPrintData, dsGetData, dsGridData);
                Prefix = "";

                // dsGetData goes in as the last argument so SetPrint can fall back to it when
                // dsPrintData is null.
                bResult = SetPrint(dsPrintData, objReport, IsPrintPreview, TranAlias, NoOfCopies,
                    PageLength, CheckAmt, PrinterPort, AttachmentType, false, true, false, dsGetData);
            }
            else
            {
                return false;
            }

            return bResult;
        }

        /// <summary>
        /// Binds either a transaction print DataSet or, when dsPrint is null, the GetData and grid
        /// DataSets. In either case every table is then bound by position: dsGetData tables to
        /// __GetData0, __GetData1 and so on, and grid tables to __GridData0 onward, in every
        /// section.
        /// </summary>
        public static void SetDataToReport(Report objReport, DataSet dsPrint,DataSet dsGetData,DataSet dsGridData)
        {
            string FieldName = "";
            int DataIndex = 0;
            if (dsPrint != null)
            {
                baseSetDataToSubReport(objReport, dsPrint);
            }
            else
            {
                DataSet dsHeaderData = new wsTrekkerWinServices.wsGeneralService().wsGetReportsHeader();
                // A ReportHeader table from the general service is copied onto the end of each
                // DataSet that lacks one, so it also takes the next index. With two GetData tables
                // it is bound as __GetData2. Tables[0] stays the first original table unless the
                // DataSet had none.
                if (dsGetData != null && !dsGetData.Tables.Contains("ReportHeader"))
                {
                    dsHeaderData.Tables[0].TableName = "ReportHeader";
                    dsGetData.Tables.Add(dsHeaderData.Tables[0].Copy());
                }
                if (dsGridData != null && !dsGridData.Tables.Contains("ReportHeader"))
                {
                    dsHeaderData.Tables[0].TableName = "ReportHeader";
                    dsGridData.Tables.Add(dsHeaderData.Tables[0].Copy());
                }

                if (dsGetData != null)
                {
                    objReport.c1Report1.DataSource.Recordset = dsGetData.Tables[0];
                    FieldName = "__Hdr";
                    SetHeaderData(objReport, dsGetData, FieldName);
                    SetAmountInWords(objReport, dsGetData);
                }

                if (dsGridData != null)
                {
                    // Grid data is handled after GetData. When both are given, the header fields
                    // end up bound to the grid DataSet's ReportHeader, and the amount-in-words
                    // fields use the grid DataSet's first table.
                    SetHeaderData(objReport, dsGridData, "__Hdr");
                    SetAmountInWords(objReport, dsGridData);
                }

                ProvidStrConnToExtraFields(objReport);
            }

            DataIndex = 0;
            if (dsGetData != null)
            {
                foreach (DataTable DT in dsGetData.Tables)
                {
                    FieldName = "__GetData" + DataIndex.ToString();
                    foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
                    {
                        SetDataToSubRptField(objReport, DT, FieldName, objSection);
                    }
                    DataIndex++;
                }
            }

            if (dsGridData != null)
            {
                DataIndex = 0;
                foreach (DataTable DT in dsGridData.Tables)
                {
                    FieldName = "__GridData" + DataIndex.ToString();
                    foreach (C1.C1Report.Section objSection in objReport.c1Report1.Sections)
                    {
                        SetDataToSubRptField(objReport, DT, FieldName, objSection);
                    }
                    DataIndex++;
                }
            }
        }

        /// <summary>
        /// SetPrint variant for GetData reports. With dsPrintData, the ids come from
        /// SetFieldsToPrint and its first table drives the report. Without it, dsGetData must not
        /// be null: its first table drives the report, and the table name, identity column and ids
        /// stay empty or zero. ReturnString is passed as false, and the returned flag is true.
        /// </summary>
        public static bool SetPrint(DataSet dsPrintData, Report objReport, bool IsPrintPreview,
            string TranAlias, short NoOfCopies, short PageLength, bool CheckAmt,
            string PrinterPort, string AttachmentType, DataSet dsGetData, DataSet dsGridData,
            bool Collate,bool TwoCopies)
        {
            bool setDocument = true;
            string strTableName = "";
            string strIdentityFieldName = "";
            string strReportTableName = "";
            long nFKSeriesID = 0;
            long nUID = 0;
            if (dsPrintData != null)
            {
                strReportTableName = dsPrintData.Tables[0].TableName;
                SetFieldsToPrint(dsPrintData, TranAlias, out setDocument, out strTableName, out strIdentityFieldName, out nFKSeriesID, out nUID);
            }
            else
            {
                strReportTableName = dsGetData.Tables[0].TableName;
                dsPrintData=dsGetData;
            }

            BasePrint(dsPrintData, objReport, IsPrintPreview, NoOfCopies, PageLength, PrinterPort, AttachmentType,
                strTableName, strIdentityFieldName, nFKSeriesID, nUID, strReportTableName,
                false,Collate,TwoCopies);

            return setDocument;
        }

        #endregion
    }
}
