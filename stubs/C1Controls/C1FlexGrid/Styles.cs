// Stand-in for the cell styles of the ComponentOne FlexGrid (C1.Win.C1FlexGrid).
using System;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    /// <summary>A cell border.</summary>
    public class CellBorder
    {
        public BorderStyleEnum Style { get; set; } = BorderStyleEnum.Flat;
        public Color Color { get; set; } = Color.Empty;
        public int Width { get; set; } = 1;
    }

    /// <summary>The look of cells; the grid applies a style when it is changed.</summary>
    public class CellStyle
    {
        private bool wordWrap;
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;

        internal event EventHandler Changed;

        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Font Font { get { return font; } set { font = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageAlignEnum BackgroundImageLayout { get; set; } = ImageAlignEnum.CenterCenter;
        public CellBorder Border { get; } = new CellBorder();
    }

    /// <summary>The grid's named styles.</summary>
    public class CellStyleCollection
    {
        internal CellStyleCollection()
        {
        }
        public CellStyle Normal { get; } = new CellStyle();
        public CellStyle Focus { get; } = new CellStyle();
        public CellStyle Fixed { get; } = new CellStyle();
    }

    /// <summary>The outline tree of the grid (only its column is kept).</summary>
    public class GridTree
    {
        public int Column { get; set; } = -1;
    }
}
