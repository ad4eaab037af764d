/*
 * Drop-down of three tax-refund methods, valued by the letters T, R and N and shown by their
 * descriptions. SetDropDown fills and configures the list only while it is still empty, so later
 * calls leave the existing entries and settings untouched. The first call also enables AutoSelect
 * and ends with AfterSetDropDown.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BaseForms;
using C1.Win.C1List;

namespace Trekker07.Custom_Controls
{
    public class cboTaxCalcMethod : BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        public cboTaxCalcMethod()
        {
            InitializeComponent();
        }

        public cboTaxCalcMethod(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            //CAN BE IMPLEMENTED IN ANY COLUMN
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        public override void SetDropDown()
        {
            // ListCount is 0 only before the first fill; once the three entries exist, every later
            // call skips the whole block.
            if (ListCount == 0)
            {
                DataMode = DataModeEnum.AddItem;
                AddItem("Claim Tax & Adjust;T");
                AddItem("Claim Tax & Not Adjust;R");
                AddItem("Do Not Refund Tax;N");
                SelectedValueIsInt = false;
                AutoSelect = true;

                DisplayMember = Splits[0].DisplayColumns[0].Name;
                ValueMember = Splits[0].DisplayColumns[1].Name;
                // The code column is hidden and the description column is auto-sized, so the list
                // shows text only, with the horizontal scroll bar switched off.
                Splits[0].DisplayColumns[1].Visible = false;
                Splits[0].DisplayColumns[0].ColumnDivider.Style = LineStyleEnum.None;
                Splits[0].DisplayColumns[0].AutoSize();
                Splits[0].HScrollBar.Style = ScrollBarStyleEnum.None;
                ColumnHeaders = false;
                AfterSetDropDown();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
