/*
 * Drop-down offering two product states, Continue and Discontinue, each valued by a hidden
 * single-letter code. SetDropDown rebuilds the list from scratch in AddItem mode. Each "text;code"
 * entry becomes a visible text column and a hidden code column, and DisplayMember and ValueMember
 * are bound to those two columns.
 */
using BaseForms;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1List;

namespace Trekker07.Custom_Controls
{
    public class cboProdStatus : BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        public cboProdStatus()
        {
            InitializeComponent();
        }

        public cboProdStatus(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            //CAN BE IMPLEMENTED IN ANY COLUMN
            this.Name = "cboProdStatus";
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        #endregion Constructor
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public override void SetDropDown()
        {
            // Clearing first keeps a repeated call from appending a second Continue/Discontinue
            // pair.
            ClearItems();
            DataMode = DataModeEnum.AddItem;
            HScrollBar.Style = ScrollBarStyleEnum.None;
            AddItem("Continue;C");
            AddItem("Discontinue;D");
            ValueMember = Splits[0].DisplayColumns[1].Name;
            DisplayMember = Splits[0].DisplayColumns[0].Name;

            Splits[0].DisplayColumns[1].Visible = false;
            SelectedValueIsInt = false;
            ColumnHeaders = false;
            ExtendRightColumn = true;
            DropDownWidth = 100;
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
