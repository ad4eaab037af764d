using System;
using System.Data;
using BrironexControls;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Account filter button: opens the account filter dialog and keeps the ticked accounts as
    /// XML (strFilterAcc) and as a PKID table (dtFilter). The tree strings keep the dialog's last
    /// choices so the next click reopens it with them.
    /// </summary>
    public class btnAccountFilter : BrironexButton
    {
        public DataTable dtFilter;
        public string strFilterAcc = "";
        public string RegionTree = "";
        public string AreaTree = "";
        public string StationTree = "";
        public string LocalityTree = "";
        public string AcGroupTree = "";

        private System.ComponentModel.IContainer components;

        public btnAccountFilter()
        {
            InitializeComponent();
            this.Text = "Account";
        }

        private void btnAccountFilter_Click(object sender, EventArgs e)
        {
            BaseForms.frmFilterAccount frmFilterAcc = new BaseForms.frmFilterAccount(RegionTree, AreaTree, StationTree, LocalityTree, AcGroupTree);
            frmFilterAcc.ShowDialog(this);

            this.strFilterAcc = frmFilterAcc.strFilterParty;
            // No table is built when the dialog is cancelled before any list was fetched.
            this.dtFilter = frmFilterAcc.dsFilterXml == null ? null : frmFilterAcc.dsFilterXml.Tables[0];
            this.RegionTree = frmFilterAcc.RegionTree;
            this.AreaTree = frmFilterAcc.AreaTree;
            this.StationTree = frmFilterAcc.StationTree;
            this.LocalityTree = frmFilterAcc.LocalityTree;
            this.AcGroupTree = frmFilterAcc.AcGroupTree;
            frmFilterAcc.Dispose();
        }

        /// <summary>
        /// Replaces the selection with a one-row table holding PKID, without the dialog.
        /// </summary>
        public void SetFilter(long PKID)
        {
            this.dtFilter = new DataTable();
            dtFilter.Columns.Add("PKID", typeof(long));
            DataRow dr = dtFilter.NewRow();
            dr["PKID"] = PKID;
            dtFilter.Rows.Add(dr);
        }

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
            this.components = new System.ComponentModel.Container();
            this.Click += new System.EventHandler(this.btnAccountFilter_Click);
        }
    }
}
