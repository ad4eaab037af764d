/*
 * Combo box offering a fixed list of payment filters: All, Cash, Credit, Cheque and Credit Card.
 * Each filter returns a single-letter code. SetDropDown fills the rows through AddItems, which
 * also makes All the starting text. SetDropDown then shows column 0, hides the code column and
 * removes both column dividers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;


namespace Trekker07.Custom_Controls
{
    public class cboInvoicePymnt : BrironexComboBox
    {
        private IContainer components;

        public cboInvoicePymnt()
        {
            InitializeComponent();
        }

        public cboInvoicePymnt(int x, int y, int width, int height, string Name, int TabIndex, Boolean TabStop)
        {
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        private void AddItems()
        {
            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            // Clearing first stops a repeated SetDropDown from listing the five entries twice.
            this.ClearItems();

            // Each "text;code" string splits at ';' into shown text and value, so selecting Credit
            // Card yields D. The codes are distinct from one another, so R rather than C stands
            // for Credit.
            AddItem("All;A");
            AddItem("Cash;C");
            AddItem("Credit;R");
            AddItem("Cheque;H");
            AddItem("Credit Card;D");

            // Starts the box on the All entry (code A) instead of leaving it blank.
            this.Text = "All";
            // The values are letters, so the selection is not treated as an integer.
            this.SelectedValueIsInt = false;
            this.ColumnHeaders = false;
            
            AfterSetDropDown();
        }

        public override void SetDropDown()
        {
            AddItems();

            // Has to follow AddItems, because the indexed columns come from the rows it adds.
            this.DisplayMember = Splits[0].DisplayColumns[0].Name;
            this.ValueMember = Splits[0].DisplayColumns[1].Name;

            
            Splits[0].DisplayColumns[0].AutoSize();
            Splits[0].DisplayColumns[1].Visible = false;
            Splits[0].DisplayColumns[0].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            Splits[0].DisplayColumns[1].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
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
            this.Name = "cboInvoicePymnt";
        }
    }
}
