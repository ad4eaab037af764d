// Stands in for the report engine (C1.C1Report.C1Report). It reads the project's own
// report definition XML (<Reports><Report Name=...> with Layout, Parameter, Group, Section and
// Field elements; see README, "Stand-ins in stubs/") and renders each record's field values as
// plain text lines: printed or previewed through Document, written by RenderToFile and
// RenderToFilter.
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace C1.C1Report
{
    /// <summary>
    /// A report: its definition (layout, sections, fields, groups, parameters), its data source
    /// and its renderings. Load and ReportDefinition replace the definition; the data source stays.
    /// </summary>
    public partial class C1Report : Component, ISupportInitialize
    {
        private readonly ReportParameterCollection parameters = new ReportParameterCollection();
        private string definition = "";

        public C1Report()
        {
            DataSource = new DataSource();
            CompatibilityOptions = new CompatibilityOptions();
            Document = new ReportDocument(this);
            Clear();
        }

        public string ReportName { get; set; } = "";
        public Layout Layout { get; private set; }
        public SectionCollection Sections { get; private set; }
        public GroupCollection Groups { get; private set; }
        public ReportFont Font { get; private set; }
        public DataSource DataSource { get; private set; }
        public CompatibilityOptions CompatibilityOptions { get; private set; }

        /// <summary>
        /// Set when loading failed: rendering then puts out nothing until the next Load or Clear.
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// True while the report renders.
        /// </summary>
        public bool IsBusy { get; private set; }

        /// <summary>
        /// Prints the rendered lines: page header lines on top of each page, page footer lines at
        /// its bottom, the rest in between. The same object is returned every time, so printer
        /// settings made on it stay.
        /// </summary>
        public PrintDocument Document { get; }

        /// <summary>
        /// Raised when rendering starts, if the definition has parameters.
        /// </summary>
        public event DialogEventHandler InitializeParametersDialog;

        /// <summary>
        /// The definition last loaded: a &lt;Report&gt; element, or a &lt;Reports&gt; document of
        /// which the report named ReportName (else the first) is taken. Changes the code makes to
        /// the definition later are not written back into this text.
        /// </summary>
        public string ReportDefinition
        {
            get { return definition; }
            set
            {
                Clear();
                if (string.IsNullOrWhiteSpace(value))
                    return;
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(value);
                XmlElement node = doc.DocumentElement.Name == "Report" ? doc.DocumentElement
                    : FindReport(doc, ReportName) ?? doc.SelectSingleNode("//Report") as XmlElement;
                if (node != null)
                    LoadDefinition(node, 0);
                definition = value;
            }
        }

        /// <summary>
        /// Empties the definition: standard sections without fields, no groups or parameters,
        /// default layout and font. The data source and the report name stay.
        /// </summary>
        public void Clear()
        {
            Layout = new Layout();
            Sections = new SectionCollection(this);
            Groups = new GroupCollection(this);
            Font = new ReportFont();
            parameters.Clear();
            definition = "";
            Cancel = false;
        }

        /// <summary>
        /// Loads the &lt;Report&gt; whose Name is reportName from a definition document; its
        /// subreports come from the same document. Throws when there is no such report.
        /// </summary>
        public void Load(XmlDocument doc, string reportName)
        {
            XmlElement node = FindReport(doc, reportName);
            if (node == null)
                throw new ArgumentException("The definition has no report named '" + reportName + "'.");
            LoadDefinition(node, 0);
            ReportName = reportName;
        }

        public void Load(string fileName, string reportName)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(fileName);
            Load(doc, reportName);
        }

        /// <summary>
        /// Lets the user pick a printer, then prints Document there.
        /// </summary>
        public void PrintDialog()
        {
            using (System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog { Document = Document, UseEXDialog = true })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    Document.Print();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Document.Dispose();
            base.Dispose(disposing);
        }

        private static XmlElement FindReport(XmlNode root, string name)
        {
            foreach (XmlElement node in root.SelectNodes("//Report"))
            {
                if (string.Equals(node.GetAttribute("Name"), name, StringComparison.OrdinalIgnoreCase))
                    return node;
            }
            return null;
        }

        /// <summary>
        /// Reads one &lt;Report&gt; element; depth guards against subreports that name themselves.
        /// </summary>
        private void LoadDefinition(XmlElement node, int depth)
        {
            Clear();
            definition = node.OuterXml;
            ReportName = node.GetAttribute("Name");
            foreach (XmlElement child in node.ChildNodes.OfType<XmlElement>())
            {
                switch (child.Name)
                {
                    case "Layout":
                        Layout.Width = Number(child, "Width", Layout.Width);
                        Layout.CustomWidth = Number(child, "CustomWidth", Layout.CustomWidth);
                        Layout.CustomHeight = Number(child, "CustomHeight", Layout.CustomHeight);
                        Layout.MarginLeft = Number(child, "MarginLeft", Layout.MarginLeft);
                        Layout.MarginTop = Number(child, "MarginTop", Layout.MarginTop);
                        Layout.MarginRight = Number(child, "MarginRight", Layout.MarginRight);
                        Layout.MarginBottom = Number(child, "MarginBottom", Layout.MarginBottom);
                        Layout.Columns = (int)Number(child, "Columns", Layout.Columns);
                        Layout.Orientation = EnumValue(child, "Orientation", Layout.Orientation);
                        break;
                    case "Parameter":
                        parameters.Add(new ReportParameter { Name = child.GetAttribute("Name"), Type = child.GetAttribute("Type") });
                        break;
                    case "Group":
                        Groups.Add(child.GetAttribute("Name"), child.GetAttribute("GroupBy"), EnumValue(child, "Sort", SortEnum.Ascending));
                        break;
                    case "Section":
                        LoadSection(child, depth);
                        break;
                }
            }
        }

        private void LoadSection(XmlElement node, int depth)
        {
            Section section = Sections.GetOrAdd(EnumValue(node, "Type", SectionTypeEnum.Detail));
            section.Height = Number(node, "Height", section.Height);
            section.Visible = Flag(node, "Visible", true);
            foreach (XmlElement item in node.GetElementsByTagName("Field"))
            {
                Field field = section.Fields.Add(item.GetAttribute("Name"), item.GetAttribute("Text"), Number(item, "Left", 0),
                    Number(item, "Top", 0), Number(item, "Width", 0), Number(item, "Height", 0));
                field.Calculated = Flag(item, "Calculated", false);
                field.Visible = Flag(item, "Visible", true);
                string subreport = item.GetAttribute("Subreport");
                if (subreport.Length > 0 && depth < MaxDepth)
                {
                    XmlElement subNode = FindReport(node.OwnerDocument, subreport);
                    if (subNode == null)
                        throw new ArgumentException("The definition has no subreport named '" + subreport + "'.");
                    field.Subreport = new C1Report();
                    field.Subreport.LoadDefinition(subNode, depth + 1);
                }
            }
        }

        private static double Number(XmlElement node, string name, double fallback)
        {
            double value;
            return double.TryParse(node.GetAttribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        private static bool Flag(XmlElement node, string name, bool fallback)
        {
            bool value;
            return bool.TryParse(node.GetAttribute(name), out value) ? value : fallback;
        }

        private static T EnumValue<T>(XmlElement node, string name, T fallback) where T : struct
        {
            T value;
            return Enum.TryParse(node.GetAttribute(name), true, out value) ? value : fallback;
        }
    }
}
