/*
 * Hosts a cboUser combo with a label. Each constructor adds a new combo to the inner control, then
 * passes the name, caption and widths to the base SetProperties.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
    public class cboUserHost : BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Adds the combo, then lays out the host as visible with a trailing 0.
        /// </summary>
        public cboUserHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            this.Control.Controls.Add(new cboUser());
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }

        /// <summary>
        /// Same as the overload above, but visibility comes from the caller.
        /// </summary>
        public cboUserHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            this.Control.Controls.Add(new cboUser());
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }
        #region Component Designer generated code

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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
