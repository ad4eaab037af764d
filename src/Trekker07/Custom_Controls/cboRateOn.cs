/*
 * Offers three ways to apply a rate: a percentage on net value, a percentage on item value, or an
 * amount in the home currency. SetDropDown refills the rows through AddItems. It then makes the
 * first column the shown text and the hidden second column the value.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class cboRateOn : BaseForms.BrironexComboBox
    {
        private System.ComponentModel.IContainer components;
        public cboRateOn(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            this.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        public cboRateOn()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        /// <summary>
        /// Clears and rebuilds the three rows, reading the home currency name from the system
        /// definition on each call. AfterSetDropDown runs here, before SetDropDown sets the display
        /// and value members.
        /// </summary>
        private void AddItems()
        {
            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            this.ClearItems();
            this.AddItem("% On Net Value;N");
            this.AddItem("% On Item Value;I");
            this.AddItem(SystemClass.General.objSystemDef.HomeCurrencyName + ";R");
            this.SelectedValueIsInt = false;
            AfterSetDropDown();
        }

        public override void SetDropDown()
        {
            AddItems();

            // Display and value members are taken from the display column names of the first
            // split.
            this.DisplayMember = this.Splits[0].DisplayColumns[0].Name;
            this.ValueMember = this.Splits[0].DisplayColumns[1].Name;
            this.Splits[0].DisplayColumns[1].Visible = false;

            this.ColumnHeaders = false;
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
            this.components = new System.ComponentModel.Container();
            this.Name = "cboRateOn";
        }
        #endregion
    }
}
