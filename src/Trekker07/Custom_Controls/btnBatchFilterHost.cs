/*
 * Puts a btnBatchFilter inside a BrironexButtonHost and forwards the filter string, the filter
 * table and SetBatchFilterbyID to the inner button by casting Control on each access, so the host
 * holds no filter state of its own.
 */
using System;
using System.Data;
using BrironexControls;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class btnBatchFilterHost : BrironexControls.BrironexButtonHost
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        /// <summary>
        /// Without arguments the host gets the name btnBatchFilter and the text Batch.
        /// </summary>
        public btnBatchFilterHost()
            : base(new btnBatchFilter())
        {
            base.SetProperties("btnBatchFilter", "Batch", true);
        }
        public btnBatchFilterHost(string Name, string Text, bool Visible)
            : base(new btnBatchFilter())
        {
            base.SetProperties(Name, Text, Visible);
        }
       
        public btnBatchFilterHost(string Name, string Text, int LabelWidth, int ControlWidth)
            : base(new btnBatchFilter())
        {
            base.SetProperties(Name, Text, true);
            base.Width = ControlWidth;
        }

        #endregion

        #region Property Declaration

        public string strFilterBatch
        {
            get { return ((btnBatchFilter)this.Control).strFilterBatch; }
            set { ((btnBatchFilter)this.Control).strFilterBatch = value; }
        }
       
        /// <summary>
        /// The base call's array is discarded. The one element returned is the inner button's
        /// dtFilter, the same table the dtFilter property reads.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            return new object[] { ((btnBatchFilter)this.Control).dtFilter };            
        }

        public DataTable dtFilter
        {            
           get {  return ((btnBatchFilter)this.Control).dtFilter; }
        }

        /// <summary>
        /// Replaces the inner filter table with one row for FKBatchID and leaves strFilterBatch as
        /// it was.
        /// </summary>
        public void SetBatchFilterbyID(Int64 FKBatchID)
        {
            ((btnBatchFilter)Control).SetBatchFilterbyID(FKBatchID);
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
