using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1TrueDBGrid;

namespace BrironexControls
{
    /// <summary>
    /// Data grid of the program. It reports edits through its own events (AfterColumnUpdate,
    /// BeforeColumnEdit, OnAddNewRow), lets EnterKeyAction decide what Enter does, and carries
    /// a context menu (CTMSGrid) with Filter (when IsFilter), Export and Save Layout; the form
    /// owning the grid handles Save Layout.
    /// </summary>
    public class BrironexTrueDbGridNew : C1TrueDBGrid
    {
        public delegate void MyEventHandlerOnAfterColUpdate(ColEventArgs e);
        public delegate void MyEventHandlerOnBeforeColEdit(object sender, BeforeColEditEventArgs e);
        public delegate void MyEventHandlerOnAddNew(object sender, EventArgs e);

        /// <summary>
        /// What Enter does: the grid's own move (None), move to the next editable cell of the row
        /// and then to the next row (NextCell), or start and end the edit of the current cell
        /// (ActiveCellEdit).
        /// </summary>
        public enum EnterKeyEnum
        {
            None,
            NextCell,
            ActiveCellEdit
        }

        public event MyEventHandlerOnAfterColUpdate AfterColumnUpdate;
        public event MyEventHandlerOnBeforeColEdit BeforeColumnEdit;
        public event MyEventHandlerOnAddNew OnAddNewRow;

        public EnterKeyEnum EnterKeyAction = EnterKeyEnum.None;
        public ContextMenuStrip CTMSGrid;
        private ToolStripMenuItem mnuItemFilter;
        private bool isFilter = true;

        public BrironexTrueDbGridNew()
        {
            CTMSGrid = new ContextMenuStrip();
            mnuItemFilter = new ToolStripMenuItem("Filter");
            mnuItemFilter.Name = "mnuItemFilter";
            mnuItemFilter.Click += new EventHandler(mnuItemFilter_Click);
            ToolStripMenuItem export = new ToolStripMenuItem("Export...");
            export.Name = "mnuItemExport";
            export.Click += new EventHandler(mnuItemExport_Click);
            ToolStripMenuItem saveLayout = new ToolStripMenuItem("Save Layout");
            saveLayout.Name = "mnuItemSaveLayout";
            CTMSGrid.Items.AddRange(new ToolStripItem[] { mnuItemFilter, export, saveLayout });
            CTMSGrid.Opening += new System.ComponentModel.CancelEventHandler(CTMSGrid_Opening);
            ContextMenuStrip = CTMSGrid;

            AfterColUpdate += new ColEventHandler(BrironexTrueDbGridNew_AfterColUpdate);
            BeforeColEdit += new BeforeColEditEventHandler(BrironexTrueDbGridNew_BeforeColEdit);
            OnAddNew += new EventHandler(BrironexTrueDbGridNew_OnAddNew);
            KeyDown += new KeyEventHandler(BrironexTrueDbGridNew_KeyDown);
        }

        private void mnuItemFilter_Click(object sender, EventArgs e)
        {
            FilterBar = !FilterBar;
        }

        private void mnuItemExport_Click(object sender, EventArgs e)
        {
            ExportTo();
        }

        private void CTMSGrid_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mnuItemFilter.Checked = FilterBar;
        }

        private void BrironexTrueDbGridNew_AfterColUpdate(object sender, ColEventArgs e)
        {
            if (AfterColumnUpdate != null)
                AfterColumnUpdate(e);
        }

        private void BrironexTrueDbGridNew_BeforeColEdit(object sender, BeforeColEditEventArgs e)
        {
            if (BeforeColumnEdit != null)
                BeforeColumnEdit(this, e);
        }

        private void BrironexTrueDbGridNew_OnAddNew(object sender, EventArgs e)
        {
            if (OnAddNewRow != null)
                OnAddNewRow(this, e);
        }

        /// <summary>
        /// Whether the user may filter the rows; off hides the filter bar and its menu item.
        /// </summary>
        public bool IsFilter
        {
            get { return isFilter; }
            set
            {
                isFilter = value;
                mnuItemFilter.Visible = value;
                if (!value)
                    FilterBar = false;
            }
        }

        /// <summary>
        /// Whether the grid has a column with that field or caption.
        /// </summary>
        public bool ContainsColumn(string ColumnName)
        {
            return Columns.Contains(ColumnName);
        }

        private void BrironexTrueDbGridNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || e.KeyData != Keys.Enter || EnterKeyAction == EnterKeyEnum.None || RowCount == 0)
                return;
            if (EnterKeyAction == EnterKeyEnum.ActiveCellEdit)
            {
                if (IsCurrentCellInEditMode)
                    EndEdit();
                else
                    BeginEdit(true);
            }
            else
            {
                if (IsCurrentCellInEditMode)
                    EndEdit();
                MoveToNextCell();
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Moves to the next shown, unlocked column of the row, or to the first one of the next
        /// shown row.
        /// </summary>
        private void MoveToNextCell()
        {
            C1DisplayColumnCollection cols = Splits[0].DisplayColumns;
            for (int c = Col + 1; c < cols.Count; c++)
            {
                if (cols[c].Visible && !cols[c].Locked)
                {
                    Col = c;
                    return;
                }
            }
            for (int r = Row + 1; r < RowCount; r++)
            {
                if (!Splits[0].Rows[r].Visible)
                    continue;
                for (int c = 0; c < cols.Count; c++)
                {
                    if (cols[c].Visible && !cols[c].Locked)
                    {
                        Row = r;
                        Col = c;
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Flex grid of the program (its Export* methods write the file named).
    /// </summary>
    public class BrironexFlexGrid : C1FlexGrid
    {
        public BrironexFlexGrid()
        {
        }
    }

    /// <summary>
    /// Date box of the program (empty gives DBNull when EmptyAsNull).
    /// </summary>
    public class BrironexDateTimePicker : C1DateEdit
    {
        public BrironexDateTimePicker()
        {
        }
    }
}
