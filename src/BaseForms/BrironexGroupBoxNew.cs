/*
 * Paints a group box whose caption sits at the top left, shifted right by the left padding, inside
 * a dark gray frame. The frame's top edge runs through the middle of the caption and breaks where
 * the text is. Both constructors set a Cambria font that the painting code measures.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrironexControls;

namespace BaseForms
{
    /// <summary>
    /// A custom GroupBox class that draws its caption and a dark gray frame around its contents.
    /// </summary>
    public class BrironexGroupBoxNew : BrironexGroupBox
    {
        public BrironexGroupBoxNew()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A null container throws at container.Add, before the font is set.
        /// </summary>
        public BrironexGroupBoxNew(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            this.InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Brush linebrush = new SolidBrush(this.ForeColor);
            Pen pen = new Pen(new SolidBrush(Color.DarkGray));

            SizeF size = e.Graphics.MeasureString(this.Text, this.Font);

            // The top edge sits half a caption height down. For a 20-pixel-high client and an
            // 18-pixel caption, the top is at y 9, the height is 20 - 9 - 1 = 10, and the bottom
            // is at y 19. The minus-one keeps the right and bottom lines inside the client area.
            Rectangle frame = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y + (int)(size.Height / 2), this.ClientRectangle.Width - 1, this.ClientRectangle.Height - (int)(size.Height / 2) - 1);

            // Clearing erases earlier painting before the caption and lines are drawn.
            e.Graphics.Clear(BackColor);
            e.Graphics.DrawString(this.Text, this.Font, linebrush, Padding.Left, 0);
            e.Graphics.DrawLine(pen, frame.Location, new Point(frame.X, frame.Y + frame.Height));
            e.Graphics.DrawLine(pen, new Point(frame.X + frame.Width, frame.Y), new Point(frame.X + frame.Width, frame.Y + frame.Height));
            e.Graphics.DrawLine(pen, new Point(frame.X, frame.Y + frame.Height), new Point(frame.X + frame.Width, frame.Y + frame.Height));
            // The top edge is drawn in two pieces. This leaves a gap the measured width of the
            // caption, starting at Padding.Left, so the line does not cross the text.
            e.Graphics.DrawLine(pen, new Point(frame.X, frame.Y), new Point(frame.X + Padding.Left, frame.Y));
            e.Graphics.DrawLine(pen, new Point(frame.X + Padding.Left + (int)size.Width, frame.Y), new Point(frame.X + frame.Width, frame.Y));
        }

        /// <summary>
        /// The font set here is the one the paint code measures to size the gap.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResumeLayout(false);
        }
    }
}
