/*
 * Provides a two-choice user-type combo with codes E and O, shown as Employee and Others.
 * SetDropDown fills the list only while it is empty, then finishes with the base AfterSetDropDown.
 */
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1List;
using GeneralClass;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class cboUserType : BrironexComboBox
    {
        private System.ComponentModel.IContainer components = null;

        public cboUserType()
        {   
            InitializeComponent();
        }
        public cboUserType(int x,int y,int width,int height,string Name,int TabIndex,bool TabStop)
        {   
            InitializeComponent();
            this.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }
        /// <summary>
        /// Items are written as code;text. Column 0 becomes the hidden value member, and column 1
        /// is displayed and sized to fit. For example, selecting "Others" yields "O". A second call
        /// finds ListCount above 0 and does nothing.
        /// </summary>
        public override void SetDropDown()
        {
            if (this.ListCount == 0)
            {
                this.DataMode = DataModeEnum.Client;
                this.AddItem("E" + ";" + "Employee");
                this.AddItem("O" + ";" + "Others");
                base.SelectedValueIsInt = false;
                this.ValueMember = this.Splits[0].DisplayColumns[0].Name;
                this.DisplayMember = this.Splits[0].DisplayColumns[1].Name;
                this.Splits[0].DisplayColumns[0].Visible = false;
                this.Splits[0].DisplayColumns[1].ColumnDivider.Style = LineStyleEnum.None;
                this.Splits[0].DisplayColumns[1].AutoSize();
                this.ColumnHeaders = false;
                base.SelectedValueIsInt = false;
                // Runs after the columns are configured, and only on the call that filled the
                // list.
                this.AfterSetDropDown();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cboUserType));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
