// Stand-in for the columns and splits of the ComponentOne list controls (C1.Win.C1List).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1List
{
    /// <summary>A data column of a combo's list; Value is the field in the selected row.</summary>
    public class C1DataColumn
    {
        internal C1Combo Owner;

        internal C1DataColumn(string dataField)
        {
            DataField = dataField;
            Caption = dataField;
        }

        public string Caption { get; set; }
        public string DataField { get; }

        /// <summary>The field in the selected row (DBNull when nothing is selected).</summary>
        public object Value { get { return Owner == null ? DBNull.Value : Owner.GetValue(Owner.SelectedIndex, DataField); } }

        public override string ToString()
        {
            return Caption;
        }
    }

    /// <summary>The data columns of a combo, by index, DataField or caption.</summary>
    public class C1DataColumnCollection : IEnumerable<C1DataColumn>
    {
        private readonly List<C1DataColumn> list = new List<C1DataColumn>();

        public int Count { get { return list.Count; } }
        public C1DataColumn this[int index] { get { return list[index]; } }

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

        public int IndexOf(string name)
        {
            int i = list.FindIndex(c => c.DataField == name);
            if (i < 0) i = list.FindIndex(c => c.Caption == name);
            if (i < 0) i = list.FindIndex(c => string.Equals(c.DataField, name, StringComparison.OrdinalIgnoreCase) || string.Equals(c.Caption, name, StringComparison.OrdinalIgnoreCase));
            return i;
        }

        internal List<C1DataColumn> Items { get { return list; } }

        public IEnumerator<C1DataColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>How a column shows in the drop-down list. Its Name is the column's DataField.</summary>
    public class C1DisplayColumn
    {
        internal C1DisplayColumn(C1DataColumn dataColumn)
        {
            DataColumn = dataColumn;
        }

        public C1DataColumn DataColumn { get; }
        public string Name { get { return DataColumn.DataField; } }
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 100;
        public int MinWidth { get; set; }
        public bool AllowSizing { get; set; } = true;
        public GridLines ColumnDivider { get; } = new GridLines();

        /// <summary>Sets the width to fit the caption and the longest text of the column.</summary>
        public void AutoSize()
        {
            if (DataColumn.Owner != null)
            {
                Width = DataColumn.Owner.MeasureColumn(DataColumn);
            }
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

        public C1DisplayColumn this[string name]
        {
            get
            {
                int i = list.FindIndex(c => c.Name == name || c.DataColumn.Caption == name);
                if (i < 0) i = list.FindIndex(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(c.DataColumn.Caption, name, StringComparison.OrdinalIgnoreCase));
                if (i < 0)
                {
                    throw new ArgumentException("No column named '" + name + "'.");
                }
                return list[i];
            }
        }

        internal List<C1DisplayColumn> Items { get { return list; } }

        public IEnumerator<C1DisplayColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>A divider line.</summary>
    public class GridLines
    {
        public Color Color { get; set; } = Color.Empty;
        public LineStyleEnum Style { get; set; } = LineStyleEnum.Single;
    }

    /// <summary>A scroll bar of the list.</summary>
    public class ScrollBar
    {
        public ScrollBarStyleEnum Style { get; set; } = ScrollBarStyleEnum.Automatic;
    }

    /// <summary>The list's pane; a combo has one, Splits[0].</summary>
    public class Split
    {
        public C1DisplayColumnCollection DisplayColumns { get; } = new C1DisplayColumnCollection();
        public ScrollBar HScrollBar { get; } = new ScrollBar();
        public ScrollBar VScrollBar { get; } = new ScrollBar();
    }

    /// <summary>The splits of a combo.</summary>
    public class SplitCollection : IEnumerable<Split>
    {
        private readonly List<Split> list = new List<Split> { new Split() };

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
}
