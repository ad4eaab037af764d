/*
 * Wraps a cboCarrier combo box in a host control so it can sit in a ComboBoxRibbon. Each
 * constructor adds a new cboCarrier to the ribbon control's child controls and then applies the
 * name, label, label width and combo width through SetProperties. The last argument to
 * SetProperties is always 0.
 */
using BrironexControls;
using System;
using System.ComponentModel;

namespace Trekker07.Custom_Controls
{
    public class cboCarrierHost : BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components;

        public cboCarrierHost(string Name, string Label, Int32 LabelWidth, Int32 ComboBoxWidth, bool Visible) : base()
        {
            ((ComboBoxRibbon)(object)this.Control).Controls.Add(new cboCarrier());
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }
        /// <summary>
        /// Same as the five-argument constructor, except that the host is always created visible.
        /// </summary>
        public cboCarrierHost(string Name, string Label, Int32 LabelWidth, Int32 ComboBoxWidth) : base()
        {
            ((ComboBoxRibbon)(object)this.Control).Controls.Add(new cboCarrier());
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }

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
