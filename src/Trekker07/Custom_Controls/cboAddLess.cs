/*
 * Offers a two-choice combo box that shows "Add" or "Less" and stores the hidden code "A" or "L".
 * SetDropDown rebuilds the list through AddItems, then binds the display to the first column and
 * the value to the second. Each entry holds two semicolon-separated parts, which the code
 * addresses as column 0 and column 1.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace Trekker07.Custom_Controls
{
    public class cboAddLess : BaseForms.BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        public cboAddLess(Int32 x, Int32 y, Int32 width, Int32 height, string Name, Int32 TabIndex, bool TabStop)
        {
            InitializeComponent();
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        public cboAddLess()
        {
            InitializeComponent();
        }

        private void AddItems()
        {

            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            // Clearing before adding means repeated SetDropDown calls leave exactly two rows
            // instead of stacking duplicates.
            ClearItems();
            this.AddItem("Add;A");
            this.AddItem("Less;L");
            // Selected values are the string codes "A" or "L", not integers.
            base.SelectedValueIsInt = false;
            AfterSetDropDown();
        }
        public override void SetDropDown()
        {
            AddItems();
            // Column 0 holds the text the user sees ("Add"); column 1 holds the stored code ("A"),
            // which is then hidden.
            this.DisplayMember = this.Splits[0].DisplayColumns[0].Name;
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
            this.Name = "cboAddLess";
        }
    }
}
