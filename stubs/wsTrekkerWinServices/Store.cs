// Stands in for the database behind the application server (wsTrekkerWinServices): one DataSet
// kept in an XML file (with its schema), loaded once per process and saved after each write.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace wsTrekkerWinServices
{
    /// <summary>
    /// The data of the server stand-in. Its file is the program setting DataFile (relative to the
    /// program's folder); while that file does not exist the seed TrekkerSeed.xml is read, and
    /// the first write creates the data file. The seed itself is never written.
    /// </summary>
    internal static class Store
    {
        /// <summary>
        /// Lock for a read-modify-save sequence; single reads and writes below take it themselves.
        /// </summary>
        internal static readonly object Sync = new object();
        private static DataSet data;
        private static string dataFile;

        internal static DataSet Data
        {
            get
            {
                lock (Sync)
                {
                    if (data == null)
                        Load();
                    return data;
                }
            }
        }

        private static void Load()
        {
            string setting = ConfigurationManager.AppSettings["DataFile"];
            if (string.IsNullOrEmpty(setting))
                setting = "TrekkerData.xml";
            dataFile = Path.IsPathRooted(setting) ? setting : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, setting);
            string source = dataFile;
            if (!File.Exists(source))
            {
                source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TrekkerSeed.xml");
                if (!File.Exists(source))
                    source = Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location), "TrekkerSeed.xml");
            }
            DataSet loaded = new DataSet("TrekkerData");
            loaded.ReadXml(source, XmlReadMode.ReadSchema);
            loaded.AcceptChanges();
            data = loaded;
        }

        /// <summary>
        /// Saves the data file.
        /// </summary>
        internal static void Save()
        {
            lock (Sync)
            {
                Data.AcceptChanges();
                data.WriteXml(dataFile, XmlWriteMode.WriteSchema);
            }
        }

        /// <summary>
        /// A stored table by name (case-insensitive); an unknown name throws.
        /// </summary>
        internal static DataTable Table(string Name)
        {
            DataTable table = Data.Tables[Name];
            if (table == null)
                throw new ArgumentException("No table " + Name + " in the data file.");
            return table;
        }

        /// <summary>
        /// The stored rows matching a DataTable.Select filter, in sort order.
        /// </summary>
        internal static DataRow[] Rows(string TableName, string Filter = "", string Sort = "")
        {
            lock (Sync)
            {
                return Table(TableName).Select(Filter ?? "", Sort ?? "");
            }
        }

        /// <summary>
        /// The first stored row matching the filter, or null.
        /// </summary>
        internal static DataRow Row(string TableName, string Filter)
        {
            DataRow[] rows = Rows(TableName, Filter);
            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>
        /// A copy of the matching rows with the table's columns; at most Count rows when Count > 0.
        /// </summary>
        internal static DataTable Select(string TableName, string Filter = "", string Sort = "", int Count = 0)
        {
            lock (Sync)
            {
                DataTable source = Table(TableName);
                DataTable result = source.Clone();
                result.Constraints.Clear();
                result.PrimaryKey = null;
                DataRow[] rows = source.Select(Filter ?? "", Sort ?? "");
                for (int i = 0; i < rows.Length && (Count <= 0 || i < Count); i++)
                    result.ImportRow(rows[i]);
                return result;
            }
        }

        /// <summary>
        /// A copy of the given columns of the matching rows ("Column" or "Column AS Name").
        /// </summary>
        internal static DataTable Select(string TableName, string[] Columns, string Filter = "", string Sort = "")
        {
            DataTable all = Select(TableName, Filter, Sort);
            DataTable result = new DataTable(all.TableName);
            foreach (string spec in Columns)
            {
                string[] parts = SplitAlias(spec);
                result.Columns.Add(parts[1], all.Columns[parts[0]].DataType);
            }
            foreach (DataRow row in all.Rows)
                result.Rows.Add(Columns.Select(c => row[SplitAlias(c)[0]]).ToArray());
            result.AcceptChanges();
            return result;
        }

        private static string[] SplitAlias(string Spec)
        {
            int at = Spec.IndexOf(" AS ", StringComparison.OrdinalIgnoreCase);
            return at < 0 ? new[] { Spec.Trim(), Spec.Trim() } : new[] { Spec.Substring(0, at).Trim(), Spec.Substring(at + 4).Trim() };
        }

        /// <summary>
        /// Adds to each row of Result the named columns ("Column" or "Column AS Name") of the stored
        /// row whose KeyColumn equals the row's ForeignColumn; rows without a match get nulls.
        /// </summary>
        internal static void Join(DataTable Result, string ForeignColumn, string TableName, string KeyColumn, params string[] Columns)
        {
            lock (Sync)
            {
                DataTable source = Table(TableName);
                foreach (string spec in Columns)
                {
                    string[] parts = SplitAlias(spec);
                    if (!Result.Columns.Contains(parts[1]))
                        Result.Columns.Add(parts[1], source.Columns[parts[0]].DataType);
                }
                foreach (DataRow row in Result.Rows)
                {
                    DataRow match = row[ForeignColumn] == DBNull.Value ? null :
                        source.Select(KeyColumn + " = " + Literal(row[ForeignColumn])).FirstOrDefault();
                    foreach (string spec in Columns)
                    {
                        string[] parts = SplitAlias(spec);
                        row[parts[1]] = match == null ? DBNull.Value : match[parts[0]];
                    }
                }
            }
        }

        /// <summary>
        /// Empties Target (the same object the caller holds) and fills it with Source's rows; the
        /// Source columns Target lacks are added first, and columns are matched by name.
        /// </summary>
        internal static void Fill(DataTable Target, DataTable Source)
        {
            Target.Clear();
            foreach (DataColumn column in Source.Columns)
            {
                if (!Target.Columns.Contains(column.ColumnName))
                    Target.Columns.Add(column.ColumnName, column.DataType).DateTimeMode = column.DateTimeMode;
            }
            foreach (DataRow row in Source.Rows)
            {
                DataRow added = Target.NewRow();
                foreach (DataColumn column in Source.Columns)
                    added[column.ColumnName] = row[column];
                Target.Rows.Add(added);
            }
            Target.AcceptChanges();
        }

        /// <summary>
        /// Puts a PKID column, holding KeyColumn's value, first in a list table.
        /// </summary>
        internal static DataTable WithPKID(DataTable List, string KeyColumn)
        {
            if (!List.Columns.Contains("PKID"))
            {
                List.Columns.Add("PKID", typeof(long)).SetOrdinal(0);
                foreach (DataRow row in List.Rows)
                    row["PKID"] = row[KeyColumn];
            }
            List.AcceptChanges();
            return List;
        }

        /// <summary>
        /// A DataSet of the given tables, named "Table", "Table1"… when unnamed.
        /// </summary>
        internal static DataSet Wrap(params DataTable[] Tables)
        {
            DataSet result = new DataSet("NewDataSet");
            foreach (DataTable table in Tables)
            {
                if (table.DataSet != null)
                    table.DataSet.Tables.Remove(table);
                if (string.IsNullOrEmpty(table.TableName) || result.Tables.Contains(table.TableName))
                    table.TableName = "Table" + (result.Tables.Count == 0 ? "" : result.Tables.Count.ToString());
                result.Tables.Add(table);
            }
            return result;
        }

        /// <summary>
        /// The next free value of a numeric key column.
        /// </summary>
        internal static long NextID(string TableName, string KeyColumn)
        {
            lock (Sync)
            {
                object max = Table(TableName).Compute("Max(" + KeyColumn + ")", "");
                return max == DBNull.Value ? 1 : Convert.ToInt64(max) + 1;
            }
        }

        /// <summary>
        /// A value written as a filter literal: numbers as they are, dates as #…#, text quoted.
        /// </summary>
        internal static string Literal(object Value)
        {
            if (Value is string || Value is char)
                return "'" + Value.ToString().Replace("'", "''") + "'";
            if (Value is DateTime)
                return "#" + ((DateTime)Value).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
            if (Value is bool)
                return (bool)Value ? "true" : "false";
            return Convert.ToString(Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A filter for values starting with Prefix ("" when Prefix is empty).
        /// </summary>
        internal static string StartsWith(string Column, string Prefix)
        {
            if (string.IsNullOrEmpty(Prefix))
                return "";
            string escaped = Prefix.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            return Column + " LIKE '" + escaped + "*'";
        }

        /// <summary>
        /// A filter for Column IN (values). Without values it is "" (no filter), or with
        /// NoneWhenEmpty a filter that matches nothing.
        /// </summary>
        internal static string In(string Column, IEnumerable<object> Values, bool NoneWhenEmpty = false)
        {
            List<string> list = Values.Where(v => v != null && v != DBNull.Value).Distinct().Select(Literal).ToList();
            if (list.Count == 0)
                return NoneWhenEmpty ? "1 = 0" : "";
            return Column + " IN (" + string.Join(",", list) + ")";
        }

        /// <summary>
        /// Joins filter parts with AND, leaving out empty ones.
        /// </summary>
        internal static string And(params string[] Parts)
        {
            return string.Join(" AND ", Parts.Where(p => !string.IsNullOrEmpty(p)).Select(p => "(" + p + ")"));
        }

        /// <summary>
        /// The IDs in a list as the callers send it: "1,2,3" (items may be padded or quoted), or
        /// the XML of a filter dialog (a DataSet with one ID per row, e.g. a PKID column).
        /// </summary>
        internal static List<long> IDs(string List)
        {
            List<long> ids = new List<long>();
            if (string.IsNullOrWhiteSpace(List))
                return ids;
            if (List.TrimStart().StartsWith("<"))
            {
                DataSet ds = new DataSet();
                ds.ReadXml(new StringReader(List));
                foreach (DataTable table in ds.Tables)
                {
                    foreach (DataRow row in table.Rows)
                        ids.Add(Convert.ToInt64(row[0], CultureInfo.InvariantCulture));
                }
                return ids;
            }
            foreach (string item in Names(List))
            {
                long id;
                if (long.TryParse(item, out id))
                    ids.Add(id);
            }
            return ids;
        }

        /// <summary>
        /// The items of a comma-separated list, trimmed and unquoted.
        /// </summary>
        internal static List<string> Names(string List)
        {
            if (string.IsNullOrWhiteSpace(List))
                return new List<string>();
            return List.Split(',').Select(s => s.Trim().Trim('\'').Trim()).Where(s => s.Length > 0).ToList();
        }

        /// <summary>
        /// A date sent as text (short date of the current culture) or as a DateTime; null when empty.
        /// </summary>
        internal static DateTime? Date(object Value)
        {
            if (Value == null || Value == DBNull.Value)
                return null;
            if (Value is DateTime)
                return (DateTime)Value;
            DateTime date;
            if (DateTime.TryParse(Value.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                return date;
            return null;
        }
    }
}
