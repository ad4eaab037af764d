using System.Drawing;
using System.Windows.Forms;

namespace BaseForms
{
    /// <summary>
    /// Text box that draws a one-pixel border in BorderColor over the normal control after each
    /// paint.
    /// </summary>
    public class BrironexRoundTextBox : TextBox
    {
        private Color borderColor = Color.Red;
        public Color BorderColor
        {
            get { return borderColor; }
            set {
                borderColor = value;
                // Invalidate forces a repaint so the new colour appears at once rather than on the
                // next unrelated redraw.
                this.Invalidate ();
            }
        }
        // To set the border color like a label
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // 0xf is WM_PAINT; drawing after base.WndProc keeps the border on top of what the text
            // box painted.
            if (m.Msg == 0xf)
            {
                // Width - 1 and Height - 1 keep the right and bottom edges inside the client area,
                // e.g. 100x20 draws to 99,19.
                using (Graphics g = Graphics.FromHwnd(Handle))
                using (Pen p = new Pen(borderColor))
                    g.DrawRectangle(p, new Rectangle(0, 0, Width - 1, Height - 1));
            }
        }

        #region Cunstructors

        /// <summary>
        /// Create object of BrironexRoundTextBox for Normal TextBox
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>        
        /// <param name="Name"></param>
        /// <param name="tabIndex"></param>
        /// <param name="IsNumaric"></param>
        public BrironexRoundTextBox(int x, int y, int width, int height, string Name, int tabIndex, bool IsNumaric)
        {
            // IsNumaric is accepted but never read here.
            this.Location = new Point(x, y);
            this.Width = width;
            this.Height = height;
            this.Name = Name;
            this.TabIndex = tabIndex;
        }
        #endregion
    }
}
