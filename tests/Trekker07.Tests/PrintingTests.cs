/*
 * Exercises printing end to end against the data served through wsGeneralService. The Print
 * Transaction screen is opened on a transaction and given options and a document range, then its
 * Preview or OK button is clicked, and each resulting Report window is read back through its text
 * attachment. Report, PrintData and frmPrintoptions are also driven directly with hand-built
 * layouts and data sets. Tests that change saved print parameters, the shared format table or
 * system settings put them back in finally blocks, because later tests read the same data. The
 * raw-text tests check the dot-matrix stream character by character, including page breaks and
 * control codes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BaseForms;
using SystemClass;
using Trekker07.Utilities;
using wsTrekkerWinServices;
using Xunit;
using static Trekker07.Tests.Dialogs;

namespace Trekker07.Tests
{
    /// <summary>
    /// Printing and reports: the Print Transaction screen, the Report window (stored layouts,
    /// built reports, the raw-text engine, attachments, mail, parameters), PrintData and the print
    /// options dialog.
    /// </summary>
    public class PrintingTests
    {
        public PrintingTests()
        {
            // Each test gets a new instance, so the globals are set up again before every test.
            Setup.Globals();
        }

        /// <summary>What a report shows, rendered by its own text attachment.</summary>
        static string Shown(Report Report)
        {
            // CreateAttachment returns the path of the file it writes; reading that file back
            // gives the report's rendered text, which the assertions compare.
            return File.ReadAllText(Report.CreateAttachment("TXT", ""));
        }

        /// <summary>Runs the work and returns what each Report window it opens shows.</summary>
        static string Previewed(Action Run)
        {
            string Text = "";
            // Text accumulates across windows, so two previews come back joined and no preview
            // gives ""; each window is closed once it has been read.
            Dialogs.Answering<Report>(Run, Report => { Text += Shown(Report); Report.Close(); });
            return Text;
        }

        static FrmPrintInput OpenScreen(long TranID)
        {
            FrmPrintInput Screen = new FrmPrintInput();
            Screen.Show();
            // Choosing the transaction is what fills the screen: its filters, format and saved
            // options follow from this value, as the tests below check.
            Dialogs.Field<BrironexControls.BrironexComboBox>(Screen, "cboTransaction").SelectedValue = TranID;
            return Screen;
        }

        static void Range(Form Screen, string From, string To)
        {
            Dialogs.Field<TextBox>(Screen, "txtfrmNo").Text = From;
            Dialogs.Field<TextBox>(Screen, "txttoNo").Text = To;
        }

        /// <summary>Print Option: the printer type, page length and copies chosen, then OK.</summary>
        static void ChooseOptions(Form Screen, bool DotMatrix, string PageLength, string Copies)
        {
            // The options dialog opens from btnPrintOption; the handler fills it and presses OK,
            // which hands the values back to the screen.
            Dialogs.Answering<frmPrintoptions>(() => Dialogs.Field<Button>(Screen, "btnPrintOption").PerformClick(), Options =>
            {
                Dialogs.Field<RadioButton>(Options, DotMatrix ? "rbDotMatrix" : "rbLaser").Checked = true;
                Dialogs.Field<TextBox>(Options, "txtPageLength").Text = PageLength;
                Dialogs.Field<TextBox>(Options, "txtCopyNo").Text = Copies;
                Dialogs.Click(Options, "OK");
            });
        }

        /// <summary>Prints a laser range of drafts only, which leaves its report open.</summary>
        static void PrintOnlyDrafts(Form Screen)
        {
            // Range 3 to 3 holds only the draft SI3, so nothing prints, and Messages absorbs the
            // draft warning.
            ChooseOptions(Screen, false, "0", "1");
            Range(Screen, "3", "3");
            Messages(() => Dialogs.Field<Button>(Screen, "btnOK").PerformClick());
        }

        /// <summary>Runs the work and puts a report's saved parameters back as they were.</summary>
        static void KeepingParameters(string RptName, Action Run)
        {
            // Read before the work so that the finally block can write every name and value back,
            // even when an assertion inside fails; later tests then start from the same settings.
            DataTable Saved = new wsGeneralService().GetRptParameter(RptName).Tables[0];
            try
            {
                Run();
            }
            finally
            {
                new wsGeneralService().wsSetRptParameter(Saved.Rows.Cast<DataRow>().Select(r => (string)r["ParameterName"]).ToArray(),
                    Saved.Rows.Cast<DataRow>().Select(r => r["ParameterValue"]).ToArray(), RptName, true);
            }
        }

        static int PrintCount(long ID)
        {
            // Rows[0] throws if the ID is missing; the dot-matrix test expects this count to rise
            // by one for each document actually printed.
            DataTable Docs = new wsGeneralService().wsGetList("tblTrn_Hdr", new[] { "PKInvID", "PrintCount" }, "PKInvID = " + ID, "").Tables[0];
            return Convert.ToInt32(Docs.Rows[0]["PrintCount"]);
        }

        #region Print Transaction screen

        [Fact]
        public void PreviewFromADocumentListShowsThatDocument()
        {
            // Opened with an alias, IDs and a flag, as a document list does it, the screen needs
            // no transaction choice, and Preview shows that one document.
            using (FrmPrintInput Screen = new FrmPrintInput("SINV", 1, 1, true))
            {
                Screen.Show();
                string Text = Previewed(() => Dialogs.Field<Button>(Screen, "btnPreview").PerformClick());
                Assert.Contains("TAX INVOICE SI/1 04/05/2024 Asha Medical Stores", Text);
                Assert.Contains("Trekker Pharma Distributors", Text);
                Assert.Contains("1 Paracetamol 500mg Tab B101 10 20 12 224", Text);
                Assert.Contains("Serial:TH00000001", Text);
                Assert.Contains("Freight 45", Text);
                Assert.Contains("12 200 24", Text);
                Assert.Contains("Net Amount 800 500 Rupees Eight Hundred Only", Text);
            }
        }

        [Fact]
        public void PreviewOfSeveralListsThemAndDoubleClickShowsOne()
        {
            using (FrmPrintInput Screen = OpenScreen(1))
            {
                Dialogs.Field<C1.Win.C1Input.C1DateEdit>(Screen, "dtpFromDate").Value = new DateTime(2024, 4, 1);
                // Typed with a one-digit month, in the box's day-first format: 11 April.
                Dialogs.Field<C1.Win.C1Input.C1DateEdit>(Screen, "dtpToDate").Text = "11/4/2024";
                // Over a period holding two documents, Preview opens no report; it lists them in
                // dgTranList instead.
                Assert.Equal("", Previewed(() => Dialogs.Field<Button>(Screen, "btnPreview").PerformClick()));

                BrironexControls.BrironexTrueDbGridNew List = Dialogs.Field<BrironexControls.BrironexTrueDbGridNew>(Screen, "dgTranList");
                Assert.Equal(2, List.RowCount);
                Assert.Equal("Entry No.", List.Columns["InvoiceNo"].Caption);
                // Row 1 is the second listed document, SI/2, which DisplayPreview shows as a
                // double-click would.
                List.Row = 1;
                string Text = Previewed(Screen.DisplayPreview);
                Assert.Contains("TAX INVOICE SI/2 04/10/2024 City Pharma", Text);
                Assert.Contains("Cough Syrup 100ml S9 2 60 12 134.4", Text);
            }
        }

        [Fact]
        public void AccountVoucherPreviewsWithTheJournalFormat()
        {
            using (FrmPrintInput Screen = OpenScreen(12))
            {
                // Transaction 12 maps to the account voucher alias, which previews in the journal
                // layout with the receipt's lines.
                Assert.Equal("V_AC", Screen.TranAlias);
                string Text = Previewed(() => Dialogs.Field<Button>(Screen, "btnPreview").PerformClick());
                Assert.Contains("Receipt RC/1 04/15/2024 Asha Medical Stores", Text);
                Assert.Contains("Debtors Control 0 500 Against SI/1", Text);
            }
        }

        /// <summary>
        /// Each row gives the filters and format a transaction shows: 2 shows vendor and account
        /// with Purchase Invoice, 3 shows only customer, 5 only account with Receipt, and 8 shows
        /// none and no format.
        /// </summary>
        [Theory]
        [InlineData(2L, true, false, true, "Purchase Invoice")]
        [InlineData(3L, false, true, false, "")]
        [InlineData(5L, false, false, true, "Receipt")]
        [InlineData(8L, false, false, false, "")]
        public void TransactionChoiceShowsItsFiltersAndFormat(long TranID, bool Vendor, bool Customer, bool Account, string Format)
        {
            using (FrmPrintInput Screen = OpenScreen(TranID))
            {
                Assert.Equal(Vendor, Dialogs.Field<Control>(Screen, "cboVendor").Visible);
                Assert.Equal(Customer, Dialogs.Field<Control>(Screen, "cboCustomer").Visible);
                Assert.Equal(Account, Dialogs.Field<Control>(Screen, "cboAccount").Visible);
                Assert.Equal(Format, Dialogs.Field<Control>(Screen, "cboPrintFormatFile").Text);
            }
        }

        [Fact]
        public void DotMatrixPrintSpoolsTheRangeSkipsADraftAndSendsTheBatch()
        {
            KeepingParameters("SINV", () =>
            {
                // Counts are read before printing so the check below needs no fixed starting
                // values.
                int[] Before = { PrintCount(1), PrintCount(2), PrintCount(3) };
                string Spool = General.gblstrExecutableDir + "\\Print.PRN";
                // Deleted first so that the text read below holds only this run's spool.
                File.Delete(Spool);
                using (FrmPrintInput Screen = OpenScreen(1))
                {
                    ChooseOptions(Screen, true, "0", "1");
                    Range(Screen, "1", "3");
                    string Said = Messages(() => Dialogs.Field<Button>(Screen, "btnOK").PerformClick());
                    // SI3 is a draft: it is reported and skipped, and the range boxes are cleared
                    // once the run ends.
                    Assert.Contains("This document is a draft and cannot be printed: SI3", Said);
                    Assert.Equal("", Dialogs.Field<TextBox>(Screen, "txtfrmNo").Text);
                    // The batch is sent after SI/2, the last printed document. No printer here: the
                    // send fails and the report falls back to its preview.
                    Report Report = Dialogs.Field<Report>(Screen, "objReport");
                    Assert.Same(Report.c1Report1, Report.c1PrintPreviewControl1.Document);
                }
                string Printed = File.ReadAllText(Spool);
                // Singleline lets .* cross lines, so the pattern fixes only the order: SI/1 with
                // its line and total, then SI/2 with its party and total.
                Assert.Matches(new Regex("TAX INVOICE SI/1 .*Paracetamol 500mg Tab 10 224.*800.*TAX INVOICE SI/2 .*City Pharma.*280", RegexOptions.Singleline), Printed);
                Assert.DoesNotContain("SI/3", Printed);
                // Each printed document goes up by one, and the draft keeps its count.
                Assert.Equal(new[] { Before[0] + 1, Before[1] + 1, Before[2] }, new[] { PrintCount(1), PrintCount(2), PrintCount(3) });
            });
        }

        [Fact]
        public void DotMatrixBatchEndsAfterTheLastCopyOfTheLastDocument()
        {
            // No printer here, so the send fails and the spool keeps the batch. The zero-tear feed
            // of one line goes after the job marked last.
            General.objSystemDef.UseZeroTearFacility = true;
            General.objSystemDef.NoOfLinesToMoveForward = 1;
            try
            {
                KeepingParameters("SINV", () =>
                {
                    using (FrmPrintInput Screen = OpenScreen(1))
                    {
                        // The new printer type must not print through the report left open.
                        PrintOnlyDrafts(Screen);
                        ChooseOptions(Screen, true, "0", "2");
                        Range(Screen, "1", "2");
                        // Two copies of documents 1 and 2 on dot matrix open no Report window, so
                        // Previewed returns "".
                        Assert.Equal("", Previewed(() => Dialogs.Field<Button>(Screen, "btnOK").PerformClick()));
                    }
                });
                // Four pages in order, SI/1 twice and then SI/2 twice, each ending in a form feed
                // and a line break, with nothing after the last; \z anchors the end of the file.
                Assert.Matches(new Regex("SI/1 [^\f]*\f\r\nTAX INVOICE SI/1 [^\f]*\f\r\nTAX INVOICE SI/2 [^\f]*\f\r\nTAX INVOICE SI/2 [^\f]*\f\r\n\\z"),
                    File.ReadAllText(General.gblstrExecutableDir + "\\Print.PRN"));
            }
            finally
            {
                // Restored even on failure, because objSystemDef is shared by every test.
                General.objSystemDef.UseZeroTearFacility = false;
                General.objSystemDef.NoOfLinesToMoveForward = 0;
            }
        }

        [Fact]
        public void LaserRangePreviewsEachDocumentItCannotPrint()
        {
            KeepingParameters("SINV", () =>
            {
                using (FrmPrintInput Screen = OpenScreen(1))
                {
                    ChooseOptions(Screen, false, "0", "1");
                    // A range of drafts only prints nothing, and the next range prints as in a fresh run.
                    Range(Screen, "3", "3");
                    Assert.Contains("draft", Messages(() => Dialogs.Field<Button>(Screen, "btnOK").PerformClick()));
                    Range(Screen, "1", "2");
                    string Text = "";
                    // The second range raises no message, and both documents are previewed in
                    // order, one window each.
                    Assert.Equal("", Messages(() => Text = Previewed(() => Dialogs.Field<Button>(Screen, "btnOK").PerformClick())));
                    Assert.Matches(new Regex("TAX INVOICE SI/1 .*TAX INVOICE SI/2 ", RegexOptions.Singleline), Text);
                    // After the last document the report is closed, so the next print builds it anew.
                    Assert.True(Dialogs.Field<Report>(Screen, "objReport").IsDisposed);
                }
            });
        }

        [Fact]
        public void FormatChosenAfterAPrintIsTheOnePrintedNext()
        {
            // A second format of the sales invoice, headed BILL OF SUPPLY.
            DataTable Formats = ((DataSet)typeof(wsGeneralService).Assembly.GetType("wsTrekkerWinServices.Store")
                .GetProperty("Data", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null)).Tables["tblFormat_Mas"];
            // ItemArray copies the Sales Invoice row's values, so the new row differs only in the
            // three fields set next.
            DataRow Copy = Formats.Rows.Add(Formats.Select("FormatName = 'Sales Invoice'")[0].ItemArray);
            Copy["PKFormatID"] = 99;
            Copy["FormatName"] = "Sales Invoice Copy";
            // Renaming inside the layout text keeps its report name in step with the new format
            // name, since layouts are found by a WIN or DOS prefix plus the format name; the
            // heading is changed so the output shows which layout printed.
            Copy["Format"] = Copy["Format"].ToString().Replace("Sales Invoice", "Sales Invoice Copy").Replace("TAX INVOICE", "BILL OF SUPPLY");
            try
            {
                KeepingParameters("SINV", () =>
                {
                    using (FrmPrintInput Screen = OpenScreen(1))
                    {
                        // The report of the first format is left open.
                        PrintOnlyDrafts(Screen);
                        Dialogs.Field<Control>(Screen, "cboPrintFormatFile").Text = "Sales Invoice Copy";
                        Range(Screen, "1", "1");
                        Assert.Contains("BILL OF SUPPLY SI/1 ", Previewed(() => Dialogs.Field<Button>(Screen, "btnOK").PerformClick()));
                    }
                });
            }
            finally
            {
                // Removed in finally because Store.Data is shared by every test.
                Formats.Rows.Remove(Copy);
            }
        }

        [Fact]
        public void PrintOptionsComeBackNextTime()
        {
            KeepingParameters("PINV", () =>
            {
                using (FrmPrintInput Screen = OpenScreen(2))
                {
                    ChooseOptions(Screen, true, "40", "2");
                    Assert.Equal("2", Dialogs.Field<TextBox>(Screen, "txtCopyNo").Text);
                    // Range 90 holds no document, so Preview only warns; the options chosen before
                    // it are what the second screen must load.
                    Range(Screen, "90", "90");
                    Assert.Contains("No documents found in the given range.", Messages(() => Dialogs.Field<Button>(Screen, "btnPreview").PerformClick()));
                }
                using (FrmPrintInput Screen = OpenScreen(2))
                {
                    // IsDotMatrix and PageLength are private fields, read as the reopened screen
                    // set them from the saved PINV parameters.
                    Assert.True(Dialogs.Field<bool>(Screen, "IsDotMatrix"));
                    Assert.Equal(40, Dialogs.Field<short>(Screen, "PageLength"));
                    Assert.Equal("2", Dialogs.Field<TextBox>(Screen, "txtCopyNo").Text);
                }
            });
        }

        [Fact]
        public void PrintOptionCancelKeepsTheSavedSettings()
        {
            using (FrmPrintInput Screen = OpenScreen(1))
            {
                Dialogs.Answering<frmPrintoptions>(() => Dialogs.Field<Button>(Screen, "btnPrintOption").PerformClick(), Options => Dialogs.Click(Options, "Cancel"));
                // After Cancel the page length stays at 66 instead of taking a value from the
                // dialog.
                Assert.Equal(66, Dialogs.Field<short>(Screen, "PageLength"));
            }
        }

        [Fact]
        public void PrintOptionShowsTheTransactionsPrinterType()
        {
            using (FrmPrintInput Screen = OpenScreen(1))
            {
                ChooseOptions(Screen, true, "40", "1");
                bool Shown = false;
                Dialogs.Answering<frmPrintoptions>(() => Dialogs.Field<Button>(Screen, "btnPrintOption").PerformClick(), Options =>
                {
                    // Read when the dialog opens again: it must show the dot-matrix choice made
                    // just before.
                    Shown = Dialogs.Field<RadioButton>(Options, "rbDotMatrix").Checked;
                    Dialogs.Click(Options, "OK");
                });
                Assert.True(Shown);
                Assert.True(Dialogs.Field<bool>(Screen, "IsDotMatrix"));
            }
        }

        [Fact]
        public void AnotherTransactionStartsFromTheDefaultSettings()
        {
            KeepingParameters("RCPT", () =>
            {
                using (FrmPrintInput Screen = OpenScreen(1))
                {
                    ChooseOptions(Screen, true, "40", "2");
                    // Switching to transaction 5 must drop the dot-matrix, 40-line, two-copy
                    // options chosen for transaction 1, so the Receipt previews as from a fresh
                    // start.
                    Dialogs.Field<BrironexControls.BrironexComboBox>(Screen, "cboTransaction").SelectedValue = 5L;
                    string Text = "";
                    // Messages wraps the preview so that any message box shown on the way is
                    // answered.
                    Messages(() => Text = Previewed(() => Dialogs.Field<Button>(Screen, "btnPreview").PerformClick()));
                    Assert.Contains("Receipt RC/1", Text);
                }
            });
        }

        #endregion

        #region Print options in report mode

        [Fact]
        public void ReportOptionsLoadSavedValuesAndSaveTheChosenOnes()
        {
            // Written first so the dialog has known values to load.
            new wsGeneralService().wsSetRptParameter(new[] { "OnColumn", "LeftMargin", "PrintCompress" }, new object[] { "132", "3", "True" }, "Stock Options", true);
            frmPrintoptions Options = new frmPrintoptions(true, "Stock Options", true, false);
            string Loaded = "";
            // ShowOption opens the dialog; the handler reads the loaded columns and left margin,
            // then changes the right margin and group-wise printing before OK.
            Dialogs.Answering<frmPrintoptions>(() => Options.ShowOption(), Shown =>
            {
                Loaded = Dialogs.Field<TextBox>(Shown, "txtNoOfCols").Text + "," + Dialogs.Field<TextBox>(Shown, "txtLeftMargin").Text;
                Dialogs.Field<TextBox>(Shown, "txtRightMargin").Text = "7";
                Dialogs.Field<CheckBox>(Shown, "chkPrintGroupWise").Checked = true;
                Dialogs.Click(Shown, "OK");
            });
            Options.Dispose();
            Assert.Equal("132,3", Loaded);
            // The object's properties carry loaded and changed values alike: PrintCompress comes
            // from the saved parameters, RightMargin and IsPrintGroupWs from the dialog.
            Assert.Equal(new object[] { 132, 3, 7, true, true }, new object[] { Options.NoOfCols, Options.LeftMargin, Options.RightMargin, Options.IsPrintGroupWs, Options.PrintCompress });
            DataTable Saved = new wsGeneralService().GetRptParameter("Stock Options").Tables[0];
            // OK also writes the changed values back under the report name, as strings.
            Assert.Equal("7", Saved.Select("ParameterName = 'RightMargin'")[0]["ParameterValue"]);
            Assert.Equal("True", Saved.Select("ParameterName = 'IsPrintGroupWs'")[0]["ParameterValue"]);
        }

        #endregion

        #region Report

        /// <summary>
        /// The layout is looked up by alias and format, with a WIN or DOS prefix for the printer
        /// type; an unknown format leaves the default report name c1Report1 and IsFormatExist
        /// false.
        /// </summary>
        [Theory]
        [InlineData("Sales Invoice", false, true, "WIN Sales Invoice")]
        [InlineData("Sales Invoice", true, true, "DOS Sales Invoice")]
        [InlineData("No Such Format", false, false, "c1Report1")]
        public void StoredLayoutOpensByAliasAndFormat(string Format, bool DotMatrix, bool Exists, string Loaded)
        {
            using (Report Report = new Report("SINV", Format, true, DotMatrix))
            {
                Assert.Equal(Exists, Report.IsFormatExist);
                Assert.Equal(Loaded, Report.c1Report1.ReportName);
            }
        }

        [Fact]
        public void TabularReportShowsHeaderCaptionsAndVisibleColumns()
        {
            // The report reads three tables by name: RptDtl for rows, RptHeader for the company
            // header, and Columns for each column's visibility, caption, field, width and
            // alignment.
            DataSet Data = new DataSet();
            DataTable Rows = Data.Tables.Add("RptDtl");
            Rows.Columns.Add("Prod");
            Rows.Columns.Add("Qty", typeof(decimal));
            Rows.Columns.Add("Batch");
            Rows.Rows.Add("Paracetamol", 10m, "B101");
            Rows.Rows.Add("Cough Syrup", 2m, "S9");
            // Copied, since a DataTable can belong to only one DataSet.
            DataTable Header = new wsGeneralService().wsGetReportsHeader().Tables[0].Copy();
            Header.TableName = "RptHeader";
            Data.Tables.Add(Header);
            DataTable Columns = Data.Tables.Add("Columns");
            foreach (string Name in new[] { "Visible", "Caption", "FieldName", "FieldWidth", "Alignment" })
                Columns.Columns.Add(Name);
            Columns.Rows.Add("true", "Product", "Prod", "3000", "Left");
            Columns.Rows.Add("true", "Quantity", "Qty", "1000", "Right");
            // Batch is marked invisible, so neither its caption nor its values appear.
            Columns.Rows.Add("false", "Batch", "Batch", "1000", "Left");

            Report Report = null;
            // The constructor opens the window itself; the handler closes it, and the Report
            // object is kept so its text can be read.
            Dialogs.Answering<Report>(() => Report = new Report("Stock List", Data, true, true), r => r.Close());
            using (Report)
            {
                string[] Lines = Shown(Report).Split(new[] { "\r\n" }, StringSplitOptions.None);
                Assert.Equal("Trekker Pharma Distributors 12 Market Road, Pune,Pune-411001 ph-020-5550101,9822000000 info@trekker.example Stock List", Lines[0].Trim());
                Assert.Equal(new[] { "Product Quantity", "Paracetamol 10", "Cough Syrup 2" }, Lines.Skip(1).Take(3).Select(l => l.Trim()));
            }
        }

        [Fact]
        public void CheckListShowsEachTableWithItsAmountTotal()
        {
            DataSet Data = new DataSet();
            DataTable Sales = Data.Tables.Add("Sales");
            Sales.Columns.Add("DocNo");
            Sales.Columns.Add("NetAmt", typeof(decimal));
            Sales.Columns.Add("Note");
            Sales.Rows.Add("SI/1", 800m, "x");
            Sales.Rows.Add("SI/2", 280m, "y");
            // Extended properties on each column drive the check list: Note is hidden, DocNo is
            // captioned Document, NetAmt Amount.
            foreach (DataColumn Column in Sales.Columns)
            {
                Column.ExtendedProperties["Visible"] = Column.ColumnName != "Note";
                Column.ExtendedProperties["Caption"] = Column.ColumnName == "DocNo" ? "Document" : "Amount";
                Column.ExtendedProperties["Width"] = 50;
            }
            Report Report = null;
            Dialogs.Answering<Report>(() => Report = new Report("Check List", Data, true, true), r => r.Close());
            using (Report)
            {
                string Text = Shown(Report);
                Assert.Contains("Trekker Pharma Distributors", Text);
                // The table name heads its block, then come the captions and rows, then the amount
                // total 800 + 280 = 1080 on its own line.
                Assert.Matches(new Regex(@"Sales\s*\r\nDocument Amount\r\nSI/1 800\r\nSI/2 280\r\n\s*1080\r\n"), Text);
            }
        }

        static Report LayoutReport(string Xml, bool DotMatrix, bool Thermal, DataTable Data)
        {
            // Naming the layout DOS T or WIN T to match alias TEST, format T and the printer type
            // lets it be found the way stored layouts are.
            Report Report = new Report("TEST", "T", "<Reports><Report Name=\"" + (DotMatrix || Thermal ? "DOS" : "WIN") + " T\">" + Xml + "</Report></Reports>", true, DotMatrix, 0, Thermal);
            // Data may be null when a test binds no rows.
            Report.c1Report1.DataSource.Recordset = Data;
            return Report;
        }

        static DataTable Items(int Count)
        {
            DataTable Data = new DataTable();
            Data.Columns.Add("No");
            Data.Columns.Add("Item");
            Data.Columns.Add("Hid");
            for (int i = 1; i <= Count; i++)
                Data.Rows.Add("X/1", "Item" + i, "__HIDDEN1" + (i * 10));
            return Data;
        }

        static string Field(string Text, bool Calculated = false)
        {
            // bool.ToString gives True or False, lowered here to true or false for the XML
            // attribute.
            return "<Field Name=\"f\" Text=\"" + Text + "\" Calculated=\"" + Calculated.ToString().ToLower() + "\"/>";
        }

        [Theory]
        [InlineData(false, 2)]
        [InlineData(true, 4)]
        public void RawTextPagesFixedLengthLayouts(bool TwoCopies, int Headers)
        {
            string Pad = Field(new string(' ', 16));
            // The _FIRSTLINE field sets up the page: 8 lines, with one line each for header, page
            // header, footer and page footer; the other underscore markers open and close
            // sections, bold text and fixed-length output.
            string Xml = "<Section Type=\"Header\">" + Field("_FIRSTLINE NoOfCopies=1,LineCount=8,PageHeaderLines=1,HeaderLines=1,PageFooterLines=1,FooterLines=1,TwoCopies=" + TwoCopies + "_FIRSTLINE_OFF_FIXEDLENGTH")
                + Field("_HEADER") + Field("_BOLDINVOICE_BOLD_OFF") + Field("No", true) + Pad + Field("_HEADER_OFF") + "</Section>"
                + "<Section Type=\"PageHeader\">" + Field("_PAGEHEADER") + Field("Continued _TOTHIDDEN1_08") + Pad + Field("_PAGEHEADER_OFF") + "</Section>"
                + "<Section Type=\"Detail\">" + Field("Item", true) + Field("A_SPACE(3)   B") + Field("Hid", true) + "</Section>"
                + "<Section Type=\"Footer\">" + Field("_FOOTER") + Field("End") + Pad + Field("_FOOTER_OFF") + "</Section>"
                + "<Section Type=\"PageFooter\">" + Field("_PAGEFOOTER") + Field("Page _PAGENO of _TOTALPAGES") + Pad + Field("_PAGEFOOTER_OFF") + "</Section>";
            // Six items on 8-line pages: page 1 ends after Item3 with its page footer, and the
            // header appears once for each page, or twice with TwoCopies, giving 2 or 4.
            using (Report Report = LayoutReport(Xml, true, false, Items(6)))
            {
                string Text = Report.PrintDosBased("", false, true, false);
                Assert.Equal(Headers, Regex.Matches(Text, "\x1bGINVOICE\x1bH X/1\r\n").Count);
                // The \nÊ\n separator occurs twice with TwoCopies and not at all without.
                Assert.Equal(TwoCopies ? 2 : 0, Regex.Matches(Text, "\nÊ\n").Count);
                Assert.Contains("Item3 A   B \nPage 1 of 2\r\n", Text);
                // The page header totals page 1's hidden values, 10 + 20 + 30 = 60, right-aligned
                // in 8 characters after Continued.
                Assert.Contains("Continued       60\r\nItem4 A   B \n", Text);
                Assert.Contains("Item6 A   B \r\n\r\nEnd\r\n", Text);
                // No marker text survives in the output.
                Assert.DoesNotContain("_", Text);
            }
        }

        [Fact]
        public void RawTextCarriesTheBannerAndTheThermalCut()
        {
            // The shared settings are saved so that finally can put them back.
            string Cut = General.objSystemDef.CutCommand;
            General.objSystemDef.CutCommand = "27+105+";
            PrintData.Prefix = "Draft";
            try
            {
                using (Report Report = LayoutReport("<Section Type=\"Detail\">" + Field("Item", true) + Field("_BLANKLINE") + "</Section>", false, true, Items(1)))
                {
                    string Text = Report.PrintDosBased("", false, true, false);
                    // The prefix prints as a banner line set 40 spaces in, ahead of the first row;
                    // thermal output ends in a form feed followed by the cut command's characters.
                    Assert.Equal(new string(' ', 40) + "Draft\r\nItem1 \r\n\x0C\x1bi", Text);
                }
            }
            finally
            {
                General.objSystemDef.CutCommand = Cut;
                PrintData.Prefix = "";
            }
        }

        [Fact]
        public void MailButtonAttachesTheReportInTheChosenType()
        {
            using (Report Report = LayoutReport("<Section Type=\"Detail\">" + Field("Item", true) + "</Section>", false, false, Items(1)))
            {
                string Attached = null;
                // The PDF item of the mail menu writes the attachment and opens frmMail with its
                // path.
                Dialogs.Answering<frmMail>(() => Dialogs.Field<ToolStripMenuItem>(Report, "TSMItemPdf").PerformClick(), Mail =>
                {
                    Attached = Dialogs.Field<TextBox>(Mail, "txtAttachment").Text;
                    Mail.Close();
                });
                Assert.EndsWith(".pdf", Attached);
                // (Item1) Tj is the PDF text-showing operator applied to the item, so the row
                // reached the file.
                Assert.Contains("(Item1) Tj", File.ReadAllText(Attached));
            }
        }

        [Fact]
        public void ParameterDialogFillsTheReportParameters()
        {
            // Two parameters are declared, and the dialog must show only the controls they need:
            // the product filter and the from date, not the customer filter or the to date.
            string Xml = "<Parameter Name=\"FromDate\"/><Parameter Name=\"ProductFilter\"/><Section Type=\"Header\">" + Field("From") + Field("FromDate", true) + "</Section>";
            using (Report Report = LayoutReport(Xml, false, false, null))
            {
                // IsShowDialog makes rendering ask for the parameters first, so Shown opens
                // frmUserDefinedRptPrm.
                Report.IsShowDialog = true;
                string Asked = null;
                string Text = null;
                Dialogs.Answering<Trekker07.Reports.frmUserDefinedRptPrm>(() => Text = Shown(Report), Dialog =>
                {
                    Asked = Dialog.btnProdFilter.Visible + "," + Dialog.btnCustomerFilter.Visible + "," + Dialog.dtpFromDate.Visible + "," + Dialog.dtpToDate.Visible;
                    Dialog.dtpFromDate.Value = new DateTime(2024, 4, 1);
                    Dialogs.Click(Dialog, "OK");
                });
                Assert.Equal("True,False,True,False", Asked);
                // The chosen date renders in the current culture's short date form.
                Assert.Equal("From " + new DateTime(2024, 4, 1).ToShortDateString() + "\r\n", Text);
            }
        }

        #endregion

        #region PrintData

        [Fact]
        public void PrintWithoutTransactionBindsGridDataUnderTheCompanyHeader()
        {
            // The string closes the test report early and opens T Company and T Lines, leaving
            // LayoutReport's wrapper to close the last; __Hdr takes the company subreport and
            // __GridData0 the grid's first table.
            string Xml = "<Section Type=\"Header\"><Field Name=\"__Hdr\" Subreport=\"T Company\"/>" + Field("STOCK") + "</Section>"
                + "<Section Type=\"Detail\"><Field Name=\"__GridData0\" Subreport=\"T Lines\"/></Section></Report>"
                + "<Report Name=\"T Company\"><Section Type=\"Detail\">" + Field("CompanyName", true) + "</Section></Report>"
                + "<Report Name=\"T Lines\"><Section Type=\"Detail\">" + Field("Prod", true) + Field("Qty", true) + "</Section>";
            DataSet Grid = new DataSet();
            DataTable Lines = Grid.Tables.Add("Lines");
            Lines.Columns.Add("Prod");
            Lines.Columns.Add("Qty", typeof(decimal));
            Lines.Rows.Add("Paracetamol", 10m);
            Lines.Rows.Add("Cough Syrup", 2m);
            Report Report = LayoutReport(Xml, false, false, null);
            bool Done = false;
            // Done records Print's result, set inside the work that Previewed runs.
            string Text = Previewed(() => Done = PrintData.Print(Report, true, "STK", 1, 0, false, null, "", null, Grid));
            Assert.True(Done);
            // The order is the STOCK header text, the company name, then one line for each grid
            // row.
            Assert.Equal("STOCK\r\nTrekker Pharma Distributors\r\nParacetamol 10\r\nCough Syrup 2\r\n", Text);
        }

        [Fact]
        public void PrintHeaderIsTheBranchOverTheTitle()
        {
            // Without the flag the header is empty; with it, it holds branch, company, address,
            // phone, code and tax lines, then a blank line, the title and a trailing blank.
            Assert.Equal("", PrintData.HeaderSetting("Stock", false));
            Assert.Equal(new[] { "Head Office", "Consignee Agent For Trekker Pharma Distributors", "12 Market Road, Pune", "(O) 020-5550101 , (R) 9822000000",
                "411001", "Tin No. DL-20B-PUN-0001 GSTIN 27ABCDE1234F1Z5", "", "Stock", "" }, PrintData.HeaderSetting("Stock", true).Split(new[] { "\r\n" }, StringSplitOptions.None));
        }

        #endregion
    }
}
