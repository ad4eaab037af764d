/*
 * Hosts a labelled text box and, through the four-argument constructor, turns it into a numeric
 * amount field whose decimal places come from the system definition's AmountRoundOfFactor.
 */
using BrironexControls;
using System.Windows.Forms;


namespace Trekker07.Custom_Controls
{
    public class AmountBoxHost : BrironexTextBoxHost
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        public AmountBoxHost()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Overridings

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #endregion

        #region CommanFunctions

        public AmountBoxHost(string Name, string Label, int LabelWidth, int ControlWidth)
        {
            InitializeComponent();
            // The casts after this call expect the base host's Control to be a TextBoxRibbon.
            // AmountRoundOfFactor is read only here, at construction, so boxes built earlier keep
            // the value they were given.
            this.SetProperties(Name, Label, LabelWidth, ControlWidth, true, 0);
            ((BrironexControls.TextBoxRibbon)this.Control).TextBox.DecimalPlace = SystemClass.General.objSystemDef.AmountRoundOfFactor;
            ((BrironexControls.TextBoxRibbon)this.Control).TextBox.IsNumeric = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
