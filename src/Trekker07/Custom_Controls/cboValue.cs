/*
 * Provides a combo of six comparison operators, each paired with a code from 0 to 5. SetDropDown
 * fills the list once, if no data source is set. It then shows the operator and hides its code, so
 * the selected value is the code as text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1List;
using GeneralClass;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class cboValue : BrironexComboBox
    {
        private System.ComponentModel.IContainer components = null;
        public cboValue(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            this.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        public cboValue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the list only while DataSource is null. Each item is operator;code, in the order
        /// &lt;, &gt;, &lt;=, &gt;=, == and !=, with codes 0 to 5.
        /// </summary>
        private void AddItems()
        {
            if (this.DataSource == null)
            {
                this.DataMode = DataModeEnum.Client;
                this.ClearItems();
                this.AddItem("<" + ";" + "0");
                this.AddItem(">" + ";" + "1");
                this.AddItem("<=" + ";" + "2");
                this.AddItem(">=" + ";" + "3");
                this.AddItem("==" + ";" + "4");
                this.AddItem("!=" + ";" + "5");
                base.SelectedValueIsInt = false;
               
                this.AfterSetDropDown();
            }
        }

        /// <summary>
        /// Displays column 0 and uses hidden column 1 as the value. For example, choosing "&gt;="
        /// gives "3" as a string, because SelectedValueIsInt is false.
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
