/*
 * Puts a btnColorFilter inside a BrironexButtonHost and exposes its filter string and filter table
 * by casting Control back to btnColorFilter on each access, so the host keeps no filter state of
 * its own.
 */
using System.Data;
using BrironexControls;
using System.Windows.Forms;


namespace Trekker07.Custom_Controls
{
    public class btnColorFilterHost : BrironexControls.BrironexButtonHost
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        /// <summary>
        /// Without arguments the host gets the name btnColorFilter and the text Color.
        /// </summary>
        public btnColorFilterHost()
            : base(new btnColorFilter())
        {
            this.InitializeComponent();
            base.SetProperties("btnColorFilter", "Color", true);
        }

        public btnColorFilterHost(string Name, string Text, bool Visible)
            : base(new btnColorFilter())
        {
            InitializeComponent();
            base.SetProperties(Name, Text, Visible);
        }

        /// <summary>
        /// Visible is fixed to true, and ControlWidth becomes the host's Width.
        /// </summary>
        public btnColorFilterHost(string Name, string Text, int LabelWidth, int ControlWidth)
            : base(new btnColorFilter())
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

        /// <summary>
        /// Writing here changes only the inner button's string; dtFilter is not touched.
        /// </summary>
        public string strFilterColor
        {
            get { return ((btnColorFilter)this.Control).strFilterColor; }
            set { ((btnColorFilter)this.Control).strFilterColor = value; }
        }

        /// <summary>
        /// The base call's array is discarded. The one element returned is the inner button's
        /// dtFilter, which SetColorFilter fills through GetXMLFromFilter.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            return new object[] { ((btnColorFilter)this.Control).dtFilter };
        }

        public DataTable dtFilter
        {
            get { return ((btnColorFilter)this.Control).dtFilter; }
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
            components = new System.ComponentModel.Container();
        }
    }
}
