/*
 * Puts a btnAccountFilter inside a BrironexButtonHost so it can be placed like the other host
 * controls. It exposes the inner button's filter string, filter table and SetFilter by casting
 * Control back to btnAccountFilter on every access. Nothing is cached in the host, so each read
 * reflects the inner button's current state.
 */
using System;
using System.Data;
using BrironexControls;
using System.Windows.Forms;


namespace Trekker07.Custom_Controls
{
    public class btnAccountFilterHost : BrironexControls.BrironexButtonHost
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        public btnAccountFilterHost()  
            : base(new btnAccountFilter())
        {
            base.SetProperties("btnAccountFilter", "Account", true);
        }

        public btnAccountFilterHost(string Name, string Text, bool Visible)
            : base(new btnAccountFilter())
        { 
            base.SetProperties(Name, Text, Visible);
        }

        /// <summary>
        /// Visible is fixed to true here, and ControlWidth becomes the host's Width after
        /// SetProperties has run.
        /// </summary>
        public btnAccountFilterHost(string Name, string Text, int LabelWidth,int ControlWidth)
            : base(new btnAccountFilter())
        {
            
            base.SetProperties(Name, Text, true);
            base.Width = ControlWidth;
        }

        #endregion

        #region Property Declaration

        public string strFilterAcc
        {
            get { return ((btnAccountFilter)this.Control).strFilterAcc; }
            set { ((btnAccountFilter)this.Control).strFilterAcc = value; }
        }

        /// <summary>
        /// The base call's array is discarded, and callers get a one-element array holding the
        /// inner button's dtFilter.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            return new object[] { ((btnAccountFilter)this.Control).dtFilter};
        }

        public DataTable dtFilter
        {
            get { return ((btnAccountFilter)this.Control).dtFilter; }
        }

        
        public void SetFilter(Int64 PKID)
        {
            ((btnAccountFilter)Control).SetFilter(PKID);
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
