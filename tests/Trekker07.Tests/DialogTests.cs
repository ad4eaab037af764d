/*
 * Tests that drive the WinForms dialogs by showing each one modally and acting on it from a
 * callback passed to Dialogs.Answering, then checking what the form returned or what the services
 * stored. The API settings tests round-trip twelve text boxes through the form, the system
 * defaults store, a file or the caller's text. The image tests use the strip of image columns and
 * its Remove menu. The message box tests check the result of each button and key, and how a line
 * is discarded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseForms;
using BrironexControls;
using C1.Win.C1FlexGrid;
using SystemClass;
using wsTrekkerWinServices;
using Xunit;
using Box = BaseForms.BrironexMessageBox;

namespace Trekker07.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Test values are matched to these boxes by index, so the order matters. Index 9 is
        /// txtSenderId and index 10 is txtPath; the SMS test uses only the first ten.
        /// </summary>
        private static readonly string[] ApiBoxes = { "txtSendApi", "txtBalanceApi", "txtKeyUser", "txtKeyPassword", "txtKeySender", "txtKeyReceipent", "txtKeyMessage", "txtUserId", "txtPassword", "txtSenderId", "txtPath", "txtKeyPath" };

        public DialogTests()
        {
            // xUnit builds a new instance for each test, so this setup runs before every test.
            Setup.Globals();
        }

        [Fact]
        public void WhatsAppApiSettingIsStoredAndLoadedBack()
        {
            // Each value is the box name less its first three letters, lower-cased, e.g.
            // "txtSendApi" becomes "sendapi".
            string[] Values = ApiBoxes.Select(b => b.Substring(3).ToLower()).ToArray();
            // Index 10 (txtPath) gets a folder path under the executable directory instead.
            Values[10] = Path.Combine(General.gblstrExecutableDir, "BRIRONEXTemp");
            using (frmChooseApi Api = new frmChooseApi(true, false, ""))
            {
                Assert.All(ApiBoxes, b => Assert.Equal("", Dialogs.Field<TextBox>(Api, b).Text));
                for (int i = 0; i < ApiBoxes.Length; i++)
                    Dialogs.Field<TextBox>(Api, ApiBoxes[i]).Text = Values[i];
                Assert.Equal("Saved.", Save(Api));
                Assert.True(Api.ISOK);
                // API is the twelve values joined with "\n" plus a trailing "\n", e.g.
                // "sendapi\nbalanceapi\n…\n".
                Assert.Equal(string.Join("\n", Values) + "\n", Api.API);
            }
            // The same text is stored once as system default WhatsAppAPI of user 1; Single fails
            // on zero or several rows.
            Assert.Equal(string.Join("\n", Values) + "\n", new wsGeneralService().wsGetSystemDefault(1).Tables[0].Select("SysDefKey = 'WhatsAppAPI' AND FKUserID = 1").Single()["SysDefValue"]);
            // A fresh form fills the boxes back from that stored text in the same order.
            using (frmChooseApi Api = new frmChooseApi(true, false, ""))
                Assert.Equal(Values, ApiBoxes.Select(b => Dialogs.Field<TextBox>(Api, b).Text));
        }

        [Fact]
        public void SmsApiSettingComesFromTheFileOrTheCaller()
        {
            // Ten values such as "sms-sendapi", one per line in the file below.
            string[] Values = ApiBoxes.Take(10).Select(b => "sms-" + b.Substring(3).ToLower()).ToArray();
            string File = Path.Combine(General.gblstrExecutableDir, "SendSms.sys");
            // With false as the first argument the form reads its boxes from SendSms.sys in the
            // executable directory.
            System.IO.File.WriteAllLines(File, Values);
            try
            {
                using (frmChooseApi Api = new frmChooseApi(false, false, ""))
                    Assert.Equal(Values, ApiBoxes.Take(10).Select(b => Dialogs.Field<TextBox>(Api, b).Text));
            }
            finally
            {
                // Deleted even when an assert fails, so later tests don't read it.
                System.IO.File.Delete(File);
            }

            // From a master the caller's value is edited and handed back, not stored.
            using (frmChooseApi Api = new frmChooseApi(false, true, string.Join("\n", Values) + "\n"))
            {
                Assert.Equal(Values, ApiBoxes.Take(10).Select(b => Dialogs.Field<TextBox>(Api, b).Text));
                Dialogs.Field<TextBox>(Api, "txtSenderId").Text = "TREKKR";
                Assert.Equal("Saved.", Save(Api));
                // txtSenderId is index 9, so the first nine values are followed by "TREKKR".
                Assert.Equal(string.Join("\n", Values.Take(9)) + "\nTREKKR\n", Api.API);
            }
            // Nothing was written under MsgAPI.
            Assert.Empty(new wsGeneralService().wsGetSystemDefault(1).Tables[0].Select("SysDefKey = 'MsgAPI'"));
        }

        [Fact]
        public void RecordImagesAreListedAndRemoved()
        {
            using (frmImages Images = new frmImages(0, 1))
            {
                Dialogs.Answering<frmImages>(() => Images.ShowDialog(), Open =>
                {
                    C1FlexGrid List = Dialogs.Field<BrironexFlexGrid>(Open, "ImageList");
                    // The stored list for these arguments has one image, so the strip has one
                    // column.
                    Assert.Equal(1, List.Cols.Count);
                    List.Col = 0;
                    // The menu's item clicked, as a click on it raises it.
                    typeof(ToolStrip).GetMethod("OnItemClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(List.ContextMenuStrip, new object[] { new ToolStripItemClickedEventArgs(List.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Remove")) });
                    // Remove hides the column instead of deleting it.
                    Assert.False(List.Cols[0].Visible);
                    Dialogs.Click(Open, "OK");
                });
                Assert.Equal(DialogResult.OK, Images.Result);
                // The data row stays and is marked ModeForm 2.
                Assert.Equal(2, Images.dsImage.Tables[0].Rows[0]["ModeForm"]);
            }
        }

        [Fact]
        public void SelectedImageIsAddedResizedInItsOwnColumn()
        {
            string File = Path.Combine(Setup.Files, "trekker-photo.jpg");
            // A 1280×720 picture to pick from the file dialog.
            using (Bitmap Photo = new Bitmap(1280, 720))
                Photo.Save(File, System.Drawing.Imaging.ImageFormat.Jpeg);
            DataTable Stored = new wsGeneralService().wsGetImageList(0, 1).Tables[0];
            // Two copies of the stored row make three images.
            Stored.ImportRow(Stored.Rows[0]);
            Stored.ImportRow(Stored.Rows[0]);
            // Three images fill the strip, so the new fourth column lies past its right edge.
            using (frmImages Images = new frmImages(0, 1, Stored))
            {
                C1FlexGrid List = Dialogs.Field<BrironexFlexGrid>(Images, "ImageList");
                // The inner callback clicks Select Image and then closes the form. The outer
                // callback catches any Form, the images form included, and fills in the file
                // dialog.
                Dialogs.Answering<Form>(() => Dialogs.Answering<frmImages>(() => Images.ShowDialog(), Open =>
                {
                    Dialogs.Click(Open, "Select Image");
                    Open.Close();
                }), Picker =>
                {
                    if (!(Picker is frmImages))
                    {
                        // The file dialog's name box is its only combo box that can be typed into.
                        Dialogs.AllControls(Picker).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = File;
                        Dialogs.Click(Picker, "Open");
                    }
                });
                Assert.Equal(new[] { "Col0", "Col1", "Col2", "Col3" }, List.Cols.Cast<Column>().Select(c => c.Name));
                // Each column, the new fourth one included, gets the configured image width.
                Assert.All(List.Cols.Cast<Column>(), c => Assert.Equal(General.objSystemDef.ImageSize, c.WidthDisplay));
                DataRow Added = Images.dsImage.Tables[0].Rows[3];
                // A newly added image has SrNo 0 and ModeForm 0.
                Assert.Equal("0 0", Added["SrNo"] + " " + Added["ModeForm"]);
                using (Image Resized = Image.FromStream(new MemoryStream(Convert.FromBase64String((string)Added["Image"]))))
                    Assert.Equal(new Size(640, 360), Resized.Size);
            }
        }

        [Theory]
        [InlineData(Box.BrironexMessageBoxButtons.YesNo, "btnButton2", Box.BrironexDialogResult.No)]
        [InlineData(Box.BrironexMessageBoxButtons.ContinueDiscardIssueAvailable, "btnButton3", Box.BrironexDialogResult.IssueAvailable)]
        [InlineData(Box.BrironexMessageBoxButtons.OkNoTransaction, "btnButton2", Box.BrironexDialogResult.NoTransaction)]
        [InlineData(Box.BrironexMessageBoxButtons.OrdCancelOrdNo, "btnButton2", Box.BrironexDialogResult.Yes)]
        [InlineData(Box.BrironexMessageBoxButtons.YesNo, "Esc", Box.BrironexDialogResult.No)]
        public void MessageBoxAnswersTheClickedButton(Box.BrironexMessageBoxButtons Buttons, string Clicked, Box.BrironexDialogResult Expected)
        {
            using (Box Message = new Box())
            {
                string Caption = null;
                // show returns only after the callback clicks a button or presses a key, so the
                // assert runs once the box has closed.
                Dialogs.Answering<Box>(() => Assert.Equal(Expected, Message.show("Go on?", "Stock", Buttons, null)), Open =>
                {
                    // The caption is read while the box is open.
                    Caption = Open.Text;
                    if (Clicked == "Esc")
                        typeof(Form).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Open, new object[] { Keys.Escape });
                    else
                        Dialogs.Field<Button>(Open, Clicked).PerformClick();
                });
                Assert.Equal("Stock", Caption);
            }
        }

        [Theory]
        [InlineData("Saving…")]
        [InlineData("The stock of Paracetamol 500mg Tab in lot B101 is below the reorder level of this location, so the line was saved as pending and is filled from the next purchase.")]
        public void OnlyMessageShowsNoButtonsAndClosesOnAltX(string Said)
        {
            using (Box Message = new Box())
            {
                Dialogs.Answering<Box>(() => Assert.Equal(Box.BrironexDialogResult.None, Message.ShowOnlyMessage(Said, "Stock", null)), Open =>
                {
                    Assert.DoesNotContain(Dialogs.AllControls(Open).OfType<Button>(), b => b.Visible);
                    Assert.Contains(Said, Dialogs.Text(Open));
                    // The whole text shows: its last character lies inside the box, and the box inside the form.
                    RichTextBox Text = Dialogs.Field<RichTextBox>(Open, "txtMsgBoxText");
                    // The top of the last character's line. The check below adds the font height
                    // less one to reach its bottom pixel.
                    Point Last = Text.GetPositionFromCharIndex(Text.TextLength - 1);
                    Assert.True(Text.ClientRectangle.Contains(Last.X, Last.Y + Text.Font.Height - 1) && Text.Bottom <= Open.ClientSize.Height, Last + " in " + Text.Bounds + " of " + Open.ClientSize);
                    // Alt+X is sent to the form's key handler; the box closes and ShowOnlyMessage
                    // returns None.
                    typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Open, new object[] { new KeyEventArgs(Keys.Alt | Keys.X) });
                });
            }
        }

        [Theory]
        [InlineData(0, false, true, "2 5 7")]
        [InlineData(1, false, true, "1 4 9")]
        [InlineData(1, true, true, "2 5 7")]
        [InlineData(1, null, true, "1 4 9")]
        [InlineData(1, false, false, "2 5 7")]
        public void DiscardDropsANewLineOrRestoresASavedOne(int ModeForm, bool? Draft, bool Saved, string Expected)
        {
            DataSet Invoice = new DataSet();
            DataTable Header = Invoice.Tables.Add("Header");
            if (Draft.HasValue)
                Header.Columns.Add("DraftMode", typeof(bool));
            Header.Rows.Add(Header.NewRow());
            if (Draft.HasValue)
                Header.Rows[0]["DraftMode"] = Draft.Value;
            DataTable Lines = Invoice.Tables.Add("Lines");
            foreach (string Name in new[] { "ModeForm", "Qty", "QtyUnit", "FreeQty", "FreeQtyUnit", "FKLotID" })
                Lines.Columns.Add(Name, typeof(long));
            if (Saved)
                foreach (string Name in new[] { "pQty", "pQtyUnit", "pFreeQty", "pFreeQtyUnit", "pFKLotID" })
                    Lines.Columns.Add(Name, typeof(long));
            // Values in column order: ModeForm, Qty 5, QtyUnit 1, FreeQty 0, FreeQtyUnit 1,
            // FKLotID 7.
            DataRow Line = Lines.Rows.Add(ModeForm, 5, 1, 0, 1, 7);
            if (Saved)
                foreach (string Name in new[] { "Qty", "QtyUnit", "FreeQty", "FreeQtyUnit", "FKLotID" })
                    Line["p" + Name] = Name == "Qty" ? 4 : Name == "FKLotID" ? 9 : Line[Name];

            using (Box Message = new Box())
                Message.DiscardButtonClick(null, ref Line, Invoice);
            Assert.Equal(Expected, Line["ModeForm"] + " " + Line["Qty"] + " " + Line["FKLotID"]);
        }

        /// <summary>Saves the API settings form, answering its message; returns that message.</summary>
        private static string Save(frmChooseApi Api)
        {
            string Shown = null;
            // The inner call shows the form and clicks Save. The outer call answers the message
            // box raised by saving and keeps its text.
            Dialogs.Answering<Box>(() => Dialogs.Answering<frmChooseApi>(() => Api.ShowDialog(), Open => Dialogs.Click(Open, "Save")), Message =>
            {
                Shown = Dialogs.Text(Message);
                Dialogs.Click(Message, "OK");
            });
            return Shown;
        }
    }
}
