/*
 * Drop-down bound to the scheme discount types returned by UIGeneral.GetSchemeDiscType. It shows
 * the description and returns the type code as a string value. SetDropDown replaces DataSource on
 * each call, so the list is rebuilt rather than appended to, and it finishes with the base
 * AfterSetDropDown.
 */
using BaseForms;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1List;

namespace Trekker07.Custom_Controls
{
    public class cboSchemeDiscType : BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        public cboSchemeDiscType()
        {
            InitializeComponent();
        }
        public cboSchemeDiscType(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            //CAN BE IMPLEMENTED IN ANY COLUMN
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
            // Assigned after SetProperties, so this width is the one that stands.
            this.DropDownWidth = 200;
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        public override void SetDropDown()
        {
            DataSource = UIGeneral.GetSchemeDiscType();

            DisplayMember = "SchemeDiscTypeDesc";
            ValueMember = "SchemeDiscType";
            // Column 1 is hidden and column 0 is auto-sized, so only the description shows in the
            // list.
            Splits[0].DisplayColumns[1].Visible = false;
            Splits[0].DisplayColumns[0].AutoSize();
            Splits[0].DisplayColumns[0].ColumnDivider.Style = LineStyleEnum.None;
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
