/*
 * Fills a combo box with fixed report types, each shown by name and valued by a one-letter code.
 * The constructor only creates the components container. The list is built when SetDropDown runs:
 * it calls AddItems, then chooses which column is displayed and which gives the value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
using C1.Win.C1List;
namespace Trekker07.Custom_Controls
{
    public class cboReportTypeExt : BrironexControls.BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        public cboReportTypeExt()
        {
            InitializeComponent();
        }

        private void AddItems()
        {
            // AddItem mode is set before clearing and adding. Each "text;code" entry splits into
            // two columns, so "Day Wise;D" shows Day Wise with the value D.
            DataMode = DataModeEnum.AddItem;
            ClearItems();

            AddItem("Summary;S");
            AddItem("Detail;L");
            AddItem("Month Wise;M");
            AddItem("Day Wise;D");
            AddItem("Monthly;W");
            AddItem("Quarterly;Q");
            AddItem("Cumulative;C");

            SelectedValueIsInt = false;
            ColumnHeaders = false;
            AfterSetDropDown();
        }

        public override void SetDropDown()
        {
            AddItems();

            // Column 0 holds the text and column 1 the code. The code column stays the value
            // member even though it is hidden below.
            DisplayMember = Splits[0].DisplayColumns[0].Name;
            ValueMember = Splits[0].DisplayColumns[1].Name;

            Splits[0].DisplayColumns[0].AutoSize();
            Splits[0].DisplayColumns[1].Visible = false;

            Splits[0].DisplayColumns[0].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            Splits[0].DisplayColumns[1].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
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
