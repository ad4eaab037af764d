// Stands in for the parameter prompt of the report engine (C1.C1Report):
// DialogEventArgs, DialogEventHandler, ReportParameter and ReportParameterCollection.
using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.C1Report
{
    /// <summary>
    /// A parameter of the report definition (&lt;Parameter Name= Type= /&gt;). A calculated field
    /// whose Text names it shows its Value.
    /// </summary>
    public class ReportParameter
    {
        public string Name { get; set; } = "";
        public string Type { get; set; } = "";
        public object Value { get; set; }
    }

    public class ReportParameterCollection : IEnumerable<ReportParameter>
    {
        private readonly List<ReportParameter> list = new List<ReportParameter>();

        public int Count
        {
            get { return list.Count; }
        }

        public ReportParameter this[int index]
        {
            get { return list[index]; }
        }

        internal ReportParameter Find(string name)
        {
            return list.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        internal void Add(ReportParameter parameter)
        {
            list.Add(parameter);
        }

        internal void Clear()
        {
            list.Clear();
        }

        public IEnumerator<ReportParameter> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// Raised before rendering a report that has parameters. The handler may set the values and
    /// turn ShowDialog off; the stand-in has no built-in prompt of its own, so the values stay as
    /// they are when no handler changes them.
    /// </summary>
    public class DialogEventArgs : EventArgs
    {
        internal DialogEventArgs(ReportParameterCollection parameters)
        {
            Parameters = parameters;
        }

        public ReportParameterCollection Parameters { get; }
        public bool ShowDialog { get; set; } = true;
    }

    public delegate void DialogEventHandler(object sender, DialogEventArgs e);
}
