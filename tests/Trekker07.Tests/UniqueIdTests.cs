/*
 * Exercises the unique-ID dialog frmUniqueMaster and the ucUniqueID panel against transactions
 * that wsTran loads from the seeded data, driving them as a user would. The helpers build an Excel
 * workbook for import, press keys or type into grid rows through non-public Control methods, and
 * read the UniqueID strings back from the tables. Each test loads its own copy of a document,
 * opens the dialog through Dialogs.Answering, acts inside the callback, and then checks the
 * document's ProdUniqueMas rows. The panel tests save through wsTran, so the inward test deletes
 * its new units again at the end.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseForms;
using BaseForms.UserControls;
using BrironexControls;
using BrironexDataControls.DataSets;
using Trekker07.Inventory;
using wsTrekkerWinServices;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;
using static Trekker07.Tests.Dialogs;

namespace Trekker07.Tests
{
    /// <summary>
    /// Unique IDs of the units of a line: the frmUniqueMaster dialog (entry, picking, query
    /// views) and the ucUniqueID panel that loads and saves them through wsTran. The seed's
    /// purchase PI/1 brought in the thermometers TH00000001-4 (prompts Serial, width 10, and
    /// Model, width 6) on its line 1; sales invoice SI/1 sold TH00000001 on its line 2.
    /// </summary>
    public class UniqueIdTests
    {
        public UniqueIdTests()
        {
            // xUnit builds a new instance for each test, so the globals are set up again before
            // every test.
            Setup.Globals();
        }

        /// <summary>
        /// Loads a fresh copy of saved transaction ID in series FKSeriesID with a new wsTran and
        /// returns its dataset, so no test sees another test's edits in memory.
        /// </summary>
        static dsPurchase Document(string Alias, long FKSeriesID, long ID)
        {
            wsTran Tran = new wsTran(Alias);
            Tran.wsGetData(FKSeriesID, ID);
            return Tran.dsInvoice;
        }

        /// <summary>A workbook whose first sheet holds the given rows (Serial, Model).</summary>
        static string Workbook(params string[] Cells)
        {
            // The random name keeps workbooks from different tests or runs from overwriting each
            // other.
            string File = Path.Combine(Setup.Files, "units-" + Guid.NewGuid().ToString("N") + ".xls");
            Excel.Application App = new Excel.Application();
            Excel.Workbook Book = App.Workbooks.Add();
            Excel.Worksheet Sheet = (Excel.Worksheet)Book.Worksheets[1];
            for (int i = 0; i < Cells.Length; i++)
                Sheet.Cells[i / 2 + 1, i % 2 + 1] = Cells[i];
            Book.SaveAs(File);
            // The book is closed without saving again, and Quit ends the Excel instance this
            // helper started.
            Book.Close(false);
            App.Quit();
            return File;
        }

        /// <summary>The user selects grid row Row by its record selector and presses a key.</summary>
        static void Key(BrironexTrueDbGridNew Grid, int Row, Keys Key)
        {
            // Both the grid's current row and the DataGridView selection are set, because a
            // record-selector pick makes both of them point at the row.
            Grid.Row = Row;
            ((DataGridView)Grid).ClearSelection();
            ((DataGridView)Grid).Rows[Row].Selected = true;
            // Delete is raised through OnKeyDown and every other key through OnKeyUp; both are
            // protected, so reflection calls them.
            typeof(Control).GetMethod(Key == Keys.Delete ? "OnKeyDown" : "OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grid, new object[] { new KeyEventArgs(Key) });
        }

        /// <summary>The user types Text into Column of the grid's add-new row and presses Enter.</summary>
        static void TypeNew(BrironexTrueDbGridNew Grid, string Column, string Text)
        {
            DataGridView View = Grid;
            // The grid column's display index is looked up by name, and the cell is taken on the
            // add-new row.
            View.CurrentCell = View.Rows[View.NewRowIndex].Cells[Grid.Splits[0].DisplayColumns.IndexOf(Grid.Splits[0].DisplayColumns[Column])];
            View.BeginEdit(true);
            View.EditingControl.Text = Text;
            // Enter goes through the editing control's ProcessDialogKey, which commits the edit
            // the way a keystroke would.
            typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(View.EditingControl, new object[] { Keys.Enter });
        }

        /// <summary>The row (of the table, and of the grid bound to it) of a thermometer's unit.</summary>
        static int RowOf(DataTable Units, string Serial)
        {
            // Matches on the "Serial:" prefix, so the Model part is ignored; the table index is
            // also the grid row, and [0] throws when no unit matches.
            return Units.Rows.IndexOf(Units.Select("UniqueID LIKE 'Serial:" + Serial + "*'")[0]);
        }

        static string[] IDs(DataTable Units, string Filter = "")
        {
            // An empty filter selects every row, and the IDs come back in table order.
            return Units.Select(Filter).Select(r => r["UniqueID"].ToString()).ToArray();
        }

        [Fact]
        public void EntryAddsGeneratedAndImportedIDsOnDone()
        {
            // Every dialog test here loads the same seeded purchase.
            dsPurchase Purchase = Document("PINV", 2, 4);
            string[] Before = IDs(Purchase.ProdUniqueMas);
            string Book = Workbook("TH00000021", "DT-200", "TH000000222", "DT-2000"), Shown = null, Warned = null;
            using (frmUniqueMaster Form = new frmUniqueMaster())
            {
                Dialogs.Answering<frmUniqueMaster>(() => Form.ReadUniqueMaster("Digital Thermometer", 3, "4", "Main Store", 1, 5, 1, Purchase, false, Purchase.ProdUniqueMas, Purchase.Detail, null), U =>
                {
                    BrironexTrueDbGridNew Grid = Dialogs.Field<BrironexTrueDbGridNew>(U, "dgUniqueID");
                    // TH00000002 is read from the prompt columns to show that the dialog splits
                    // each stored UniqueID into Serial and Model.
                    int Row = RowOf(Purchase.ProdUniqueMas, "TH00000002");
                    Shown = Grid.Columns["PromptVal1"].CellText(Row) + "|" + Grid.Columns["PromptVal2"].CellText(Row);
                    // Auto-generate continues the seeded serials, so the one ID it adds here is
                    // TH00000005 with a blank Model.
                    Press(U, "btnAutoGenerate");
                    // The file dialog is answered with the workbook, and Messages collects the
                    // text of any message boxes shown during the import.
                    Warned = Messages(() => Dialogs.ChoosingFile(() => Press(U, "btnImport"), Book));
                    Press(U, "btnDone");
                });
            }
            // The workbook is deleted only after the dialog has closed.
            File.Delete(Book);

            // The stored pair is shown split into its two prompts.
            Assert.Equal("TH00000002|DT-100", Shown);
            // "TH000000222" has 11 characters against a Serial width of 10, so it is stored as
            // "TH00000022" and warned about; a blank Model is padded to its width of 6.
            Assert.Equal(new[] { "Serial:TH00000005;Model:      ", "Serial:TH00000021;Model:DT-200", "Serial:TH00000022;Model:DT-200" },
                IDs(Purchase.ProdUniqueMas).Except(Before));
            Assert.Contains("Serial:TH00000021;Model:DT-200", IDs(Purchase.ProdUniqueMas, "InTrnSrNo = 1"));
            Assert.Contains("longer than the column width", Warned);
        }

        [Fact]
        public void IDTypedIntoTheNewRowIsKeptOnItsLineAndEnterAddsNoEmptyRow()
        {
            // Only the add-new row is used here, with no auto-generate.
            dsPurchase Purchase = Document("PINV", 2, 4);
            using (frmUniqueMaster Form = new frmUniqueMaster())
            {
                Dialogs.Answering<frmUniqueMaster>(() => Form.ReadUniqueMaster("Digital Thermometer", 3, "4", "Main Store", 1, 5, 1, Purchase, false, Purchase.ProdUniqueMas, Purchase.Detail, null), U =>
                {
                    TypeNew(Dialogs.Field<BrironexTrueDbGridNew>(U, "dgUniqueID"), "PromptVal1", "TH00000009");
                    // An empty string means Done showed no message, so the Enter that committed
                    // the row left no empty row behind to be refused.
                    Assert.Equal("", Messages(() => Press(U, "btnDone")));
                });
            }

            Assert.Contains("Serial:TH00000009;Model:      ", IDs(Purchase.ProdUniqueMas, "InTrnSrNo = 1"));
        }

        [Theory]
        [InlineData("", "", "Enter the unique ID.")]
        [InlineData("TH00000005", "", "This unique ID is already entered.")]
        [InlineData("TH00000001", "DT-100", "This unique ID is already entered.")]
        public void DoneRefusesAnEmptyOrRepeatedID(string Typed, string Model, string Message)
        {
            dsPurchase Purchase = Document("PINV", 2, 4);
            int Count = Purchase.ProdUniqueMas.Rows.Count;
            string Refused = null;
            using (frmUniqueMaster Form = new frmUniqueMaster())
            {
                Dialogs.Answering<frmUniqueMaster>(() => Form.ReadUniqueMaster("Digital Thermometer", 3, "4", "Main Store", 1, 6, 1, Purchase, false, Purchase.ProdUniqueMas, Purchase.Detail, null), U =>
                {
                    BrironexTrueDbGridNew Grid = Dialogs.Field<BrironexTrueDbGridNew>(U, "dgUniqueID");
                    Press(U, "btnAutoGenerate");
                    // The values are written into the last grid row and committed with UpdateData,
                    // as a finished cell edit would be.
                    Grid.Row = Grid.RowCount - 1;
                    Grid.Columns["PromptVal1"].Value = Typed;
                    Grid.Columns["PromptVal2"].Value = Model;
                    Grid.UpdateData();
                    Refused = Messages(() => Press(U, "btnDone"));
                    // Exit leaves after the refusal, so nothing reaches the document and its row
                    // count stays the same.
                    Press(U, "btnExit");
                });
            }

            Assert.Contains(Message, Refused);
            Assert.Equal(Count, Purchase.ProdUniqueMas.Rows.Count);
        }

        [Fact]
        public void DeleteMarksTheUnitCtrlZUndoesItAndASoldUnitStays()
        {
            dsPurchase Purchase = Document("PINV", 2, 4);
            // Two is the grid and table row of TH00000002, and it stays valid because deleting
            // only marks a row.
            int Count = Purchase.ProdUniqueMas.Rows.Count, Two = RowOf(Purchase.ProdUniqueMas, "TH00000002");
            string Refused = null;
            string[] Marks = new string[3];
            using (frmUniqueMaster Form = new frmUniqueMaster())
            {
                Dialogs.Answering<frmUniqueMaster>(() => Form.ReadUniqueMaster("Digital Thermometer", 3, "4", "Main Store", 1, 4, 1, Purchase, false, Purchase.ProdUniqueMas, Purchase.Detail, null), U =>
                {
                    BrironexTrueDbGridNew Grid = Dialogs.Field<BrironexTrueDbGridNew>(U, "dgUniqueID");
                    DataTable Units = Dialogs.Field<DataTable>(U, "dtUnique");
                    Key(Grid, Two, Keys.Delete);
                    // The row count is unchanged while ModeForm becomes 2, so a deleted unit is
                    // marked and not removed.
                    Marks[0] = Units.Rows.Count + ":" + Units.Rows[Two]["ModeForm"];
                    Key(Grid, Two, Keys.Control | Keys.Z);
                    // Ctrl+Z sets the mark back to 0.
                    Marks[1] = Units.Rows[Two]["ModeForm"].ToString();
                    Key(Grid, RowOf(Units, "TH00000001"), Keys.Delete);
                    // TH00000001 was sold on SI/1, so Done refuses it, and its ModeForm reads 1
                    // instead of 2 afterwards.
                    Refused = Messages(() => Press(U, "btnDone"));
                    Marks[2] = Units.Rows[RowOf(Units, "TH00000001")]["ModeForm"].ToString();
                    Key(Grid, RowOf(Units, "TH00000003"), Keys.Delete);
                    // With only TH00000003 marked, Done is accepted.
                    Press(U, "btnDone");
                });
            }

            Assert.Equal(new[] { Count + ":2", "0", "1" }, Marks);
            Assert.Contains("This unique ID is sold and cannot be deleted.", Refused);
            // Only the unit that was deleted and then saved carries ModeForm 2 in the purchase,
            // and no row was removed.
            Assert.Equal(new[] { "Serial:TH00000003;Model:DT-100" }, IDs(Purchase.ProdUniqueMas, "ModeForm = 2"));
            Assert.Equal(Count, Purchase.ProdUniqueMas.Rows.Count);
        }

        [Fact]
        public void SalesPickKeepsTheLineUnitAndTicksTheOneFound()
        {
            dsPurchase Sale = Document("SINV", 1, 1);
            dsProdUnique Offered = new dsProdUnique();
            // Fills Offered with the units that the sale line can pick from.
            new wsTran("SINV").wsGetUniqueID(Offered, 1, 3, 4, 1, 1, 2, new DateTime(2024, 4, 5));
            // The units already sold on the sale's own line are kept, so they can be compared
            // after picking.
            string[] OnLine = IDs(Sale.ProdUniqueMas, "Sold = true");
            string Found = null;
            bool Done = false;
            using (frmUniqueMaster Form = new frmUniqueMaster())
            {
                Dialogs.Answering<frmUniqueMaster>(() => Done = Form.ReadFromSales("SINV", "Digital Thermometer", 3, 2, Offered, Sale, 2, Sale.ProdUniqueMas, Sale.Detail, false, null), U =>
                {
                    BrironexTrueDbGridNew Grid = Dialogs.Field<BrironexTrueDbGridNew>(U, "dgUniqueID");
                    Grid.Col = Grid.Splits[0].DisplayColumns.IndexOf(Grid.Splits[0].DisplayColumns["PromptVal1"]);
                    // The serial of the last unit that is not yet ticked is read from the grid.
                    Found = Grid.Columns["PromptVal1"].CellText(Enumerable.Range(0, Grid.RowCount).Last(i => Grid.Columns["Sold"].CellText(i) != "True"));
                    TextBox Select = Dialogs.Field<TextBox>(U, "txtSelect");
                    Select.Text = Found;
                    // Return in the search box finds the typed ID in the current column
                    // (PromptVal1) and ticks it.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Select, new object[] { new KeyEventArgs(Keys.Return) });
                    Press(U, "btnDone");
                });
            }

            Assert.True(Done);
            Assert.Contains("Serial:TH00000001;Model:DT-100", OnLine);
            // The ticked set afterwards is the line's earlier units plus the one found, so picking
            // keeps the units already on the line.
            Assert.Equal(OnLine.Concat(new[] { "Serial:" + Found + ";Model:DT-100" }).OrderBy(i => i), IDs(Offered.ProdUniqueMas, "Sold = true").OrderBy(i => i));
        }

        [Fact]
        public void ChallanOfInvoiceTicksTheUnitsLinkedToTheInvoiceLine()
        {
            dsPurchase Purchase = Document("PINV", 2, 4);
            dsProdUnique Units = new dsProdUnique();
            // Units gets its own copy of the rows; the link set next goes only into the invoice's
            // table, so any tick in Units has to come from the invoice data.
            Units.ProdUniqueMas.Merge(Purchase.ProdUniqueMas);
            // Line 1 of the challan went into line 3 of the invoice with TH00000002.
            Purchase.ProdUniqueMas.Rows[RowOf(Purchase.ProdUniqueMas, "TH00000002")]["RefInTrnSrNo"] = 3;
            bool Done = false;
            using (frmUniqueMaster Form = new frmUniqueMaster())
            {
                Dialogs.Answering<frmUniqueMaster>(() => Done = Form.ReadChallanFromInv("PINV", "Digital Thermometer", 3, 1, ref Units, Purchase, 1, 3, false, null), U => Press(U, "btnDone"));
            }

            Assert.True(Done);
            // Only the unit whose RefInTrnSrNo names the invoice line is ticked.
            Assert.Equal(new[] { "Serial:TH00000002;Model:DT-100" }, IDs(Units.ProdUniqueMas, "Sold = true"));
        }

        [Fact]
        public void QueryViewsShowTheProductsUnitsAndThoseSoldOnTheLine()
        {
            DataSet Units = new DataSet();
            // The query views get a copy of the rows, so they cannot change the loaded document.
            Units.Tables.Add(Document("PINV", 2, 4).ProdUniqueMas.Copy());
            int AllShown = 0;
            string LineShown = null;
            bool DoneOffered = true;
            using (frmUniqueMaster Form = new frmUniqueMaster())
            {
                Dialogs.Answering<frmUniqueMaster>(() => Form.ReadForProdQry("Digital Thermometer", 3, "T1", 4, ref Units, null), U =>
                {
                    BrironexTrueDbGridNew Grid = Dialogs.Field<BrironexTrueDbGridNew>(U, "dgUniqueID");
                    // Grid rows are counted by their visibility in the split, since the views
                    // filter by hiding rows.
                    AllShown = Enumerable.Range(0, Grid.RowCount).Count(i => Grid.Splits[0].Rows[i].Visible);
                    // The product query view is read-only, so Done is hidden.
                    DoneOffered = Dialogs.Field<Button>(U, "btnDone").Visible;
                    U.Close();
                });
            }
            using (frmUniqueMaster Form = new frmUniqueMaster())
            {
                DataSet Sold = new DataSet();
                // The customer query gets its own copy, so the first view cannot affect what it
                // shows.
                Sold.Tables.Add(Units.Tables[0].Copy());
                Dialogs.Answering<frmUniqueMaster>(() => Form.ReadForCustQry("Sales Invoice", "Digital Thermometer", 3, "T1", 1, ref Sold, 1, 2, null), U =>
                {
                    BrironexTrueDbGridNew Grid = Dialogs.Field<BrironexTrueDbGridNew>(U, "dgUniqueID");
                    // The visible UniqueIDs are joined in grid order so they can be compared with
                    // the filtered table rows.
                    LineShown = string.Join(",", Enumerable.Range(0, Grid.RowCount).Where(i => Grid.Splits[0].Rows[i].Visible).Select(i => Grid.Columns["UniqueID"].CellText(i)));
                    U.Close();
                });
            }

            Assert.Equal(4, AllShown);
            Assert.False(DoneOffered);
            // The units that went out on line 2 of sales invoice SI/1.
            Assert.Equal(string.Join(",", IDs(Units.Tables[0], "FKProdID = 3 AND OutTrnID = 1 AND OutTrnSrNo = 2 AND Sold = true")), LineShown);
            Assert.StartsWith("Serial:TH00000001", LineShown);
        }

        /// <summary>The panel of line Row of the document in Tran, as a transaction screen makes it.</summary>
        static ucUniqueID Panel(wsTran Tran, int Row, long nUID)
        {
            // The constructor is not public, so it is called through reflection with the document,
            // its detail table and the alias read from its transaction row.
            return (ucUniqueID)Activator.CreateInstance(typeof(ucUniqueID), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { Tran.dsInvoice, false, Row, Tran, Tran.dsInvoice.Detail, Tran.dsInvoice.Transaction[0]["TranAlias"].ToString(), nUID }, null);
        }

        [Fact]
        public void PanelOfAnInwardLineSavesTheImportedAndTypedIDsOfTheLine()
        {
            wsTran Tran = new wsTran("PINV");
            Tran.wsGetData(2, 4);
            string Book = Workbook("TH00000051", "DT-500", "TH00000052", "DT-500");
            using (Form Host = new Form())
            using (ucUniqueID Panel = UniqueIdTests.Panel(Tran, 0, 4))
            {
                Host.Controls.Add(Panel);
                // The panel is hosted in a shown form, as on a transaction screen, before its
                // buttons are pressed.
                Host.Show();
                Messages(() => Dialogs.ChoosingFile(() => Press(Panel, "btnImport"), Book));
                TypeNew(Dialogs.Field<BrironexTrueDbGridNew>(Panel, "dgUniqueID"), "PromptVal1", "TH00000041");
                // OnDone saves the line, and an empty string means it showed no message.
                Assert.Equal("", Messages(Panel.OnDone));
            }
            File.Delete(Book);
            try
            {
                // The transaction's own copy holds each ID of line 1 once, tied to the line as the
                // saved one is.
                string[] Imported = { "Serial:TH00000051;Model:DT-500", "Serial:TH00000052;Model:DT-500" };
                Assert.Empty(Imported.Except(IDs(Document("PINV", 2, 4).ProdUniqueMas, "FKProdID = 3 AND InTrnSrNo = 1")));
                // The sorted sequences are compared as wholes, so any ID held twice would make
                // them differ.
                Assert.Equal(new[] { "Serial:TH00000001;Model:DT-100", "Serial:TH00000002;Model:DT-100", "Serial:TH00000003;Model:DT-100", "Serial:TH00000004;Model:DT-100", "Serial:TH00000041;Model:      " }.Concat(Imported).OrderBy(i => i),
                    IDs(Tran.dsInvoice.ProdUniqueMas, "InTrnSrNo = 1").OrderBy(i => i));
            }
            finally
            {
                // The new units are deleted again, so the other tests see the seed's thermometers.
                foreach (DataRow Unit in Tran.dsInvoice.ProdUniqueMas.Select("UniqueID LIKE '%DT-500' OR UniqueID LIKE 'Serial:TH00000041*'"))
                    Unit["ModeForm"] = 2;
                // Saving rows marked ModeForm 2 removes the units again.
                Tran.wsSetUniqueIDData(Tran.dsInvoice.Detail[0], Tran.dsInvoice.ProdUniqueMas);
            }
        }

        [Fact]
        public void PanelOfAnOutwardLineSavesTheTickedUnitAsSoldOnTheLine()
        {
            wsTran Tran = new wsTran("SINV");
            Tran.wsGetData(1, 1);
            string Picked;
            using (Form Host = new Form())
            using (ucUniqueID Panel = UniqueIdTests.Panel(Tran, 1, 1))
            {
                Host.Controls.Add(Panel);
                Host.Show();
                BrironexTrueDbGridNew Grid = Dialogs.Field<BrironexTrueDbGridNew>(Panel, "dgUniqueID");
                // The last grid row is ticked and committed with UpdateData, as the user would do
                // before Done.
                Grid.Row = Grid.RowCount - 1;
                Picked = Grid.Columns["UniqueID"].Value.ToString();
                Grid.Columns["Sold"].Value = true;
                Grid.UpdateData();
                Panel.OnDone();
            }

            Assert.Contains(Picked, IDs(Document("SINV", 1, 1).ProdUniqueMas, "Sold = true AND OutTrnSrNo = 2"));
            // Once sold, the unit is no longer listed among the product's unique IDs in store "4".
            Assert.DoesNotContain(Picked, IDs(new wsProductMaster().wsGetAllUniqueID(3, "4").Tables[0]));
        }
    }
}
