using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BrironexDataControls
{
    /// <summary>
    /// Base of the program's DataSets; the typed sets in BrironexDataControls.DataSets derive from it.
    /// </summary>
    public class BrironexDataSet : DataSet
    {
        public BrironexDataSet()
        {
        }

        public BrironexDataSet(string DataSetName) : base(DataSetName)
        {
        }
    }

    /// <summary>
    /// Base of the program's DataTables. AddColumns builds a schema from a short list.
    /// </summary>
    public class BrironexDataTable : DataTable
    {
        public BrironexDataTable()
        {
        }

        public BrironexDataTable(string TableName) : base(TableName)
        {
        }

        /// <summary>
        /// Adds the columns of a list such as "PKID:long, Name, Sold:bool" that the table lacks.
        /// A name without a type is a string; types are long, int, short, decimal, double, bool,
        /// char, date and string. Date columns keep their values as written (no time zone).
        /// </summary>
        public void AddColumns(string Spec)
        {
            foreach (string item in Spec.Split(','))
            {
                string[] parts = item.Trim().Split(':');
                if (parts[0].Length == 0 || Columns.Contains(parts[0]))
                    continue;
                DataColumn column = Columns.Add(parts[0], ColumnType(parts.Length > 1 ? parts[1] : "string"));
                if (column.DataType == typeof(DateTime))
                    column.DateTimeMode = DataSetDateTime.Unspecified;
            }
        }

        /// <summary>
        /// The .NET type of a short type name used by AddColumns.
        /// </summary>
        public static Type ColumnType(string Name)
        {
            switch (Name.Trim())
            {
                case "long": return typeof(long);
                case "int": return typeof(int);
                case "short": return typeof(short);
                case "decimal": return typeof(decimal);
                case "double": return typeof(double);
                case "bool": return typeof(bool);
                case "char": return typeof(char);
                case "date": return typeof(DateTime);
                case "string": return typeof(string);
                default: throw new ArgumentException("Unknown column type " + Name);
            }
        }
    }

    /// <summary>
    /// A table whose rows are of type TRow: indexable, enumerable, with typed row selection.
    /// </summary>
    public class BrironexDataTable<TRow> : BrironexDataTable, IEnumerable<TRow> where TRow : DataRow
    {
        public BrironexDataTable()
        {
        }

        public BrironexDataTable(string TableName, string Spec) : base(TableName)
        {
            AddColumns(Spec);
        }

        public TRow this[int Index]
        {
            get { return (TRow)Rows[Index]; }
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        /// <summary>
        /// Rows matching a DataTable.Select filter, in table order.
        /// </summary>
        public TRow[] GetSelectedRows(string Filter)
        {
            return Select(Filter).Cast<TRow>().ToArray();
        }

        /// <summary>
        /// Adds a copy of a row of another table, value by column name. Columns of the source that
        /// this table lacks are added first, so rows of a filled table can be gathered here.
        /// </summary>
        public TRow AddNewRowByItemArray(DataRow Source)
        {
            foreach (DataColumn column in Source.Table.Columns)
            {
                if (!Columns.Contains(column.ColumnName))
                    Columns.Add(column.ColumnName, column.DataType).DateTimeMode = column.DateTimeMode;
            }
            TRow row = (TRow)NewRow();
            foreach (DataColumn column in Source.Table.Columns)
            {
                row[column.ColumnName] = Source[column];
            }
            Rows.Add(row);
            return row;
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder Builder)
        {
            return (DataRow)Activator.CreateInstance(typeof(TRow), Builder);
        }

        public IEnumerator<TRow> GetEnumerator()
        {
            return Rows.Cast<TRow>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Base of the typed rows. A null or DBNull value reads as the type's default.
    /// </summary>
    public class BrironexDataRow : DataRow
    {
        public BrironexDataRow(DataRowBuilder Builder) : base(Builder)
        {
        }

        protected T GetValue<T>(string ColumnName)
        {
            object value = this[ColumnName];
            if (value == null || value == DBNull.Value)
                return typeof(T) == typeof(string) ? (T)(object)"" : default(T);
            return (T)Convert.ChangeType(value, typeof(T));
        }

        protected void SetValue(string ColumnName, object Value)
        {
            this[ColumnName] = Value ?? DBNull.Value;
        }
    }
}
