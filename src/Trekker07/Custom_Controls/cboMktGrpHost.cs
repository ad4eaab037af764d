/*
 * Wraps a cboMarketing combo in the shared combo-box host. Both constructors create the combo and
 * add it to the host's Control. They then pass name, label, widths and visibility (true in the
 * shorter overload) to SetProperties with 600 as the last argument, and finally switch IsSave off.
 */
using BrironexControls;
using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class cboMktGrpHost : BrironexControls.BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components = null;
        public cboMktGrpHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            cboMarketing combo = new cboMarketing();
            this.Control.Controls.Add(combo);
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 600);
            // This assignment comes after SetProperties, so false overrides any value that call
            // leaves in IsSave; none of the other hosts shown here clear it.
            base.IsSave = false;
        }
        public cboMktGrpHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            cboMarketing combo = new cboMarketing();
            this.Control.Controls.Add(combo);
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 600);
            base.IsSave = false;

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when it exists and the call comes from Dispose(); the
            // base cleanup runs in every case.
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
