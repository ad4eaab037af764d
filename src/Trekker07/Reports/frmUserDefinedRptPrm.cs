using System;
using System.Drawing;
using System.Windows.Forms;
using BrironexControls;
using Trekker07.Custom_Controls;

namespace Trekker07.Reports
{
    /// <summary>
    /// Parameter dialog of a user-defined report (opened by Report for its filter and date
    /// parameters). Every filter button and the date range start hidden; the caller shows those
    /// its report asks for. OK sets ReturnValue and the strFilter* of the buttons used: each is the
    /// XML of the ticked IDs (null when none was chosen).
    /// </summary>
    public class frmUserDefinedRptPrm : BaseForms.BrironexForm
    {
        public bool ReturnValue;
        public string strFilterProduct;
        public string strFilterCustomer;
        public string strFilterVendor;
        public string strFilterSalesPerson;
        public string strFilterReferBy;

        public BrironexButton btnProdFilter;
        public btnCustomerFilter btnCustomerFilter;
        public BrironexButton btnVendorFilter;
        public btnSalesPersonFilter btnSalesPerson;
        public btnReferBySales btnReferBy;
        public BrironexGroupBox gbDateRange;
        public BrironexDateTimePicker dtpFromDate;
        public BrironexDateTimePicker dtpToDate;
        private BrironexLabel lblFromDate;
        private BrironexLabel lblToDate;
        private FlowLayoutPanel flpParameters;
        private BrironexButton btnOK;
        private BrironexButton btnCancel;
        private System.ComponentModel.IContainer components;

        public frmUserDefinedRptPrm()
        {
            InitializeComponent();
            dtpFromDate.CustomFormat = SystemClass.General.gblstrDateFormat;
            dtpFromDate.DisplayFormat.CustomFormat = SystemClass.General.gblstrDateFormat;
            dtpToDate.CustomFormat = SystemClass.General.gblstrDateFormat;
            dtpToDate.DisplayFormat.CustomFormat = SystemClass.General.gblstrDateFormat;
            dtpFromDate.Value = DateTime.Today;
            dtpToDate.Value = DateTime.Today;
        }

        private void frmUserDefinedRptPrm_Shown(object sender, EventArgs e)
        {
            // Each date label goes with its picker, which the caller may have left hidden.
            lblFromDate.Visible = dtpFromDate.Visible;
            lblToDate.Visible = dtpToDate.Visible;
        }

        private void btnProdFilter_Click(object sender, EventArgs e)
        {
            BaseForms.frmFilterProduct frmFilter = new BaseForms.frmFilterProduct();
            frmFilter.ShowDialog(this);
            strFilterProduct = frmFilter.strFilterProduct;
            frmFilter.Dispose();
        }

        private void btnVendorFilter_Click(object sender, EventArgs e)
        {
            BaseForms.frmFilterVendor frmFilter = new BaseForms.frmFilterVendor();
            frmFilter.ShowDialog(this);
            strFilterVendor = frmFilter.strFilterParty;
            frmFilter.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            strFilterCustomer = btnCustomerFilter.strFilterCustomer;
            strFilterSalesPerson = btnSalesPerson.strFilterSalesMan;
            strFilterReferBy = btnReferBy.strFilterReferBy;
            ReturnValue = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ReturnValue = false;
            this.Close();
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
            this.flpParameters = new FlowLayoutPanel();
            this.btnProdFilter = new BrironexButton(this.components);
            this.btnCustomerFilter = new btnCustomerFilter();
            this.btnVendorFilter = new BrironexButton(this.components);
            this.btnSalesPerson = new btnSalesPersonFilter();
            this.btnReferBy = new btnReferBySales();
            this.gbDateRange = new BrironexGroupBox(this.components);
            this.lblFromDate = new BrironexLabel(this.components);
            this.lblToDate = new BrironexLabel(this.components);
            this.dtpFromDate = new BrironexDateTimePicker();
            this.dtpToDate = new BrironexDateTimePicker();
            this.btnOK = new BrironexButton(this.components);
            this.btnCancel = new BrironexButton(this.components);
            this.flpParameters.SuspendLayout();
            this.gbDateRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpParameters: the shown parameters, one under the other
            // 
            this.flpParameters.FlowDirection = FlowDirection.TopDown;
            this.flpParameters.WrapContents = false;
            this.flpParameters.Location = new Point(8, 8);
            this.flpParameters.Name = "flpParameters";
            this.flpParameters.Size = new Size(270, 230);
            this.flpParameters.AutoScroll = true;
            this.flpParameters.Controls.Add(this.btnProdFilter);
            this.flpParameters.Controls.Add(this.btnCustomerFilter);
            this.flpParameters.Controls.Add(this.btnVendorFilter);
            this.flpParameters.Controls.Add(this.btnSalesPerson);
            this.flpParameters.Controls.Add(this.btnReferBy);
            this.flpParameters.Controls.Add(this.gbDateRange);
            // 
            // filter buttons
            // 
            this.btnProdFilter.Name = "btnProdFilter";
            this.btnProdFilter.Text = "Product";
            this.btnProdFilter.Click += new EventHandler(this.btnProdFilter_Click);
            this.btnCustomerFilter.Name = "btnCustomerFilter";
            this.btnCustomerFilter.Text = "Customer";
            this.btnVendorFilter.Name = "btnVendorFilter";
            this.btnVendorFilter.Text = "Vendor";
            this.btnVendorFilter.Click += new EventHandler(this.btnVendorFilter_Click);
            this.btnSalesPerson.Name = "btnSalesPerson";
            this.btnSalesPerson.Text = "Sales Person";
            this.btnReferBy.Name = "btnReferBy";
            this.btnReferBy.Text = "Refer By";
            foreach (Button btn in new Button[] { btnProdFilter, btnCustomerFilter, btnVendorFilter, btnSalesPerson, btnReferBy })
            {
                btn.Size = new Size(120, 25);
                btn.UseVisualStyleBackColor = true;
                btn.Visible = false;
            }
            // 
            // gbDateRange
            // 
            this.gbDateRange.Controls.Add(this.lblFromDate);
            this.gbDateRange.Controls.Add(this.dtpFromDate);
            this.gbDateRange.Controls.Add(this.lblToDate);
            this.gbDateRange.Controls.Add(this.dtpToDate);
            this.gbDateRange.Name = "gbDateRange";
            this.gbDateRange.Size = new Size(250, 76);
            this.gbDateRange.TabStop = false;
            this.gbDateRange.Text = "Date Range";
            this.gbDateRange.Visible = false;
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new Point(8, 22);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Text = "From";
            this.dtpFromDate.Location = new Point(60, 19);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new Size(110, 20);
            this.dtpFromDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpFromDate.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpFromDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.dtpFromDate.Visible = false;
            this.lblToDate.AutoSize = true;
            this.lblToDate.Location = new Point(8, 48);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Text = "To";
            this.dtpToDate.Location = new Point(60, 45);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new Size(110, 20);
            this.dtpToDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpToDate.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtpToDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.dtpToDate.Visible = false;
            // 
            // btnOK, btnCancel
            // 
            this.btnOK.Location = new Point(122, 246);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(203, 246);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmUserDefinedRptPrm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(286, 280);
            this.Controls.Add(this.flpParameters);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserDefinedRptPrm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report Parameters";
            this.Shown += new EventHandler(this.frmUserDefinedRptPrm_Shown);
            this.gbDateRange.ResumeLayout(false);
            this.gbDateRange.PerformLayout();
            this.flpParameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
