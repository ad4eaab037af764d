using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BrironexControls
{
    /// <summary>
    /// Entry box with the program's input rules. The numeric modes (IsNumeric with DecimalPlace,
    /// IsInteger, IsLongInteger, IsPercentage) refuse keys that would not give a number, allow a
    /// leading minus only with IsNegative, and format the value on Leave (empty gives 0).
    /// OnlyAlpha takes letters and spaces, CapitalCase upper-cases, ProperCase capitalises each
    /// word on Leave. IsMandatory tints the box while it is empty; Hint is shown in HintColor
    /// while the box is empty and not focused. The flags are independent of each other.
    /// </summary>
    public class BrironexTextBox : TextBox
    {
        private static readonly Color MandatoryBackColor = Color.FromArgb(255, 236, 236);
        private readonly Label lblHint;
        private bool capitalCase;
        private bool isMandatory;
        private bool mandatoryShown;
        private bool settingBackColor;
        private Color normalBackColor;
        private string hint;

        public BrironexTextBox()
        {
            DecimalPlace = 2;
            IsNegative = true;
            lblHint = new Label();
            lblHint.AutoSize = false;
            lblHint.Dock = DockStyle.Fill;
            lblHint.ForeColor = Color.Gray;
            lblHint.BackColor = BackColor;
            lblHint.Cursor = Cursors.IBeam;
            lblHint.Visible = false;
            lblHint.Click += new EventHandler(lblHint_Click);
            Controls.Add(lblHint);
        }

        public bool IsNumeric { get; set; }
        public bool IsInteger { get; set; }
        public bool IsLongInteger { get; set; }
        public bool IsPercentage { get; set; }
        /// <summary>
        /// Allows a leading minus in the numeric modes (on by default).
        /// </summary>
        public bool IsNegative { get; set; }
        /// <summary>
        /// Decimals of the IsNumeric mode (2 by default); percentages always take 2.
        /// </summary>
        public int DecimalPlace { get; set; }
        public bool OnlyAlpha { get; set; }
        public bool ProperCase { get; set; }

        public bool CapitalCase
        {
            get { return capitalCase; }
            set
            {
                capitalCase = value;
                CharacterCasing = value ? CharacterCasing.Upper : CharacterCasing.Normal;
            }
        }

        public bool IsMandatory
        {
            get { return isMandatory; }
            set
            {
                isMandatory = value;
                UpdateMandatory();
            }
        }

        public string Hint
        {
            get { return hint; }
            set
            {
                hint = value;
                lblHint.Text = value;
                UpdateHint();
            }
        }

        public Color HintColor
        {
            get { return lblHint.ForeColor; }
            set { lblHint.ForeColor = value; }
        }

        private bool IsNumberMode
        {
            get { return IsNumeric || IsInteger || IsLongInteger || IsPercentage; }
        }

        private int Decimals
        {
            get
            {
                if (IsInteger || IsLongInteger)
                    return 0;
                return IsPercentage ? 2 : Math.Max(0, DecimalPlace);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
                return;
            if (capitalCase)
                e.KeyChar = char.ToUpper(e.KeyChar);
            if (IsNumberMode)
            {
                string next = Text.Substring(0, SelectionStart) + e.KeyChar + Text.Substring(SelectionStart + SelectionLength);
                e.Handled = !IsValidNumber(next);
            }
            else if (OnlyAlpha && !char.IsLetter(e.KeyChar) && e.KeyChar != ' ')
                e.Handled = true;
        }

        /// <summary>
        /// Checks a number as typed so far: "-", "12." and "" pass, so does a value within the
        /// mode's range (int, long, or at most 100 for a percentage).
        /// </summary>
        private bool IsValidNumber(string s)
        {
            int i = 0;
            if (s.StartsWith("-"))
            {
                if (!IsNegative)
                    return false;
                i = 1;
            }
            int decimals = -1;
            for (; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '.')
                {
                    if (decimals >= 0 || Decimals == 0)
                        return false;
                    decimals = 0;
                }
                else if (c >= '0' && c <= '9')
                {
                    if (decimals >= 0 && ++decimals > Decimals)
                        return false;
                }
                else
                    return false;
            }
            string body = s.TrimStart('-').TrimEnd('.');
            if (body.Length == 0)
                return true;
            if (IsInteger)
                return int.TryParse(s.TrimEnd('.'), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out _);
            if (IsLongInteger)
                return long.TryParse(s.TrimEnd('.'), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out _);
            if (!decimal.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal d))
                return false;
            return !IsPercentage || Math.Abs(d) <= 100;
        }

        protected override void OnLeave(EventArgs e)
        {
            string text = Text;
            if (IsNumberMode)
            {
                decimal d;
                if (!IsValidNumber(text.Trim()) || !decimal.TryParse(text.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
                    d = 0;
                text = d.ToString("F" + Decimals, CultureInfo.InvariantCulture);
            }
            else
            {
                if (OnlyAlpha)
                {
                    char[] kept = Array.FindAll(text.ToCharArray(), c => char.IsLetter(c) || c == ' ');
                    text = new string(kept);
                }
                if (ProperCase)
                    text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
            }
            if (text != Text)
                Text = text;
            base.OnLeave(e);
            UpdateHint();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            UpdateHint();
            UpdateMandatory();
            base.OnTextChanged(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            if (lblHint != null)
                lblHint.Visible = false;
            base.OnEnter(e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            if (!settingBackColor)
                mandatoryShown = false;
            if (lblHint != null)
                lblHint.BackColor = BackColor;
            base.OnBackColorChanged(e);
        }

        private void lblHint_Click(object sender, EventArgs e)
        {
            Focus();
        }

        /// <summary>
        /// Also called by TextBox's own constructor, before the hint label exists.
        /// </summary>
        private void UpdateHint()
        {
            if (lblHint == null)
                return;
            lblHint.TextAlign = TextAlign == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            lblHint.Visible = !string.IsNullOrEmpty(hint) && TextLength == 0 && !Focused;
        }

        /// <summary>
        /// Tints an empty mandatory box and gives back the colour it had once text is entered; a
        /// BackColor set by the caller meanwhile becomes the colour given back next time.
        /// </summary>
        private void UpdateMandatory()
        {
            bool show = isMandatory && Text.Trim().Length == 0;
            if (show == mandatoryShown)
                return;
            settingBackColor = true;
            if (show)
            {
                normalBackColor = BackColor;
                BackColor = MandatoryBackColor;
            }
            else
                BackColor = normalBackColor;
            settingBackColor = false;
            mandatoryShown = show;
        }
    }
}
