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

    /// <summary>Raised before an edited value is written; Cancel keeps the cell in edit.</summary>
    public class BeforeColUpdateEventArgs : ColEventArgs
    {
        public BeforeColUpdateEventArgs(int colIndex, C1DisplayColumn column, object oldValue) : base(colIndex, column)
        {
            OldValue = oldValue;
        }
        public object OldValue { get; }
        public bool Cancel { get; set; }
    }

    public delegate void BeforeColUpdateEventHandler(object sender, BeforeColUpdateEventArgs e);

    /// <summary>Raised when the user sizes a column; Cancel restores the old width.</summary>
    public class ColResizeEventArgs : ColEventArgs
    {
        public ColResizeEventArgs(int colIndex, C1DisplayColumn column) : base(colIndex, column)
        {
        }
        public bool Cancel { get; set; }
    }

    public delegate void ColResizeEventHandler(object sender, ColResizeEventArgs e);

    /// <summary>Raised after the current row or column changed; gives the previous ones.</summary>
    public class RowColChangeEventArgs : EventArgs
    {
        public RowColChangeEventArgs(int lastRow, int lastCol)
        {
            LastRow = lastRow;
            LastCol = lastCol;
        }
        public int LastRow { get; }
        public int LastCol { get; }
    }

    public delegate void RowColChangeEventHandler(object sender, RowColChangeEventArgs e);

    /// <summary>Lets a handler style one row (FetchRowStyles must be on).</summary>
    public class FetchRowStyleEventArgs : EventArgs
    {
        public FetchRowStyleEventArgs(int row, Style cellStyle)
        {
            Row = row;
            CellStyle = cellStyle;
        }
        public int Row { get; }
        public Style CellStyle { get; }
    }

    public delegate void FetchRowStyleEventHandler(object sender, FetchRowStyleEventArgs e);

    /// <summary>Lets a handler style one cell of a column whose FetchStyle is on.</summary>
    public class FetchCellStyleEventArgs : FetchRowStyleEventArgs
    {
        public FetchCellStyleEventArgs(int row, int col, C1DisplayColumn column, Style cellStyle) : base(row, cellStyle)
        {
            Col = col;
            Column = column;
        }
        public int Col { get; }
        public C1DisplayColumn Column { get; }
    }

    public delegate void FetchCellStyleEventHandler(object sender, FetchCellStyleEventArgs e);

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
