/*
 * Ribbon host that wraps a cboSumDtl combo. Each constructor casts the host's Control to
 * ComboBoxRibbon and adds a new cboSumDtl to it. It then calls SetProperties with the name, label,
 * widths, visibility and a final argument of 0.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;

namespace Trekker07.Custom_Controls
{
    public class cboSumDtlHost : BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components;

        public cboSumDtlHost(string Name, string Label, int LabelWidth, int ComboBoxWidth) // Without Visible option
        {
            ComboBoxRibbon cbo = ((ComboBoxRibbon)Control);
            cbo.Controls.Add(new cboSumDtl());

            // The four-argument form always makes the host visible; the other constructor lets the
            // caller choose visibility.
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }
        public cboSumDtlHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            ComboBoxRibbon cbo = ((ComboBoxRibbon)Control);
            cbo.Controls.Add(new cboSumDtl());

            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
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
