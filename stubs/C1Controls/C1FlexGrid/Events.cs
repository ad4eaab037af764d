// Stand-in for the event arguments and delegates of the ComponentOne FlexGrid (C1.Win.C1FlexGrid).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>A cell (BeforeEdit, AfterEdit); Cancel keeps the cell out of edit.</summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    /// <summary>A mouse action before the grid handles it; Cancel skips the grid's handling.</summary>
    public class BeforeMouseDownEventArgs : EventArgs
    {
        public BeforeMouseDownEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
        {
            Button = button;
            Clicks = clicks;
            X = x;
            Y = y;
            Delta = delta;
        }
        public MouseButtons Button { get; }
        public int Clicks { get; }
        public int X { get; }
        public int Y { get; }
        public int Delta { get; }
        public bool Cancel { get; set; }
    }

    public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);

    /// <summary>
    /// A cell about to be painted (DrawMode OwnerDraw). A handler may paint it itself (Handled), or
    /// give an Image or Text that the grid then paints.
    /// </summary>
    public class OwnerDrawCellEventArgs : EventArgs
    {
        public OwnerDrawCellEventArgs(int row, int col, Graphics graphics, Rectangle bounds, string text, CellStyle style)
        {
            Row = row;
            Col = col;
            Graphics = graphics;
            Bounds = bounds;
            Text = text;
            Style = style;
        }
        public int Row { get; }
        public int Col { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public CellStyle Style { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    /// <summary>What is at a point of the grid.</summary>
    public class HitTestInfo
    {
        internal HitTestInfo(HitTestTypeEnum type, int row, int column, int x, int y)
        {
            Type = type;
            Row = row;
            Column = column;
            X = x;
            Y = y;
        }
        public HitTestTypeEnum Type { get; }
        public int Row { get; }
        public int Column { get; }
        public int X { get; }
        public int Y { get; }
    }
}
