using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BrironexControls
{
    /// <summary>
    /// The help of a screen, shown in one tool window owned by that screen and reused for each
    /// call; disposing the helper closes the window.
    /// </summary>
    public class BrironexDynamicHelp : Component
    {
        private Form frmHelp;
        private RichTextBox rtbHelp;

        public BrironexDynamicHelp()
        {
        }

        /// <summary>
        /// Shows Help, which is either the help text itself or the path of a help file (.rtf
        /// files are shown formatted, other files as plain text), under the given title.
        /// </summary>
        public void ShowHelp(Form owner, string Title, string Help)
        {
            if (frmHelp == null || frmHelp.IsDisposed)
            {
                rtbHelp = new RichTextBox();
                rtbHelp.Dock = DockStyle.Fill;
                rtbHelp.ReadOnly = true;
                rtbHelp.BackColor = SystemColors.Window;
                frmHelp = new Form();
                frmHelp.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                frmHelp.StartPosition = FormStartPosition.Manual;
                frmHelp.ShowInTaskbar = false;
                frmHelp.Size = new Size(360, 420);
                frmHelp.Controls.Add(rtbHelp);
                if (owner != null)
                    frmHelp.Location = new Point(Math.Max(0, owner.Right - frmHelp.Width), owner.Top);
            }
            frmHelp.Owner = owner;
            frmHelp.Text = Title;
            string help = Help ?? "";
            if (help.Length > 0 && help.IndexOfAny(Path.GetInvalidPathChars()) < 0 && File.Exists(help))
            {
                if (string.Equals(Path.GetExtension(help), ".rtf", StringComparison.OrdinalIgnoreCase))
                    rtbHelp.LoadFile(help, RichTextBoxStreamType.RichText);
                else
                    rtbHelp.Text = File.ReadAllText(help);
            }
            else
                rtbHelp.Text = help;
            frmHelp.Show();
            frmHelp.BringToFront();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && frmHelp != null)
            {
                frmHelp.Dispose();
                frmHelp = null;
            }
            base.Dispose(disposing);
        }
    }
}
