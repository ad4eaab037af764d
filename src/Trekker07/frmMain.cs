using System.Drawing;
using System.Windows.Forms;

namespace Trekker07
{
    /// <summary>
    /// The program's main window: the MDI container that the screens open in.
    /// </summary>
    public class frmMain : Form
    {
        public frmMain()
        {
            this.IsMdiContainer = true;
            this.Name = "frmMain";
            this.Text = "Trekker07";
            this.Size = new Size(1024, 720);
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
