// Stand-in for the enumerations of the ComponentOne FlexGrid (C1.Win.C1FlexGrid): the values the tree names.
using System;

namespace C1.Win.C1FlexGrid
{
    /// <summary>How cells are selected.</summary>
    public enum SelectionModeEnum { Default, Cell, Row }

    /// <summary>What Tab does.</summary>
    public enum KeyActionEnum { None, MoveAcross, MoveAcrossOut }

    /// <summary>Where a point falls in the grid.</summary>
    public enum HitTestTypeEnum { None, Cell, ColumnHeader, RowHeader }

    /// <summary>Options of a saved file.</summary>
    [Flags]
    public enum FileFlags { None = 0, IncludeFixedCells = 1, VisibleOnly = 2 }

    /// <summary>Cell border styles.</summary>
    public enum BorderStyleEnum { None, Flat, Double }

    public enum AllowSortingEnum { None, SingleColumn }
    public enum AllowResizingEnum { None, Columns, Rows, Both }
    public enum AllowMergingEnum { None, Free, Nodes }

    /// <summary>OwnerDraw raises OwnerDrawCell for every cell painted.</summary>
    public enum DrawModeEnum { Normal, OwnerDraw }

    /// <summary>Placement of a cell image.</summary>
    public enum ImageAlignEnum { LeftCenter, CenterCenter, Stretch }
}
