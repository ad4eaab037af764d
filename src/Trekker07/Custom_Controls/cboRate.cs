/*
 * Fills a combo box with rate choices, where each row pairs a shown name with a one-letter code
 * that becomes the selected value. SetDropDown builds one of two lists: a fixed list for the
 * product category form, or a general list whose extra rows depend on system settings and on
 * RateInReports. The public flags are read only inside SetDropDown, so they must be set before it
 * runs.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace Trekker07.Custom_Controls
{
    public class cboRate : BaseForms.BrironexComboBox
    {
        /// <summary>
        /// When true, SetDropDown builds the product category list, which ignores RateInReports and
        /// the system rate settings; InclMRP is read only in that case.
        /// </summary>
        public bool RateInProdCatgForm = false;
        public bool RateInReports = false;
        public bool InclMRP = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public cboRate()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
        /// <summary>
        /// Sets the position and name and then applies the base class defaults; the parameterless
        /// constructor makes neither call.
        /// </summary>
        public cboRate(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            this.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
            this.SetBaseProperties();
        }

        public override void SetDropDown()
        {
            if (RateInProdCatgForm)
            {
                this.ClearItems();
                this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
                if (this.InclMRP)
                {
                    // Each string holds the shown text and the code, separated by a semicolon, and
                    // the two parts fill the first and second columns.
                    this.AddItem("MRP;M");
                }
                this.AddItem("Sales Rate;S");
                this.AddItem("Purchase Rate;P");
                this.AddItem("Cost Rate;C");
                this.AddItem("Product Master User Defined;I");
                // The first column is shown and the second supplies the value; hiding the code
                // column leaves only the name visible.
                this.DisplayMember = this.Columns[0].DataField;
                this.ValueMember = this.Columns[1].DataField;
                this.Splits[0].DisplayColumns[1].Visible = false;
            }
            else
            {
                this.ClearItems();
                this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
                this.AddItem("MRP;M");
                this.AddItem("Sales Rate;S");
                // Trade and distribution rates appear only when the system definition enables
                // them. With both off and RateInReports false, the list has four rows (MRP, Sales,
                // Purchase, Cost); with all three on, it has seven.
                if (SystemClass.General.objSystemDef.TradeRate)
                {
                    this.AddItem("Trade Rate;T");
                }
                if (SystemClass.General.objSystemDef.DistributionRate)
                {
                    this.AddItem("Distribution Rate;D");
                }
                this.AddItem("Purchase Rate;P");
                this.AddItem("Cost Rate;C");

                if (this.RateInReports)
                {
                    this.AddItem("Billing Rate;B");
                }

                this.DisplayMember = this.Columns[0].DataField;
                this.ValueMember = this.Columns[1].DataField;
                this.Splits[0].DisplayColumns[1].Visible = false;
            }
            // The codes are letters, so the selected value is not treated as an integer.
            this.SelectedValueIsInt = false;
            this.ColumnHeaders = false;
            AfterSetDropDown();
        }

        #region " Component Designer generated code "
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // Required by the Component Designer
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Name = "cboRate";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
