// Stand-in for the enumerations of the ComponentOne TrueDBGrid (C1.Win.C1TrueDBGrid): the values the tree names.
namespace C1.Win.C1TrueDBGrid
{
    /// <summary>How a column shows its values.</summary>
    public enum PresentationEnum { Normal, CheckBox }

    /// <summary>Divider line styles.</summary>
    public enum LineStyleEnum { None, Single, Dotted }

    /// <summary>Cell tool tips.</summary>
    public enum CellTipEnum { NoCellTips, Anchored, Floating }

    /// <summary>What the Tab key does: leave the grid, move across columns, or across cells and rows.</summary>
    public enum TabActionEnum { ControlNavigation, ColumnNavigation, GridNavigation }

    /// <summary>How the current cell is marked.</summary>
    public enum MarqueeEnum { DottedCellBorder, HighlightCell, HighlightRow }

    /// <summary>Whether the user may size rows.</summary>
    public enum RowSizingEnum { None, AllRows }

    /// <summary>Where the cell pointer moves after Enter.</summary>
    public enum DirectionAfterEnterEnum { MoveNone, MoveRight, MoveDown }

    /// <summary>Horizontal alignment of a style.</summary>
    public enum AlignHorzEnum { General, Near, Center, Far }

    /// <summary>Which rows an export writes: all rows, or only the selected ones.</summary>
    public enum RowSelectorEnum { None, AllRows, SelectedRows }
}
