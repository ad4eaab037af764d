using System;
using System.Windows.Forms;
using SystemClass;

namespace Trekker07
{
    /// <summary>
    /// The start of the program: loads the globals, then runs the main window. The first argument,
    /// when given, is a rights ID whose screen opens at once.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            General.LoadGlobals();
            frmMain Main = new frmMain();
            General.gblMainForm = Main;
            if (args.Length > 0)
                Main.Shown += delegate { Main.GetFormInfoByID(args[0]); };
            Application.Run(Main);
        }
    }
}
