/*
 * Offers a fixed list of sales and purchase documents, each tied to a numeric code, in a
 * positioned combo box. The constructor places and names the control through SetProperties and
 * then widens the drop-down. SetDropDown fills the list, makes the hidden code column the value
 * and shows the name column as the text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1List;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class cboScheduleTrn : BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        public cboScheduleTrn(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
            // This is set after SetProperties, so a drop-down width of 200 is the one in place
            // once construction ends.
            this.DropDownWidth = 200;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }


        public override void  SetDropDown()
        {
            // Unlike cboReportTypeExt, the code comes first in each entry: "383;Sales Invoice"
            // puts 383 in column 0 and Sales Invoice in column 1.
            DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            ClearItems();

            AddItem("385;Sales Challan");
            AddItem("388;Sales Credit Note");
            AddItem("389;Sales  Debit Note");
            AddItem("383;Sales Invoice");
            AddItem("382;Sales Order");
            AddItem("386;Sales Return");
            AddItem("311;Purchase Challan");
            AddItem("314;Purchase Credit Note");
            AddItem("309;Purchase Debit Note");
            AddItem("304;Purchase Invoice");
            AddItem("302;Purchase Order");
            AddItem("306;Purchase Return");         

            // The column 1 text is shown and autosized, while column 0, the code, is hidden but
            // remains the value member.
            this.DisplayMember =  Splits[0].DisplayColumns[1].Name;
            ValueMember = Splits[0].DisplayColumns[0].Name;
            Splits[0].DisplayColumns[0].Visible = false;
            Splits[0].DisplayColumns[1].Visible = true;
            Splits[0].DisplayColumns[1].AutoSize();
            Splits[0].DisplayColumns[1].ColumnDivider.Style = LineStyleEnum.None;
            ColumnHeaders = false;
            SelectedValueIsInt = false;
            AfterSetDropDown();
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
