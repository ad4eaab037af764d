/*
 * Tests of the ribbon base form and the export, remark and layout helpers it calls. Each test
 * builds a RibbonScreen or ListScreen under its own form name and rights ID. It then drives the
 * screen by ribbon buttons, key presses or direct calls, and answers every dialog through the
 * Dialogs helpers. It checks the hooks recorded, the forms opened, the files written and what
 * wsGeneralService stores. Tests that change shared globals (a rights row, MinRibbon, UserID) set
 * them back afterwards so later tests start from the seed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BaseForms;
using BrironexControls;
using C1.Win.C1Ribbon;
using SystemClass;
using wsTrekkerWinServices;
using Xunit;

namespace Trekker07.Tests
{
    /// <summary>
    /// A screen on the ribbon base, as the master and transaction screens derive from it: its
    /// hooks only record that they ran.
    /// </summary>
    internal class RibbonScreen : frmBaseC1Form
    {
        /// <summary>
        /// Hook names in the order they ran. Save appends its four flags as bool text, so "Save
        /// FalseTrueTrueFalse" reads FromDraft false, SetNewForm true, ShowSchedule true,
        /// IsFromPrint false.
        /// </summary>
        public readonly List<string> Calls = new List<string>();

        /// <summary>
        /// The tests key saved ribbon layouts, positions and grid layouts by the form name, and the
        /// rights ID goes into Tag; the stored remark in the remarks test shows 901 for both series
        /// and form, matching a Tag of 901.
        /// </summary>
        public RibbonScreen(string FormName, int RightsID)
        {
            Name = FormName;
            Tag = RightsID;
        }

        public override void BaseNew() { Calls.Add("New"); }
        /// <summary>
        /// Returns true so the caller sees a successful save; the flags are concatenated, not
        /// separated, so the expected strings must match their exact casing.
        /// </summary>
        public override bool BaseSave(bool FromDraft, bool SetNewForm, bool ShowSchedule, bool IsFromPrint) { Calls.Add("Save " + FromDraft + SetNewForm + ShowSchedule + IsFromPrint); return true; }
        public override void BasePrint() { Calls.Add("Print"); }
        public override void BaseDelete() { Calls.Add("Delete"); }
        public override void BaseCancel() { Calls.Add("Cancel"); }
        public override void BaseUndo() { Calls.Add("Undo"); }
        public override void BaseDraft() { Calls.Add("Draft"); }
        public override void BasePreview() { Calls.Add("Preview"); }
        public override void BasePrintBarcode() { Calls.Add("PrintBarcode"); }
        public override void BasePrintOption() { Calls.Add("PrintOption"); }
        public override void SetGridLayout() { Calls.Add("GridLayout"); }
        public override void BaseSaveLayout() { Calls.Add("SaveLayout"); }
        public override void BaseOptions1Click() { Calls.Add("Options1"); }

        /// <summary>
        /// Calls OnKeyDown directly, so the form's shortcut handling runs without focus or a
        /// message loop.
        /// </summary>
        public void Press(Keys Keys)
        {
            OnKeyDown(new KeyEventArgs(Keys));
        }

        /// <summary>
        /// Matches the full tab text including the &amp; mnemonic, such as "&amp;6.Options"; First
        /// throws if no tab has that text.
        /// </summary>
        public RibbonTab TabOf(string Text)
        {
            return rbnBase.Tabs.First(t => t.Text == Text);
        }

        /// <summary>
        /// Flattens every group's items in group order and keeps only RibbonButton items, so Last()
        /// in the tests is the last button of the last group.
        /// </summary>
        public IEnumerable<RibbonButton> Buttons(RibbonTab Tab)
        {
            return Tab.Groups.SelectMany(g => g.Items).OfType<RibbonButton>();
        }
    }

    /// <summary>
    /// A list screen: its grid fills the screen, and Preview and Grid Layout work on that grid.
    /// </summary>
    internal class ListScreen : RibbonScreen
    {
        /// <summary>
        /// The overrides below cast MainGrid back to BrironexTrueDbGridNew, so the grid must be
        /// assigned here before Preview or Grid Layout can run.
        /// </summary>
        public ListScreen(string FormName, int RightsID, BrironexTrueDbGridNew Grid) : base(FormName, RightsID)
        {
            MainGrid = Grid;
            gbBase.Controls.Add(Grid);
        }

        /// <summary>
        /// Previews the list grid under the title "Stock" with the screen's Text.
        /// </summary>
        public override void BasePreview() { PrintData.PrintPreview((BrironexTrueDbGridNew)MainGrid, "Stock", Text, true); }
        public override void SetGridLayout() { UIGeneral.SetGridLayout((BrironexTrueDbGridNew)MainGrid, this, Name, false, false, false); }
    }

    public class BaseFormTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Setup.Globals runs before every one.
        /// </summary>
        public BaseFormTests()
        {
            Setup.Globals();
        }

        [Fact]
        public void RibbonTabsComeFromTheSavedLayoutAndButtonsFromTheRights()
        {
            // The seed's layout for this form name ticks Options → Print Transaction (901) and
            // Masters → HSN Master (169); its saved position is 40,30 at 640×520. Of the fixed
            // option buttons, those behind rights (6802, 726, 803, 804, 601) have no rights row.
            using (RibbonScreen Screen = new RibbonScreen("frmBaseC1Form", 901))
            {
                // Home and View come first, then only the tabs the saved layout ticks; the screen
                // also takes its saved bounds here.
                Screen.CreateRibbonTabs();
                Assert.Equal(new[] { "&1.Home", "&2.View", "&6.Options", "&8.Master Data" }, Screen.rbnBase.Tabs.Select(t => t.Text));
                Assert.Equal(new System.Drawing.Rectangle(40, 30, 640, 520), Screen.Bounds);

                // Buttons are read only after the tab is selected, so selection is what fills the
                // tab from the layout and rights.
                Screen.rbnBase.SelectedTab = Screen.TabOf("&6.Options");
                Assert.Equal(new[] { "Export To Excel", "Detail Search", "Entry Log", "Print Transaction" }, Screen.Buttons(Screen.rtabOptions).Select(b => b.Text));
                // A layout button whose right is barred is left out.
                DataRow Right = General.gbldsRights.Tables[0].Rows.Find(169);
                // Rows.Find looks the right up by ID through the rights table's primary key.
                Right["RightNoAccess"] = true;
                try
                {
                    // The barred right must be in place while the tab is selected, since that is
                    // when its buttons are built; the finally restores it so other tests see the
                    // seeded rights.
                    Screen.rbnBase.SelectedTab = Screen.TabOf("&8.Master Data");
                }
                finally
                {
                    Right["RightNoAccess"] = false;
                }
                // With right 169 barred, HSN Master is dropped and the Master Data tab is left
                // with no buttons.
                Assert.Empty(Screen.Buttons(Screen.rtabMasterData));

                // A layout button opens its screen through the main window.
                Form[] Before = General.gblMainForm.MdiChildren;
                Screen.Buttons(Screen.rtabOptions).Last().PerformClick();
                Form Opened = General.gblMainForm.MdiChildren.Except(Before).Single();
                Assert.IsType<Trekker07.Utilities.FrmPrintInput>(Opened);
                // The opened screen carries 901, the right the layout gives Print Transaction.
                Assert.Equal(901, Opened.Tag);
                Opened.Close();
            }
        }

        [Theory]
        [InlineData("rbtnSave", "Save FalseTrueTrueFalse")]
        [InlineData("rbtnCancel", "Cancel")]
        public void EachRibbonButtonCallsItsHook(string Button, string Hook)
        {
            // Rights ID 0 with a form name that has no saved layout, so only the fixed buttons
            // matter here.
            using (RibbonScreen Screen = new RibbonScreen("frmHooks", 0))
            {
                Screen.CreateRibbonTabs();
                // Gets the button by its field name and clicks it as a user would.
                Dialogs.Field<BrironexRibbonButton>(Screen, Button).PerformClick();
                // Comparing to a one-item list also proves no other hook ran.
                Assert.Equal(new[] { Hook }, Screen.Calls);
            }
        }

        [Fact]
        public void KeysSelectTabsPressButtonsAndOpenTheDetailSearch()
        {
            using (RibbonScreen Screen = new RibbonScreen("frmBaseC1Form", 901))
            {
                Screen.CreateRibbonTabs();
                // Gives the screen a two-row grid before the keys are pressed.
                Screen.MainGrid = Grid(2);
                // Alt+2 selects the second tab, View.
                Screen.Press(Keys.Alt | Keys.D2);
                Assert.Same(Screen.rtabView, Screen.rbnBase.SelectedTab);
                // Alt+N runs the New hook alone.
                Screen.Press(Keys.Alt | Keys.N);
                Assert.Equal(new[] { "New" }, Screen.Calls);
                // Alt+3 opens the third tab (Options), whose Detail Search answers Ctrl+D.
                Screen.Press(Keys.Alt | Keys.D3);
                Screen.Press(Keys.Control | Keys.D);
                // The Detail Search opens as a form owned by the screen rather than as an MDI
                // child; Single fails unless exactly one is open.
                frmFind Find = Screen.OwnedForms.OfType<frmFind>().Single();
                Find.Close();
            }
        }

        [Fact]
        public void CloseKeepsTheRibbonStateAndThePositionIsSavedForTheNextOpening()
        {
            // Not in a using block: the Close button disposes the screen, which the test then
            // checks.
            RibbonScreen Screen = new RibbonScreen("frmPosition", 902);
            Screen.CreateRibbonTabs();
            // The screen is shown before its bounds are set and stored with SetFormPosition, which
            // the next opening reads back.
            Screen.Show();
            Screen.Bounds = new System.Drawing.Rectangle(50, 60, 600, 400);
            Screen.SetFormPosition();
            // Closing with the ribbon minimized stores that state in the shared system settings.
            Screen.rbnBase.Minimized = true;
            Screen.rbtnClose.PerformClick();
            Assert.True(Screen.IsDisposed);
            Assert.True(General.objSystemDef.MinRibbon);
            // Reset so screens in later tests do not open with a minimized ribbon.
            General.objSystemDef.MinRibbon = false;

            // Same form name and rights, so this screen picks up the bounds just stored.
            using (RibbonScreen Again = new RibbonScreen("frmPosition", 902))
            {
                Again.CreateRibbonTabs();
                Assert.Equal(new System.Drawing.Rectangle(50, 60, 600, 400), Again.Bounds);
            }
        }

        [Fact]
        public void RemarksAreEditedOrAddedToAndStored()
        {
            using (RibbonScreen Screen = new RibbonScreen("frmRemarksTest", 901))
            {
                // A screen that still saves its entry edits the remark text itself.
                Screen.Remarks = "Deliver before noon";
                // With true, OK writes the edited text back to Remarks and stores nothing.
                Dialogs.Answering<frmRemarks>(() => Screen.DisplayRemark(7, true), Box =>
                {
                    Dialogs.Field<BrironexRichTextBox>(Box, "rtbRemarks").Text = "Deliver after noon";
                    Dialogs.Click(Box, "OK");
                });
                Assert.Equal("Deliver after noon", Screen.Remarks);
                // No remark row exists yet for key 7.
                Assert.Empty(Remarks(7));

                // Otherwise an addition is kept apart from the original and stored at once.
                Dialogs.Answering<frmRemarks>(() => Screen.DisplayRemark(7, false), Box =>
                {
                    // The earlier text is read-only; the addition goes in its own box.
                    Assert.True(Dialogs.Field<BrironexRichTextBox>(Box, "rtbRemarks").ReadOnly);
                    Dialogs.Field<BrironexRichTextBox>(Box, "rtbRemarksEdit").Text = "Call first";
                    Dialogs.Click(Box, "Save");
                });
                // The addition is joined to the earlier text with an Ê between them, and the
                // stored row holds that same joined text.
                Assert.Equal("Deliver after noonÊCall first", Screen.Remarks);
                Assert.Equal(new[] { "901 901 Deliver after noonÊCall first" }, Remarks(7));
            }
        }

        [Fact]
        public void ExportsWriteTheGridRowsWhole()
        {
            using (RibbonScreen Screen = new RibbonScreen("frmExport", 0))
            {
                // Captures the message so its text can be checked after the box is closed.
                string Shown = null;
                Dialogs.Answering<BrironexMessageBox>(() => Screen.BaseExportToText(Grid(0)), Box =>
                {
                    Shown = Dialogs.Text(Box);
                    Dialogs.Click(Box, "OK");
                });
                // An empty grid stops at the message, before any file is written.
                Assert.Contains("There is no data to export.", Shown);

                string File = System.IO.Path.Combine(General.gblstrExecutableDir, "BRIRONEXTemp", "temp.csv");
                // Removed first so the read below cannot see a file left by an earlier run.
                System.IO.File.Delete(File);
                Opening(() => Screen.BaseExportToText(Grid(2)));
                // A header line of captions, then one comma-separated line for each row.
                Assert.Equal(new[] { "Product,Qty", "Item 1,1", "Item 2,2" }, System.IO.File.ReadAllLines(File));
            }

            // The RTF and PDF exports hold a value wider than its column whole.
            BrironexTrueDbGridNew Shop = Grid(1);
            ((DataTable)Shop.DataSource).Rows[0]["Product"] = "Asha Medical Stores";
            // A one-row grid whose product name is set wider than its column; each export's save
            // dialog is answered with these paths, and both files must contain the name whole.
            string Rtf = System.IO.Path.Combine(Setup.Files, "shop.rtf"), Pdf = System.IO.Path.Combine(Setup.Files, "shop.pdf");
            System.IO.File.Delete(Rtf);
            System.IO.File.Delete(Pdf);
            Dialogs.ChoosingFile(() => ExportData.ExportToRTF(Shop, "Shop"), Rtf);
            Dialogs.ChoosingFile(() => ExportData.ExportToPDF(Shop, "Shop"), Pdf);
            Assert.Contains("Asha Medical Stores", System.IO.File.ReadAllText(Rtf));
            Assert.Contains("Asha Medical Stores", System.IO.File.ReadAllText(Pdf));
        }

        [Fact]
        public void ExportToExcelWritesAWorkbookTheImportReadsBack()
        {
            using (RibbonScreen Screen = new RibbonScreen("frmExport", 0))
            {
                string File = System.IO.Path.Combine(General.gblstrExecutableDir, "BRIRONEXTemp", "export.xls");
                // Opening swallows the failure of handing the workbook to a desktop program once
                // the file is written.
                Opening(() => Screen.BaseExportToExcel(Grid(2), File));
                DataSet Read = new DataSet();
                // The empty grid is used only for its Product and Qty columns, so the import fills
                // a table of that shape.
                Read.Tables.Add(((DataTable)Grid(0).DataSource).Clone());
                UIGeneral.ImportFromExcelNew(Read, File);
                // Each row reads back as product and quantity, such as "Item 1 1", proving the
                // workbook holds both rows in order.
                Assert.Equal(new[] { "Item 1 1", "Item 2 2" }, Read.Tables[0].Rows.Cast<DataRow>().Select(r => r["Product"] + " " + r["Qty"]));
            }
        }

        [Fact]
        public void RibbonLayoutEditorSavesTheTickedTabsButtonsAndForm()
        {
            using (RibbonScreen Screen = new RibbonScreen("frmLayoutEdit", 903))
            {
                // The outer Answering handles the message box that follows the window's Save; the
                // inner one drives the layout window itself.
                Dialogs.Answering<BrironexMessageBox>(() =>
                    Dialogs.Answering<frmPrintOptionWindow>(() => Screen.BaseSetRibbonLayout(), Window =>
                    {
                        TreeView Tree = Dialogs.Field<TreeView>(Window, "tvRibbon");
                        // The six top-level nodes are tabs; Options is the fourth and Reports the
                        // fifth.
                        Assert.Equal(new[] { "History", "Review", "Reference", "Options", "Reports", "Masters" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                        // Ticking a button ticks its tab.
                        TreeNode Options = Tree.Nodes[3];
                        Options.Nodes.Cast<TreeNode>().Single(n => n.Text == "Print Barcode").Checked = true;
                        // Ticking one child button ticks its parent tab as well.
                        Assert.True(Options.Checked);
                        // Reports is ticked as a whole tab; Masters is left unticked, so it must
                        // not appear on reopening.
                        Tree.Nodes[4].Checked = true;
                        Window.cboUserDefineForm.SelectedValue = 2L;
                        // The value 2 selects the user-defined form listed as "Service Request".
                        Assert.Equal("Service Request", Window.cboUserDefineForm.Text);
                        Dialogs.Click(Window, "Save");
                    }), Box => Dialogs.Click(Box, "OK"));
            }

            using (RibbonScreen Screen = new RibbonScreen("frmLayoutEdit", 903))
            {
                Screen.CreateRibbonTabs();
                // Options and Reports follow Home and View, and Master Data is absent because
                // Masters was not ticked.
                Assert.Equal(new[] { "&1.Home", "&2.View", "&6.Options", "&7.Reports" }, Screen.rbnBase.Tabs.Select(t => t.Text));
                Assert.Equal("2", Screen.UserDefinedFormID);
                Screen.rbnBase.SelectedTab = Screen.rtabOptions;
                RibbonButton Barcode = Screen.Buttons(Screen.rtabOptions).Last();
                Assert.Equal("Print Barcode", Barcode.Text);
                // The button keeps "902" in its Tag, the value that follows it from the saved
                // layout.
                Assert.Equal("902", Barcode.Tag.ToString());
            }
        }

        [Fact]
        public void RestoringTheRibbonLayoutNeedsTheStoredPassword()
        {
            // Seeds a stored layout so the test can see whether the restore clears it.
            new wsGeneralService().wsSetRibbonLayout("<NewDataSet />", "frmRestore", "Ribbon");
            // Reads the stored password from the system default keyed DBSysPswdSGL.
            string Password = Convert.ToString(new wsGeneralService().wsGetSystemDefault(1).Tables[0].Select("SysDefKey = 'DBSysPswdSGL'")[0]["SysDefValue"]);
            using (RibbonScreen Screen = new RibbonScreen("frmRestore", 0))
            {
                // The wrong entry comes first, so the seeded layout is still stored when the right
                // entry is tried.
                foreach (string Entry in new[] { Password + "x", Password })
                {
                    List<string> Shown = new List<string>();
                    // Nested handlers answer, from the inside out, the layout window, the password
                    // check, the role list and the closing message.
                    Dialogs.Answering<BrironexMessageBox>(() =>
                        Dialogs.Answering<frmMultiSelectionBase>(() =>
                            Dialogs.Answering<Trekker07.Class_Files.frmDBSysPswdCheck>(() =>
                                Dialogs.Answering<frmPrintOptionWindow>(() => Screen.BaseSetRibbonLayout(), Window =>
                                {
                                    Dialogs.Click(Window, "Restore Custom Default");
                                    // Cancel is clicked only if the window is still open after
                                    // Restore.
                                    if (Window.Visible)
                                        Dialogs.Click(Window, "Cancel");
                                }), Check =>
                                {
                                    Dialogs.Field<BrironexTextBox>(Check, "txtPassword").Text = Entry;
                                    Dialogs.Click(Check, "OK");
                                    // A rejected password leaves the check open, so it is
                                    // cancelled.
                                    if (Check.Visible)
                                        Dialogs.Click(Check, "Cancel");
                                }), Roles => Dialogs.Click(Roles, "OK")),
                        Box =>
                        {
                            Shown.Add(Dialogs.Text(Box));
                            Dialogs.Click(Box, "OK");
                        });
                    // Wrong password: "The value is not valid." and the layout is kept. Right
                    // password: the reopen message and the stored layout becomes empty.
                    bool Restored = Entry == Password;
                    Assert.Equal(Restored ? "Reopen the form to get the layout." : "The value is not valid.", Shown.Single());
                    Assert.Equal(Restored ? "" : "<NewDataSet />", new wsGeneralService().wsGetRibbonLayout("frmRestore", "Ribbon"));
                }
            }
        }

        [Fact]
        public void GridLayoutEditsAreKeptOnlyWhenSavedAndSetForTheChosenRoles()
        {
            // A column table shaped as the grid layout window reads it; both rows start with
            // Visible false.
            DataTable Columns = new DataTable("Columns");
            foreach (string Name in new[] { "Caption", "FieldName" })
                Columns.Columns.Add(Name, typeof(string));
            foreach (string Name in new[] { "AllowFocus", "Visible", "Locked", "Print" })
                Columns.Columns.Add(Name, typeof(bool));
            foreach (string Name in new[] { "FieldWidth", "Alignment", "ColumnPosition" })
                Columns.Columns.Add(Name, typeof(int));
            Columns.Rows.Add("Product", "ProdName", true, false, false, true, 100, 0, 0);
            Columns.Rows.Add("Qty", "Qty", true, false, false, true, 60, 0, 1);

            // Cancel runs first, then Set For All Users on a fresh window built from the same
            // table.
            foreach (bool Save in new[] { false, true })
            {
                frmPrintOptionWindow Window = new frmPrintOptionWindow(Columns);
                Dialogs.Answering<frmMultiSelectionBase>(() =>
                    Dialogs.Answering<frmPrintOptionWindow>(() => Window.ShowDialog(), Shown =>
                    {
                        // Select All ticks the column the cursor is in.
                        Shown.dgColumnOption.Col = Shown.dgColumnOption.Splits[0].DisplayColumns.IndexOf(Shown.dgColumnOption.Columns["Visible"]);
                        Dialogs.Field<CheckBox>(Shown, "chkSelectAll").Checked = true;
                        Dialogs.Click(Shown, Save ? "Set For All Users" : "Cancel");
                    }), Roles =>
                    {
                        // Billing is ticked in the role list shown after Set For All Users.
                        Dialogs.Field<DataSet>(Roles, "dsgrid").Tables[0].Select("RoleName = 'Billing'")[0]["CheckIt"] = true;
                        Dialogs.Click(Roles, "OK");
                    });
                // IsSave and SetAsDefault are both true only on the Set For All Users pass.
                Assert.Equal(Save, Window.IsSave && Window.SetAsDefault);
                // After Cancel both rows stay hidden; after the save both are visible.
                Assert.Equal(new[] { Save, Save }, Window.GetMyTable().Rows.Cast<DataRow>().Select(r => (bool)r["Visible"]));
                // Role IDs each padded to twelve characters and joined by commas: -1, which the
                // list ticks without the test doing so, then 2 for Billing.
                Assert.Equal(Save ? "-1          ,2           " : "", Window.strFilterRole);
                // ShowDialog leaves the form undisposed, so each pass disposes its own window.
                Window.Dispose();
            }
        }

        [Theory]
        [InlineData("Cost", true)]
        [InlineData("ProdName", false)]
        public void ReportColumnsGetUserDefinedExpressionsOfColumnsOfOneType(string SecondColumn, bool Valid)
        {
            DataTable Columns = new DataTable("Columns");
            foreach (string Name in new[] { "FieldName", "Caption", "DataType", "ColumnType", "AxisForGraph" })
                Columns.Columns.Add(Name, typeof(string));
            foreach (string Name in new[] { "ColumnWidth", "ColumnSeq" })
                Columns.Columns.Add(Name, typeof(int));
            foreach (string Name in new[] { "Visible", "Print", "ShowTotal", "ShowGrandTotal", "IsMandatory" })
                Columns.Columns.Add(Name, typeof(bool));
            Columns.Rows.Add("ProdName", "Product", "System.String", "", "", 100, 0, true, true, false, false, false);
            Columns.Rows.Add("Rate", "Rate", "System.Decimal", "", "", 60, 1, true, true, false, false, false);
            Columns.Rows.Add("Cost", "Cost", "System.Decimal", "", "", 60, 2, true, true, false, false, false);
            DataSet Expressions = new DataSet();
            Expressions.Tables.Add("Udf");
            foreach (string Name in new[] { "Caption", "ExpCol1", "ExpCol2", "ExpColFn" })
                Expressions.Tables[0].Columns.Add(Name, typeof(string));
            // Margin is Rate minus the second column; Cost is a decimal like Rate, while ProdName
            // is a string.
            Expressions.Tables[0].Rows.Add("Margin", "Rate", SecondColumn, "-");

            using (frmPrintOptionWindow Window = new frmPrintOptionWindow(Columns, Expressions, true))
            {
                string Shown = "";
                Dialogs.Answering<BrironexMessageBox>(() =>
                    Dialogs.Answering<frmPrintOptionWindow>(() => Window.ShowDialog(), Open =>
                    {
                        Dialogs.Click(Open, "Save");
                        // When the types differ the window stays open after Save, so it is
                        // cancelled.
                        if (Open.Visible)
                            Dialogs.Click(Open, "Cancel");
                    }), Box =>
                    {
                        Shown = Dialogs.Text(Box);
                        Dialogs.Click(Box, "OK");
                    });
                Assert.Equal(Valid, Window.IsSave);
                // The message text is compared after trimming; a valid expression shows no message
                // at all.
                Assert.Equal(Valid ? "" : "DataType Not Match,Check User Define Column", Shown.Trim());
                if (Valid)
                    Assert.Equal(new[] { "Margin", "System.Decimal", "True", "y", "Rate", "Cost", "-" }, Window.ExpressionList[0]);
            }
        }

        [Fact]
        public void TheFirstOptionButtonOfASavedLayoutTakesCtrl5()
        {
            using (RibbonScreen Screen = new RibbonScreen("frmNumbering", 904))
            {
                Dialogs.Answering<BrironexMessageBox>(() =>
                    Dialogs.Answering<frmPrintOptionWindow>(() => Screen.BaseSetRibbonLayout(), Window =>
                    {
                        // The fourth node is Options; only Print Transaction is ticked, making it
                        // the first option button on reopening.
                        Dialogs.Field<TreeView>(Window, "tvRibbon").Nodes[3].Nodes.Cast<TreeNode>().Single(n => n.Text == "Print Transaction").Checked = true;
                        Dialogs.Click(Window, "Save");
                    }), Box => Dialogs.Click(Box, "OK"));
            }
            using (RibbonScreen Screen = new RibbonScreen("frmNumbering", 904) { MdiParent = General.gblMainForm })
            {
                Screen.CreateRibbonTabs();
                Screen.rbnBase.SelectedTab = Screen.rtabOptions;
                // The first layout button on Options shows Ctrl+5 as its shortcut.
                Assert.Equal("Ctrl+5", Screen.Buttons(Screen.rtabOptions).Last().ShortcutKeyDisplayString);
                Form[] Before = General.gblMainForm.MdiChildren;
                // Pressing Ctrl+5 opens the same screen the button would, as a new MDI child.
                Screen.Press(Keys.Control | Keys.D5);
                Form Opened = General.gblMainForm.MdiChildren.Except(Before).Single();
                Assert.IsType<Trekker07.Utilities.FrmPrintInput>(Opened);
                Opened.Close();
            }
        }

        [Fact]
        public void PreviewOfAListScreenShowsTheGridsRowsWithoutAPrinter()
        {
            // A failing preview would show a message instead.
            using (ListScreen Screen = new ListScreen("frmStockList", 0, Grid(150)))
            {
                Screen.CreateRibbonTabs();
                // Every form shown during the click is captured; exactly one must appear, holding
                // a single print preview control.
                List<Form> Shown = Dialogs.Answering<Form>(() => Screen.rbtnPreview.PerformClick(), Window =>
                {
                    Assert.Single(Dialogs.AllControls(Window).OfType<C1.Win.C1Preview.C1PrintPreviewControl>());
                    Window.Close();
                });
                Assert.Single(Shown);
            }
        }

        [Fact]
        public void AGridLayoutSetForOneRoleIsGivenToThatRoleWhichKeepsItsPlainSave()
        {
            // Set For All Users with only Billing (role 2, the clerk's) ticked: the Qty column hidden.
            using (ListScreen Screen = new ListScreen("frmRoleLayout", 905, Grid(2)))
            {
                // The grid's second column is Qty, and the Set For All Users below hides it.
                Screen.CreateRibbonTabs();
                Dialogs.Answering<frmMultiSelectionBase>(() => Dialogs.Answering<frmPrintOptionWindow>(() => Screen.rbtnSetGridLayout.PerformClick(), Window =>
                {
                    Dialogs.Field<DataTable>(Window, "dtColList").Rows[1]["Visible"] = false;
                    Dialogs.Click(Window, "Set For All Users");
                }), Roles =>
                {
                    DataTable List = Dialogs.Field<DataSet>(Roles, "dsgrid").Tables[0];
                    // The -1 entry is unticked so the layout goes only to Billing.
                    List.Select("PKID = -1")[0]["CheckIt"] = false;
                    List.Select("RoleName = 'Billing'")[0]["CheckIt"] = true;
                    Dialogs.Click(Roles, "OK");
                });
            }
            try
            {
                // The clerk then shows Qty again with a plain Save, and gets that on the next pass.
                foreach (long User in new long[] { 1, 2, 2 })
                {
                    // Read before UserID changes, so it is true only on a pass that follows a
                    // user-2 pass. It assumes the run starts with a user other than 2, which the
                    // finally restores.
                    bool Saved = General.objSystemDef.UserID == 2;
                    General.objSystemDef.UserID = User;
                    using (ListScreen Screen = new ListScreen("frmRoleLayout", 905, Grid(2)))
                    {
                        Screen.CreateRibbonTabs();
                        UIGeneral.LoadLayout((BrironexTrueDbGridNew)Screen.MainGrid, Screen.Name);
                        // Pass one (user 1): Saved false, Qty visible. Pass two (user 2): Saved
                        // false, Qty hidden by the role layout. Pass three (user 2): Saved true,
                        // Qty visible from the plain Save.
                        Assert.Equal(User != 2 || Saved, ((BrironexTrueDbGridNew)Screen.MainGrid).Splits[0].DisplayColumns[1].Visible);
                        if (User == 2 && !Saved)
                            Dialogs.Answering<frmPrintOptionWindow>(() => Screen.rbtnSetGridLayout.PerformClick(), Window =>
                            {
                                Dialogs.Field<DataTable>(Window, "dtColList").Rows[1]["Visible"] = true;
                                // A plain Save by user 2 shows Qty again, and the third pass must
                                // see this.
                                Dialogs.Click(Window, "Save");
                            });
                    }
                }
            }
            finally
            {
                // Back to user 1 so later tests start as the seed's user.
                General.objSystemDef.UserID = 1;
            }
        }

        /// <summary>
        /// Runs an export whose last step hands the file to the desktop's program for it; this
        /// machine has none, so that step fails after the file is written.
        /// </summary>
        private static void Opening(Action Export)
        {
            // Catches only Win32Exception; any other failure in the export still fails the test.
            try
            {
                Export();
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }

        private static BrironexTrueDbGridNew Grid(int Rows)
        {
            // Builds rows "Item 1", 1 up to Rows; zero gives an empty table with both columns,
            // used for the no-data case and as a schema.
            DataTable Table = new DataTable("Lines");
            Table.Columns.Add("Product", typeof(string));
            Table.Columns.Add("Qty", typeof(int));
            for (int i = 1; i <= Rows; i++)
                Table.Rows.Add("Item " + i, i);
            BrironexTrueDbGridNew Grid = new BrironexTrueDbGridNew { Name = "dgLines" };
            Grid.DataSource = Table;
            return Grid;
        }

        private static IEnumerable<string> Remarks(long FKID)
        {
            // The filter is built by concatenation, so FKID 7 gives "FKID = 7"; each row becomes
            // "series form text".
            return new wsGeneralService().wsGetList("tblRemarks", new[] { "FKSeriesID", "FKFormID", "Remarks" }, "FKID = " + FKID, "").Tables[0]
                .Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]);
        }
    }
}
