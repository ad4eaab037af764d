// Stand-in for the enumerations of the ComponentOne list controls (C1.Win.C1List): the values the tree names.
namespace C1.Win.C1List
{
    /// <summary>Where the rows come from: the DataSource (Normal), or AddItem calls (AddItem, Client).</summary>
    public enum DataModeEnum { Normal, AddItem, Client }

    /// <summary>Divider line styles.</summary>
    public enum LineStyleEnum { None, Single }

    /// <summary>DropdownCombo lets the user type; DropdownList only picks.</summary>
    public enum ComboStyleEnum { DropdownCombo, SimpleCombo, DropdownList }

    /// <summary>Where the list opens.</summary>
    public enum DropdownPositionEnum { LeftDown, RightUp, RightBottom, FormRightBottom }

    /// <summary>Whether a scroll bar shows.</summary>
    public enum ScrollBarStyleEnum { Automatic, None, Always }

    /// <summary>Sort direction.</summary>
    public enum SortDirEnum { Ascending, Descending }
}
