/*
 * Hosts a cboPrintNo inside a labelled container. Each constructor adds a new cboPrintNo to the
 * host's Control. It then passes the name, the label text, and the label and combo widths to
 * SetProperties. The first constructor always passes true for visibility, while the second takes
 * visibility from its caller. Both pass 0 as the last argument.
 */
namespace Trekker07.Custom_Controls
{
    #region Using Directives

    using System.ComponentModel;
    using System.Windows.Forms;
    using BrironexControls;

    #endregion

    public class cboPrintNoHost : BrironexControls.BrironexComboBoxHost
    {
        private IContainer components;

        #region Constructors and Destructors

        public cboPrintNoHost(string Name, string Label,
            int LabelWidth , int ComboBoxWidth)
        {
            // The combo is placed in the host before SetProperties runs.
            this.Control.Controls.Add(new cboPrintNo());

            this.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }

        public cboPrintNoHost(string Name, string Label,
            int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            this.Control.Controls.Add(new cboPrintNo());

            this.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, 
                Visible, 0);
        }

        #endregion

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
            components = new Container();
        }
    }
}
