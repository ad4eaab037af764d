/*
 * Each constructor passes a new btnSalesPersonFilter to the base host and then names and labels it
 * with SetProperties. Every property and method casts the base Control back to that type, so the
 * filter state lives only on the inner control and never on the host.
 */
using BrironexControls;
using System.Windows.Forms;
using System.Data;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Hosts a btnSalesPersonFilter inside a BrironexButtonHost and forwards its filter members, so
    /// forms can place it like the other filter buttons.
    /// </summary>
    public class btnSalesPersonFilterHost : BrironexButtonHost
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Uses the default name "btnSalesPersonFilter" and the caption "Sales Person", and the
        /// host is visible.
        /// </summary>
        public btnSalesPersonFilterHost() : base(new btnSalesPersonFilter())
        {
            InitializeComponent();
            SetProperties("btnSalesPersonFilter", "Sales Person", true); 
        }
        /// <summary>
        /// The host is always visible, and ControlWidth becomes its Width after SetProperties has
        /// run.
        /// </summary>
        public btnSalesPersonFilterHost(string Name, string Text, int LabelWidth, int ControlWidth) : base(new btnSalesPersonFilter())
        {
            InitializeComponent();
            SetProperties(Name, Text, true);
            Width = ControlWidth;
        }
        public btnSalesPersonFilterHost(string Name, string Text, bool Visible) : base(new btnSalesPersonFilter())
        {
            InitializeComponent();
            SetProperties(Name, Text, Visible);
        }

        public string strFilterSalesMan
        {
            get { return ((btnSalesPersonFilter)this.Control).strFilterSalesMan; }
            set { ((btnSalesPersonFilter)this.Control).strFilterSalesMan = value; }
        }
        public void SetFilter()
        {
            ((btnSalesPersonFilter)this.Control).SetFilter(); 
        }

        public DataTable dtFilter
        {
            get { return ((btnSalesPersonFilter)this.Control).dtFilter; }
            set { ((btnSalesPersonFilter)this.Control).dtFilter = value; }
        }
        /// <summary>
        /// Returns a one-element array holding only the inner control's dtFilter, which can still
        /// be null if no filter has been set; the base call runs first.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            return new object[] { ((btnSalesPersonFilter)this.Control).dtFilter };
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base host release the
        /// rest.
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
