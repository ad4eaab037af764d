/*
 * Supplies a drop-down of three account group types, each held as a one-letter code and a
 * description. SetDropDown fills the list through AddItems, then uses the hidden first column as
 * the value and the visible second column as the shown text, so the selected value is a code such
 * as "P".
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class cboAccGrpType : BaseForms.BrironexComboBox
    {
        private System.ComponentModel.IContainer components = null;

        public cboAccGrpType()
        {
            this.Name = "cboAccGrpType";
        }
        public cboAccGrpType(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            this.Name = "cboAccGrpType";
            // The Name argument goes to SetProperties, while the control's own Name stays fixed by
            // the line above.
            base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }
        private void AddItems()
        {
            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            base.ClearItems();

            // Text before the semicolon fills column 0, the code, and the rest fills column 1, the
            // description.
            this.AddItem("B;Balance Sheet");
            this.AddItem("P;Profit & Loss");
            this.AddItem("T;Trading");


            // The codes are letters, so selected values are not read as integers.
            SelectedValueIsInt = false;

            base.ColumnHeaders = false ;
            base.AfterSetDropDown();
        }
        public override void SetDropDown()
        {
            AddItems();
            //----
            this.DisplayMember = base.Splits[0].DisplayColumns[1].Name;
            this.ValueMember = base.Splits[0].DisplayColumns[0].Name;

            base.Splits[0].DisplayColumns[0].Visible = false;
            base.Splits[0].DisplayColumns[1].Visible = true;

            base.Splits[0].DisplayColumns[1].AutoSize();
            base.Splits[0].DisplayColumns[0].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            base.Splits[0].DisplayColumns[1].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
