/*
 * Wraps a new cboUniqueID combo in a labelled host and configures the host through the base
 * SetProperties.
 */
using System.Windows.Forms;
using BrironexControls;


namespace Trekker07.Custom_Controls
{
    public class cboUniqueIDHost : BrironexComboBoxHost
    {
        /// <summary>
        /// Visible defaults to true; the other overload takes it as an argument.
        /// </summary>
        public cboUniqueIDHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            this.Control.Controls.Add(new cboUniqueID());
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth,true,0);
        }
        public cboUniqueIDHost(string Name, string Label, int LabelWidth, int ComboBoxWidth,bool Visible)
        {
            this.Control.Controls.Add(new cboUniqueID());
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }
    }
}
