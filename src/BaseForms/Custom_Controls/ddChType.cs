/*
 * Drop-down offering a fixed list of chart type names (Pie, Line, area, bar, column) built in
 * memory. The list has no separate value column.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;

namespace BaseForms.Custom_Controls
{
    public class ddChType : BrironexDropDown
    {
        private IContainer components;

        public ddChType()
        {
            InitializeComponent();            
            this.Size = new Size(150, 100);
        }

        public override void SetDropDown()
        {

            DataTable Dt = new DataTable();
            Dt.Columns.Add("ChType");

            // One detached row serves as a template: Rows.Add with ItemArray copies the current
            // values into a new row, so each assignment followed by Add appends a distinct row and
            // the template itself is never added.
            DataRow NewRow = Dt.NewRow();

            NewRow["ChType"] = "Pie";
            Dt.Rows.Add(NewRow.ItemArray);

            NewRow["ChType"] = "Line";
            Dt.Rows.Add(NewRow.ItemArray);

            NewRow["ChType"] = "area";
            Dt.Rows.Add(NewRow.ItemArray);

            NewRow["ChType"] = "bar";
            Dt.Rows.Add(NewRow.ItemArray);

            NewRow["ChType"] = "column";
            Dt.Rows.Add(NewRow.ItemArray);

            base.DataSource = Dt;
            // The single "ChType" column is both shown and, with no ValueMember set, the only data
            // the list carries.
            base.DisplayMember = Dt.Columns[0].ToString();
            base.ExtendRightColumn = true;
        }

        /// <summary>
        /// Releases the component container built in InitializeComponent before the base control's
        /// own cleanup.
        /// </summary>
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
