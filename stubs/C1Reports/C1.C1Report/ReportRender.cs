// Stands in for the rendering of the report engine (C1.C1Report.C1Report): turns the
// definition and the bound records into text lines, one per section and record, the visible
// fields' values separated by spaces.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace C1.C1Report
{
    /// <summary>
    /// One rendered line: the values of a section's visible fields for one record (or group, or
    /// once for headers and footers). Kind is the section it came from; a subreport's lines take
    /// the kind of the section holding the subreport field.
    /// </summary>
    internal class RenderedLine
    {
        public RenderedLine(SectionTypeEnum kind, List<string> values)
        {
            Kind = kind;
            Values = values;
        }

        public SectionTypeEnum Kind { get; }
        public List<string> Values { get; }

        public string Text
        {
            get { return string.Join(" ", Values); }
        }
    }

    public partial class C1Report
    {
        private const int MaxDepth = 8;

        /// <summary>
        /// Renders the whole report: Header, PageHeader, the groups and detail records, Footer,
        /// PageFooter. Raises InitializeParametersDialog first when there are parameters.
        /// </summary>
        internal List<RenderedLine> Render()
        {
            List<RenderedLine> lines = new List<RenderedLine>();
            if (Cancel)
                return lines;
            IsBusy = true;
            try
            {
                if (parameters.Count > 0)
                    InitializeParametersDialog?.Invoke(this, new DialogEventArgs(parameters));
                RenderInto(lines, null, 0);
            }
            finally
            {
                IsBusy = false;
            }
            return lines;
        }

        /// <summary>
        /// The records of DataSource.Recordset (a DataTable's default view or a DataView), in
        /// view order, then sorted by the groups' GroupBy columns.
        /// </summary>
        internal List<DataRow> GetRows()
        {
            object source = DataSource.Recordset;
            DataView view = source as DataView ?? (source as DataTable)?.DefaultView;
            List<DataRow> rows = view == null ? new List<DataRow>() : view.Cast<DataRowView>().Select(v => v.Row).ToList();
            IOrderedEnumerable<DataRow> ordered = null;
            foreach (Group group in Groups)
            {
                string column = Unbracket(group.GroupBy);
                if (group.Sort == SortEnum.NoSort || rows.Count == 0 || !rows[0].Table.Columns.Contains(column))
                    continue;
                Func<DataRow, object> key = r => r[column];
                if (ordered == null)
                    ordered = group.Sort == SortEnum.Ascending ? rows.OrderBy(key, ValueComparer.Instance) : rows.OrderByDescending(key, ValueComparer.Instance);
                else
                    ordered = group.Sort == SortEnum.Ascending ? ordered.ThenBy(key, ValueComparer.Instance) : ordered.ThenByDescending(key, ValueComparer.Instance);
            }
            return ordered == null ? rows : ordered.ToList();
        }

        /// <summary>
        /// Value of a calculated field's text: "Sum(column)" over the scope's records, a column of
        /// the record ("Name" or "[Name]"), a parameter, a quoted literal; another plain name is empty,
        /// any other text as is.
        /// </summary>
        internal object Evaluate(string text, List<DataRow> scope, DataRow row)
        {
            string expression = (text ?? "").Trim();
            Match sum = Regex.Match(expression, @"^Sum\((.+)\)$", RegexOptions.IgnoreCase);
            if (sum.Success)
            {
                string column = Unbracket(sum.Groups[1].Value);
                decimal total = 0;
                foreach (DataRow r in scope)
                {
                    decimal value;
                    if (r.Table.Columns.Contains(column) && decimal.TryParse(Convert.ToString(r[column], CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out value))
                        total += value;
                }
                return total;
            }
            string name = Unbracket(expression);
            DataTable table = row?.Table ?? (DataSource.Recordset as DataView)?.Table ?? DataSource.Recordset as DataTable;
            if (table != null && table.Columns.Contains(name))
                return row == null ? null : row[name];
            ReportParameter parameter = parameters.Find(name);
            if (parameter != null)
                return parameter.Value;
            if (expression.Length >= 2 && expression[0] == '"' && expression[expression.Length - 1] == '"')
                return expression.Substring(1, expression.Length - 2);
            // A name that is neither a column nor a parameter is empty, as an unset script variable is.
            if (Regex.IsMatch(name, @"^[A-Za-z_]\w*$"))
                return null;
            return text;
        }

        private void RenderInto(List<RenderedLine> lines, SectionTypeEnum? kind, int depth)
        {
            List<DataRow> rows = GetRows();
            if (depth > 0 && rows.Count == 0)
                return;
            DataRow first = rows.FirstOrDefault(), last = rows.LastOrDefault();
            Emit(lines, Sections.Find(SectionTypeEnum.Header), rows, first, kind, depth);
            Emit(lines, Sections.Find(SectionTypeEnum.PageHeader), rows, first, kind, depth);
            RenderGroup(lines, 0, rows, kind, depth);
            Emit(lines, Sections.Find(SectionTypeEnum.Footer), rows, last, kind, depth);
            Emit(lines, Sections.Find(SectionTypeEnum.PageFooter), rows, last, kind, depth);
        }

        /// <summary>
        /// Splits the records into runs of equal GroupBy value at this level, each run between its
        /// group header and footer; below the last group come the detail records.
        /// </summary>
        private void RenderGroup(List<RenderedLine> lines, int level, List<DataRow> rows, SectionTypeEnum? kind, int depth)
        {
            if (level >= Groups.Count)
            {
                RenderDetail(lines, rows, kind, depth);
                return;
            }
            string column = Unbracket(Groups[level].GroupBy);
            Section header = GroupSection("GroupHeader", level), footer = GroupSection("GroupFooter", level);
            bool byColumn = column.Length > 0 && rows.Count > 0 && rows[0].Table.Columns.Contains(column);
            int start = 0;
            while (start < rows.Count)
            {
                int end = byColumn ? start + 1 : rows.Count;
                while (end < rows.Count && ValueComparer.Instance.Compare(rows[end][column], rows[start][column]) == 0)
                    end++;
                List<DataRow> run = rows.GetRange(start, end - start);
                Emit(lines, header, run, run[0], kind, depth);
                RenderGroup(lines, level + 1, run, kind, depth);
                Emit(lines, footer, run, run[run.Count - 1], kind, depth);
                start = end;
            }
        }

        /// <summary>
        /// One line per record; with Layout.Columns above 1 that many records share a line, each
        /// padded to the widest record's text.
        /// </summary>
        private void RenderDetail(List<RenderedLine> lines, List<DataRow> rows, SectionTypeEnum? kind, int depth)
        {
            Section detail = Sections.Find(SectionTypeEnum.Detail);
            if (detail == null || !detail.Visible)
                return;
            int columns = Math.Max(1, Layout.Columns);
            if (depth == 0 && DataSource.Recordset == null)
            {
                // A report with no data source (built of fields and subreports only) shows its
                // detail band once.
                Emit(lines, detail, rows, null, kind, depth);
                return;
            }
            if (columns == 1)
            {
                foreach (DataRow row in rows)
                    Emit(lines, detail, rows, row, kind, depth);
                return;
            }
            for (int start = 0; start < rows.Count; start += columns)
            {
                List<DataRow> chunk = rows.Skip(start).Take(columns).ToList();
                List<string> texts = chunk.Select(r => string.Join(" ", SectionValues(detail, rows, r))).ToList();
                int width = texts.Max(t => t.Length);
                lines.Add(new RenderedLine(kind ?? SectionTypeEnum.Detail, texts.Select(t => t.PadRight(width)).ToList()));
                for (int i = 0; i < chunk.Count; i++)
                    EmitSubreports(lines, detail, kind, depth);
            }
        }

        private Section GroupSection(string prefix, int level)
        {
            SectionTypeEnum type;
            return Enum.TryParse(prefix + (level + 1), out type) ? Sections.Find(type) : null;
        }

        private void Emit(List<RenderedLine> lines, Section section, List<DataRow> scope, DataRow row, SectionTypeEnum? kind, int depth)
        {
            if (section == null || !section.Visible)
                return;
            List<string> values = SectionValues(section, scope, row);
            if (values.Count > 0)
                lines.Add(new RenderedLine(kind ?? section.Type, values));
            EmitSubreports(lines, section, kind ?? section.Type, depth);
        }

        private List<string> SectionValues(Section section, List<DataRow> scope, DataRow row)
        {
            List<string> values = new List<string>();
            foreach (Field field in section.Fields)
            {
                if (!field.Visible || field.Subreport != null)
                    continue;
                object value = field.HasValue ? field.Value : field.Calculated ? Evaluate(field.Text, scope, row) : field.Text;
                values.Add(FormatValue(value));
            }
            return values;
        }

        private static void EmitSubreports(List<RenderedLine> lines, Section section, SectionTypeEnum? kind, int depth)
        {
            foreach (Field field in section.Fields)
            {
                if (field.Visible && field.Subreport != null && depth < MaxDepth)
                    field.Subreport.RenderInto(lines, kind ?? section.Type, depth + 1);
            }
        }

        internal static string FormatValue(object value)
        {
            if (value == null || value is DBNull)
                return "";
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                return date.TimeOfDay == TimeSpan.Zero ? date.ToShortDateString() : date.ToString();
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static string Unbracket(string name)
        {
            string trimmed = (name ?? "").Trim();
            return trimmed.Length >= 2 && trimmed[0] == '[' && trimmed[trimmed.Length - 1] == ']' ? trimmed.Substring(1, trimmed.Length - 2) : trimmed;
        }

        /// <summary>
        /// Orders record values: nulls first, then by the values' own comparison, else as text.
        /// </summary>
        private class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                bool nullX = x == null || x is DBNull, nullY = y == null || y is DBNull;
                if (nullX || nullY)
                    return nullX == nullY ? 0 : nullX ? -1 : 1;
                if (x.GetType() == y.GetType() && x is IComparable)
                    return ((IComparable)x).CompareTo(y);
                return string.Compare(Convert.ToString(x, CultureInfo.InvariantCulture), Convert.ToString(y, CultureInfo.InvariantCulture), StringComparison.Ordinal);
            }
        }
    }
}
