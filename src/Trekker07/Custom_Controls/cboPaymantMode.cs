/*
 * A fixed drop-down of three payment modes, filled into a single column by AddItems whenever
 * SetDropDown is called. Both constructors first run InitializeComponent, which creates the
 * component container and sets the control's Name. The positional overload then applies location,
 * size, name and tab settings.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class cboPaymantMode : BrironexComboBox
    {
        private System.ComponentModel.IContainer components = null;
        public cboPaymantMode(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }
        public cboPaymantMode()
        {
            InitializeComponent();
        }
        void AddItems()
        {
            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            // Emptying the list first stops repeated SetDropDown calls from stacking duplicate
            // entries.
            this.ClearItems();
            this.AddItem("By Cash");
            this.AddItem("By Cheque");
            this.AddItem("By Bank Transfer");
            SelectedValueIsInt = false;
            this.ColumnHeaders = false;
            AfterSetDropDown();
        }
        public override void SetDropDown()
        {
            AddItems();
            // Display and value use the same column, so the selected value is the shown text
            // itself, such as "By Cheque".
            this.DisplayMember = this.Splits[0].DisplayColumns[0].Name;
            this.ValueMember = this.Splits[0].DisplayColumns[0].Name;
        }

        protected override void Dispose(bool disposing)
        {
            // Both constructors run InitializeComponent, so components is set here and is disposed
            // whenever disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "cboPaymantMode";
        }
        #endregion

    }
}
