using System.ComponentModel;

namespace Trekker07.Custom_Controls
{
    // Class: cboFormula
    // Purpose: BrironexComboBox control for selecting predefined calculation bases (% of basic, gross, CTC or a fixed currency amount).
    public class cboFormula : BaseForms.BrironexComboBox
    {
        private IContainer components;

        // Constructor: cboFormula (int,int,int,int,string,int,bool)
        // Purpose: Initializes control with specified position, size, name, tab settings and sets common properties.
        // Inputs: x (int), y (int), width (int), height (int), Name (string), TabIndex (int), TabStop (bool).
        // Outputs: None.
        // Related Functions: SetProperties().
        public cboFormula(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            this.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        // Constructor: cboFormula ()
        // Purpose: Parameterless constructor that initializes the component.
        // Inputs: None.
        // Outputs: None.
        // Related Functions: InitializeComponent().
        public cboFormula()
        {
            this.InitializeComponent();
        }

        // Method: AddItems
        // Purpose: Populates dropdown list with predefined formula options using AddItem; applies only if no DataSource is set. Includes ID;value format and currency name.
        // Inputs: None.
        // Outputs: None.
        // Related Functions: AddItem(), HomeCurrencyName.
        private void AddItems()
        {
            // Items are added only when no DataSource is bound. A bound source is left as it is.
            if (base.DataSource == null)
            {
                base.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
                // Clearing first keeps repeated SetDropDown calls from adding duplicate rows.
                base.ClearItems();
                // Values 0 to 3 are stored as text because SelectedValueIsInt is false.
                base.AddItem("% Of Basic;0");
                // The fixed-amount row is labelled with the home currency name and has value 1.
                base.AddItem(SystemClass.General.objSystemDef.HomeCurrencyName + ";1");
                base.AddItem("% Of Gross;2");
                base.AddItem("% Of CTC;3");
                base.SelectedValueIsInt = false;
                base.AfterSetDropDown();
            }
        }

        // Method: SetDropDown
        // Purpose: Loads predefined items into dropdown, sets display/value members to columns, hides value column and column headers.
        // Inputs: None.
        // Outputs: None.
        // Related Functions: AddItems(), DisplayMember, ValueMember, Splits.
        public override void SetDropDown()
        {
            // Display and value members are set even when a DataSource is bound. That source must
            // then have at least two columns.
            AddItems();
            base.DisplayMember = base.Splits[0].DisplayColumns[0].Name;
            base.ValueMember = base.Splits[0].DisplayColumns[1].Name;
            // Only the label column shows, and the numeric code stays hidden.
            base.Splits[0].DisplayColumns[1].Visible = false;
            base.ColumnHeaders = false;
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
            base.Name = "cboFormula";
        }
    }
}
