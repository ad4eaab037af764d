/*
 * Hosts a cboTranTypePurchaseDtl combo with a label. The constructors add the combo to the ribbon
 * and apply the layout, and TranAlias passes through to it. GetSelectedValues turns the chosen row
 * into five typed values for the caller.
 */
using System.Windows.Forms;
using System.ComponentModel;

using C1.Win.C1List;
using GeneralClass;



namespace Trekker07.Custom_Controls
{
    public class cboTranTypePurchaseDtlHost : BrironexControls.BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components;

        #region  Windows Constructor
        public cboTranTypePurchaseDtlHost(string Name,string Label, int LabelWidth, int ComboBoxWidth)
		{
            ((BrironexControls.ComboBoxRibbon)Control).Controls.Add(new cboTranTypePurchaseDtl());
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }

        public cboTranTypePurchaseDtlHost(string Name, string Label, int LabelWidth, int ComboBoxWidth,bool Visible)
        {
            ((BrironexControls.ComboBoxRibbon)Control).Controls.Add(new cboTranTypePurchaseDtl());
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }

        #endregion

        #region Get Selected Values

        /// <summary>
        /// Calls the base version first, then builds its own array from columns 2, 3, 5, 6 and 7,
        /// which match the main alias, second alias and three flags in the combo's item strings.
        /// For PIPPC that gives {"PINV", "PPSL", false, true, false}; the alias list and kind
        /// letter are not returned.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();

            return new object[] { 
                        GeneralClass.BrironexConvert.ToString(Columns[2].Value),
                        GeneralClass.BrironexConvert.ToString(Columns[3].Value),
                        GeneralClass.BrironexConvert.ToBoolean(Columns[5].Value),
                        GeneralClass.BrironexConvert.ToBoolean(Columns[6].Value),
                        GeneralClass.BrironexConvert.ToBoolean(Columns[7].Value)};
        }


        #endregion
        #region Public Properties

        /// <summary>
        /// Forwards to the combo at index 1 of the ribbon's Controls, so set it before the list is
        /// built.
        /// </summary>
        public string TranAlias
        {
            get { return ((cboTranTypePurchaseDtl)((BrironexControls.ComboBoxRibbon)Control).Controls[1]).TranAlias; }
            set { ((cboTranTypePurchaseDtl)((BrironexControls.ComboBoxRibbon)Control).Controls[1]).TranAlias = value; }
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
            components = new System.ComponentModel.Container();
        }
    }
}
