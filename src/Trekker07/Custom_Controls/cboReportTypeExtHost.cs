/*
 * Puts a cboReportTypeExt list inside a BrironexComboBoxHost. Each constructor casts the inherited
 * Control to ComboBoxRibbon, adds a new cboReportTypeExt to its controls, and then passes the
 * name, label, widths and visibility to SetProperties.
 */
using BrironexControls;

namespace Trekker07.Custom_Controls
{
    public class cboReportTypeExtHost : BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components;

        public cboReportTypeExtHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            ((ComboBoxRibbon)Control).Controls.Add(new Custom_Controls.cboReportTypeExt());
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible);
        }

        public cboReportTypeExtHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            ((ComboBoxRibbon)Control).Controls.Add(new Custom_Controls.cboReportTypeExt());
            // The overload without Visible passes true, so the host starts out visible.
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true);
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
