// Stand-in for the event argument and delegate types of the ComponentOne TrueDBGrid (C1.Win.C1TrueDBGrid).
using System;
using System.Drawing;

namespace C1.Win.C1TrueDBGrid
{
    /// <summary>Arguments naming a column (AfterColEdit, AfterColUpdate, ButtonClick).</summary>
    public class ColEventArgs : EventArgs
    {
        public ColEventArgs(int colIndex, C1DisplayColumn column)
        {
            ColIndex = colIndex;
            Column = column;
        }
        public int ColIndex { get; }
        public C1DisplayColumn Column { get; }
    }

    public delegate void ColEventHandler(object sender, ColEventArgs e);

    /// <summary>Cancelable arguments (BeforeDelete, BeforeInsert).</summary>
    public class CancelEventArgs : System.ComponentModel.CancelEventArgs
    {
    }

    public delegate void CancelEventHandler(object sender, CancelEventArgs e);

    /// <summary>Raised before a cell goes into edit; Cancel keeps it out of edit.</summary>
    public class BeforeColEditEventArgs : ColEventArgs
    {
        public BeforeColEditEventArgs(int colIndex, C1DisplayColumn column) : base(colIndex, column)
        {
        }
        public bool Cancel { get; set; }
    }

    public delegate void BeforeColEditEventHandler(object sender, BeforeColEditEventArgs e);

    /// <summary>Raised when the user sizes a column; Cancel restores the old width.</summary>
    public class ColResizeEventArgs : ColEventArgs
    {
        public ColResizeEventArgs(int colIndex, C1DisplayColumn column) : base(colIndex, column)
        {
        }
        public bool Cancel { get; set; }
    }

    public delegate void ColResizeEventHandler(object sender, ColResizeEventArgs e);

    /// <summary>Lets a handler paint a cell of a column whose OwnerDraw is on; Handled skips the default painting.</summary>
    public class OwnerDrawCellEventArgs : EventArgs
    {
        public OwnerDrawCellEventArgs(int row, int col, C1DisplayColumn column, Graphics graphics, Rectangle cellRect, string text, Style style)
        {
            Row = row;
            Col = col;
            Column = column;
            Graphics = graphics;
            CellRect = cellRect;
            Text = text;
            Style = style;
        }
        public int Row { get; }
        public int Col { get; }
        public C1DisplayColumn Column { get; }
        public Graphics Graphics { get; }
        public Rectangle CellRect { get; }
        public string Text { get; set; }
        public Style Style { get; }
        public bool Handled { get; set; }
    }

    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);
}
