/*
 * Offers a fixed three-choice combo: InDirectCost, Add and Less, with codes 0, 1 and 2.
 * SetDropDown fills the items once, if no data source is set. It then shows the names and hides
 * the code column, so the selected value is the code as a string.
 */
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1List;
using GeneralClass;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class cboType : BrironexComboBox
    {
        private System.ComponentModel.IContainer components = null;
        public cboType(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            this.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        public cboType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the list only while DataSource is null. Each item is written as name;code, which
        /// gives the two columns that SetDropDown refers to by index.
        /// </summary>
        private void AddItems()
        {
            if (this.DataSource == null)
            {
                this.DataMode = DataModeEnum.Client;
                this.ClearItems();
                this.AddItem("InDirectCost" + ";" + "0");
                this.AddItem("Add" + ";" + "1");
                this.AddItem("Less" + ";" + "2");
                base.SelectedValueIsInt = false;
                
                this.AfterSetDropDown();
            }
        }

        /// <summary>
        /// Column 0 holds the name and column 1 holds the hidden value. For example, choosing
        /// "Less" gives the value "2" as text, because SelectedValueIsInt is false.
        /// </summary>
        public override void SetDropDown()
        {
            AddItems();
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
        }
    }
}
