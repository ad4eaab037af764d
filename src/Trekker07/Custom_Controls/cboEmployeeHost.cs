using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    // Class: cboEmployeeHost
    // Purpose: BrironexComboBoxHost that hosts a cboNewEmployee child control for selecting employees.
    // Inputs: name, label text, label width, combobox width, visible state.
    // Outputs: None.
    // Related Functions: SetProperties(), Controls.Add().
    public class cboEmployeeHost : BrironexControls.BrironexComboBoxHost
    {
        /// <summary>
        /// InitializeComponent in this class assigns nothing, so this field stays null.
        /// </summary>
        private IContainer components;

        // Constructor: cboEmployeeHost (string, string, int, int, bool)
        // Purpose: Initializes a new instance of the cboEmployeeHost class with specified name, label text, label width, combobox width, and visibility state, adding the cboNewEmployee control.
        // Inputs: Name (string), Label (string), LabelWidth (int), ComboBoxWidth (int), Visible (bool).
        // Outputs: None.
        // Related Functions: SetProperties(), Controls.Add().
        public cboEmployeeHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            ((BrironexControls.ComboBoxRibbon)base.Control).Controls.Add(new cboNewEmployee());
            // The cboNewEmployee child is added before SetProperties. Visibility comes from the
            // caller.
            this.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }

        // Constructor: cboEmployeeHost (string, string, int, int)
        // Purpose: Initializes a new instance of the cboEmployeeHost class with specified name, label text, label width, and combobox width (visible by default), adding the cboNewEmployee control.
        // Inputs: Name (string), Label (string), LabelWidth (int), ComboBoxWidth (int).
        // Outputs: None.
        // Related Functions: SetProperties(), Controls.Add().
        public cboEmployeeHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            ((BrironexControls.ComboBoxRibbon)base.Control).Controls.Add(new cboNewEmployee());
            // This overload always passes true for visibility. Apart from that, it matches the
            // five-argument overload.
            this.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }

        // Dispose: Method: Releases the managed resources used by the control.
        protected override void Dispose(bool disposing)
        {
            // Because components is always null here, this check skips it and only the base class
            // disposes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Base disposal runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        // Method: InitializeComponent
        // Purpose: Designer setup method; sets up nothing.
        private void InitializeComponent()
        {
        }
    }
}
