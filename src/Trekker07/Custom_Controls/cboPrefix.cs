/*
 * A fixed drop-down of name prefixes, built the same way as the payment-mode list. The
 * constructors run InitializeComponent, which creates the container and names the control
 * "cboPrefix". SetDropDown fills the list through AddItems and then binds both display and value
 * to the single column.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class cboPrefix : BrironexComboBox
    {
        private System.ComponentModel.IContainer components = null;
        public cboPrefix(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }
        public cboPrefix()
        {
            InitializeComponent();
        }
        void AddItems()
        {
            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            // Clearing first keeps repeated SetDropDown calls from doubling the three entries.
            this.ClearItems();
            this.AddItem("Mr.");
            this.AddItem("Mrs.");
            this.AddItem("Miss");
            // The values are text such as "Mrs.", so the selected value is not read as an integer.
            SelectedValueIsInt = false;
            AfterSetDropDown();
        }
        public override void SetDropDown()
        {
            AddItems();
            this.DisplayMember = this.Splits[0].DisplayColumns[0].Name;
            this.ValueMember = this.Splits[0].DisplayColumns[0].Name;
            // Headers are hidden only after AddItems has already called AfterSetDropDown, whereas
            // cboPaymantMode hides them before that call.
            this.ColumnHeaders = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "cboPrefix";
        }
        #endregion
    }
}
