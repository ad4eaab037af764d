using System.ComponentModel;

namespace Trekker07.Custom_Controls
{
    // Class: cboFormTypeHost
    // Purpose: Host for BrironexComboBoxHost containing the cboFormType control for form type selection.
    public class cboFormTypeHost : BrironexControls.BrironexComboBoxHost
    {
        /// <summary>
        /// Neither constructor calls InitializeComponent, so this stays null and Dispose skips it.
        /// </summary>
        private IContainer components;

        // Constructor: cboFormTypeHost (string,string,int,int,bool)
        // Purpose: Initializes host with specified properties including visibility, adds cboFormType child, sets IsSave to false.
        public cboFormTypeHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            ((BrironexControls.ComboBoxRibbon)base.Control).Controls.Add(new cboFormType());
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
            // IsSave is set after SetProperties, so the false set here is the value left in place.
            IsSave = false;
        }

        // Constructor: cboFormTypeHost (string,string,int,int)
        // Purpose: Initializes host with visible=true, adds cboFormType child, sets IsSave to false.
        public cboFormTypeHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            ((BrironexControls.ComboBoxRibbon)base.Control).Controls.Add(new cboFormType());
            // This overload always passes true for visibility. Apart from that, it matches the
            // other constructor.
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
            IsSave = false;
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
        }
    }
}
