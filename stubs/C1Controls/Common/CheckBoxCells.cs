// Part of the stand-ins for the ComponentOne grids (C1.Win.C1TrueDBGrid, C1.Win.C1FlexGrid): the
// tick-box handling both grids share.
using System.Windows.Forms;

namespace C1.Win.Common
{
    /// <summary>
    /// A tick box writes its value at once (the DataGridView may wait until the cell is left).
    /// </summary>
    internal static class CheckBoxCells
    {
        /// <summary>
        /// Commits the current tick box: when it is dirty, or after a click that changed it.
        /// </summary>
        internal static void Commit(DataGridView Grid, bool Dirty)
        {
            DataGridViewCheckBoxCell cell = Grid.CurrentCell as DataGridViewCheckBoxCell;
            if (cell == null || (!Dirty && !cell.EditingCellValueChanged))
            {
                return;
            }
            if (Grid.IsCurrentCellInEditMode)
            {
                Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            cell.EditingCellValueChanged = false;
            Grid.InvalidateCell(cell);
        }
    }
}
