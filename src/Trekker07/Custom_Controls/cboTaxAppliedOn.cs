/*
 * Drop-down of the bases a tax can be applied on: sale value, tax value, both added together, or
 * MRP. Unlike the other fixed lists here, each entry is written code first ("S;Sale Value"). So
 * column 0 holds the value and is hidden, while column 1 is displayed and auto-sized.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BaseForms;
using C1.Win.C1List;
using Trekker07;

namespace Trekker07.Custom_Controls
{
    public class cboTaxAppliedOn : BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        public cboTaxAppliedOn()
        {
            InitializeComponent();
        }

        public override void SetDropDown()
        {
            DataMode = DataModeEnum.AddItem;
            AddItem("S;Sale Value");
            AddItem("T;Tax Value");
            AddItem("N;Sale Value + Tax Value");
            AddItem("M;MRP");

            // ValueMember is column 0 because the code comes before the semicolon; for example,
            // choosing MRP yields "M".
            ValueMember = Splits[0].DisplayColumns[0].Name;
            Splits[0].DisplayColumns[0].Visible = false;
            DisplayMember = Splits[0].DisplayColumns[1].Name;
            Splits[0].DisplayColumns[1].ColumnDivider.Style = LineStyleEnum.None;
            Splits[0].DisplayColumns[1].AutoSize();
            ColumnHeaders = false;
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
