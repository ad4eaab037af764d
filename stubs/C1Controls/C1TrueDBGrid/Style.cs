// Stand-in for the Style and GridLines classes of the ComponentOne TrueDBGrid (C1.Win.C1TrueDBGrid).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1TrueDBGrid
{
    /// <summary>
    /// Colours, font and alignment of a part of a grid. The grid that holds a style applies it to its
    /// cells, and applies it again whenever a property changes. Unset colours and font leave the
    /// grid's own values.
    /// </summary>
    public class Style
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;
        private AlignHorzEnum horizontalAlignment = AlignHorzEnum.General;
        private bool wrapText;

        internal event EventHandler Changed;

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }

        /// <summary>The style's font; never null (the default font when none was set).</summary>
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; OnChanged(); } }
        public AlignHorzEnum HorizontalAlignment { get { return horizontalAlignment; } set { horizontalAlignment = value; OnChanged(); } }
        public bool WrapText { get { return wrapText; } set { wrapText = value; OnChanged(); } }

        internal bool HasFont { get { return font != null; } }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Copies the set values of this style onto a cell style.</summary>
        internal void ApplyTo(DataGridViewCellStyle target, bool selection)
        {
            if (!backColor.IsEmpty)
            {
                if (selection) target.SelectionBackColor = backColor; else target.BackColor = backColor;
            }
            if (!foreColor.IsEmpty)
            {
                if (selection) target.SelectionForeColor = foreColor; else target.ForeColor = foreColor;
            }
            if (selection)
            {
                return;
            }
            if (font != null)
            {
                target.Font = font;
            }
            if (horizontalAlignment == AlignHorzEnum.Near) target.Alignment = DataGridViewContentAlignment.MiddleLeft;
            else if (horizontalAlignment == AlignHorzEnum.Center) target.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (horizontalAlignment == AlignHorzEnum.Far) target.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (wrapText)
            {
                target.WrapMode = DataGridViewTriState.True;
            }
        }
    }

    /// <summary>A divider line (row and column dividers).</summary>
    public class GridLines
    {
        public Color Color { get; set; } = Color.Empty;
        public LineStyleEnum Style { get; set; } = LineStyleEnum.Single;
    }
}
