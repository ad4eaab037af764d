/*
 * Provides a two-choice status combo. The hidden code is A or I, and the shown text is Active or
 * InActive.
 */
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1List;
using GeneralClass;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class cboUserStatus : BrironexComboBox
    {
        private System.ComponentModel.IContainer components = null;

        public cboUserStatus()
        {   
            InitializeComponent();
        }
        /// <summary>
        /// Fills the list only while it is empty, so repeated calls do not add duplicates. Column 0
        /// holds the code and is the value, and column 1 is shown. For example, picking "InActive"
        /// returns "I" as text.
        /// </summary>
        public override void SetDropDown()
        {
            if (this.ListCount == 0)
            {
                this.DataMode = DataModeEnum.Client;
                this.AddItem("A" + ";" + "Active");
                this.AddItem("I" + ";" + "InActive");
                
                base.SelectedValueIsInt = false;
                this.ValueMember = this.Splits[0].DisplayColumns[0].Name;
                this.DisplayMember = this.Splits[0].DisplayColumns[1].Name;
                this.Splits[0].DisplayColumns[0].Visible = false;
                this.Splits[0].DisplayColumns[1].ColumnDivider.Style = LineStyleEnum.None;
                this.Splits[0].DisplayColumns[1].AutoSize();
                this.ColumnHeaders = false;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cboUserStatus));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
