/*
 * Wraps a cboMastersName combo in the shared combo-box host so a form can place it beside a
 * caption label. Each constructor creates the combo, adds it to the host's Control, and passes
 * name, label text, widths, visibility and a trailing 0 to the base SetProperties. The shorter
 * overload always passes true for visibility.
 */
using BrironexControls;
using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class cboMastersNameHost : BrironexControls.BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components = null;

        public cboMastersNameHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            // The combo is added to Control's children before SetProperties runs, so the base call
            // finds it already hosted.
            cboMastersName combo = new cboMastersName();
            this.Control.Controls.Add(combo);
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }
        public cboMastersNameHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            cboMastersName combo = new cboMastersName();
            this.Control.Controls.Add(combo);
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless InitializeComponent has run, so the null check keeps
            // disposal from failing when no container exists.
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
