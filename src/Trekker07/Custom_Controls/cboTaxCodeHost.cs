/*
 * Ribbon host that wraps a cboTaxDetail combo. Each constructor casts the host's Control to
 * ComboBoxRibbon and adds a new cboTaxDetail to it. It then calls SetProperties with the name,
 * label, widths, visibility and a final argument of 600.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;

namespace Trekker07.Custom_Controls
{
    public class cboTaxCodeHost : BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components;

        public cboTaxCodeHost(string Name, string Label, int LabelWidth, int ComboBoxWidth) // Without Visible option
        {
            ComboBoxRibbon cbo = ((ComboBoxRibbon)Control);
            cbo.Controls.Add(new cboTaxDetail());

            // Without a Visible argument the host is always created visible; both constructors
            // pass the same final value of 600.
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 600);
        }
        public cboTaxCodeHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            ComboBoxRibbon cbo = ((ComboBoxRibbon)Control);
            cbo.Controls.Add(new cboTaxDetail());

            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 600);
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
