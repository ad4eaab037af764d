/*
 * Hosts a cboTranType combo with a label. Each constructor adds a new combo to the host's ribbon
 * control, then applies name, label, widths and visibility; TranType reaches through to that inner
 * combo.
 */
using System.Windows.Forms;
using System.ComponentModel;

using C1.Win.C1List;



namespace Trekker07.Custom_Controls
{
    public class cboTranTypeHost : BrironexControls.BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components;

    	#region  Windows Constructor
        /// <summary>
        /// Uses the default combo (report codes, sales list) and makes the host visible.
        /// </summary>
        public cboTranTypeHost(string Name,string Label, int LabelWidth, int ComboBoxWidth)
		{
            ((BrironexControls.ComboBoxRibbon)Control).Controls.Add(new cboTranType());
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }

        public cboTranTypeHost(string Name, string Label, int LabelWidth, int ComboBoxWidth,bool Visible)
        {
            ((BrironexControls.ComboBoxRibbon)Control).Controls.Add(new cboTranType());
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }

        /// <summary>
        /// Passes BillWiseReport and TranType to the combo before SetProperties runs.
        /// </summary>
        public cboTranTypeHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible, bool BillWiseReport, char TranType)
        {
            ((BrironexControls.ComboBoxRibbon)Control).Controls.Add(new cboTranType(BillWiseReport, TranType));
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Reads and writes the combo at index 1 of the ribbon's Controls; a new value changes the
        /// items only when SetDropDown runs again.
        /// </summary>
        public char TranType
        {
            get { return ((cboTranType)((BrironexControls.ComboBoxRibbon)Control).Controls[1]).TranType; }
            set { ((cboTranType)((BrironexControls.ComboBoxRibbon)Control).Controls[1]).TranType = value; }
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
