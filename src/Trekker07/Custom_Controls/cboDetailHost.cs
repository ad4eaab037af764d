using System.ComponentModel;

namespace Trekker07.Custom_Controls
{
    // Class: cboDetailHost
    // Purpose: BrironexComboBoxHost that hosts a cboDetail child for selecting a detail.
    public class cboDetailHost : BrironexControls.BrironexComboBoxHost
    {
        /// <summary>
        /// This stays null unless InitializeComponent runs, and neither constructor calls it.
        /// </summary>
        private IContainer components;

        // Constructor: cboDetailHost (string, string, int, int)
        // Purpose: Initializes host with specified name, label text, label width, and dropdown width, adding a cboDetail child.
        public cboDetailHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            ((BrironexControls.ComboBoxRibbon)base.Control).Controls.Add(new cboDetail());
            // The child is added before SetProperties is called. This overload always makes the
            // host visible; the five-argument overload takes visibility from the caller.
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }

        // Constructor: cboDetailHost (string, string, int, int, bool)
        // Purpose: Initializes host with specified name, label text, label width, dropdown width, and visibility state, adding a cboDetail child.
        public cboDetailHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            ((BrironexControls.ComboBoxRibbon)base.Control).Controls.Add(new cboDetail());
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }

        // Dispose: Method: Releases the managed resources used by the control.
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run safely when components was never created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is disposed last, after this class's own components.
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
