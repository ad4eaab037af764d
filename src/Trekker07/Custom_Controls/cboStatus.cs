/*
 * Drop-down with three fixed bill statuses: With Bill, Without Bill and Non Issue. Each is shown
 * by its text and valued by a hidden one-letter code (B, W, N). SetDropDown adds the entries in
 * AddItem mode, where each "text;code" string fills two columns. It then points ValueMember at the
 * hidden column 1 and DisplayMember at column 0.
 */
using BaseForms;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1List;

namespace Trekker07.Custom_Controls
{
    public class cboStatus : BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        public cboStatus()
        {
            InitializeComponent();
        }

        public cboStatus(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            //CAN BE IMPLEMENTED IN ANY COLUMN
            this.Name = "cboStatus";
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        #endregion Constructor
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public override void SetDropDown()
        {
            DataMode = DataModeEnum.AddItem;
            HScrollBar.Style = ScrollBarStyleEnum.None;

            AddItem("With Bill;B");
            AddItem("Without Bill;W");
            AddItem("Non Issue;N");

            ValueMember = Splits[0].DisplayColumns[1].Name;
            DisplayMember = Splits[0].DisplayColumns[0].Name;

            Splits[0].DisplayColumns[1].Visible = false;
            // Values are the letter codes, so the selected value is not treated as an integer.
            SelectedValueIsInt = false;
            ColumnHeaders = false;
            ExtendRightColumn = true;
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
