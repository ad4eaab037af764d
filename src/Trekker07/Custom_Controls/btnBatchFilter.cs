/*
 * Lets the user pick batches of one product and keeps the pick both as an XML string in
 * strFilterBatch and as a table in dtFilter. A click fetches the product's batch list through
 * wsProduct, shows it in the shared multi-selection dialog and replaces dsBatch with the dialog's
 * result list. SetBatchFilter and SetBatchFilterbyID rebuild dtFilter from that cached list or
 * from a single ID without opening the dialog. strFilterProduct must hold the product key before
 * the first click.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using wsTrekkerWinServices;
using BrironexControls;
using GeneralClass;
namespace Trekker07.Custom_Controls
{
    public class btnBatchFilter : BrironexButton
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        public btnBatchFilter()
        {

            InitializeComponent();
        }

        #endregion

        #region CommonFunctions

        public string strFilterBatch = "";
        public bool FirstTimeBatchFill = true;
        public DataSet dsFilterBatch = new DataSet();
        public DataSet dsBatch;
        public DataTable dtFilter;
        public string strFilterProduct;
        public DataTable dtFilterBatch;
        wsProduct objWsProduct = new wsProduct();


        private void btnBatchFilter_Click(object sender, EventArgs e)
        {
            // On the first click dsBatch is still null, and FirstTimeBatchFill being true stops
            // the other two tests from running. Later clicks refetch only when the cached list has
            // no table or no rows.
            if (FirstTimeBatchFill || dsBatch.Tables.Count == 0 || dsBatch.Tables[0].Rows.Count == 0)
            {
                dsBatch = objWsProduct.wsProdBatchNo(strFilterProduct.ToInt64());
            }

            if (dsBatch.Tables.Count > 0 && dsBatch.Tables[0].Rows.Count > 0)
            {
                string[,] strColumn = new string[,] { { "Batch", "Batch", "200" } };
                // frmMultiSelectionBase.dsList is static and also used by btnColorFilter, so rows
                // left from another filter are cleared before the dialog opens.
                if (BaseForms.frmMultiSelectionBase.dsList != null)
                    if (BaseForms.frmMultiSelectionBase.dsList.Tables.Count > 0 &&
                        BaseForms.frmMultiSelectionBase.dsList.Tables[0].Rows.Count > 0)
                        BaseForms.frmMultiSelectionBase.dsList.Tables[0].Rows.Clear();

                BaseForms.frmMultiSelectionBase objFrm = new BaseForms.frmMultiSelectionBase(dsBatch, strColumn, "Batch", 350, 300, new Point(115, 130), false);
                objFrm.ShowDialog(this);
                dsBatch = BaseForms.frmMultiSelectionBase.dsList.Copy();
                dsFilterBatch = dsBatch;
                if (dsBatch.Tables.Count > 0 && dsBatch.Tables[0].Rows.Count > 0)
                {
                    // GetXMLFromFilter fills dtFilterBatch through ref and returns the XML. When
                    // the result list is empty, strFilterBatch and dtFilter keep their earlier
                    // values.
                    strFilterBatch = BaseForms.UIGeneral.GetXMLFromFilter(dsBatch, "string", "Batch", ref dtFilterBatch);
                    dtFilter = dtFilterBatch;
                }
            }
            FirstTimeBatchFill = false;
        }

        public void SetBatchFilter()
        {
            SetBatchFilter(false);
        }

        /// <summary>
        /// For example, IDs 7 and 15, both checked, give a comma, 7 and eleven spaces, a comma,
        /// then 15 and ten spaces, plus two PKID rows. With no cached tables both fields stay as
        /// they were.
        /// </summary>
        public void SetBatchFilter(bool IsAll)
        {
            if (this.dsBatch != null && this.dsBatch.Tables.Count > 0)
            {
                this.strFilterBatch = "";
                this.dtFilter = new DataTable();
                this.dtFilter.Columns.Add("PKID", typeof(Int64));
                for (int i = 0; i < this.dsBatch.Tables[0].Rows.Count; i++)
                {
                    if (this.dsBatch.Tables[0].Rows[i]["CheckIt"].ToBoolean() || IsAll)
                    {
                        this.strFilterBatch = this.strFilterBatch + "," + this.dsBatch.Tables[0].Rows[i]["PKBatchID"].ToString().PadRight(12, ' ');
                        DataRow drow = this.dtFilter.NewRow();
                        drow["PKID"] = this.dsBatch.Tables[0].Rows[i]["PKBatchID"];
                        this.dtFilter.Rows.Add(drow.ItemArray);
                    }
                }
            }
        }

        public void SetBatchFilterbyID(Int64 FKBatchID)
        {
            dtFilter = new DataTable();
            this.dtFilter.Columns.Add("PKID", typeof(Int64));
            DataRow drow = this.dtFilter.NewRow();
            drow["PKID"] = FKBatchID;
            this.dtFilter.Rows.Add(drow.ItemArray);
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
            this.Click += new EventHandler(btnBatchFilter_Click);
        }
    }
}
