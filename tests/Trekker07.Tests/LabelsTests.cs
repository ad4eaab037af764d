/*
 * Exercises the barcode label form, FrmPrintBarcode, through its real dialogs. Tests either build
 * its input from sales invoices loaded through the transaction service (Sold) or open it in direct
 * mode with "D". They then press its buttons and answer each nested modal form through
 * Dialogs.Answering, whose callback must close that form. Results are read in three ways: by
 * exporting a previewed Report to text and counting matches, by reading the label print log from
 * TrekkerData.xml, or by reading BarFormat.PRN. The data file is deleted only once per run, so log
 * checks count only the rows a test adds.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BaseForms;
using BrironexDataControls.DataSets;
using SystemClass;
using Trekker07.Inventory;
using Trekker07.Utilities;
using Xunit;
using static Trekker07.Tests.Dialogs;

namespace Trekker07.Tests
{
    /// <summary>
    /// Barcode labels: FrmPrintBarcode as Print Transaction's Print Barcode opens it and in its
    /// direct mode, printing through the report, previewing, the dot-matrix file and the
    /// unique-ID picker.
    /// </summary>
    public class LabelsTests
    {
        public LabelsTests()
        {
            // Globals is empty; touching Setup runs its static constructor once per run, which
            // loads the program's globals before any form is built.
            Setup.Globals();
        }

        /// <summary>The rows of the label print log in the data file.</summary>
        static DataRow[] PrintLog()
        {
            // The program's data file sits beside the test assembly, the same file Setup deletes
            // at the start of the run.
            string File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TrekkerData.xml");
            DataSet Data = new DataSet();
            // Before the program first saves, the file is missing, the DataSet stays empty and the
            // method returns an empty array rather than failing.
            if (System.IO.File.Exists(File))
                Data.ReadXml(File, XmlReadMode.ReadSchema);
            return Data.Tables.Contains("tblPrintBarcodeLog") ? Data.Tables["tblPrintBarcodeLog"].Select() : new DataRow[0];
        }

        /// <summary>The lines and unique IDs of sales invoices, as Print Transaction hands them to Print Barcode.</summary>
        static dsPurchase Sold(params long[] IDs)
        {
            dsPurchase Lines = new dsPurchase();
            // Each invoice is loaded by its own wsTran, and its rows are appended, so lines of
            // several invoices merge into one Detail table and one ProdUniqueMas table.
            foreach (long ID in IDs)
            {
                wsTrekkerWinServices.wsTran Tran = new wsTrekkerWinServices.wsTran("SINV");
                Tran.wsGetData(1, ID);
                // AddNewRowByItemArray copies each row's values, because a DataRow cannot belong
                // to two tables.
                foreach (drDetail Line in Tran.dsInvoice.Detail)
                    Lines.Detail.AddNewRowByItemArray(Line);
                foreach (drProdUnique Unit in Tran.dsInvoice.ProdUniqueMas)
                    Lines.ProdUniqueMas.AddNewRowByItemArray(Unit);
            }
            return Lines;
        }

        /// <summary>Print Barcode of the lines, with the unique-ID picker answered by Pick.</summary>
        static void Picking(dsPurchase Lines, Action<frmMultiSelectionBase> Pick)
        {
            using (FrmPrintBarcode Form = new FrmPrintBarcode(Lines.Tables["Detail"], Lines.Tables["ProdUniqueMas"], false))
            {
                // The outer answer opens the unique-ID picker and waits while Pick answers it;
                // Pick must close the picker, otherwise Press never returns and B.Close is never
                // reached.
                Dialogs.Answering<FrmPrintBarcode>(() => Form.ShowDialog(), B =>
                {
                    Dialogs.Answering<frmMultiSelectionBase>(() => Press(B, "btnUniqueIDList"), Pick);
                    B.Close();
                });
            }
        }

        [Fact]
        public void PrintTransactionThatCannotPrintShowsThePreview()
        {
            string Shown = null;
            using (FrmPrintInput Input = new FrmPrintInput())
            {
                // Transaction 1, numbers 1 to 1, is sales invoice SI/1; pressing OK opens a
                // Report, which the answer renders to text and closes.
                Dialogs.Answering<FrmPrintInput>(() => Input.ShowDialog(), P =>
                {
                    Dialogs.Field<BrironexControls.BrironexComboBox>(P, "cboTransaction").SelectedValue = 1L;
                    Dialogs.Field<TextBox>(P, "txtfrmNo").Text = "1";
                    Dialogs.Field<TextBox>(P, "txttoNo").Text = "1";
                    Dialogs.Answering<Report>(() => Press(P, "btnOK"), R =>
                    {
                        // CreateAttachment writes the report out as a text file and returns its
                        // path, so the preview's text can be searched like printed output.
                        Shown = File.ReadAllText(R.CreateAttachment("TXT", ""));
                        R.Close();
                    });
                    P.Close();
                });
            }

            Assert.Contains("Paracetamol 500mg Tab", Shown);
        }

        [Fact]
        public void EveryLotGetsItsLabelsWhenAnotherProductHasUniqueIDs()
        {
            // SI/1: Paracetamol lot B101 (10) and a thermometer with its unique ID; SI/3: lot B102 (3).
            dsPurchase Lines = Sold(1, 3);
            string Shown = null;
            using (FrmPrintBarcode Form = new FrmPrintBarcode(Lines.Tables["Detail"], Lines.Tables["ProdUniqueMas"], false))
            {
                Dialogs.Answering<FrmPrintBarcode>(() => Form.ShowDialog(), B =>
                {
                    // Three labels to a row with Print for Pack ticked gives one label for each
                    // pack sold, so label counts equal the quantities.
                    Dialogs.Field<TextBox>(B, "txtNoOfLable").Text = "3";
                    Dialogs.Field<CheckBox>(B, "chkPrintForPack").Checked = true;
                    Dialogs.Answering<Report>(() => Press(B, "btnPreview"), R =>
                    {
                        Shown = File.ReadAllText(R.CreateAttachment("TXT", ""));
                        R.Close();
                    });
                    B.Close();
                });
            }

            // The 10 strips of lot B101 and the 3 of lot B102 must each get all their labels, even
            // though the thermometer on SI/1 carries a unique ID.
            Assert.Equal(10, Regex.Matches(Shown, "Paracetamol 500mg Tab B101").Count);
            Assert.Equal(3, Regex.Matches(Shown, "Paracetamol 500mg Tab B102").Count);
        }

        [Fact]
        public void UniqueIDPickerShowsTheSerialAndModel()
        {
            string Shown = null;
            // SI/1 holds one thermometer unit, so the picker's first grid row is that unit.
            Picking(Sold(1), L =>
            {
                BrironexControls.BrironexTrueDbGridNew Grid = Dialogs.Field<BrironexControls.BrironexTrueDbGridNew>(L, "dgBaseList");
                // Both prompt columns are joined with "|" so that one assertion checks the serial
                // and the model together.
                Shown = Grid.Columns["PromptVal1"].CellText(0) + "|" + Grid.Columns["PromptVal2"].CellText(0);
                Dialogs.Click(L, "OK");
            });

            Assert.Equal("TH00000001|DT-100", Shown);
        }

        [Fact]
        public void PrintBarcodeOfPrintTransactionLogsTheLabelsAndKeepsTheSettings()
        {
            // The log already holds rows from earlier tests in this run; only rows added after
            // this count are compared.
            int Before = PrintLog().Length;
            string Refused = null, Restored = null;
            using (FrmPrintInput Input = new FrmPrintInput())
            {
                Dialogs.Answering<FrmPrintInput>(() => Input.ShowDialog(), P =>
                {
                    Dialogs.Field<BrironexControls.BrironexComboBox>(P, "cboTransaction").SelectedValue = 1L;
                    Dialogs.Field<TextBox>(P, "txtfrmNo").Text = "1";
                    Dialogs.Field<TextBox>(P, "txttoNo").Text = "1";
                    Dialogs.Answering<FrmPrintBarcode>(() => Press(P, "btnPrintBarcode"), B =>
                    {
                        Dialogs.Field<TextBox>(B, "txtNoOfLable").Text = "3";
                        // Print opens a Report, which is just closed; the log rows come from that
                        // print.
                        Dialogs.Answering<Report>(() => Press(B, "btnPrint"), R => R.Close());
                        // Print Barcode is not in dot-matrix mode here, because the dot-matrix
                        // test resets UseDotMatrix to False, so Save to File must be refused with
                        // a message.
                        Refused = Messages(() => Press(B, "btnSaveToFile"));
                        B.Close();
                    });
                    P.Close();
                });
            }
            // A fresh form in direct mode must reload the label count of 3 that the previous print
            // left.
            using (FrmPrintBarcode Again = new FrmPrintBarcode("D"))
            {
                Dialogs.Answering<FrmPrintBarcode>(() => Again.ShowDialog(), B =>
                {
                    Restored = Dialogs.Field<TextBox>(B, "txtNoOfLable").Text;
                    B.Close();
                });
            }

            // Sales invoice SI/1: 10 strips of Paracetamol and 1 thermometer, one log row each.
            Assert.Equal(new[] { "Paracetamol 500mg Tab:10", "Digital Thermometer:1" },
                PrintLog().Skip(Before).Select(r => r["NameToDisplay"] + ":" + Convert.ToDecimal(r["TotQty"])));
            // The refusal is checked as part of the collected texts, since Messages joins each
            // box's labels and boxes.
            Assert.Contains("Saving to a file needs a dot-matrix printer.", Refused);
            Assert.Equal("3", Restored);
        }

        [Fact]
        public void DirectLabelsPreviewOnlyTheUniqueIDsLeftPicked()
        {
            string Shown = null, Dropped = null;
            string[] Kept = null;
            using (FrmPrintBarcode Form = new FrmPrintBarcode("D"))
            {
                Dialogs.Answering<FrmPrintBarcode>(() => Form.ShowDialog(), B =>
                {
                    // The product filter opens from btnProduct; only the Devices category is
                    // ticked, which leaves the thermometer units.
                    Dialogs.Answering<frmFilterProduct>(() => Press(B, "btnProduct"), F =>
                    {
                        TreeView Tree = Dialogs.Field<TreeView>(F, "tvParty");
                        TreeNode Node = Tree.Nodes["ndCategory"];
                        // OnNodeMouseClick is protected, so it is invoked by reflection to raise
                        // NodeMouseClick as a left click on the category node would; the form
                        // reacts to that event to list the child categories.
                        typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Tree, new object[] { new TreeNodeMouseClickEventArgs(Node, MouseButtons.Left, 1, 0, 0) });
                        foreach (TreeNode Child in Node.Nodes)
                            Child.Checked = Child.Text == "Devices";
                        Press(F, "btnLeftOK");
                    });
                    Dialogs.Answering<frmMultiSelectionBase>(() => Press(B, "btnUniqueIDList"), L =>
                    {
                        DataRow[] Units = Dialogs.Field<DataSet>(L, "dsgrid").Tables[0].Select();
                        foreach (DataRow Unit in Units)
                            Unit["CheckIt"] = Unit != Units[1];
                        Dropped = Units[1]["UniqueID"].ToString();
                        Kept = Units.Where(u => u != Units[1]).Select(u => u["UniqueID"].ToString()).ToArray();
                        Dialogs.Click(L, "OK");
                    });
                    Dialogs.Answering<Report>(() => Press(B, "btnPreview"), R =>
                    {
                        Shown = File.ReadAllText(R.CreateAttachment("TXT", ""));
                        R.Close();
                    });
                    B.Close();
                });
            }

            // Each label: name, batch, MRP, unique ID and the company of the report header.
            foreach (string ID in Kept)
                Assert.Contains("Digital Thermometer T1 599 " + ID + " Trekker Pharma Distributors", Shown);
            // The unticked unit's ID must not reach the preview at all.
            Assert.DoesNotContain(Dropped, Shown);
        }

        [Fact]
        public void DotMatrixSaveToFileWritesTheLabelsToBarFormatPrn()
        {
            // The lines of sales invoice SI/2 (no unique IDs).
            dsPurchase Lines = Sold(2);
            // The old file is deleted first, so the assertions read only what this run writes.
            string Prn = General.gblstrExecutableDir + "\\BarFormat.PRN", NoneShown = null;
            File.Delete(Prn);
            try
            {
                using (FrmPrintBarcode Form = new FrmPrintBarcode(Lines.Tables["Detail"], Lines.Tables["ProdUniqueMas"], false))
                {
                    Dialogs.Answering<FrmPrintBarcode>(() => Form.ShowDialog(), B =>
                    {
                        // Print Options sets Print Barcode to dot-matrix mode, which is what lets
                        // Save to File write the PRN file.
                        Dialogs.Answering<frmPrintoptions>(() => Press(B, "btnPrintOption"), O =>
                        {
                            Dialogs.Field<RadioButton>(O, "rbDotMatrix").Checked = true;
                            Press(O, "btnOk");
                        });
                        Dialogs.Field<TextBox>(B, "txtNoOfLable").Text = "3";
                        Dialogs.Field<CheckBox>(B, "chkPrintForPack").Checked = true;
                        Press(B, "btnSaveToFile");
                        // SI/2 has no unique IDs, so the picker answers with a message instead of
                        // a list.
                        NoneShown = Messages(() => Press(B, "btnUniqueIDList"));
                        B.Close();
                    });
                }
            }
            finally
            {
                // Runs even if the test fails, so later tests do not inherit dot-matrix mode; the
                // Print Transaction test expects Save to File to be refused.
                new wsTrekkerWinServices.wsGeneralService().wsSetRptParameter(new[] { "UseDotMatrix" }, new object[] { "False" }, "Print Barcode", false);
            }

            // One label a pack, 3 a row: 5 strips of Amoxicillin and 2 bottles of syrup.
            string[] Labels = File.ReadAllLines(Prn).Select(l => l.Trim()).Where(l => l != "").ToArray();
            // Seven labels, 5 strips and 2 bottles, at 3 to a row give non-empty rows of 3, 3 and
            // 1 labels.
            Assert.Equal(new[] { 3, 3, 1 }, Labels.Select(l => Regex.Matches(l, "Amoxicillin 250mg Cap A55 40|Cough Syrup 100ml S9 75").Count));
            // Across all rows, Amoxicillin alone must appear exactly 5 times, once for each strip.
            Assert.Equal(5, Regex.Matches(string.Join("\n", Labels), "Amoxicillin 250mg Cap A55 40").Count);
            Assert.Contains("No unique IDs are available.", NoneShown);
        }
    }
}
