/*
 * Hosts a cboSalHead list. Each constructor casts the inherited Control to ComboBoxRibbon, adds a
 * fresh cboSalHead as its child, and only afterwards calls SetProperties with the name, label,
 * label and combo widths, and visibility.
 */
using BrironexControls;

namespace Trekker07.Custom_Controls
{
    public class cboSalHeadHost : BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components;

        public cboSalHeadHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            ((ComboBoxRibbon)Control).Controls.Add(new Custom_Controls.cboSalHead());
            // This overload has no Visible parameter and passes true.
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true);
        }

        public cboSalHeadHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            ((ComboBoxRibbon)Control).Controls.Add(new Custom_Controls.cboSalHead());
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
