/*
 * Gives report screens an invoice filter button whose selection is a string rather than a table.
 * strFilterInvoice and GetSelectedValues both read the inner button's strInvoiceID, and SetFilter
 * forwards to the inner button's own SetFilter.
 */
using System.ComponentModel;
using BrironexControls;
using System.Windows.Forms;



namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Wraps a btnInvoiceFilter in a BrironexButtonHost so it can sit on a report screen. Every member
    /// casts Control back to btnInvoiceFilter.
    /// </summary>
    public class btnInvoiceFilterHost : BrironexControls.BrironexButtonHost
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Without arguments the host calls no SetProperties, so name, text and visibility stay as
        /// the base host sets them.
        /// </summary>
        public btnInvoiceFilterHost()
            : base(new btnInvoiceFilter())
        {
            
        }
        public btnInvoiceFilterHost(string Name,string Text,bool Visible)
            :base(new btnInvoiceFilter())
        {
            base.SetProperties(Name, Text, Visible);
     
        }

        public void SetFilter()
        {
            ((btnInvoiceFilter)this.Control).SetFilter();
        }
        public btnInvoiceFilterHost(string Name, string Text, int LabelWidth,int ControlWidth)
            : base(new btnInvoiceFilter())
        {

            base.SetProperties(Name, Text, true);
            base.Width = ControlWidth;
        }
        
        public string strFilterInvoice
        {
            get { return ((btnInvoiceFilter)this.Control).strInvoiceID; }
            set { ((btnInvoiceFilter)this.Control).strInvoiceID = value; }
        }
        /// <summary>
        /// The base call's array is discarded. The one element returned is the strInvoiceID string,
        /// not a DataTable as the other filter hosts return.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            
            base.GetSelectedValues();
            return new object[] {
                ((btnInvoiceFilter)this.Control).strInvoiceID
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
    }
}
