// Part of the ComponentOne stand-ins: the borderless window that drop-down lists and calendars open in.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.Common
{
    /// <summary>
    /// A borderless top-level window shown under (or over) an anchor control without taking the
    /// focus from it. It hides itself when it loses activation after the user clicked into it.
    /// </summary>
    internal class PopupForm : Form
    {
        public PopupForm(Control content)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
        }

        /// <summary>Raised when the window hides itself.</summary>
        public event EventHandler ClosedByUser;

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>Shows the window with the given size below the anchor, or above it when there is no room below.</summary>
        public void ShowAt(Control anchor, Size size)
        {
            Rectangle a = anchor.RectangleToScreen(anchor.ClientRectangle);
            Rectangle area = Screen.FromControl(anchor).WorkingArea;
            Point p = new Point(a.Left, a.Bottom);
            if (p.Y + size.Height > area.Bottom && a.Top - size.Height >= area.Top)
            {
                p.Y = a.Top - size.Height;
            }
            if (p.X + size.Width > area.Right)
            {
                p.X = Math.Max(area.Left, area.Right - size.Width);
            }
            Bounds = new Rectangle(p, size);
            if (!Visible)
            {
                Form owner = anchor.FindForm();
                if (owner != null && owner != this) Show(owner); else Show();
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (Visible)
            {
                Hide();
                ClosedByUser?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
