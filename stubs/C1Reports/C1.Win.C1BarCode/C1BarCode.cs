// Stands in for the bar code control (C1.Win.C1BarCode.C1BarCode). It holds the
// text and the code type and draws them plainly: a row of bars taken from the text's characters
// (not a scannable code) with the text beneath.
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1BarCode
{
    public enum CodeTypeEnum
    {
        Code39,
        Code128,
        Ean13
    }

    public class C1BarCode : Control
    {
        private CodeTypeEnum codeType = CodeTypeEnum.Code39;

        public C1BarCode()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;
        }

        public CodeTypeEnum CodeType
        {
            get { return codeType; }
            set
            {
                codeType = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Kept for the designer; the drawing always fills the control.
        /// </summary>
        public PictureBoxSizeMode SizeMode { get; set; }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Each character gives four bars whose widths (1 or 2 units) are the character's low bits.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = Text ?? "";
            int textHeight = Font.Height;
            int units = 0;
            foreach (char c in text)
                for (int bit = 0; bit < 4; bit++)
                    units += 2 + ((c >> bit) & 1) * 2;
            if (units > 0 && Height > textHeight)
            {
                float unit = Width / (float)units, x = 0;
                foreach (char c in text)
                {
                    for (int bit = 0; bit < 4; bit++)
                    {
                        float bar = (1 + ((c >> bit) & 1)) * unit;
                        e.Graphics.FillRectangle(Brushes.Black, x, 0, bar, Height - textHeight);
                        x += bar * 2;
                    }
                }
            }
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
                e.Graphics.DrawString(text, Font, Brushes.Black, new RectangleF(0, Height - textHeight, Width, textHeight), center);
        }
    }
}
