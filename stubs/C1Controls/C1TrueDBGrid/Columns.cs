// Stand-in for the column, split and row collections of the ComponentOne TrueDBGrid (C1.Win.C1TrueDBGrid).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace C1.Win.C1TrueDBGrid
{
    /// <summary>How a column presents its values (only Presentation is used: CheckBox shows a tick box).</summary>
    public class ValueItems
    {
        private readonly C1DataColumn column;
        private PresentationEnum presentation = PresentationEnum.Normal;

        internal ValueItems(C1DataColumn column)
        {
            this.column = column;
        }

        public PresentationEnum Presentation
        {
            get { return presentation; }
            set
            {
                if (presentation != value)
                {
                    presentation = value;
                    column.Owner?.OnColumnsChanged();
                }
            }
        }
    }

    /// <summary>
    /// A data column of a grid: the field it shows and how its values are formatted. Value reads and
    /// writes the field in the grid's current row; CellValue and CellText read any row. A column
    /// whose DataField is not in the bound table keeps its own values per row.
    /// </summary>
    public class C1DataColumn
    {
        private string caption;
        private string dataField;
        private string numberFormat = "";
        private int dataWidth;
        private readonly Dictionary<object, object> unboundValues = new Dictionary<object, object>();

        internal C1TrueDBGrid Owner;

        public C1DataColumn() : this("", "", typeof(string))
        {
        }

        public C1DataColumn(string caption, Type dataType) : this(caption, caption, dataType)
        {
        }

        public C1DataColumn(string caption, string dataField, Type dataType)
        {
            this.caption = caption ?? "";
            this.dataField = dataField ?? "";
            DataType = dataType ?? typeof(string);
            ValueItems = new ValueItems(this);
        }

        public string Caption { get { return caption; } set { caption = value ?? ""; Owner?.OnColumnChanged(this); } }
        public string DataField { get { return dataField; } set { dataField = value ?? ""; Owner?.OnColumnsChanged(); } }
        public Type DataType { get; set; }

        /// <summary>A .NET format string applied to the shown values ("0.00", "dd/MM/yyyy").</summary>
        public string NumberFormat { get { return numberFormat; } set { numberFormat = value ?? ""; Owner?.OnColumnChanged(this); } }

        /// <summary>The longest text the user may type into the column (0: no limit).</summary>
        public int DataWidth { get { return dataWidth; } set { dataWidth = value; Owner?.OnColumnChanged(this); } }
        public ValueItems ValueItems { get; }

        /// <summary>The value of this column in the grid's current row (DBNull when there is none).</summary>
        public object Value
        {
            get { return Owner == null ? DBNull.Value : Owner.GetCellValue(Owner.Row, this); }
            set { Owner?.SetCellValue(Owner.Row, this, value); }
        }

        /// <summary>The value in the given row.</summary>
        public object CellValue(int row)
        {
            return Owner == null ? DBNull.Value : Owner.GetCellValue(row, this);
        }

        /// <summary>The shown text in the given row (NumberFormat applied).</summary>
        public string CellText(int row)
        {
            return Owner == null ? "" : Owner.GetCellText(row, this);
        }

        internal object GetUnbound(object key)
        {
            object value;
            return key != null && unboundValues.TryGetValue(key, out value) ? value : DBNull.Value;
        }

        internal void SetUnbound(object key, object value)
        {
            if (key != null)
            {
                unboundValues[key] = value;
            }
        }

        public override string ToString()
        {
            return caption;
        }
    }

    /// <summary>The data columns of a grid, by index, DataField or caption.</summary>
    public class C1DataColumnCollection : IEnumerable<C1DataColumn>
    {
        private readonly List<C1DataColumn> list = new List<C1DataColumn>();
        private readonly C1TrueDBGrid owner;

        internal C1DataColumnCollection(C1TrueDBGrid owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }

        public C1DataColumn this[int index] { get { return list[index]; } }

        /// <summary>The column whose DataField (or else caption) is the name; case is ignored when no exact match.</summary>
        public C1DataColumn this[string name]
        {
            get
            {
                int i = IndexOf(name);
                if (i < 0)
                {
                    throw new ArgumentException("No column named '" + name + "'.");
                }
                return list[i];
            }
        }

        public int Add(C1DataColumn column)
        {
            Insert(list.Count, column);
            return list.Count - 1;
        }

        public void Insert(int index, C1DataColumn column)
        {
            column.Owner = owner;
            list.Insert(index, column);
            owner.Splits[0].DisplayColumns.InsertFor(index, column);
            owner.OnColumnsChanged();
        }

        public void RemoveAt(int index)
        {
            owner.Splits[0].DisplayColumns.RemoveAt(index);
            list[index].Owner = null;
            list.RemoveAt(index);
            owner.OnColumnsChanged();
        }

        public void Clear()
        {
            foreach (C1DataColumn c in list)
            {
                c.Owner = null;
            }
            list.Clear();
            owner.Splits[0].DisplayColumns.Clear();
            owner.OnColumnsChanged();
        }

        public int IndexOf(C1DataColumn column)
        {
            return list.IndexOf(column);
        }

        public int IndexOf(string name)
        {
            int i = list.FindIndex(c => c.DataField == name);
            if (i < 0) i = list.FindIndex(c => c.Caption == name);
            if (i < 0) i = list.FindIndex(c => string.Equals(c.DataField, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) i = list.FindIndex(c => string.Equals(c.Caption, name, StringComparison.OrdinalIgnoreCase));
            return i;
        }

        public bool Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        /// <summary>The column showing this field (case ignored when there is no exact match), or -1.</summary>
        internal int IndexOfField(string field)
        {
            int i = list.FindIndex(c => c.DataField == field);
            return i >= 0 ? i : list.FindIndex(c => string.Equals(c.DataField, field, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Adds columns without rebuilding the grid after each one (binding).</summary>
        internal void AddSilently(C1DataColumn column)
        {
            column.Owner = owner;
            list.Add(column);
            owner.Splits[0].DisplayColumns.InsertFor(list.Count - 1, column);
        }

        internal void ClearSilently()
        {
            list.Clear();
            owner.Splits[0].DisplayColumns.Clear();
        }

        public IEnumerator<C1DataColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// How a data column is shown in a split: visibility, width, locking, styles, cell button.
    /// Its Name is the column caption.
    /// </summary>
    public class C1DisplayColumn
    {
        private bool visible = true;
        private int width = 100;
        private bool locked;
        private bool button;
        private Style style;
        private Style headingStyle;

        /// <summary>The grid column that shows this column on screen.</summary>
        internal DataGridViewColumn GridColumn;

        internal C1DisplayColumn(C1DataColumn dataColumn)
        {
            DataColumn = dataColumn;
            Style = new Style();
            HeadingStyle = new Style();
        }

        public C1DataColumn DataColumn { get; }
        public string Name { get { return DataColumn.Caption; } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }

        /// <summary>Keeps the width the user gave the column on screen.</summary>
        internal void SetWidthFromGrid(int value)
        {
            width = value;
        }
        public int MinWidth { get; set; }
        public bool AllowSizing { get; set; } = true;
        public bool Locked { get { return locked; } set { locked = value; Changed(); } }
        public bool AllowFocus { get; set; } = true;

        /// <summary>Shows the cell as a button; a click raises the grid's ButtonClick.</summary>
        public bool Button { get { return button; } set { button = value; DataColumn.Owner?.OnColumnsChanged(); } }
        public bool ButtonText { get; set; }
        public bool ButtonAlways { get; set; }

        /// <summary>When set, the grid raises OwnerDrawCell for each cell of this column.</summary>
        public bool OwnerDraw { get; set; }
        public bool HeaderDivider { get; set; } = true;
        public GridLines ColumnDivider { get; } = new GridLines();

        public Style Style
        {
            get { return style; }
            set { Hook(ref style, value); }
        }

        public Style HeadingStyle
        {
            get { return headingStyle; }
            set { Hook(ref headingStyle, value); }
        }

        /// <summary>Sets the width to fit the caption and the longest shown text.</summary>
        public void AutoSize()
        {
            DataColumn.Owner?.AutoSizeColumn(this);
        }

        private void Hook(ref Style field, Style value)
        {
            if (field != null) field.Changed -= StyleChanged;
            field = value ?? new Style();
            field.Changed += StyleChanged;
            Changed();
        }

        private void StyleChanged(object sender, EventArgs e)
        {
            Changed();
        }

        private void Changed()
        {
            DataColumn.Owner?.OnColumnChanged(DataColumn);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The display columns of a split, in the order of the data columns.</summary>
    public class C1DisplayColumnCollection : IEnumerable<C1DisplayColumn>
    {
        private readonly List<C1DisplayColumn> list = new List<C1DisplayColumn>();

        public int Count { get { return list.Count; } }
        public C1DisplayColumn this[int index] { get { return list[index]; } }

        /// <summary>The display column whose name (caption) or DataField is the name.</summary>
        public C1DisplayColumn this[string name]
        {
            get
            {
                int i = list.FindIndex(c => c.DataColumn.DataField == name);
                if (i < 0) i = list.FindIndex(c => c.Name == name);
                if (i < 0) i = list.FindIndex(c => string.Equals(c.DataColumn.DataField, name, StringComparison.OrdinalIgnoreCase) || string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
                if (i < 0)
                {
                    throw new ArgumentException("No column named '" + name + "'.");
                }
                return list[i];
            }
        }

        public C1DisplayColumn this[C1DataColumn column] { get { return list[IndexOf(column)]; } }

        public int IndexOf(C1DisplayColumn column)
        {
            return list.IndexOf(column);
        }

        public int IndexOf(C1DataColumn column)
        {
            return list.FindIndex(c => c.DataColumn == column);
        }

        internal void InsertFor(int index, C1DataColumn column)
        {
            list.Insert(index, new C1DisplayColumn(column));
        }

        internal void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        internal void Clear()
        {
            list.Clear();
        }

        public IEnumerator<C1DisplayColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>One row of a split; hiding it takes it off the screen (and out of prints and exports).</summary>
    public class ViewRow
    {
        private readonly C1TrueDBGrid owner;
        private readonly int index;

        internal ViewRow(C1TrueDBGrid owner, int index)
        {
            this.owner = owner;
            this.index = index;
        }

        public bool Visible
        {
            get { return owner.IsRowVisible(index); }
            set { owner.SetRowVisible(index, value); }
        }
    }

    /// <summary>The rows of a split: one per bound data row.</summary>
    public class ViewRowCollection
    {
        private readonly C1TrueDBGrid owner;

        internal ViewRowCollection(C1TrueDBGrid owner)
        {
            this.owner = owner;
        }

        public int Count { get { return owner.RowCount; } }

        public ViewRow this[int index]
        {
            get
            {
                if (index < 0 || index >= owner.RowCount)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                return new ViewRow(owner, index);
            }
        }
    }

    /// <summary>A scroll bar of a split.</summary>
    public class ScrollBar
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>A vertical pane of the grid; the grid has one, Splits[0].</summary>
    public class Split
    {
        private readonly C1TrueDBGrid owner;

        internal Split(C1TrueDBGrid owner)
        {
            this.owner = owner;
            Rows = new ViewRowCollection(owner);
        }

        public C1DisplayColumnCollection DisplayColumns { get; } = new C1DisplayColumnCollection();
        public ViewRowCollection Rows { get; }

        /// <summary>A caption over the split (printed above the rows).</summary>
        public string Caption { get; set; } = "";
        public int CaptionHeight { get; set; }
        public int ColumnCaptionHeight { get { return owner.ColumnCaptionHeight; } set { owner.ColumnCaptionHeight = value; } }
        public int ColumnFooterHeight { get; set; }
        public bool RecordSelectors { get { return owner.RecordSelectors; } set { owner.RecordSelectors = value; } }
        public ScrollBar HScrollBar { get; } = new ScrollBar();
        public ScrollBar VScrollBar { get; } = new ScrollBar();
    }

    /// <summary>The splits of a grid.</summary>
    public class SplitCollection : IEnumerable<Split>
    {
        private readonly List<Split> list = new List<Split>();

        internal SplitCollection(C1TrueDBGrid owner)
        {
            list.Add(new Split(owner));
        }

        public int Count { get { return list.Count; } }
        public Split this[int index] { get { return list[index]; } }

        public IEnumerator<Split> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>The indexes of the selected rows.</summary>
    public class SelectedRowCollection : IEnumerable<int>
    {
        private readonly List<int> list = new List<int>();
        private readonly C1TrueDBGrid owner;

        internal SelectedRowCollection(C1TrueDBGrid owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }
        public int this[int index] { get { return list[index]; } }

        public int Add(int row)
        {
            if (!list.Contains(row))
            {
                list.Add(row);
                owner.ShowSelection();
            }
            return list.IndexOf(row);
        }

        public void Remove(int row)
        {
            if (list.Remove(row))
            {
                owner.ShowSelection();
            }
        }

        public void Clear()
        {
            list.Clear();
            owner.ShowSelection();
        }

        public bool Contains(int row)
        {
            return list.Contains(row);
        }

        internal void Set(IEnumerable<int> rows)
        {
            list.Clear();
            list.AddRange(rows);
        }

        public IEnumerator<int> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
