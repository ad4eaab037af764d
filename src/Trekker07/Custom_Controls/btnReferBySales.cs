using System;
using System.Data;
using BrironexControls;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Refer-by filter button of the sales side: opens the refer-by filter dialog for the
    /// referrers of customers ("C") and keeps the ticked referrers as XML (strFilterReferBy) and
    /// as a PKID table (dtFilter). The tree strings keep the dialog's last choices.
    /// </summary>
    public class btnReferBySales : BrironexButton
    {
        public DataTable dtFilter;
        public string strFilterReferBy;
        public string RegionTree = "";
        public string AreaTree = "";
        public string StationTree = "";
        public string LocalityTree = "";
        public string CategoryTree = "";

        private System.ComponentModel.IContainer components;

        public btnReferBySales()
        {
            InitializeComponent();
            this.Text = "Refer By";
        }

        private void btnReferBySales_Click(object sender, EventArgs e)
        {
            BaseForms.frmFilterReferBy frmFilter = new BaseForms.frmFilterReferBy(RegionTree, AreaTree, StationTree, LocalityTree, CategoryTree, "C");
            frmFilter.ShowDialog(this);

            this.strFilterReferBy = frmFilter.strFilterParty;
            // No table is built when the dialog is cancelled before any list was fetched.
            this.dtFilter = frmFilter.dsFilterXml == null ? null : frmFilter.dsFilterXml.Tables[0];
            this.RegionTree = frmFilter.RegionTree;
            this.AreaTree = frmFilter.AreaTree;
            this.StationTree = frmFilter.StationTree;
            this.LocalityTree = frmFilter.LocalityTree;
            this.CategoryTree = frmFilter.CategoryTree;
            frmFilter.Dispose();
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
            this.Click += new System.EventHandler(this.btnReferBySales_Click);
        }
    }
}
