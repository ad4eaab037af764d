/*
 * Drop-down listing three fixed charts, Chart1 to Chart3, each with a numeric ID. The ID column is
 * the hidden value and the name column is the displayed text.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;

namespace BaseForms.Custom_Controls
{
    public class ddChart : BrironexDropDown
    {
        private IContainer components;

        public ddChart()
        {
            InitializeComponent();            
            this.Size = new Size(150, 100);
        }

        public override void SetDropDown()
        {
            DataTable Dt = new DataTable();
            // Columns are added without a type, so they hold strings and the IDs 1, 2 and 3 are
            // stored as "1", "2" and "3".
            Dt.Columns.Add("ChartID");
            Dt.Columns.Add("Chart");

            // This row is never added itself: each Rows.Add copies its current ItemArray into a
            // new row, giving three rows from one template.
            DataRow NewRow = Dt.NewRow();

            NewRow["ChartID"] = 1;
            NewRow["Chart"] = "Chart1";
            Dt.Rows.Add(NewRow.ItemArray);

            NewRow["ChartID"] = 2;
            NewRow["Chart"] = "Chart2";
            Dt.Rows.Add(NewRow.ItemArray);

            NewRow["ChartID"] = 3;
            NewRow["Chart"] = "Chart3";
            Dt.Rows.Add(NewRow.ItemArray);

            base.DataSource = Dt;
            // Column 1 ("Chart") is what the user sees, and column 0 ("ChartID") is the bound
            // value.
            base.DisplayMember = Dt.Columns[1].ToString();
            base.ValueMember = Dt.Columns[0].ToString();
            // Hides the ID column in the drop-down, so only chart names are listed even though the
            // ID stays the value.
            base.DisplayColumns[0].Visible = false;
            base.ValueTranslate = true;
            base.ExtendRightColumn = true;
            FillOnKeyPress = false;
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
            components = new Container();
        }
    }
}
