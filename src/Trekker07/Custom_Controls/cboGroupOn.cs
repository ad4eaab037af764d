/*
 * Combo box offering a fixed list of four grouping choices: Batch, Color, MRP and Lot. Each choice
 * returns a one-letter code. SetDropDown fills the items through AddItems, then shows column 0 and
 * uses the hidden column 1 as the value. It also sizes the text column and removes both column
 * dividers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;


namespace Trekker07.Custom_Controls
{
    public class cboGroupOn : BrironexComboBox
    {
        private IContainer components;

        public cboGroupOn()
        {
            InitializeComponent();
        }

        public cboGroupOn(int x, int y, int width, int height, string Name, int TabIndex, Boolean TabStop)
        {
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        private void AddItems()
        {
            // AddItem mode lets the rows be typed in directly instead of coming from a data
            // source; ClearItems stops a repeated SetDropDown from doubling the list.
            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            this.ClearItems();

            // Each string is split at ';' into two columns, so "Batch;B" shows Batch and yields B.
            AddItem("Batch;B");
            AddItem("Color;C");
            AddItem("MRP;M");
            AddItem("Lot;L");

            // The values are letters such as "M", so the selection must not be treated as an
            // integer.
            this.SelectedValueIsInt = false;
            this.ColumnHeaders = false;
            
            AfterSetDropDown();
        }

        public override void SetDropDown()
        {
            AddItems();

            // This has to run after AddItems, because the two columns indexed here come from the
            // items it adds.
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
            this.Name = "cboGroupOn";
        }
    }
}
