/*
 * Puts a btnStation inside a BrironexButtonHost and exposes its filter string and filter table by
 * casting Control back to btnStation on each access, so reading them after a click returns what
 * the inner button's click stored.
 */
using System.Data;
using BrironexControls;
using System.Windows.Forms;


namespace Trekker07.Custom_Controls
{
    public class btnStationHost : BrironexControls.BrironexButtonHost
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        public btnStationHost()
            : base(new btnStation())
        {
            base.SetProperties("btnBatchFilter", "Batch", true);
        }
        /// <summary>
        /// Name, Text and Visible go straight to SetProperties; the other constructors fix Visible
        /// to true.
        /// </summary>
        public btnStationHost(string Name, string Text, bool Visible)
            : base(new btnStation())
        {
            base.SetProperties(Name, Text, Visible);
        }

        public btnStationHost(string Name, string Text, int LabelWidth, int ControlWidth)
            : base(new btnStation())
        {
            base.SetProperties(Name, Text, true);
            base.Width = ControlWidth;
        }

        #endregion

        #region Property Declaration

        public string strFilterStation
        {
            get { return ((btnStation)this.Control).strFilterStation; }
            set { ((btnStation)this.Control).strFilterStation = value; }
        }

        /// <summary>
        /// The base call's array is discarded. The one element returned is the inner button's
        /// dtFilter, which stays null until a click finds stations.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            return new object[] { ((btnStation)this.Control).dtFilter };
        }

        public DataTable dtFilter
        {
            get { return ((btnStation)this.Control).dtFilter; }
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
