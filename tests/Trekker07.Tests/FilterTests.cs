/*
 * Drives the filter buttons and dialogs the way a user does. A test clicks a button, answers the
 * modal dialog it opens through Dialogs.Answering, ticks tree nodes or grid rows and presses a
 * named button. It then checks what the button kept: dtFilter, the XML filter strings or the tree
 * selections. Tick, TickRows and UserTick set ticks in the three ways the dialogs read them: a
 * simulated node click that loads a branch, a direct write to the bound Selected column, or a real
 * grid edit the dialog may refuse. Static state such as General.gbldsFilterCustomer and
 * frmMultiSelectionBase.dsList outlives a dialog, so tests reset it first where it matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseForms;
using SystemClass;
using Trekker07.Custom_Controls;
using Xunit;
using static Trekker07.Tests.Dialogs;

namespace Trekker07.Tests
{
    /// <summary>
    /// The filter dialogs (frmFilter and its forms) as their buttons open them.
    /// </summary>
    public class FilterTests
    {
        public FilterTests()
        {
            Setup.Globals();
        }

        /// <summary>Clicks a top node of a filter tree (its branch loads) and ticks the children named.</summary>
        internal static void Tick(Form Form, string NodeName, params string[] Children)
        {
            // Only ndLocation sits in tvLocation; every other node name is looked up in tvParty by
            // node Name.
            TreeView Tree = Dialogs.Field<TreeView>(Form, NodeName == "ndLocation" ? "tvLocation" : "tvParty");
            TreeNode Node = Tree.Nodes[NodeName];
            // OnNodeMouseClick is protected, so it is invoked by reflection to raise
            // NodeMouseClick as a left click would. The dialog loads the node's children in that
            // handler, so the loop below finds them only after this call.
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Tree, new object[] { new TreeNodeMouseClickEventArgs(Node, MouseButtons.Left, 1, 0, 0) });
            // Every child is set, ticked or unticked, so no tick left over from an earlier load
            // survives.
            foreach (TreeNode Child in Node.Nodes)
                Child.Checked = Children.Contains(Child.Text);
        }

        /// <summary>Ticks, in the dialog's grid, only the rows whose name column is listed.</summary>
        static void TickRows(frmFilter Form, string Column, params string[] Names)
        {
            // Writes straight to the bound table's Selected column, bypassing the grid.
            foreach (DataRow Row in Form.dsParty.Tables[0].Rows)
                Row["Selected"] = Names.Contains(Row[Column].ToString());
        }

        static long[] IDs(DataTable Table)
        {
            // Sorted so the assertions don't depend on row order; a null table gives null, not an
            // empty array.
            return Table == null ? null : Table.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["PKID"])).OrderBy(i => i).ToArray();
        }

        [Fact]
        public void CustomerTreeOkFiltersByTheTickedRegion()
        {
            // Cleared so no list kept from an earlier test is carried into the dialog.
            General.gbldsFilterCustomer = null;
            var Button = new btnCustomerFilter();
            Dialogs.Answering<frmFilterCustomer>(Button.PerformClick, F =>
            {
                Dialogs.Field<CheckBox>(F, "chkDiscontinue").Checked = false;
                Tick(F, "ndRegion", "West");
                Press(F, "btnLeftOK");
            });
            // The ticked region is kept as its quoted ID, in the form an SQL IN list takes.
            Assert.Equal("'1'", Button.RegionTree);
            Assert.Equal(new long[] { 1, 2 }, IDs(Button.dtFilter));
            Assert.Contains("<PKID>2</PKID>", Button.strFilterCustomer);
        }

        [Theory]
        [InlineData("btnDeselectAll", new long[0])]
        [InlineData("btnDeselectAll,btnInvertAll", new long[] { 1, 2, 5 })]
        [InlineData("btnDeselectAll,btnSelectAll", new long[] { 1, 2, 5 })]
        public void CustomerListButtonsSetTheTicks(string Buttons, long[] Expected)
        {
            General.gbldsFilterCustomer = null;
            var Button = new btnCustomerFilter();
            Dialogs.Answering<frmFilterCustomer>(Button.PerformClick, F =>
            {
                Press(F, "btnRefreshList");
                foreach (string Name in Buttons.Split(','))
                    Press(F, Name);
                Press(F, "btnOK");
            });
            Assert.Equal(Expected, IDs(Button.dtFilter));
            // An empty selection leaves strFilterCustomer null rather than an empty XML string.
            Assert.Equal(Expected.Length == 0, Button.strFilterCustomer == null);
        }

        [Fact]
        public void CustomerTicksCarryForwardAndCancelClears()
        {
            General.gbldsFilterCustomer = null;
            var Button = new btnCustomerFilter();
            Dialogs.Answering<frmFilterCustomer>(Button.PerformClick, F =>
            {
                Press(F, "btnRefreshList");
                TickRows(F, "Customer", "City Pharma");
                Press(F, "btnOK");
            });
            // Opened again, the dialog shows the last list with its ticks (CarryFwdFilter).
            Dialogs.Answering<frmFilterCustomer>(Button.PerformClick, F => Press(F, "btnOK"));
            // Only the row ticked in the first opening is kept, although the second opening
            // changed nothing before OK.
            Assert.Equal(new long[] { 2 }, IDs(Button.dtFilter));
            // Cancel empties both the XML string and dtFilter; it does not fall back to the
            // previous choice.
            Dialogs.Answering<frmFilterCustomer>(Button.PerformClick, F => Press(F, "btnCancel"));
            Assert.Null(Button.strFilterCustomer);
            Assert.Empty(Button.dtFilter.Rows);
        }

        [Fact]
        public void EmployeeButtonKeepsTheTickedDepartmentsEmployees()
        {
            var Button = new btnEmployeeFilter();
            Dialogs.Answering<frmFilterEmployee>(Button.PerformClick, F =>
            {
                // No list refresh here: btnLeftOK alone applies the ticked department and keeps
                // its employees.
                Tick(F, "ndDepartment", "Stores");
                Press(F, "btnLeftOK");
            });
            Assert.Equal("'2'", Button.DepartmentTree);
            Assert.Equal(new long[] { 2 }, IDs(Button.dtFilter));
            Assert.Contains("<PKID>2</PKID>", Button.strFilterEmployee);
        }

        [Fact]
        public void EmployeeCancelDropsTheTicks()
        {
            var Button = new btnEmployeeFilter();
            Dialogs.Answering<frmFilterEmployee>(Button.PerformClick, F =>
            {
                Press(F, "btnRefreshList");
                foreach (DataRow Row in F.dsEmployee.Tables[0].Rows)
                    Row["Selected"] = Convert.ToInt64(Row["PKEmpID"]) == 1;
                Press(F, "btnCancel");
            });
            Assert.Null(Button.strFilterEmployee);
            Assert.Empty(Button.dtFilter.Rows);
        }

        [Fact]
        public void AccountButtonKeepsTheLedgerGroupsAccounts()
        {
            var Button = new btnAccountFilter();
            Dialogs.Answering<frmFilterAccount>(Button.PerformClick, F =>
            {
                Tick(F, "ndAccGroup", "Bank Accounts", "Bank OD Accounts");
                // Ticking the groups only marks them; btnRefreshList loads their accounts, and OK
                // then keeps them.
                Press(F, "btnRefreshList");
                Press(F, "btnOK");
            });
            Assert.Equal(new long[] { 2, 8 }, IDs(Button.dtFilter));
            Assert.Contains("<PKID>8</PKID>", Button.strFilterAcc);
        }

        [Fact]
        public void ReferBySalesButtonKeepsTheCategorysCustomerReferrers()
        {
            var Button = new btnReferBySales();
            Dialogs.Answering<frmFilterReferBy>(Button.PerformClick, F =>
            {
                Tick(F, "ndCategory", "Agent");
                Press(F, "btnLeftOK");
            });
            // Kumar Traders (3) is an agent who refers vendors.
            Assert.Equal(new long[] { 2 }, IDs(Button.dtFilter));
            Assert.Equal("'Agent'", Button.CategoryTree);
            // Reopened, the dialog loads the kept category and lists its referrers again.
            Dialogs.Answering<frmFilterReferBy>(Button.PerformClick, F =>
            {
                Press(F, "btnRefreshList");
                Press(F, "btnOK");
            });
            Assert.Equal(new long[] { 2 }, IDs(Button.dtFilter));
        }

        [Fact]
        public void ManufacturerFilterListsVendorsAndNotDefined()
        {
            // IsManufacturer is set before the dialog is shown, and the title asserted below
            // reflects it.
            using (var F = new frmFilterVendor { IsManufacturer = true })
            {
                List<string> Listed = null;
                Dialogs.Answering<frmFilterVendor>(() => F.ShowDialog(), D =>
                {
                    Tick(D, "ndStation", "Delhi");
                    Press(D, "btnRefreshList");
                    // Read inside the answer, while the dialog still holds its rows. A "--Not
                    // Defined--" entry comes ahead of the station's vendors.
                    Listed = F.dsParty.Tables[0].Rows.Cast<DataRow>().Select(r => r["Vendor"].ToString()).ToList();
                    Press(D, "btnOK");
                });
                Assert.Equal("Manufacturer Filter", F.Text);
                Assert.Equal(new[] { "--Not Defined--", "Global Pharma Ltd" }, Listed);
                Assert.Contains("<PKID>4</PKID>", F.strFilterParty);
            }
        }

        [Fact]
        public void ProductFilterGivesTheBarcodeScreenProductsAndLocations()
        {
            using (var F = new frmFilterProduct())
            {
                Dialogs.Answering<frmFilterProduct>(() => F.ShowDialog(), D =>
                {
                    Tick(D, "ndCategory", "Devices");
                    Tick(D, "ndLocation", "Main Store");
                    Press(D, "btnLeftOK");
                });
                // The two filter strings are passed to the product service, so the check is on the
                // products the service returns rather than on the strings themselves.
                DataSet Result = new wsTrekkerWinServices.wsProductMaster().wsGetProduct(F.strFilterProduct, F.strFilterLocationIDs);
                // Distinct collapses repeated rows of the same product.
                Assert.Equal(new long[] { 3 }, Result.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["PKProdID"])).Distinct());
                Assert.Contains("<PKID>1</PKID>", F.strFilterLocationIDs);
                Assert.Equal("Main Store", F.strFilterLocations);
            }
        }

        [Fact]
        public void DynamicFilterListsTheTickedChildsRows()
        {
            using (var F = new frmFilterDynamic())
            {
                DataTable Parent = new DataTable();
                // One parent row whose FilterNodeId and FilterSet are both Region. It becomes the
                // tree node that Tick finds by that name, and the title reads "Region Filter".
                Parent.Columns.Add("FilterNodeId"); Parent.Columns.Add("FilterSet"); Parent.Columns.Add("FKFilterId");
                Parent.Rows.Add("Region", "Region", "1");
                // Copied because a DataTable that already belongs to a DataSet can't be added to
                // another; the Selected column receives the ticks.
                DataTable Child = new wsTrekkerWinServices.wsGeneralService().wsGetList("tblRegion_Mas", "PKRegionID", "Region", false).Tables[0].Copy();
                Child.Columns.Add("Selected", typeof(bool));
                F.dsParent.Tables.Add(Parent);
                F.dsChild.Tables.Add(Child);
                // SetParentNode builds the tree from dsParent, so both tables are added first.
                F.SetParentNode(F.dsParent);
                Dialogs.Answering<frmFilterDynamic>(() => F.ShowDialog(), D =>
                {
                    Tick(D, "Region", "North");
                    Press(D, "btnLeftOK");
                });
                Assert.Equal("Region Filter", F.Text);
                Assert.Equal(new long[] { 4 }, IDs(F.dsFilterXml.Tables[0]));
            }
        }

        [Fact]
        public void ContactListButtonKeepsTheTickedContactsByKind()
        {
            var Button = new btnContactList();
            Dialogs.Answering<frmContactList>(Button.PerformClick, F =>
            {
                // Ticks by the Party column across contact kinds. The result is split into
                // customer, address and vendor tables, and here nothing falls in the vendor table.
                TickRows(F, "Party", "City Pharma", "Auditor");
                Press(F, "btnOK");
            });
            Assert.Equal(new long[] { 2 }, IDs(Button.dtFilterXMLCustomer));
            Assert.Equal(new long[] { 2 }, IDs(Button.dtFilterXMLAddress));
            Assert.Empty(Button.dtFilterXMLVendor.Rows);
        }

        [Fact]
        public void MailContactListFillsToAndCc()
        {
            using (var Mail = new frmMail())
            {
                Mail.Show();
                // The contact list opens from the mail form's button and writes the chosen
                // addresses back into its To and CC boxes.
                Dialogs.Answering<frmContactList>(() => Press(Mail, "btnContactList"), F =>
                {
                    TickRows(F, "Party", "Asha Medical Stores", "HDFC Bank");
                    Press(F, "btnOK");
                });
                // Each address ends with a space and they are joined by a comma, in the order
                // shown rather than the order ticked.
                Assert.Equal("hdfc.pune@example.com ,asha@example.com ", Dialogs.Field<RichTextBox>(Mail, "txtTo").Text);
                Assert.Equal("accounts@asha.example ", Dialogs.Field<RichTextBox>(Mail, "txtCC").Text);
            }
        }
    }

    /// <summary>
    /// The tick-list dialog frmMultiSelectionBase as the filter buttons open it.
    /// </summary>
    public class MultiSelectionTests
    {
        public MultiSelectionTests()
        {
            Setup.Globals();
        }

        /// <summary>Ticks or unticks, as a user does in the grid, the row whose Column shows Text; false when the grid refuses the edit.</summary>
        internal static bool UserTick(C1.Win.C1TrueDBGrid.C1TrueDBGrid Grid, string Column, string Text, bool Value)
        {
            // The edit goes through the DataGridView members on the grid, as a user edit does, so
            // the grid's checks on starting an edit run.
            DataGridView View = Grid;
            // The row is found by the text of Column in the bound row; First throws when no row
            // shows Text.
            int Row = Enumerable.Range(0, Grid.RowCount).First(i => ((DataRowView)Grid[i]).Row[Column].ToString() == Text);
            // The tick column is the one bound to CheckIt.
            int Col = View.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "CheckIt").Index;
            View.CurrentCell = View[Col, Row];
            // BeginEdit returns false when the grid cancels the edit, as it does for a held cheque
            // in CHDP mode; the tick is then left alone.
            if (!View.BeginEdit(false))
                return false;
            // A text editor takes the value as text. A check-box cell with no editing control
            // takes it through IDataGridViewEditingCell.
            if (View.EditingControl != null)
                View.EditingControl.Text = Value.ToString();
            else
                ((IDataGridViewEditingCell)View.CurrentCell).EditingCellFormattedValue = Value;
            // Marking the cell dirty before EndEdit makes the commit push the value into the bound
            // row.
            View.NotifyCurrentCellDirty(true);
            View.EndEdit();
            return true;
        }

        static C1.Win.C1TrueDBGrid.C1TrueDBGrid Grid(frmMultiSelectionBase F)
        {
            return Dialogs.Field<C1.Win.C1TrueDBGrid.C1TrueDBGrid>(F, "dgBaseList");
        }

        /// <summary>Puts the item on a ribbon of the shown screen, which owns the dialogs it opens.</summary>
        static void ShowOnRibbon(Form Screen, C1.Win.C1Ribbon.RibbonItem Item)
        {
            var Ribbon = new C1.Win.C1Ribbon.C1Ribbon();
            var Tab = new C1.Win.C1Ribbon.RibbonTab();
            var Group = new C1.Win.C1Ribbon.RibbonGroup();
            Ribbon.Tabs.Add(Tab);
            Tab.Groups.Add(Group);
            Group.Items.Add(Item);
            Screen.Controls.Add(Ribbon);
            Screen.Show();
        }

        static string[] Ticked(frmMultiSelectionBase F, string Column)
        {
            DataTable Table = Dialogs.Field<DataSet>(F, "dsgrid").Tables[0];
            // Select with a sort argument returns the ticked rows ordered by Column.
            return Table.Select("CheckIt = True", Column).Select(r => r[Column].ToString()).ToArray();
        }

        [Fact]
        public void SeriesButtonKeepsTheTickedSeriesAndShowsThemAgain()
        {
            var Button = new btnSeriesFilter();
            string[] Reopened = null;
            Dialogs.Answering<frmMultiSelectionBase>(Button.PerformClick, F =>
            {
                // Deselect first, so the one series ticked below is all that is kept.
                Press(F, "btnDeselectAll");
                UserTick(Grid(F), "Series", "SO", true);
                Press(F, "btnOk");
            });
            // The cast unboxes PKID directly to long, so the kept table's PKID column must be
            // Int64.
            Assert.Equal(new long[] { 3 }, Button.dtFilter.Rows.Cast<DataRow>().Select(r => (long)r["PKID"]));
            Assert.Contains("<PKID>3</PKID>", Button.strFilterSeries);
            // Reopened, the dialog shows the kept tick again, and cancelling leaves the earlier
            // filter in place.
            Dialogs.Answering<frmMultiSelectionBase>(Button.PerformClick, F =>
            {
                Reopened = Ticked(F, "Series");
                Press(F, "btnCancel");
            });
            Assert.Equal(new[] { "SO" }, Reopened);
            Assert.Contains("<PKID>3</PKID>", Button.strFilterSeries);
        }

        [Fact]
        public void DayBookSeriesAreKeptAsAPaddedList()
        {
            var Button = new btnSeriesFilter { TranAlias = "DayBook" };
            Dialogs.Answering<frmMultiSelectionBase>(Button.PerformClick, F =>
            {
                UserTick(Grid(F), "Series", "RC", true);
                UserTick(Grid(F), "Series", "JV", true);
                Press(F, "btnOk");
            });
            // For DayBook the filter is not XML but a comma list of IDs, each padded with trailing
            // spaces to a fixed width.
            Assert.Equal("5           ,4           ", Button.strFilterSeries);
        }

        [Fact]
        public void RibbonDayBookSeriesShowTheirTicksAgain()
        {
            using (var Screen = new Form())
            {
                var Button = new rbtnSeriesFilter { TranAlias = "DayBook" };
                ShowOnRibbon(Screen, Button);
                string[] Reopened = null;
                // The ribbon form of the series button also keeps DayBook ticks across openings:
                // the RC ticked here shows ticked again.
                Dialogs.Answering<frmMultiSelectionBase>(Button.PerformClick, F =>
                {
                    UserTick(Grid(F), "Series", "RC", true);
                    Press(F, "btnOk");
                });
                Dialogs.Answering<frmMultiSelectionBase>(Button.PerformClick, F =>
                {
                    Reopened = Ticked(F, "Series");
                    Press(F, "btnCancel");
                });
                Assert.Equal(new[] { "RC" }, Reopened);
            }
        }

        [Theory]
        [InlineData(typeof(btnStation), "Mumbai", new long[] { 2 })]
        [InlineData(typeof(btnDeliveryStatusFilter), null, new long[] { 1, 2, 3 })]
        public void ListButtonsKeepTheTickedRows(Type ButtonType, string Tick, long[] Expected)
        {
            var Button = (Button)Activator.CreateInstance(ButtonType);
            Dialogs.Answering<frmMultiSelectionBase>(Button.PerformClick, F =>
            {
                if (Tick != null)
                    UserTick(Grid(F), "Station", Tick, true);
                Press(F, "btnOk");
            });
            // Read through Dialogs.Field, so one line serves both button types.
            DataTable Filter = Dialogs.Field<DataTable>(Button, "dtFilter");
            Assert.Equal(Expected, Filter.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["PKID"])).OrderBy(i => i));
        }

        [Fact]
        public void ChequeButtonWithoutChequesSaysSo()
        {
            // A bank account ID with no cheques makes the button show a message instead of the
            // dialog and keep no filter.
            var Button = new btnCheque { PKBankAccountID = 99 };
            string Said = null;
            Dialogs.Answering<BrironexMessageBox>(Button.PerformClick, Box =>
            {
                Said = Dialogs.Text(Box);
                Dialogs.Click(Box, "OK");
            });
            Assert.Contains("No cheque is available", Said);
            Assert.Null(Button.strFilterCheque);
        }

        [Fact]
        public void RoleButtonGivesThePaddedRoleIDsWithTheDefault()
        {
            var Button = new btnRole { AddDefault = true };
            Dialogs.Answering<frmMultiSelectionBase>(Button.PerformClick, F =>
            {
                UserTick(Grid(F), "RoleName", "Billing", true);
                Press(F, "btnOk");
            });
            // AddDefault puts -1 ahead of the ticked role's ID, both in the padded comma form.
            Assert.Equal("-1          ,2           ", Button.strFilterRole);
            // GetRoleFilter opens the dialog directly. Cancelling sets IsCancel and leaves an
            // empty string, not null.
            Dialogs.Answering<frmMultiSelectionBase>(Button.GetRoleFilter, F => Press(F, "btnCancel"));
            Assert.True(Button.IsCancel);
            Assert.Equal("", Button.strFilterRole);
        }

        [Fact]
        public void BatchButtonKeepsTheTickedBatchNamesAndTheirIDs()
        {
            // strFilterProduct limits the batches listed to that product's.
            var Button = new btnBatchFilter { strFilterProduct = "1" };
            Dialogs.Answering<frmMultiSelectionBase>(Button.PerformClick, F =>
            {
                UserTick(Grid(F), "Batch", "B102", true);
                Press(F, "btnOk");
            });
            // The batch is kept by name in both the XML and dtFilter. SetBatchFilter then turns it
            // into the padded comma ID list, which starts with a comma.
            Assert.Contains("<PKID>B102</PKID>", Button.strFilterBatch);
            Assert.Equal(new[] { "B102" }, Button.dtFilter.Rows.Cast<DataRow>().Select(r => r["PKID"]));
            Button.SetBatchFilter();
            Assert.Equal(",2           ", Button.strFilterBatch);
        }

        [Fact]
        public void InvoiceAttributeButtonTicksAllSilentlyThenKeepsTheDialogsChoice()
        {
            var Button = new btnInvProdAttribute { AllSelected = true };
            // With AllSelected, GetFilter ticks every attribute without opening the dialog. The
            // dialog later opens with those ticks, so unticking Size leaves only 1.
            Button.GetFilter();
            Assert.Equal(new long[] { 1, 2 }, Button.dtFilter.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["PKID"])));
            Dialogs.Answering<frmMultiSelectionBase>(Button.PerformClick, F =>
            {
                UserTick(Grid(F), "Name", "Size", false);
                Press(F, "btnOk");
            });
            Assert.Equal(new long[] { 1 }, Button.dtFilter.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["PKID"])));
            Assert.Contains("<PKID>1</PKID>", Button.strFilterInvProdAttr);
        }

        [Fact]
        public void FormNumberHostListsTheRangesFormsOnItsRibbon()
        {
            using (var Screen = new Form())
            {
                // The dates and form type choose the forms listed. The host is a ribbon item whose
                // Control is the button clicked.
                var Host = new btnFormNoHost("btnFormNo", "Form No", true) { FromDate = new DateTime(2024, 4, 1), ToDate = new DateTime(2024, 4, 10), FormType = 'C' };
                ShowOnRibbon(Screen, Host);
                string[] Listed = null;
                Dialogs.Answering<frmMultiSelectionBase>(((Button)Host.Control).PerformClick, F =>
                {
                    // Read as the dialog opens: the one form in range already comes ticked.
                    Listed = Ticked(F, "FormNo");
                    Press(F, "btnOk");
                });
                Assert.Equal(new[] { "F-0001" }, Listed);
                Assert.Contains("<FormNo>F-0001</FormNo>", Host.strFilterFormNo);
                // The first value GetSelectedValues returns is the kept table, holding that one
                // row.
                Assert.Single(((DataTable)Host.GetSelectedValues()[0]).Rows);
            }
        }

        static DataSet Rows(int Count, string Status)
        {
            DataTable Table = new DataTable();
            Table.Columns.Add("Name");
            Table.Columns.Add("ChequeStatus");
            for (int i = 1; i <= Count; i++)
                Table.Rows.Add("R" + i.ToString("00"), i == 1 ? Status : "");
            DataSet Set = new DataSet();
            Set.Tables.Add(Table);
            return Set;
        }

        [Fact]
        public void RightsModeRefusesMoreThanThirtyTicks()
        {
            // dsList is static and holds the dialog's result after OK, so it is reset for this
            // test. The loop below ticks thirty rows, R02 to R31, yet OK is still refused, so the
            // dialog must open with R01 ticked from this seeded one-row table.
            frmMultiSelectionBase.dsList = new DataSet();
            frmMultiSelectionBase.dsList.Tables.Add().Columns.Add("CheckIt", typeof(bool));
            frmMultiSelectionBase.dsList.Tables[0].Rows.Add(true);
            using (var F = new frmMultiSelectionBase(Rows(31, ""), new[,] { { "Name", "Name", "100" } }, "Rights", 300, 400, new System.Drawing.Point(0, 0), false))
            {
                string Said = null;
                bool StayedOpen = false;
                Dialogs.Answering<frmMultiSelectionBase>(() => F.ShowDialog(), D =>
                {
                    for (int i = 2; i <= 31; i++)
                        UserTick(Grid(D), "Name", "R" + i.ToString("00"), true);
                    Dialogs.Answering<BrironexMessageBox>(() => Press(D, "btnOk"), Box =>
                    {
                        Said = Dialogs.Text(Box);
                        Dialogs.Click(Box, "OK");
                    });
                    // Read inside the answer: the refusal leaves the dialog open for another try.
                    StayedOpen = D.Visible;
                    // Unticking one brings the count back to thirty, which OK accepts.
                    UserTick(Grid(D), "Name", "R31", false);
                    Press(D, "btnOk");
                });
                Assert.Contains("at most 30", Said);
                Assert.True(StayedOpen);
                Assert.False(F.IsCancel);
                Assert.Equal(30, frmMultiSelectionBase.dsList.Tables[0].Select("CheckIt = True").Length);
            }
        }

        [Fact]
        public void HeldChequesCannotBeTickedOrUntickedInChdpMode()
        {
            DataSet Cheques = Rows(3, "H");
            Cheques.Tables[0].Columns.Add("CheckIt", typeof(bool));
            Cheques.Tables[0].Rows[0]["CheckIt"] = true;
            // Rows R01 and R03 are held; R01 starts ticked and R03 unticked, while R02 is free.
            Cheques.Tables[0].Rows[2]["ChequeStatus"] = "H";
            frmMultiSelectionBase.dsList = new DataSet();
            using (var F = new frmMultiSelectionBase(Cheques, new[,] { { "Name", "Name", "100" } }, "CHDP", 300, 300, new System.Drawing.Point(0, 0), false))
            {
                bool Edited = true;
                Dialogs.Answering<frmMultiSelectionBase>(() => F.ShowDialog(), D =>
                {
                    // Select All ticks R02, and the attempt to untick the held R01 is refused at
                    // BeginEdit.
                    Press(D, "btnSelectAll");
                    Edited = UserTick(Grid(D), "Name", "R01", false);
                    // Held rows keep their state through Deselect and Invert, so R01 stays ticked,
                    // R02 ends ticked and R03 stays unticked; unticking the held R03 changes
                    // nothing.
                    Press(D, "btnDeselectAll");
                    Press(D, "btnInvertAll");
                    UserTick(Grid(D), "Name", "R03", false);
                    Press(D, "btnOk");
                });
                Assert.False(Edited);
                Assert.Equal("Cheques List", F.Text);
                // The default view of the kept table lists the rows left ticked: R01, held, and
                // R02, ticked by the invert.
                Assert.Equal(new[] { "R01", "R02" }, frmMultiSelectionBase.dsList.Tables[0].DefaultView.ToTable().Rows.Cast<DataRow>().Select(r => r["Name"].ToString()));
            }
        }
    }

    /// <summary>
    /// The find window of the grid screens and the grid message dialog.
    /// </summary>
    public class GridDialogTests
    {
        public GridDialogTests()
        {
            Setup.Globals();
        }

        [Fact]
        public void CtrlDFindsTheNextMatchingRowOrSaysCannotFind()
        {
            using (var Screen = new frmBaseC1Form { Tag = 901 })
            {
                // A screen builds its ribbon from the saved layout; the Options tab gets its
                // buttons when it is first selected.
                Screen.CreateRibbonTabs("frmBaseC1Form");
                Dialogs.Field<C1.Win.C1Ribbon.C1Ribbon>(Screen, "rbnBase").SelectedTab = Dialogs.Field<C1.Win.C1Ribbon.RibbonTab>(Screen, "rtabOptions");
                var Grid = new BrironexControls.BrironexTrueDbGridNew();
                Screen.Controls.Add(Grid);
                // MainGrid is the grid the find window searches.
                Screen.MainGrid = Grid;
                Screen.Show();
                DataTable Parties = new DataTable();
                Parties.Columns.Add("Party");
                foreach (string Name in new[] { "Asha Medical Stores", "City Pharma", "Old Town Clinic", "City Clinic" })
                    Parties.Rows.Add(Name);
                Grid.SetDataBinding(Parties, "", false);
                // OnKeyDown is protected, so Ctrl+D is raised by reflection. The find window opens
                // modelessly and is picked up from OpenForms.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Screen, new object[] { new KeyEventArgs(Keys.D | Keys.Control) });
                frmFind Find = Application.OpenForms.OfType<frmFind>().Single();
                Func<string, string> FindNext = Text =>
                {
                    Dialogs.Field<TextBox>(Find, "txtStringName").Text = Text;
                    Press(Find, "btnFindnext");
                    return Dialogs.Field<ToolStripStatusLabel>(Find, "tslblFindResult").Text;
                };
                // The match ignores case and accepts part of a cell. "city" first selects row 1,
                // and Find Next from there skips row 2 to select row 3.
                FindNext("city");
                Assert.Equal(new[] { 1 }, Grid.SelectedRows.Cast<int>());
                Press(Find, "btnFindnext");
                Assert.Equal(new[] { 3 }, Grid.SelectedRows.Cast<int>());
                Assert.Equal("Cannot Find 'Pune'", FindNext("Pune"));
                Find.Close();
            }
        }

        [Fact]
        public void GridMessageOptionsAreExclusiveAndOkNeedsOneForEachRow()
        {
            DataTable Lines = new DataTable("Lines");
            Lines.Columns.Add("Message");
            foreach (string Option in new[] { "Continue", "Discard", "IssueAvailable", "AlreadyPurchased", "CauseOfVirtual" })
                Lines.Columns.Add(Option, typeof(bool));
            Lines.Rows.Add("Paracetamol: short by 5", false, false, false, false, false);
            Lines.Rows.Add("Cough Syrup: short by 2", false, false, false, false, false);
            DataSet Set = new DataSet();
            Set.Tables.Add(Lines);
            string Warned = null;
            bool Answer = false;
            using (var Box = new frmDetailGridmsg())
            {
                // Box.Show runs modally, and its result is captured once OK finally closes it.
                Dialogs.Answering<frmDetailGridmsg>(() => Answer = Box.Show(Set, "Stock is short", frmDetailGridmsg.BrironexMessageBoxButtons.OK, null), D =>
                {
                    var Grid = Dialogs.Field<C1.Win.C1FlexGrid.C1FlexGrid>(D, "fdgMessege");
                    Action<int, string> TickCell = (Row, Column) =>
                    {
                        Grid.Row = Grid.Rows.Fixed + Row;
                        Grid.Col = Grid.Cols[Column].Index;
                        Grid.Rows[Grid.Row][Column] = true;
                        // OnClick is raised by reflection after the value is set, since the dialog
                        // applies its option rules on the click; DoEvents lets any queued work run
                        // before the next step.
                        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grid, new object[] { EventArgs.Empty });
                        Application.DoEvents();
                    };
                    TickCell(0, "Continue");
                    // Ticking Discard on the same row clears Continue, so each row keeps at most
                    // one option.
                    TickCell(0, "Discard");
                    Dialogs.Answering<Form>(() => Press(D, "btnOK"), Message =>
                    {
                        // The warning's text is read from its private msgbox_text field;
                        // Convert.ToString returns an empty string when the field isn't there.
                        Warned = Convert.ToString(Message.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(Message));
                        Message.Close();
                    });
                    TickCell(1, "AlreadyPurchased");
                    // With one option on each row, OK is accepted and the dialog closes.
                    Press(D, "btnOK");
                });
            }
            Assert.Contains("Please Check Atleast One Option", Warned);
            Assert.Equal(new object[] { false, true, false, false }, new[] { "Continue", "Discard", "IssueAvailable", "AlreadyPurchased" }.Select(c => Lines.Rows[0][c]));
            Assert.Equal(true, Lines.Rows[1]["AlreadyPurchased"]);
            // Show returns true once OK closes the dialog with every row answered.
            Assert.True(Answer);
        }
    }
}
