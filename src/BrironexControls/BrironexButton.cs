using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BrironexControls
{
    /// <summary>
    /// Button of the program; with RoundBorder its corners are cut round (the control's region
    /// follows every resize).
    /// </summary>
    public class BrironexButton : Button
    {
        private bool roundBorder;

        public BrironexButton()
        {
        }

        public BrironexButton(IContainer container)
        {
            container.Add(this);
        }

        public bool RoundBorder
        {
            get { return roundBorder; }
            set
            {
                roundBorder = value;
                SetRoundRegion();
            }
        }

        /// <summary>
        /// Places and names the button in one call, as the filter buttons' constructors do, and
        /// adds it to the container when one is given.
        /// </summary>
        public void SetButtonProperty(IContainer container, int x, int y, int width, int height, int TabIndex, bool TabStop, string Text, string Name)
        {
            if (container != null)
                container.Add(this);
            this.Location = new Point(x, y);
            this.Size = new Size(width, height);
            this.TabIndex = TabIndex;
            this.TabStop = TabStop;
            this.Text = Text;
            this.Name = Name;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetRoundRegion();
        }

        /// <summary>
        /// The corner diameter is half the height, e.g. 13 px on a 26 px button.
        /// </summary>
        private void SetRoundRegion()
        {
            Region old = Region;
            if (!roundBorder || Width < 4 || Height < 4)
            {
                if (old != null)
                {
                    Region = null;
                    old.Dispose();
                }
                return;
            }
            int d = Math.Max(2, Math.Min(Width, Height) / 2);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(Width - d - 1, 0, d, d, 270, 90);
                path.AddArc(Width - d - 1, Height - d - 1, d, d, 0, 90);
                path.AddArc(0, Height - d - 1, d, d, 90, 90);
                path.CloseFigure();
                Region = new Region(path);
            }
            if (old != null)
                old.Dispose();
        }
    }
}
