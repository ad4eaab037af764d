/*
 * Lets the user pick delivery statuses from the status master list and keeps the pick as a table
 * in dtFilter and as XML in strFilterDeliveryStatus. A click runs SetDeliveryStatusFilter, which
 * fetches the list through wsGeneralService on the first call or when the cached list is empty. It
 * then shows the list through UIGeneral.FilterData, with Name shown and PKStatusID as the key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using wsTrekkerWinServices;
using BrironexControls;
namespace Trekker07.Custom_Controls
{
    public class btnDeliveryStatusFilter : BrironexControls.BrironexButton
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        public btnDeliveryStatusFilter()
        {

            InitializeComponent();
            this.Click += new EventHandler(BtnDeliveryStatusFilter_Click);
        }
        #endregion

        #region CommonFunctions

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void BtnDeliveryStatusFilter_Click(object sender, EventArgs e)
        {
            SetDeliveryStatusFilter();
        }


        bool IsRefreshList = true;
        public DataTable dtFilter;
        public string strFilterDeliveryStatus;
        private DataSet dsFilterDeliveryStatus = new DataSet();
        public DataSet dsDeliveryStatus;
        private bool FirstTimeDeliveryStatusFill = true;

        public void SetDeliveryStatusFilter()
        {
            wsGeneralService objGS = new wsGeneralService();
            // On the first call dsDeliveryStatus is still null, and FirstTimeDeliveryStatusFill
            // being true keeps the later tests from running.
            if (FirstTimeDeliveryStatusFill || dsDeliveryStatus.Tables.Count == 0 || dsDeliveryStatus.Tables[0].Rows.Count == 0)
            {
                dsDeliveryStatus = objGS.wsGetList("tblStatus_Mas", "PKStatusID", "Name", false);
            }

            // This expects the fetched DataSet to hold at least one table.
            if (dsDeliveryStatus.Tables[0].Rows.Count > 0)
            {
                // PKStatusID is listed with width 0 beside Name at 265. FilterData gets
                // IsRefreshList by reference and may change it for later calls.
                string[,] strColumn = new string[,] { { "PKStatusID", "PKStatusID", "0" }, { "Name", "Name", "265" } };
                DataSet ds = BaseForms.UIGeneral.FilterData(dsDeliveryStatus, strColumn, ref IsRefreshList, "Name", "PKStatusID", true);
                // dtFilter is replaced even when nothing is chosen, and strFilterDeliveryStatus
                // is cleared in that case.
                dtFilter = ds.Tables[0];
                if (ds.Tables[0].Rows.Count > 0)
                    strFilterDeliveryStatus = ds.GetXml();
                else
                    strFilterDeliveryStatus = null;
            }

            FirstTimeDeliveryStatusFill = false;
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
