using System.Windows.Forms;
using Xunit;

namespace Trekker07.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowIsAnMdiContainer()
        {
            using (var main = new frmMain())
                Assert.True(main.IsMdiContainer);
        }
    }
}
