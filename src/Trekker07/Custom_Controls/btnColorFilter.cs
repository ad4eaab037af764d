/*
 * Lets the user pick colours from the colour master list and turns the pick into an XML filter in
 * strFilterColor and a table in dtFilter. SetColorFilter does the work and runs on a click, or can
 * be called directly. It fetches the list through wsGeneralService, shows it in the shared
 * multi-selection dialog and keeps the dialog's result list in dsColor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using wsTrekkerWinServices;
using BrironexControls;
namespace Trekker07.Custom_Controls
{
    public class btnColorFilter : BrironexControls.BrironexButton
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        public btnColorFilter()
        {

            InitializeComponent();
        }

        #endregion

        #region CommonFunctions
      
        public string strFilterColor;

        public DataSet dsColor;
        
        public DataTable dtFilter;
     
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        private void btnColorFilter_Click(object sender, EventArgs e)
        {
            SetColorFilter();

        }

        public void SetColorFilter()
        {

            int Acc = 1;
            DataSet ds1;
            wsGeneralService objGS = new wsGeneralService();
            // Acc is 1, so the first test always passes. The list is fetched again on every call,
            // and a null dsColor is never dereferenced here.
            if (Acc != 0 || dsColor.Tables.Count == 0 || dsColor.Tables[0].Rows.Count == 0)
            {
                dsColor = objGS.wsGetList("tblColor_Mas", "PKColorID", "Color", false);
            }

            if (dsColor.Tables.Count > 0 && dsColor.Tables[0].Rows.Count > 0)
            {
                string[,] strColumn = new string[,] { { "Color", "Color", "200" } };
                // dsList is static and also used by btnBatchFilter, so rows left from another
                // filter are cleared first.
                if (BaseForms.frmMultiSelectionBase.dsList != null)
                    if (BaseForms.frmMultiSelectionBase.dsList.Tables.Count > 0 &&
                        BaseForms.frmMultiSelectionBase.dsList.Tables[0].Rows.Count > 0)
                        BaseForms.frmMultiSelectionBase.dsList.Tables[0].Rows.Clear();

                BaseForms.frmMultiSelectionBase objFrm = new BaseForms.frmMultiSelectionBase(dsColor, strColumn, "Color", 350, 300, new Point(115, 130), false);
                objFrm.ShowDialog(this);
                dsColor = BaseForms.frmMultiSelectionBase.dsList.Copy();
                ds1 = dsColor;
                // Unlike the batch filter, this runs even when the result table has no rows, so an
                // empty pick still passes through GetXMLFromFilter and replaces strFilterColor.
                if (ds1 != null && ds1.Tables.Count > 0)
                {
                    strFilterColor = BaseForms.UIGeneral.GetXMLFromFilter(dsColor, "string", "Color", ref dtFilter);
                }
            }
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
            this.Click += new EventHandler(btnColorFilter_Click);
        }
    }
}
