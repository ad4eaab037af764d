/*
 * Hosts a cboTranTypePurchase combo with a label. The constructors add the combo to the ribbon and
 * apply the layout, and GetSelectedValues returns the chosen row's code.
 */
using System.Windows.Forms;
using System.ComponentModel;

using C1.Win.C1List;
using GeneralClass;



namespace Trekker07.Custom_Controls
{
    public class cboTranTypePurchaseHost : BrironexControls.BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components;

        #region  Windows Constructor

        public cboTranTypePurchaseHost(string Name,string Label, int LabelWidth, int ComboBoxWidth)
		{
            ((BrironexControls.ComboBoxRibbon)Control).Controls.Add(new cboTranTypePurchase());
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }

        public cboTranTypePurchaseHost(string Name, string Label, int LabelWidth, int ComboBoxWidth,bool Visible)
        {
            ((BrironexControls.ComboBoxRibbon)Control).Controls.Add(new cboTranTypePurchase());
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }

        #endregion

        #region Get Selected Values

        /// <summary>
        /// Returns a one-element array holding column 0, the code such as PIPR; Purchase and
        /// Service Invoice both return PINV, and the alias list, flag and kind are left out.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();

            return new object[] { 
                        GeneralClass.BrironexConvert.ToString(Columns[0].Value)};
        }


        #endregion
      
        #region Dispose

        /// <summary>
        /// Disposes the container only when it exists, then disposes the base host.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
