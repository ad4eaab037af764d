/*
 * A grey input field with rounded corners that puts an icon picture in a 24-pixel column on the
 * left and a BrironexTextBox to its right. Most public properties pass straight through to the
 * inner text box. The input-mode setters (IsInteger, IsLongInteger, IsPercentage, IsNumeric,
 * OnlyAlpha) reset the text to a default and turn off the other modes when set to true. Every
 * paint clips the control to a rounded rectangle, and key presses in the inner box are raised
 * again as this control's KeyDown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public partial class SwilTextBlock : BrironexControls.BrironexUserControl
    {
        public bool StartSelection = false;

        public SwilTextBlock()
        {
            InitializeComponent();
        }

        public SwilTextBlock(int x, int y, int width, int height, string Name, int TabIndex, bool IsNumeric)
        {
            InitializeComponent();
            // Passing this.Tag leaves Tag as it is. The other defaults are 2 decimals, tab stop
            // on, enabled and editable.
            this.SetBaseProperties(x, y, width, height, Name, TabIndex, IsNumeric, 2, true, true, this.Tag, false);
        }

        /// <summary>
        /// This method lays out the control and sets its initial text, but it does not use the mode
        /// setters below, so the other modes are not cleared.
        /// </summary>
        public void SetBaseProperties(int x, int y, int width, int height, string Name, int TabIndex, bool IsNumeric, int Decimals, bool TabStop, bool Enabled, object Tag, bool ReadOnly)
        {
            this.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.textBox.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.Location = new System.Drawing.Point(x, y);
            this.Size = new System.Drawing.Size(width, height);
            // The text box gets the width minus the 24-pixel icon column. It is centred
            // vertically: with height 30 and a text box 18 high, y = 15 - 9 = 6.
            this.textBox.Size = new System.Drawing.Size(width - 24, this.textBox.Height);
            this.textBox.Location = new System.Drawing.Point(24, (this.Height / 2) - (this.textBox.Height / 2));
            // The icon keeps its width and is stretched to the full control height.
            this.pctIcon.Size = new System.Drawing.Size(this.pctIcon.Width, height);
            this.Name = Name;
            this.TabIndex = TabIndex;
            // This writes the inner box directly and skips this class's IsNumeric setter, so
            // IsInteger and the other flags keep their current values.
            this.textBox.IsNumeric = IsNumeric;
            this.textBox.DecimalPlace = Decimals;
            this.TabStop = TabStop;
            this.Enabled = Enabled;
            this.Tag = Tag;
            this.textBox.ReadOnly = ReadOnly;

            // IsInteger, IsPercentage and IsLongInteger are read from the inner box here, so a
            // mode set before this call still chooses the default text.
            if (IsNumeric || this.IsInteger || this.IsPercentage || this.IsLongInteger)
            {
                if (this.IsInteger || this.IsLongInteger)
                    this.textBox.Text = "0";
                else
                    this.textBox.Text = "0" + ((textBox.DecimalPlace > 0) ? ".0".PadRight(textBox.DecimalPlace + 1, '0') : "");
                this.textBox.TextAlign = HorizontalAlignment.Right;
            }
            else
            {
                this.textBox.Text = "";
                this.textBox.TextAlign = HorizontalAlignment.Left;
            }
        }

        public void SelectAll()
        {
            this.textBox.SelectAll();
        }

        private void SwilTextBlock_Paint(object sender, PaintEventArgs e)
        {
            // A new Region is built on each paint, so the clip always matches the current Width
            // and Height.
            this.Region = CreateRoundRectRgn(0, 0, this.Width, this.Height, 5, 5);
        }

        /// <summary>
        /// This joins four quarter-arcs clockwise, starting at the top-left corner at 180 degrees.
        /// Each arc sits in an ellipse box of the given size at its corner, and CloseFigure closes
        /// the last arc back to the first. A 5 by 5 box gives corners with a radius of about 2.5
        /// pixels.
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
            GraphicsPath path = new GraphicsPath();
            path.AddArc(nLeftRect, nTopRect, nWidthEllipse, nHeightEllipse, 180, 90);
            path.AddArc(nRightRect - nWidthEllipse, nTopRect, nWidthEllipse, nHeightEllipse, 270, 90);
            path.AddArc(nRightRect - nWidthEllipse, nBottomRect - nHeightEllipse, nWidthEllipse, nHeightEllipse, 0, 90);
            path.AddArc(nLeftRect, nBottomRect - nHeightEllipse, nWidthEllipse, nHeightEllipse, 90, 90);
            path.CloseFigure();
            return new Region(path);
        }

        /// <summary>
        /// Text always refers to the inner box, so reading or writing it never uses the base
        /// control's own text.
        /// </summary>
        public override string Text
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        public bool IsMandatory
        {
            get { return this.textBox.IsMandatory; }
            set { this.textBox.IsMandatory = value; }
        }

        public bool IsNegative
        {
            get { return this.textBox.IsNegative; }
            set { this.textBox.IsNegative = value; }
        }

        /// <summary>
        /// Setting true forces the text to "0" and MaxLength to 12. It also turns off the
        /// percentage, numeric, negative and long-integer modes. Setting false only clears the flag
        /// and leaves the text and MaxLength as they are.
        /// </summary>
        public bool IsInteger
        {
            get { return this.textBox.IsInteger; }
            set
            {
                this.textBox.IsInteger = value;

                if (this.textBox.IsInteger)
                {
                    this.textBox.Text = "0";
                    this.textBox.MaxLength = 12;
                    this.textBox.IsPercentage = false;
                    this.textBox.IsNumeric = false;
                    this.textBox.IsNegative = false;
                    this.textBox.IsLongInteger = false;
                    this.textBox.TextAlign = HorizontalAlignment.Right;
                }
            }
        }

        /// <summary>
        /// This works like IsInteger but allows 20 characters, and it turns IsInteger off.
        /// </summary>
        public bool IsLongInteger
        {
            get { return this.textBox.IsLongInteger; }
            set
            {
                this.textBox.IsLongInteger = value;

                if (this.textBox.IsLongInteger)
                {
                    this.textBox.Text = "0";
                    this.textBox.MaxLength = 20;
                    this.textBox.IsPercentage = false;
                    this.textBox.IsNumeric = false;
                    this.textBox.IsNegative = false;
                    this.textBox.IsInteger = false;
                    this.textBox.TextAlign = HorizontalAlignment.Right;
                }
            }
        }

        /// <summary>
        /// Setting true empties the text through this.Text and turns off all numeric modes. It
        /// leaves MaxLength and the text alignment unchanged.
        /// </summary>
        public bool OnlyAlpha
        {
            get { return this.textBox.OnlyAlpha; }
            set
            {
                this.textBox.OnlyAlpha = value;

                if (this.textBox.OnlyAlpha)
                {
                    this.Text = "";
                    this.textBox.IsPercentage = false;
                    this.textBox.IsNumeric = false;
                    this.textBox.IsNegative = false;
                    this.textBox.IsInteger = false;
                    this.textBox.IsLongInteger = false;
                }
            }
        }

        /// <summary>
        /// The default text is always "0.00", whatever DecimalPlace is. MaxLength is 6 and negative
        /// values stay allowed.
        /// </summary>
        public bool IsPercentage
        {
            get { return this.textBox.IsPercentage; }
            set
            {
                this.textBox.IsPercentage = value;

                if (this.textBox.IsPercentage)
                {
                    this.textBox.Text = "0.00";
                    this.textBox.MaxLength = 6;
                    this.textBox.IsInteger = false;
                    this.textBox.IsLongInteger = false;
                    this.textBox.IsNumeric = false;
                    this.textBox.IsNegative = true;
                    this.textBox.TextAlign = HorizontalAlignment.Right;
                }
            }
        }

        /// <summary>
        /// DecimalPlace is read at the moment this is set, so set DecimalPlace first. With 0
        /// decimals the text is "0" and the inner IsInteger is also turned on, while IsNumeric
        /// stays true.
        /// </summary>
        public bool IsNumeric
        {
            get { return this.textBox.IsNumeric; }
            set
            {
                this.textBox.IsNumeric = value;

                if (this.textBox.IsNumeric)
                {
                    this.textBox.Text = "0" + ((textBox.DecimalPlace > 0) ? ".0".PadRight(textBox.DecimalPlace + 1, '0') : "");
                    this.textBox.MaxLength = 20;
                    this.textBox.IsPercentage = false;
                    if (textBox.DecimalPlace == 0)
                        this.textBox.IsInteger = true;
                    else
                        this.textBox.IsInteger = false;
                    this.textBox.IsNegative = true;
                    this.textBox.TextAlign = HorizontalAlignment.Right;
                }
            }
        }

        /// <summary>
        /// Changing this does not reformat text that is already shown.
        /// </summary>
        public int DecimalPlace
        {
            get { return this.textBox.DecimalPlace; }
            set { this.textBox.DecimalPlace = value; }
        }

        public bool UseSystemPasswordChar
        {
            get { return this.textBox.UseSystemPasswordChar; }
            set { this.textBox.UseSystemPasswordChar = value; }
        }

        /// <summary>
        /// The image is drawn as the picture box background with Zoom layout, so it is scaled to
        /// fit the icon column.
        /// </summary>
        public System.Drawing.Image Icon
        {
            get { return this.pctIcon.BackgroundImage; }
            set { this.pctIcon.BackgroundImage = value; }
        }

        public string Hint
        {
            get { return this.textBox.Hint; }
            set { this.textBox.Hint = value; }
        }

        public System.Drawing.Color HintColor
        {
            get { return this.textBox.HintColor; }
            set { this.textBox.HintColor = value; }
        }

        public int SelectionStart
        {
            get { return this.textBox.SelectionStart; }
            set { this.textBox.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return this.textBox.SelectionLength; }
            set { this.textBox.SelectionLength = value; }
        }

        public string Expression = "";
        public bool AllowEnterKey = true;

        /// <summary>
        /// The same KeyEventArgs object is passed on, so a handler on this control that sets
        /// Handled also affects the inner box.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }
    }
}
