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
        public void MainWindowIsAnMdiContainer()
        {
            using (var main = new frmMain())
                Assert.True(main.IsMdiContainer);
        }

        [Fact]
        public void MessageKeyShowsItsStoredText()
        {
            string Shown = null;
            DialogResult Answer = DialogResult.None;
            Dialogs.Answering<BrironexMessageBox>(() => Answer = MessageClass.Show("NtFound", "Unique Master"), Box =>
            {
                Shown = Dialogs.Text(Box) + "|" + Box.Text;
                Dialogs.Click(Box, "OK");
            });
            Assert.Equal(DialogResult.OK, Answer);
            Assert.Contains("Not found.", Shown);
            Assert.Contains("|Unique Master", Shown);
        }
    }
}
