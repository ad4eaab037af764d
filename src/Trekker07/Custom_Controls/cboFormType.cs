using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    // Class: cboFormType
    // Purpose: BrironexComboBox for selecting form types (codes C, E, F, A, B, T, or 'All').
    public class cboFormType : BaseForms.BrironexComboBox
    {
        private IContainer components;

        public cboFormType()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        // Method: SetDropDown
        // Purpose: Configures dropdown items with codes and descriptions, sets columns and layout, enables column extension.
        // Inputs: None.
        // Outputs: None.
        // Related Functions: AddItem(), base properties for value/display members.
        public override void SetDropDown()
        {
            // AddItem mode must be set before the AddItem calls below.
            base.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            // Seven rows fit all seven items without scrolling.
            base.MaxDropDownItems = 7;
            base.HScrollBar.Style = C1.Win.C1List.ScrollBarStyleEnum.None;
            // Each item is "display text;code". Column 0 holds the label and column 1 holds the
            // code.
            AddItem("'C' Form;C");
            AddItem("'E' Form;E");
            AddItem("'F' Form;F");
            AddItem("'A' Form;A");
            AddItem("'B' Form;B");
            AddItem("'T' Form;T");
            // "All" gives only display text and no code part.
            AddItem("All");
            // The hidden code column is the value and the label column is the display.
            base.ValueMember = base.Splits[0].DisplayColumns[1].Name;
            base.DisplayMember = base.Splits[0].DisplayColumns[0].Name;
            base.Splits[0].DisplayColumns[1].Visible = false;
            base.Splits[0].DisplayColumns[0].Width = 147;
            // The codes are letters, so the selected value is not read as an integer.
            SelectedValueIsInt = false;
            ColumnHeaders = false;
            base.ExtendRightColumn = true;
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
            this.components = new System.ComponentModel.Container();
            this.Name = "cboFormType";
        }
    }
}
