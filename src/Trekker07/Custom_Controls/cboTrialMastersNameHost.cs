/*
 * Hosts a cboTrialMastersName combo with a label. Each constructor adds a new combo to the inner
 * control, then configures the host through the base SetProperties.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
    public class cboTrialMastersNameHost : BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lets the caller choose visibility. The trailing 0 passed to SetProperties matches the
        /// other overload.
        /// </summary>
        public cboTrialMastersNameHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            this.Control.Controls.Add(new cboTrialMastersName());
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }

        /// <summary>
        /// Same as the overload above, except that Visible is always true.
        /// </summary>
        public cboTrialMastersNameHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            this.Control.Controls.Add(new cboTrialMastersName());
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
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
