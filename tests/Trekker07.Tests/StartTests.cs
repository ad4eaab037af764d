/*
 * Opens the main window and asks GetFormInfoByID for screens by rights ID. The tests check that
 * the screen opens as an MDI child with that ID as its Tag and its title, and that an unknown or
 * barred ID opens nothing and shows "Not found.".
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BaseForms;
using SystemClass;
using Xunit;

namespace Trekker07.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            Setup.Globals();
        }

        [Fact]
        public void RightsIdOpensItsScreenInsideTheMainWindow()
        {
            using (frmMain Main = new frmMain())
            {
                Main.Show();
                Form Screen = Main.GetFormInfoByID("901");
                Assert.IsType<Trekker07.Utilities.FrmPrintInput>(Screen);
                Assert.Same(Main, Screen.MdiParent);
                Assert.Equal(901, Screen.Tag);
                Assert.Equal("Print Transaction", Screen.Text);

                // ID 999 has no screen, so the method returns null and shows a message; the single
                // child left must be the 901 screen.
                Assert.Contains("Not found.", Dialogs.Messages(() => Assert.Null(Main.GetFormInfoByID("999"))));
                Assert.Single(Main.MdiChildren);
            }
        }

        [Fact]
        public void BarredRightsIdOpensNothingAndSaysSo()
        {
            using (frmMain Main = new frmMain())
            {
                Main.Show();
                // The rights table is global, so the barred flag is restored in the finally block,
                // even on failure, before any other test runs.
                DataRow Right = General.gbldsRights.Tables[0].Rows.Find(901);
                Right["RightNoAccess"] = true;
                string Shown;
                try
                {
                    Shown = Dialogs.Messages(() => Assert.Null(Main.GetFormInfoByID("901")));
                }
                finally
                {
                    Right["RightNoAccess"] = false;
                }
                Assert.Contains("Not found.", Shown);
                Assert.Empty(Main.MdiChildren);
            }
        }

        [Fact]
        public void PrintBarcodeOpensInDirectModeWithItsProductButton()
        {
            using (frmMain Main = new frmMain())
            {
                Main.Show();
                Form Screen = Main.GetFormInfoByID("902");
                Assert.IsType<Trekker07.Inventory.FrmPrintBarcode>(Screen);
                Assert.Equal(902, Screen.Tag);
                // The product button is expected visible when the screen opens in direct mode from
                // the menu.
                Assert.True(Dialogs.Field<Button>(Screen, "btnProduct").Visible);
            }
        }
    }
}
