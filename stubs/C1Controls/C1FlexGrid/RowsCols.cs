// Stand-in for the columns and rows of the ComponentOne FlexGrid (C1.Win.C1FlexGrid).
using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// A grid column. Fixed columns (the first Cols.Fixed) are row headers. In a bound grid Name is
    /// the field the column shows.
    /// </summary>
    public class Column
    {
        private string name = "";
        private string caption;
        private bool visible = true;
        private int width = -1;
        private bool allowEditing = true;
        private string format = "";
        private Type dataType;
        internal C1FlexGrid Owner;
        internal readonly Dictionary<object, object> Unbound = new Dictionary<object, object>();

        public int Index { get { return Owner == null ? -1 : Owner.Cols.IndexOf(this); } }
        public string Name { get { return name; } set { name = value ?? ""; } }

        /// <summary>The header text (the Name when none was given).</summary>
        public string Caption { get { return caption ?? name; } set { caption = value; Owner?.ColumnChanged(this); } }
        public bool Visible { get { return visible; } set { visible = value; Owner?.ColumnChanged(this); } }

        /// <summary>The width in pixels (-1: the default).</summary>
        public int Width { get { return width; } set { width = value; Owner?.ColumnChanged(this); } }
        public int WidthDisplay { get { return width < 0 ? 100 : width; } set { Width = value; } }
        public bool AllowEditing { get { return allowEditing; } set { allowEditing = value; Owner?.ColumnChanged(this); } }
        public bool AllowMerging { get; set; }

        /// <summary>A .NET format string for the shown values.</summary>
        public string Format { get { return format; } set { format = value ?? ""; Owner?.ColumnChanged(this); } }
        public Type DataType { get { return dataType; } set { dataType = value; Owner?.StructureChanged(); } }
        public bool ImageAndText { get; set; } = true;
        public CellStyle StyleNew { get; } = new CellStyle();
        public CellStyle StyleDisplay { get { return StyleNew; } }
    }

    /// <summary>The columns of a grid, fixed ones first.</summary>
    public class ColumnCollection : IEnumerable<Column>
    {
        private readonly List<Column> list = new List<Column>();
        private readonly C1FlexGrid owner;
        private int fixedCount = 1;

        internal ColumnCollection(C1FlexGrid owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }

        /// <summary>The number of fixed (row header) columns.</summary>
        public int Fixed { get { return fixedCount; } set { fixedCount = Math.Max(0, value); owner.StructureChanged(); } }

        public Column this[int index] { get { return list[index]; } }

        /// <summary>The column with this name (case ignored when there is no exact match).</summary>
        public Column this[string name]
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

        public int IndexOf(string name)
        {
            int i = list.FindIndex(c => c.Name == name);
            return i >= 0 ? i : list.FindIndex(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public int IndexOf(Column column)
        {
            return list.IndexOf(column);
        }

        public bool Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        /// <summary>Adds a column at the end.</summary>
        public Column Add()
        {
            Column c = new Column();
            c.Owner = owner;
            list.Add(c);
            owner.StructureChanged();
            return c;
        }

        /// <summary>Adds the given number of columns at the end.</summary>
        public void Add(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Column c = new Column();
                c.Owner = owner;
                list.Add(c);
            }
            owner.StructureChanged();
        }

        public void Remove(int index)
        {
            list[index].Owner = null;
            list.RemoveAt(index);
            owner.StructureChanged();
        }

        internal void Reset(IEnumerable<Column> columns)
        {
            list.Clear();
            foreach (Column c in columns)
            {
                c.Owner = owner;
                list.Add(c);
            }
        }

        public IEnumerator<Column> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// A grid row; row[name] reads and writes the cell of the named column. The last fixed row holds
    /// the column captions; in a bound grid the other rows are the rows of the bound list.
    /// </summary>
    public class Row
    {
        private readonly C1FlexGrid owner;
        internal readonly Dictionary<Column, object> Values = new Dictionary<Column, object>();
        internal int BoundIndex = -1;
        internal int HeightValue = -1;
        internal bool VisibleValue = true;

        internal Row(C1FlexGrid owner)
        {
            this.owner = owner;
        }

        public int Index { get { return owner.Rows.IndexOf(this); } }

        public object this[string columnName]
        {
            get { return owner.GetData(this, owner.Cols[columnName]); }
            set { owner.SetData(this, owner.Cols[columnName], value); }
        }

        public object this[int column]
        {
            get { return owner.GetData(this, owner.Cols[column]); }
            set { owner.SetData(this, owner.Cols[column], value); }
        }

        /// <summary>The height in pixels (-1: the default).</summary>
        public int Height
        {
            get { return owner.GetRowHeight(this); }
            set { owner.SetRowHeight(this, value); }
        }

        public bool Visible
        {
            get { return owner.GetRowVisible(this); }
            set { owner.SetRowVisible(this, value); }
        }
    }

    /// <summary>The rows of a grid, fixed ones first.</summary>
    public class RowCollection : IEnumerable<Row>
    {
        private readonly C1FlexGrid owner;
        private int fixedCount = 1;

        internal RowCollection(C1FlexGrid owner)
        {
            this.owner = owner;
        }

        /// <summary>The number of fixed (header) rows.</summary>
        public int Fixed { get { return fixedCount; } set { fixedCount = Math.Max(0, value); owner.StructureChanged(); } }
        /// <summary>The number of rows; an unbound grid adds or drops rows at the end when it is set.</summary>
        public int Count { get { return owner.RowTotal; } set { owner.SetUnboundRowCount(value); } }

        /// <summary>The default height of the rows.</summary>
        public int DefaultSize { get { return owner.RowTemplate.Height; } set { owner.RowTemplate.Height = Math.Max(2, value); } }
        public Row this[int index] { get { return owner.RowAt(index); } }

        public int IndexOf(Row row)
        {
            return owner.IndexOfRow(row);
        }

        public IEnumerator<Row> GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
