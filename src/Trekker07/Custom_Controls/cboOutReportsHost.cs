/*
 * Wraps a cboOutReports combo in the shared combo-box host. Both constructors create the combo,
 * add it to the host's Control, and then call SetProperties with name, label, widths, visibility
 * and 0 as the last argument. The four-argument overload always passes true for visibility.
 */
using BrironexControls;
using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class cboOutReportsHost : BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components = null;
        public cboOutReportsHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            cboOutReports combo = new cboOutReports();
            // The combo is hosted before SetProperties is called, so the base setup runs with it
            // already in place.
            this.Control.Controls.Add(combo);
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }
        public cboOutReportsHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            cboOutReports combo = new cboOutReports();
            this.Control.Controls.Add(combo);
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only if it was created and disposing is true; base.Dispose
            // runs either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
