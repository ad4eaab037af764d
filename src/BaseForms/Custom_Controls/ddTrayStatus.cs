/*
 * Drop-down for tray status with two fixed choices. SetddProperties names the "StatusDesc" column
 * as display and "Status" as value, and SetData fills dtList with matching rows, so both methods
 * must agree on these column names.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;

namespace BaseForms.Custom_Controls
{
    public class ddTrayStatus : BrironexDropDown
    {
        private IContainer components;

        public ddTrayStatus()
        {
            InitializeComponent();            
            this.Size = new Size(150, 100);
        }

        public override void SetddProperties()
        {
            this.DisplayMem = "StatusDesc";
            this.ValueMem = "Status";
            this.FillOnKeyPress = false;
            this.ExtendRightColumn = true;
            // Turns off IsNewRequired as well; the list is only ever the two rows SetData builds.
            this.IsNewRequired = false;
        }

        public override void SetData()
        {
            dtList = new DataTable();
            
            // Column order matters for ItemArray: "Status" comes first, so the Vacant row is
            // stored as ["V", "Vacant"].
            dtList.Columns.Add("Status");
            dtList.Columns.Add("StatusDesc");

            // Reused as a template; each Add copies its values into a new row, giving V/Vacant and
            // O/Occupied.
            DataRow NewRow = dtList.NewRow();

            NewRow["StatusDesc"] = "Vacant";
            NewRow["Status"] = "V";
            dtList.Rows.Add(NewRow.ItemArray);

            NewRow["StatusDesc"] = "Occupied";
            NewRow["Status"] = "O";
            dtList.Rows.Add(NewRow.ItemArray);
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
