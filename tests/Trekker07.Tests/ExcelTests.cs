/*
 * Exercises the export and import routines of ExportData against grids bound to the small two-row
 * table that Items builds. Each test adds its grids to a shared host form and calls an export or
 * import. Any file dialog the call opens is answered through Dialogs.ChoosingFile. The result is
 * then read back through Excel interop (Sheets), DataSet.ReadXml or the bound table itself. Files
 * get unique names under Setup.Files and are deleted once a test's assertions have passed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseForms;
using BrironexControls;
using SystemClass;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Trekker07.Tests
{
    /// <summary>
    /// ExportData, the grid exports and imports of the base form (frmBaseC1Form): workbooks
    /// written and read back through the Excel stand-in, the in-app clipboard, XML and layouts.
    /// </summary>
    public class ExcelTests : IDisposable
    {
        /// <summary>
        /// Parent form for every grid a test creates. xUnit builds a new instance for each test, so
        /// each test gets its own host, and Dispose disposes it.
        /// </summary>
        readonly Form Host = new Form();

        public ExcelTests()
        {
            Setup.Globals();
            Host.Show();
        }

        public void Dispose()
        {
            Host.Dispose();
        }

        /// <summary>
        /// Two rows with a text, decimal, date and boolean column, which the exports format
        /// differently. Note carries a value that only the grid hides, so a test can tell a
        /// visible-columns export from a whole-row one.
        /// </summary>
        static DataTable Items()
        {
            DataTable Table = new DataTable("Items");
            Table.Columns.Add("Code", typeof(string)).Caption = "Item Code";
            Table.Columns.Add("Qty", typeof(decimal)).Caption = "Quantity";
            Table.Columns.Add("Made", typeof(DateTime)).Caption = "Made On";
            // Ok gets no Caption, and a DataColumn caption defaults to its column name, so the
            // exported header reads "Ok".
            Table.Columns.Add("Ok", typeof(bool));
            Table.Columns.Add("Note", typeof(string));
            Table.Rows.Add("A1", 2.5m, new DateTime(2024, 5, 6), true, "hidden");
            Table.Rows.Add("B2", 10m, new DateTime(2024, 12, 31), false, "hidden");
            return Table;
        }

        /// <summary>A grid on the form showing Items with their captions; Note is hidden.</summary>
        BrironexTrueDbGridNew Grid(string Name, DataTable Table)
        {
            BrironexTrueDbGridNew Grid = new BrironexTrueDbGridNew { Name = Name };
            Host.Controls.Add(Grid);
            Grid.SetDataBinding(Table, "", false);
            foreach (DataColumn Column in Table.Columns)
                Grid.Columns[Column.ColumnName].Caption = Column.Caption;
            // Only the display column is hidden; the bound data still holds Note.
            Grid.Splits[0].DisplayColumns["Note"].Visible = false;
            return Grid;
        }

        static string NewFile(string Extension)
        {
            // The "N" format gives a GUID without hyphens, so every call yields a fresh file name
            // and repeated runs don't collide.
            return Path.Combine(Setup.Files, "export-" + Guid.NewGuid().ToString("N") + Extension);
        }

        /// <summary>Each sheet of a workbook as its name and the cells as shown, row by row.</summary>
        static List<string> Sheets(string File)
        {
            // Each sheet adds one line with its name, then one line per used row with the cells
            // joined by "|". Range.Text gives the displayed text, so the assertions see numbers
            // and dates as Excel formats them.
            List<string> Lines = new List<string>();
            Excel.Application App = new Excel.Application();
            Excel.Workbook Book = App.Workbooks.Open(File);
            foreach (Excel.Worksheet Sheet in Book.Worksheets)
            {
                Lines.Add(Sheet.Name);
                Excel.Range Used = Sheet.UsedRange;
                for (int r = 1; r <= Used.Rows.Count; r++)
                    Lines.Add(string.Join("|", Enumerable.Range(1, Used.Columns.Count).Select(c => ((Excel.Range)Used.Cells[r, c]).Text)));
            }
            // Closed without saving and the app quit, so the workbook is released before the test
            // deletes the file.
            Book.Close(false);
            App.Quit();
            return Lines;
        }

        [Fact]
        public void LibExcelExportWritesTheTitleCaptionsAndVisibleColumns()
        {
            string File = NewFile(".xls");
            // The expected title row is padded to four cells and the header has four captions,
            // because the hidden Note column is left out.
            Assert.True(ExportData.ExportToLibExcel(Grid("dgItems", Items()), "Stock Items", File));

            // The title row, the captions of the visible columns, the rows (dates month first).
            Assert.Equal(new[] { "Items", "Stock Items|||", "Item Code|Quantity|Made On|Ok", "A1|2.5|05/06/2024|TRUE", "B2|10|12/31/2024|FALSE" }, Sheets(File));
            System.IO.File.Delete(File);
        }

        [Fact]
        public void ImportFromExcelAddsTheSheetRowsUnderTheirCaptions()
        {
            string File = NewFile(".xls");
            Excel.Application App = new Excel.Application();
            Excel.Workbook Book = App.Workbooks.Add();
            Excel.Worksheet Sheet = (Excel.Worksheet)Book.Worksheets[1];
            // One header is a caption (Item Code) and the other a column name (Qty); the
            // assertions below show that both reach their columns.
            Sheet.Cells[1, 1] = "Item Code";
            Sheet.Cells[1, 2] = "Qty";
            Sheet.Cells[2, 1] = "C3";
            Sheet.Cells[2, 2] = 7;
            Book.SaveAs(File);
            App.Quit();
            DataTable Table = Items();
            bool Imported = false;

            // ImportFromExcel asks for the workbook through a file dialog, and ChoosingFile
            // answers it with File while the call runs.
            Dialogs.ChoosingFile(() => Imported = ExportData.ImportFromExcel(Grid("dgItems", Table)), File);

            Assert.True(Imported);
            // The imported row is appended after the two existing rows, so it is index 2, and the
            // sheet's 7 arrives converted to the decimal column type.
            Assert.Equal(3, Table.Rows.Count);
            Assert.Equal("C3", Table.Rows[2]["Code"]);
            Assert.Equal(7m, Table.Rows[2]["Qty"]);
            System.IO.File.Delete(File);
        }

        [Fact]
        public void ClipboardExportIsImportedIntoAnotherGrid()
        {
            DataTable Target = Items().Clone();
            // With ExportXML null there is nothing to import, so the first import shows a message
            // box instead of adding rows.
            General.objSystemDef.ExportXML = null;
            string Nothing = null;
            Dialogs.Answering<BrironexMessageBox>(() => ExportData.ImportFromClipboard(Grid("dgTarget", Target)), Box =>
            {
                Nothing = Dialogs.Text(Box);
                Dialogs.Click(Box, "OK");
            });

            Assert.True(ExportData.ExportToClipboard(Grid("dgItems", Items())));
            Assert.True(ExportData.ImportFromClipboard(Grid("dgTarget", Target)));

            Assert.Contains("Nothing was exported.", Nothing);
            // Note arrives although the source grid hides it, and every value keeps its column
            // type, so the clipboard carries whole rows.
            Assert.Equal(new object[] { "A1", 2.5m, new DateTime(2024, 5, 6), true, "hidden" }, Target.Rows[0].ItemArray);
            Assert.Equal(2, Target.Rows.Count);
        }

        [Fact]
        public void FlexGridsExportToOneSheetEachOfTheChosenFile()
        {
            BrironexFlexGrid Stock = new BrironexFlexGrid { Name = "dgStock" }, Sales = new BrironexFlexGrid { Name = "dgSales" };
            Host.Controls.Add(Stock);
            Host.Controls.Add(Sales);
            Stock.DataSource = Items();
            DataTable Sold = Items();
            // Sales keeps only the second row, so the workbook's last line identifies the second
            // sheet.
            Sold.Rows.RemoveAt(0);
            Sales.DataSource = Sold;
            string File = NewFile(".xls");
            bool Exported = false;

            Dialogs.ChoosingFile(() => Exported = ExportData.ExportToExcel(new[] { Stock, Sales }, "Stock: items"), File);

            Assert.True(Exported);
            List<string> Lines = Sheets(File);
            // Sheet-name lines have no "|", while every row line of these five-column tables has
            // separators, so this filter leaves only the sheet names.
            Assert.Equal(new[] { "Stock", "Sales" }, Lines.Where(l => !l.Contains("|")));
            // Taking lines up to the "Sales" index confines the search to the first sheet. Here
            // rows begin with an empty cell, keep Note and show dates day first.
            Assert.Contains("|A1|2.5|06/05/2024|TRUE|hidden", Lines.Take(Lines.IndexOf("Sales")));
            Assert.Equal("|B2|10|31/12/2024|FALSE|hidden", Lines.Last());
            System.IO.File.Delete(File);
        }

        [Fact]
        public void XmlExportKeepsTheColumnTypes()
        {
            DataSet Data = new DataSet();
            Data.Tables.Add(Items());
            string File = NewFile(".xml");

            Dialogs.ChoosingFile(() => ExportData.ExportToXML(Data, "Items"), File);

            DataSet Back = new DataSet();
            Back.ReadXml(File);
            // ReadXml infers string columns when no schema is present, so a decimal Qty shows that
            // the export wrote the schema with the data.
            Assert.Equal(typeof(decimal), Back.Tables["Items"].Columns["Qty"].DataType);
            Assert.Equal(new object[] { "B2", 10m, new DateTime(2024, 12, 31), false, "hidden" }, Back.Tables["Items"].Rows[1].ItemArray);
            System.IO.File.Delete(File);
        }

        [Fact]
        public void ExportedLayoutIsImportedIntoAGridOfTheSameColumns()
        {
            // Both grids are built alike, with the same name and columns; only Source is then
            // changed.
            BrironexTrueDbGridNew Source = Grid("dgItems", Items()), Target = Grid("dgItems", Items());
            Source.Columns["Qty"].Caption = "How Many";
            Source.Splits[0].DisplayColumns["Code"].Width = 123;
            string File = NewFile(".xml");
            bool Imported = false;

            // The same path answers both dialogs: the layout is written from Source and then read
            // into Target.
            Dialogs.ChoosingFile(() => ExportData.ExportLayout(Source, "Items"), File);
            Dialogs.ChoosingFile(() => Imported = ExportData.ImportLayout(Target), File);

            Assert.True(Imported);
            Assert.Equal("How Many", Target.Columns["Qty"].Caption);
            Assert.Equal(123, Target.Splits[0].DisplayColumns["Code"].Width);
            // Note was hidden in both grids when they were built, so this checks only that the
            // import leaves it hidden.
            Assert.False(Target.Splits[0].DisplayColumns["Note"].Visible);
            System.IO.File.Delete(File);
        }
    }
}
