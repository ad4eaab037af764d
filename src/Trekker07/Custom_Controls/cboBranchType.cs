/*
 * Offers a branch-type combo box whose four rows show a label and store a one-letter code: B, C, S
 * or D. SetDropDown rebuilds the list through AddItems each time it runs. It then binds the
 * display to column 0 and the value to column 1 and hides the code column.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class cboBranchType : BaseForms.BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        public cboBranchType()
        {
            InitializeComponent();
        }

        public cboBranchType(Int32 x, Int32 y, Int32 width, Int32 height, string Name, Int32 TabIndex, bool TabStop)
        {
            InitializeComponent();
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        private void AddItems()
        {

            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            // Clearing first means every SetDropDown call ends with exactly four rows, whatever
            // was loaded before.
            ClearItems();
            this.AddItem("Branch (Depot);B");
            this.AddItem("C&F;C");
            this.AddItem("CSA;S");
            this.AddItem("Distributor;D");
            // Selected values are the letter codes, for example "S" for "CSA", not integers.
            base.SelectedValueIsInt = false;
            AfterSetDropDown();
        }
        public override void SetDropDown()
        {
            AddItems();
            this.DisplayMember = this.Splits[0].DisplayColumns[0].Name;
            // The value comes from column 1, the second part of each entry, such as "D" from
            // "Distributor;D".
            this.ValueMember = this.Splits[0].DisplayColumns[1].Name;
            this.Splits[0].DisplayColumns[1].Visible = false;
            this.ColumnHeaders = false;
        }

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
            this.components = new System.ComponentModel.Container();
            this.Name = "cboBranchType";
        }
    }
}
