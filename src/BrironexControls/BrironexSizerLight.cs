/*
 * Keeps one flat list of Original entries, which SetAutoResize fills and the Resize handler reads.
 * A resize takes its factors from the recorded client size and scales the recorded bounds, not the
 * current ones, so repeated resizes never compound rounding. Calling SetAutoResize again drops the
 * old form and list first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrironexControls
{
    /// <summary>
    /// Keeps a form's layout proportional when the form is resized: SetAutoResize records the
    /// bounds (and fonts) of the form's controls at that moment, and each Resize scales them by
    /// the change of the client size. Docked controls keep their bounds; with ResizeFonts the
    /// fonts follow the smaller of the two factors. Controls added later are left alone.
    /// </summary>
    public class BrironexSizerLight : Component
    {
        private class Original
        {
            public Control Control;
            public Rectangle Bounds;
            public Font Font;
        }

        private readonly List<Original> originals = new List<Original>();
        private Form form;
        private Size baseSize;

        public BrironexSizerLight()
        {
        }

        public BrironexSizerLight(IContainer container)
        {
            container.Add(this);
        }

        public bool ResizeFonts { get; set; }

        public void SetAutoResize(Form form, bool AutoResize)
        {
            // Unhooks the previous form, so a second call leaves no stale handler on it.
            if (this.form != null)
                this.form.Resize -= new EventHandler(Form_Resize);
            originals.Clear();
            this.form = AutoResize ? form : null;
            if (this.form == null)
                return;
            baseSize = form.ClientSize;
            Record(form.Controls);
            form.Resize += new EventHandler(Form_Resize);
        }

        private void Record(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                originals.Add(new Original { Control = c, Bounds = c.Bounds, Font = c.Font });
                // Children go into the same list; their bounds stay relative to their parent but
                // take the same factors.
                Record(c.Controls);
            }
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            // A minimized form reports a zero client size, which would scale the controls to
            // nothing; zero sizes would also divide by zero.
            if (form.WindowState == FormWindowState.Minimized || baseSize.Width == 0 || baseSize.Height == 0
                || form.ClientSize.Width == 0 || form.ClientSize.Height == 0)
                return;
            float sx = (float)form.ClientSize.Width / baseSize.Width;
            float sy = (float)form.ClientSize.Height / baseSize.Height;
            form.SuspendLayout();
            foreach (Original o in originals)
            {
                if (o.Control.IsDisposed)
                    continue;
                if (o.Control.Dock == DockStyle.None)
                    o.Control.Bounds = new Rectangle((int)(o.Bounds.X * sx), (int)(o.Bounds.Y * sy), (int)(o.Bounds.Width * sx), (int)(o.Bounds.Height * sy));
                if (ResizeFonts)
                {
                    // With those factors a 9pt font stays 9, since the smaller factor is used; 6pt
                    // is the floor.
                    float size = Math.Max(6f, o.Font.Size * Math.Min(sx, sy));
                    // Tiny differences keep the current font, so an unchanged size does not create
                    // a new Font on every resize.
                    if (Math.Abs(o.Control.Font.Size - size) > 0.1f)
                        o.Control.Font = new Font(o.Font.FontFamily, size, o.Font.Style, o.Font.Unit);
                }
            }
            form.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && form != null)
                form.Resize -= new EventHandler(Form_Resize);
            base.Dispose(disposing);
        }
    }
}
