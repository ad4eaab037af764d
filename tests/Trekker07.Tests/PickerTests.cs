/*
 * Drives the picker and input controls on a live form the way a screen would: each test places a
 * control, opens, types into or clicks it, then checks the rows listed, the value chosen or the
 * text kept. xUnit builds a new instance for each test, so the constructor's setup and the shown
 * form are fresh every time, and Dispose closes the form afterwards. Reflection reaches protected
 * and private members, such as the combo's row reader, OnKeyPress and OnKeyDown, so the controls'
 * own event logic runs instead of faked results. Dialogs answers the message boxes and system
 * dialogs a step opens.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseForms;
using C1.Win.C1List;
using Trekker07.Custom_Controls;
using Xunit;

namespace Trekker07.Tests
{
    /// <summary>
    /// The pickers (combos and grid drop-downs) as a screen uses them: the list opened or typed
    /// into, then the value chosen.
    /// </summary>
    public class PickerTests : IDisposable
    {
        /// <summary>
        /// Shown in the constructor so placed controls get handles and can take focus; Focus has no
        /// effect on a control that is not visible.
        /// </summary>
        private readonly Form Screen = new Form();
        /// <summary>
        /// A second focus target: moving focus here makes a picker or box lose focus, which runs
        /// its leave-time matching, formatting or warning.
        /// </summary>
        private readonly TextBox Other = new TextBox { Top = 200 };

        public PickerTests()
        {
            // Each test gets a new instance, so the globals are set up again before every test.
            Setup.Globals();
            Screen.Controls.Add(Other);
            Screen.Show();
        }

        public void Dispose()
        {
            Screen.Dispose();
        }

        /// <summary>
        /// Adds the control to the shown form and hands it back typed, so a test can build, place
        /// and keep it in one expression.
        /// </summary>
        T Place<T>(T Picker) where T : Control
        {
            Screen.Controls.Add(Picker);
            return Picker;
        }

        /// <summary>The display texts of the rows the combo lists.</summary>
        static string[] Listed(C1Combo Combo)
        {
            // GetValue(row, column) is not public on C1Combo, so it is called by reflection with
            // each row index and the display member; rows come out in list order, and an empty
            // list gives an empty array.
            MethodInfo Value = typeof(C1Combo).GetMethod("GetValue", BindingFlags.Instance | BindingFlags.NonPublic);
            return Enumerable.Range(0, Combo.ListCount).Select(i => Convert.ToString(Value.Invoke(Combo, new object[] { i, Combo.DisplayMember }))).ToArray();
        }

        /// <summary>Types into the focused combo's box, as the user does.</summary>
        static void Type(C1Combo Combo, string Text)
        {
            Combo.Focus();
            // The combo's editor is its first child TextBox, and setting its Text stands in for
            // the user's typing; First throws if the combo has no such child.
            Combo.Controls.OfType<TextBox>().First().Text = Text;
        }

        static string[] Listed(DataTable Table, string Column)
        {
            // ToString turns DBNull into an empty string, so a null cell is listed as "".
            return Table.Rows.Cast<DataRow>().Select(r => r[Column].ToString()).ToArray();
        }

        [Fact]
        public void FixedListComboListsItsTextsAndGivesTheCode()
        {
            var Combo = Place(new cboTrayStatus());
            // Opening the drop-down fills the fixed list before it is read.
            Combo.DroppedDown = true;
            Assert.Equal(new[] { "Occupied", "Vacant" }, Listed(Combo));
            // Setting Text to a listed display text selects that row, whose value is its
            // one-letter code.
            Combo.Text = "Vacant";
            Assert.Equal("V", Combo.SelectedValue);
        }

        [Fact]
        public void MasterPickerFetchesAPageAndFiltersByTyping()
        {
            var Combo = Place(new cboHSN { Count = 1 });
            // Opening and closing the list fetches its first page; with Count set to 1 the page
            // holds one record, listed after the --New-- row.
            Combo.DroppedDown = true;
            Combo.DroppedDown = false;
            Assert.Equal(new[] { "--New--", "30049099" }, Listed(Combo));
            // Typing refetches with the text as filter, so 9025 replaces 30049099 with the
            // matching code.
            Type(Combo, "9025");
            Assert.Equal(new[] { "--New--", "90251990" }, Listed(Combo));
            // Index 1 skips the --New-- row at index 0.
            Combo.SelectedIndex = 1;
            Assert.Equal(2L, Convert.ToInt64(Combo.SelectedValue));
        }

        [Fact]
        public void LocalityPickerListsOnlyTheAreasLocalities()
        {
            // FKAreaID narrows the list to the localities of area 1.
            var Combo = Place(new cboLocality { FKAreaID = 1 });
            Combo.DroppedDown = true;
            Assert.Equal(new[] { "--New--", "Kothrud", "Shivaji Nagar" }, Listed(Combo));
        }

        [Fact]
        public void AccountGroupListComesFromTheServerOnce()
        {
            var Combo = Place(new cboCrAccGroup());
            // SetDropDown fills the list without opening it.
            Combo.SetDropDown();
            Assert.Equal(new[] { "Sundry Creditors" }, Listed(Combo));
            Combo.Text = "Sundry Creditors";
            Assert.Equal(4L, Convert.ToInt64(Combo.SelectedValue));
        }

        [Fact]
        public void LotPickerListsTheProductsLots()
        {
            var Combo = Place(new cboLot { FKProdID = 4 });
            Combo.SetDropDown();
            Assert.Equal(new[] { "5", "6" }, Listed(Combo));
        }

        [Fact]
        public void VendorPickerMatchesTypedTextOnLeaveOrWarns()
        {
            var Combo = Place(new cboVendor());
            Combo.DroppedDown = true;
            Combo.DroppedDown = false;
            // A typed prefix followed by leaving the box: SUNR is matched to vendor 3, whose
            // balance and address are then available.
            Type(Combo, "SUNR");
            Other.Focus();
            Assert.Equal(3L, Convert.ToInt64(Combo.SelectedValue));
            // Removing .00 lets the balance compare as 2760 Cr whether or not it carries two zero
            // decimals.
            Assert.Equal("2760 Cr", Combo.currbal().Replace(".00", ""));
            // The address lines are joined by CR LF, with the phone and mobile numbers labelled.
            Assert.Equal("8 Industrial Estate Pune 411019\r\nPhoneNo- 020-5553003\r\nMobileNo- 9822000003", Combo.Address());
            // Stays null if no message box opens, and Contains then fails.
            string Said = null;
            Dialogs.Answering<BrironexMessageBox>(() =>
            {
                Type(Combo, "Nobody");
                Other.Focus();
            }, Box =>
            {
                Said = Dialogs.Text(Box);
                Dialogs.Click(Box, "OK");
            });
            Assert.Contains("Enter a valid vendor.", Said);
            // The rejected text is cleared from the box after the warning.
            Assert.Equal("", Combo.Text);
        }

        [Theory]
        [InlineData(typeof(cboTranTypeSalesDtlHost), "Sales + Pending Sales Challan", "SINV|SPSL|False|True|False")]
        [InlineData(typeof(cboTranTypePurchaseDtlHost), "Pending Purchase Challan", "PPSL||False|False|True")]
        [InlineData(typeof(cboTranTypeSalesHost), "Sales Challan", "SPSL")]
        [InlineData(typeof(cboTranTypeSalesDtlHost), "Pending Performa Invoice", "SORD||False|False|True")]
        [InlineData(typeof(cboTranTypeSalesDtlHost), "Sample Distribution - Sample Distribution (Return)", "SINV||True|False|False")]
        [InlineData(typeof(cboTranTypePurchaseDtlHost), "Sample Distribution - Sample Distribution (Return)", "PINV||True|False|False")]
        [InlineData(typeof(cboTranTypeHost), "Sales Credit Note + Pending Sales Return", "SCRNSR")]
        public void TranTypeHostsGiveTheChosenRowsValues(Type HostType, string Chosen, string Expected)
        {
            // Each host type is built with the same four constructor arguments, and its combo is
            // the second child of the host's control, so this index depends on that control's
            // child order.
            var Host = (BrironexControls.BrironexComboBoxHost)Activator.CreateInstance(HostType, "cboTranType", "Type", 60, 200);
            var Combo = (BrironexControls.BrironexComboBox)Host.Control.Controls[1];
            Place(Host.Control);
            // The list is filled first so that setting Text can select a row.
            Combo.SetDropDown();
            Combo.Text = Chosen;
            // Values are joined with |, so an empty value shows as || in PPSL||False|False|True,
            // and a host that gives one value shows just that value.
            Assert.Equal(Expected, string.Join("|", Host.GetSelectedValues()));
        }

        [Fact]
        public void UnitDropDownListsTheProductsUnits()
        {
            var Units = new cboUnit();
            // With product 1 the DataSource holds that product's units; after the call with no
            // arguments it holds Unit1 and Unit2 instead.
            Units.SetDropDown(1, false);
            Assert.Equal(new[] { "Strip", "Tab" }, Listed((DataTable)Units.DataSource, "UnitDesc"));
            Units.SetDropDown();
            Assert.Equal(new[] { "Unit1", "Unit2" }, Listed((DataTable)Units.DataSource, "UnitDesc"));
        }

        [Fact]
        public void AutoCompleteListsTheTablesRowsForTheTypedText()
        {
            var Combo = Place(new txtAutoComplete { DisplayField = "Party", ValueField = "PKPartyID", TableName = "tblParty_Mas", FilterExp = "PartyType = 'C' AND FKRegionID = @ID", OrderByExp = "Party", IDValue = "1" });
            // Typing C lists the one row of tblParty_Mas that passes the filter and starts with
            // the typed text.
            Type(Combo, "C");
            Assert.Equal(new[] { "City Pharma" }, Listed(Combo));
            // There is no --New-- row here, so index 0 is the first match.
            Combo.SelectedIndex = 0;
            Assert.Equal(2L, Convert.ToInt64(Combo.SelectedValue));
        }

        [Fact]
        public void AreaDropDownListsTheRegionsAreas()
        {
            var Areas = new ddArea { FKRegionID = 1 };
            Areas.SetDropDown();
            // The list is read from dtList, with --New-- ahead of region 1's areas.
            Assert.Equal(new[] { "--New--", "Mumbai West", "Pune City" }, Listed(Areas.dtList, "Area"));
        }

        [Fact]
        public void AccountDropDownFindsTypedAccountsOrWarns()
        {
            var Accounts = new ddAccounts();
            Accounts.SetDropDown();
            // HDFC, typed as a prefix, finds the account; the result holds six values in the order
            // shown.
            Assert.Equal(new object[] { 2L, "HDFC Bank", 2L, "Current Assets", false, "Bank Accounts" }, Accounts.GetAccountID("HDFC"));
            string Said = null;
            object[] Found = null;
            Dialogs.Answering<BrironexMessageBox>(() => Found = Accounts.GetAccountID("Nobody"), Box =>
            {
                Said = Dialogs.Text(Box);
                Dialogs.Click(Box, "OK");
            });
            Assert.Contains("Enter a valid account.", Said);
            // An unknown name gives an array with DBNull in every slot, not a null array.
            Assert.All(Found, v => Assert.Equal(DBNull.Value, v));
        }

        /// <summary>Types into a box key by key: each key goes through the box's KeyPress rules first.</summary>
        static void Keys(TextBox Box, string Typed)
        {
            Box.Focus();
            // Cleared first so each run types onto an empty box.
            Box.Text = "";
            // Control.OnKeyPress is protected; invoking it raises KeyPress, so the box's own
            // handlers judge each key.
            MethodInfo KeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (char Key in Typed)
            {
                var Args = new KeyPressEventArgs(Key);
                KeyPress.Invoke(Box, new object[] { Args });
                // A handler that sets Handled refuses the key; otherwise the key, in the form the
                // handler may have changed it to, is appended at the end as typing would do.
                if (!Args.Handled)
                {
                    Box.SelectionStart = Box.TextLength;
                    Box.SelectedText = Args.KeyChar.ToString();
                }
            }
        }

        /// <summary>
        /// Each row traces keys to result: in -12.345x the third decimal and the x are refused;
        /// IsInteger refuses the minus sign and the point; in 150.5 the 0 that would make 150 is
        /// refused and leaving pads 15.5 to 15.50; OnlyAlpha keeps the space but not the 1.
        /// </summary>
        [Theory]
        [InlineData("IsNumeric", "-12.345x", "-12.34")]
        [InlineData("IsInteger", "-12.5", "125")]
        [InlineData("IsPercentage", "150.5", "15.50")]
        [InlineData("OnlyAlpha", "ab1 c", "ab c")]
        [InlineData("DecimalPlace3", "1.2", "1.200")]
        public void TextBlockTakesOnlyWhatItsModeAllows(string Mode, string Typed, string Left)
        {
            var Block = Place(new SwilTextBlock(0, 0, 150, 20, "txtBlock", 0, false));
            // DecimalPlace3 is not a property: it means numeric mode with three decimals, so
            // DecimalPlace is set and the mode becomes IsNumeric.
            if (Mode == "DecimalPlace3")
            {
                Block.DecimalPlace = 3;
                Mode = "IsNumeric";
            }
            // The mode name is the boolean property that is switched on.
            typeof(SwilTextBlock).GetProperty(Mode).SetValue(Block, true);
            Keys(Dialogs.Field<TextBox>(Block, "textBox"), Typed);
            // Leaving the block runs its formatting, which pads 1.2 to 1.200 and 15.5 to 15.50.
            Other.Focus();
            Assert.Equal(Left, Block.Text);
        }

        [Fact]
        public void TextBoxCasesAndMarksMandatoryWhileEmpty()
        {
            var Box = Place(new BrironexControls.BrironexTextBox { ProperCase = true, IsMandatory = true });
            var Capital = Place(new BrironexControls.BrironexTextBox { CapitalCase = true });
            // The colour of the empty mandatory box, which must change once text is typed and
            // return when the text is cleared.
            var Empty = Box.BackColor;
            Keys(Box, "ram KUMAR");
            Assert.NotEqual(Empty, Box.BackColor);
            // Proper case is applied when focus leaves; capital case applies key by key, as the
            // Capital box, never left, shows.
            Other.Focus();
            Assert.Equal("Ram Kumar", Box.Text);
            Box.Text = "";
            Assert.Equal(Empty, Box.BackColor);
            Keys(Capital, "gst no");
            Assert.Equal("GST NO", Capital.Text);
        }

        [Theory]
        [InlineData(typeof(SwilTextBlock))]
        [InlineData(typeof(SwilTextBlockSearch))]
        public void TextBlocksPassTheBoxsKeysOn(Type BlockType)
        {
            var Block = Place((Control)Activator.CreateInstance(BlockType));
            // In expressions, Keys names the helper method, so the enum's members are written with
            // their full namespace.
            Keys Pressed = System.Windows.Forms.Keys.None;
            Block.KeyDown += (s, e) => Pressed = e.KeyCode;
            // Raises KeyDown on the inner box directly; the block must pass it on as its own
            // KeyDown with the same key.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Dialogs.Field<TextBox>(Block, "textBox"), new object[] { new KeyEventArgs(System.Windows.Forms.Keys.Enter) });
            Assert.Equal(System.Windows.Forms.Keys.Enter, Pressed);
        }

        [Theory]
        [InlineData(typeof(SwilTextBlock))]
        [InlineData(typeof(SwilTextBlockSearch))]
        public void TextBlocksPaintWithRoundedCorners(Type BlockType)
        {
            var Block = Place((Control)Activator.CreateInstance(BlockType));
            Block.Size = new System.Drawing.Size(150, 20);
            using (var Shot = new System.Drawing.Bitmap(150, 20))
                Block.DrawToBitmap(Shot, new System.Drawing.Rectangle(0, 0, 150, 20));
            Assert.False(Block.Region.IsVisible(0, 0));
            Assert.True(Block.Region.IsVisible(75, 10));
        }

        [Fact]
        public void ToggleGroupKeepsThePressOrderInItsCaption()
        {
            var Group = new rgbProduct("S");
            // Four presses, with Brand pressed twice, leave two entries in ToggleButtonList, and
            // the caption is built from them in press order.
            Group.rtgbBrand.PerformClick();
            Group.rtgbProduct.PerformClick();
            Group.rtgbProductGp1.PerformClick();
            Group.rtgbBrand.PerformClick();
            Assert.Equal(new object[] { "Product", "NameToDisplay" }, Group.ToggleButtonList.ToArray());
            Assert.Equal("'Product'/Product", Group.Text);
        }

        [Theory]
        [InlineData("S", "Region/Customer")]
        [InlineData("P", "Region/Vendor")]
        public void ToggleGroupNamesThePartyByReportType(string ReportType, string Caption)
        {
            // The same clicks are made for both report types; only the party label changes,
            // Customer for S and Vendor for P.
            var Group = new rgbArea(ReportType);
            Group.rtgbRegion.PerformClick();
            Group.rtgbVendor.PerformClick();
            Assert.Equal(Caption, Group.Text);
        }

        /// <summary>Clicks a button of the system dialog (colour, font) the click opens.</summary>
        static void Answer(Action Click, string Button)
        {
            Dialogs.Answering<Form>(Click, Dialog =>
            {
                // Other forms that open during the click are skipped; only the one whose type name
                // is DialogForm is answered.
                if (Dialog.GetType().Name != "DialogForm")
                    return;
                Dialogs.Click(Dialog, Button);
            });
        }

        [Theory]
        [InlineData(typeof(btnColorDialog), "strColor", "Red", "Red")]
        [InlineData(typeof(btnFontDialog), "SetFont", "Arial, 12pt", ", 12pt")]
        public void StyleButtonsKeepTheDialogsChoiceAsText(Type ButtonType, string Field, string Stored, string Kept)
        {
            var Button = Place((Button)Activator.CreateInstance(ButtonType));
            // A starting value is stored before the click. EndsWith allows the font family part to
            // differ, while the 12pt size must survive.
            ButtonType.GetField(Field).SetValue(Button, Stored);
            Answer(Button.PerformClick, "OK");
            Assert.EndsWith(Kept, (string)ButtonType.GetField(Field).GetValue(Button));
        }
    }
}
