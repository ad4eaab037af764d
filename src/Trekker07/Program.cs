using System;
using System.Windows.Forms;

namespace Trekker07
{
    /// <summary>
    /// The start of the program: sets up Windows Forms and runs the main window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
