// Stand-in for the FlexGrid file helpers of ComponentOne (C1.Win.C1FlexGrid.Extensions), and the
// namespaces C1.Win.C1FlexGrid.Util, .Print and .Extended that the tree only names in using lines
// (a namespace exists in an assembly only through a type, hence one internal marker class each).
namespace C1.Win.C1FlexGrid
{
    /// <summary>Saving a grid to a file.</summary>
    public static class Extensions
    {
        /// <summary>
        /// Writes the grid's rows to an Excel 2003 XML workbook; IncludeFixedCells writes the captions
        /// first, VisibleOnly leaves hidden columns and rows out.
        /// </summary>
        public static void SaveExcel(C1FlexGrid grid, string fileName, FileFlags flags)
        {
            grid.ToTextTable((flags & FileFlags.VisibleOnly) != 0).WriteSpreadsheetXml(fileName, (flags & FileFlags.IncludeFixedCells) != 0);
        }
    }
}

namespace C1.Win.C1FlexGrid.Util
{
    internal static class NamespaceMarker
    {
    }
}

namespace C1.Win.C1FlexGrid.Print
{
    internal static class NamespaceMarker
    {
    }
}

namespace C1.Win.C1FlexGrid.Extended
{
    internal static class NamespaceMarker
    {
    }
}
