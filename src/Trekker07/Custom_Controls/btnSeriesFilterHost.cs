/*
 * Lets a form place the series filter button through the shared BrironexButtonHost and drive it
 * from code. A form sets TranAlias, DocType, IsPostInAcc, AllSelected and InclOpSeries. It then
 * calls SetFilter to show the selection dialog or GetFilter to apply default ticks, and reads the
 * result from strFilterSeries, dtFilter or GetSelectedValues.
 */
using BrironexControls;
using System.Windows.Forms;
using System.Data;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Wraps a btnSeriesFilter in a BrironexButtonHost and exposes its settings. Every member reads or
    /// writes the inner control directly, so there is no separate copy on the host.
    /// </summary>
    public class btnSeriesFilterHost : BrironexButtonHost
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Uses the default name "btnSeriesFilter" and the caption "Series", and the host is
        /// visible.
        /// </summary>
        public btnSeriesFilterHost() : base(new btnSeriesFilter())
        {
            InitializeComponent();
            SetProperties("btnSeriesFilter", "Series", true); 
        }
        /// <summary>
        /// ControlWidth becomes the host's Width, and the host is always visible.
        /// </summary>
        public btnSeriesFilterHost(string Name, string Text, int LabelWidth, int ControlWidth) : base(new btnSeriesFilter())
        {
            SetProperties(Name, Text, true);
            Width = ControlWidth;
        }
        public btnSeriesFilterHost(string Name, string Text, bool Visible) : base(new btnSeriesFilter())
        {
            InitializeComponent();
            SetProperties(Name, Text, Visible); 
        }
        
        /// <summary>
        /// Shows the selection dialog; if the user cancels, the filter is left unchanged.
        /// </summary>
        public void SetFilter()
        {
            ((btnSeriesFilter)this.Control).SetFilter();
        }
        /// <summary>
        /// Sets default ticks without a dialog and rebuilds strFilterSeries and dtFilter.
        /// </summary>
        public void GetFilter()
        {
            ((btnSeriesFilter)this.Control).GetFilter();
        }
        /// <summary>
        /// Changing this makes the next SetFilter or GetFilter fetch the series list again;
        /// "DayBook" switches to the accounts series list.
        /// </summary>
        public string TranAlias
        {
            get
            {
                return ((btnSeriesFilter)this.Control).TranAlias;
            }
            set
            {
                ((btnSeriesFilter)this.Control).TranAlias = value;
            }
        }
        /// <summary>
        /// Holds the XML from the last rebuild or, for DayBook after the dialog, a comma list; a
        /// value set beforehand pre-ticks rows when the list is loaded.
        /// </summary>
        public string strFilterSeries
        {
            get
            {
                return ((btnSeriesFilter)this.Control).strFilterSeries;
            }
            set
            {
                ((btnSeriesFilter)this.Control).strFilterSeries = value;
            }
        }
        public string DocType
        {
            get
            {
                return ((btnSeriesFilter)this.Control).DocType;
            }
            set
            {
                ((btnSeriesFilter)this.Control).DocType = value;
            }
        }
        public bool IsPostInAcc
        {
            get
            {
                return ((btnSeriesFilter)this.Control).IsPostInAcc;
            }
            set
            {
                ((btnSeriesFilter)this.Control).IsPostInAcc = value;
            }
        }
        /// <summary>
        /// Setting this to null or to a set with no rows makes the next call fetch the list again.
        /// </summary>
        public DataSet dsSeries
        {
            get
            {
                return ((btnSeriesFilter)this.Control).dsSeries;
            }
            set
            {
                ((btnSeriesFilter)this.Control).dsSeries = value;
            }
        }
        /// <summary>
        /// Returns a one-element array holding the inner dtFilter, which is null when no series is
        /// ticked.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            return new object[] { ((btnSeriesFilter)this.Control).dtFilter };
        }
        public DataTable dtFilter
        {
            get { return ((btnSeriesFilter)this.Control).dtFilter; }
            set { ((btnSeriesFilter)this.Control).dtFilter = value; }
        }
        /// <summary>
        /// When true, every row is ticked by default instead of following PostInAc.
        /// </summary>
        public bool AllSelected
        {
            get
            {
                return ((btnSeriesFilter)this.Control).AllSelected;
            }
            set
            {
                ((btnSeriesFilter)this.Control).AllSelected = value;
            }
        }
        /// <summary>
        /// Passed through to the series list service when the list is fetched.
        /// </summary>
        public bool InclOpSeries
        {
            get
            {
                return ((btnSeriesFilter)this.Control).InclOpSeries;
            }
            set
            {
                ((btnSeriesFilter)this.Control).InclOpSeries = value;
            }
        }
        /// <summary>
        /// Disposes the designer container when there is one, then the base host.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
        }
    }
}
