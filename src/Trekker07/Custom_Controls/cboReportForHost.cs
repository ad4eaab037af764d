/*
 * Wraps a cboReportFor list in a BrironexComboBoxHost. Each constructor casts the inherited
 * Control to ComboBoxRibbon, adds a new cboReportFor to that ribbon's child controls, and only
 * then calls SetProperties with the name, label, label width, combo width and visibility.
 */
using BrironexControls;

namespace Trekker07.Custom_Controls
{
    public class cboReportForHost : BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components;

        public cboReportForHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            ((ComboBoxRibbon)Control).Controls.Add(new Custom_Controls.cboReportFor());
            // Without a Visible argument the host is always set up as visible.
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true);
        }

        public cboReportForHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            ((ComboBoxRibbon)Control).Controls.Add(new Custom_Controls.cboReportFor());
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
