using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    // Class: cboCashDiscCalcOn
    // Purpose: BrironexComboBox for selecting whether cash discount is calculated on item value or net value ('I' or 'N').
    public class cboCashDiscCalcOn : BaseForms.BrironexComboBox
    {
        private IContainer components;

        // Constructor: cboCashDiscCalcOn
        // Purpose: Initializes the control, populates options based on SystemDef.CashDiscCalcOn, and configures for disabled read-only usage.
        // Inputs: None (uses SystemClass.General.objSystemDef.CashDiscCalcOn).
        // Outputs: None.
        // Related Functions: AddItem(string), AfterSetDropDown().
        public cboCashDiscCalcOn()
        {
            this.InitializeComponent();
            // AddItem mode must be set before the AddItem calls.
            base.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            // The order of these two items fixes index 0 as item value and 1 as net value, which
            // SetIndex relies on.
            base.AddItem("On Item Value");
            base.AddItem("On Net Value");
            // Any setting other than 'I' shows "On Net Value", including unexpected characters.
            base.SelectedText = ((SystemClass.General.objSystemDef.CashDiscCalcOn != 'I') ? "On Net Value" : "On Item Value");
            base.AutoSelect = true;
            // The control starts disabled, so it only shows the system setting until a caller
            // enables it.
            base.Enabled = false;
            base.AfterSetDropDown();
        }

        // Method: SetDropDown
        // Purpose: Hides column divider, auto-sizes the column, hides the horizontal scrollbar and the headers.
        // Inputs: None.
        // Outputs: None.
        // Related Functions: Splits access, AutoSize().
        public override void SetDropDown()
        {
            // These items have no ';' separator, so column 0 is the only column.
            base.Splits[0].DisplayColumns[0].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            base.Splits[0].DisplayColumns[0].AutoSize();
            base.Splits[0].HScrollBar.Style = C1.Win.C1List.ScrollBarStyleEnum.None;
            base.ColumnHeaders = false;
        }

        // Method: SetIndex
        // Purpose: Sets SelectedIndex based on provided 'I' (index 0) or 'N' (index 1); no change for invalid input.
        // Inputs: CashDiscCalcOn (char).
        // Outputs: None.
        // Related Functions: SelectedIndex.
        public void SetIndex(char CashDiscCalcOn)
        {
            // Any other character leaves the selection unchanged. The constructor instead maps
            // every non-'I' value to net value.
            if (CashDiscCalcOn != 'I' && CashDiscCalcOn != 'N') return;
            if (CashDiscCalcOn == 'I')
            {
                base.SelectedIndex = 0;
            }
            if (CashDiscCalcOn == 'N')
            {
                base.SelectedIndex = 1;
            }
        }

        // Dispose: Method: Releases the managed resources used by the control.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Method: InitializeComponent
        // Purpose: Sets up the components of the control, typically called by the designer.
        private void InitializeComponent()
        {
            components = new Container();
            base.Name = "cboCashDiscCalcOn";
        }
    }
}
