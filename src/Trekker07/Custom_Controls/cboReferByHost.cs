/*
 * Hosts a cboReferBy combo box in a labelled host. Each constructor adds a new cboReferBy to the
 * host's Control, cast to ComboBoxRibbon, and then hands the name, label, label width and combo
 * width to SetProperties with a trailing 0.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class cboReferByHost : BrironexControls.BrironexComboBoxHost
    {
        private Container components = null;

        public cboReferByHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible) : base()
        {
            (Control as BrironexControls.ComboBoxRibbon).Controls.Add(new cboReferBy());
            this.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }

        /// <summary>
        /// Works like the constructor above, except that visibility is fixed to true.
        /// </summary>
        public cboReferByHost(string Name, string Label, int LabelWidth, int ComboBoxWidth) : base()
        {
            (Control as BrironexControls.ComboBoxRibbon).Controls.Add(new cboReferBy());
            this.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }
        /// <summary>
        /// Releases the components container only on an explicit dispose, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region " Component Designer generated code "

        //Required by the Component Designer
        //Do not modify the following code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
	}
}
