/*
 * Puts a btnDeliveryStatusFilter inside a BrironexButtonHost and exposes its filter string and
 * filter table by casting Control back to btnDeliveryStatusFilter on each access. The inner button
 * does the fetching and picking on its own click.
 */
using System.Data;
using BrironexControls;
using System.Windows.Forms;


namespace Trekker07.Custom_Controls
{
    public class btnDeliveryStatusFilterHost : BrironexControls.BrironexButtonHost
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        /// <summary>
        /// Without arguments the host gets the name btnDeliveryStatusFilter, the text
        /// DeliveryStatus and a fixed Width of 100.
        /// </summary>
        public btnDeliveryStatusFilterHost()
            : base(new btnDeliveryStatusFilter())
        {
            InitializeComponent();
            base.SetProperties("btnDeliveryStatusFilter", "DeliveryStatus", true);
            base.Width = 100;
        }

        public btnDeliveryStatusFilterHost(string Name, string Text, bool Visible)
            : base(new btnDeliveryStatusFilter())
        {
            InitializeComponent();
            base.SetProperties(Name, Text, Visible);
        }

        /// <summary>
        /// Visible is fixed to true, and ControlWidth becomes the host's Width after SetProperties.
        /// </summary>
        public btnDeliveryStatusFilterHost(string Name, string Text, int LabelWidth, int ControlWidth)
            : base(new btnDeliveryStatusFilter())
        {
            base.SetProperties(Name, Text, true);
            base.Width = ControlWidth;
        }

        #endregion

        #region Property Declaration

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public string strFilterDeliveryStatus
        {
            get { return ((btnDeliveryStatusFilter)this.Control).strFilterDeliveryStatus; }
            set { ((btnDeliveryStatusFilter)this.Control).strFilterDeliveryStatus = value; }
        }

        /// <summary>
        /// The base call's array is discarded. The one element returned is the inner button's
        /// dtFilter, which may hold zero rows after an empty pick.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            return new object[] { ((btnDeliveryStatusFilter)this.Control).dtFilter };
        }

        public DataTable dtFilter
        {
            get { return ((btnDeliveryStatusFilter)this.Control).dtFilter; }
        }

        #endregion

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
