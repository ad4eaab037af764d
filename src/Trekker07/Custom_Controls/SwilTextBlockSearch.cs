/*
 * Builds a search box from a borderless text box and a search-icon picture box, both laid out by
 * InitializeComponent. Every Paint clips the control to a rectangle with 5-pixel rounded corners.
 * Text, IsMandatory and Icon read and write the inner controls directly, so the control keeps no
 * copy of its own. Each KeyDown in the inner text box is raised again as this control's KeyDown,
 * so handlers attached to the control see the text box's keys. The second constructor calls
 * SetBaseProperties to recolour, place and size the parts.
 */
using BrironexControls;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public partial class SwilTextBlockSearch : SwilUserControl
    {
        /// <summary>
        /// The rectangle with corners rounded by an ellipse of the given size, as a region. The
        /// Paint handler uses it to clip the control to rounded corners.
        /// </summary>
        private static Region CreateRoundRectRgn
        (
            int nLeftRect,
            int nTopRect,
            int nRightRect,
            int nBottomRect,
            int nWidthEllipse,
            int nHeightEllipse
        )
        {
            // The four arcs run clockwise from the top-left corner (180° start). For the Paint
            // call (0, 0, W, H, 5, 5) the top-right arc starts at x = W - 5.
            GraphicsPath path = new GraphicsPath();
            path.AddArc(nLeftRect, nTopRect, nWidthEllipse, nHeightEllipse, 180, 90);
            path.AddArc(nRightRect - nWidthEllipse, nTopRect, nWidthEllipse, nHeightEllipse, 270, 90);
            path.AddArc(nRightRect - nWidthEllipse, nBottomRect - nHeightEllipse, nWidthEllipse, nHeightEllipse, 0, 90);
            path.AddArc(nLeftRect, nBottomRect - nHeightEllipse, nWidthEllipse, nHeightEllipse, 90, 90);
            // Closing the figure draws the straight edges between the arcs, giving a solid shape
            // for the Region.
            path.CloseFigure();
            return new Region(path);
        }

        public SwilTextBlockSearch()
        {
            this.InitializeComponent();
        }

        public SwilTextBlockSearch(int x, int y, int width, int height, string Name, int TabIndex)
        {
            this.InitializeComponent();
            this.SetBaseProperties(x, y, width, height, Name, TabIndex, false);
        }

        public void SetBaseProperties(int x, int y, int width, int height, string Name, int TabIndex, bool IsNumeric)
        {
            this.BackColor = Color.FromArgb(206, 230, 225);
            this.textBox.BackColor = Color.FromArgb(206, 230, 225);
            this.Location = new Point(x, y);
            this.Size = new Size(width, height);
            // Leaves a 24-pixel strip on the left of the text box. For width 200 the text box is
            // 176 wide at x = 24, so it ends at the right edge, 200.
            this.textBox.Size = new Size(width - 24, this.textBox.Height);
            // Centres the text box vertically. For height 30 and a text box height of 18, y = 15 -
            // 9 = 6.
            this.textBox.Location = new Point(24, this.Height / 2 - this.textBox.Height / 2);            
            // The icon keeps its designer width and takes the full control height.
            this.pctIcon.Size = new Size(this.pctIcon.Width, height);
            this.Name = Name;
            this.TabIndex = TabIndex;
            this.textBox.IsNumeric = false;
            this.TabStop = true;
            this.Enabled = true;
            this.Tag = this.Tag;
            this.textBox.Text = "";
        }

        #region Methods
        void SwilTextBlockSearch_Paint(object sender, PaintEventArgs e)
        {
            // The region is rebuilt on every paint, so it follows any later change to Width or
            // Height.
            Region = CreateRoundRectRgn(0, 0, this.Width, this.Height, 5, 5);
        }

        public void SelectAll()
        {
            this.textBox.SelectAll();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Reads and writes the inner text box, so the UserControl's own Text value is not used.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.textBox.Text;
            }

            set
            {
                this.textBox.Text = value;
            }
        }

        public bool IsMandatory
        {
            get
            {
                return this.textBox.IsMandatory;
            }

            set
            {
                this.textBox.IsMandatory = value;
            }
        }


        /// <summary>
        /// The image is the picture box's background, shown zoomed as set in InitializeComponent.
        /// </summary>
        public Image Icon
        {
            get
            {
                return this.pctIcon.BackgroundImage;
            }

            set
            {
                this.pctIcon.BackgroundImage = value;
            }
        }
        #endregion

        #region Events

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The same KeyEventArgs object is handed to this control's KeyDown subscribers.
            this.OnKeyDown(e);
        }
        #endregion

    }
}
