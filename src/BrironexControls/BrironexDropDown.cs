using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace BrironexControls
{
    /// <summary>
    /// Pick list for grid cells. Picking a row (click or Enter) makes it LastRow; picking the
    /// "--New--" row (-1 in IDColumn) opens the master form named by FormInfo (OpenMasterForm).
    /// The list itself comes from SetDropDown/SetData, which the program's drop-downs override.
    /// </summary>
    public class BrironexDropDown : C1TrueDBDropdown
    {
        /// <summary>
        /// The class name of the master form that adds a record to the list.
        /// </summary>
        public string FormInfo = "";
        /// <summary>
        /// The column holding each record's id (-1 in the "--New--" row).
        /// </summary>
        public string IDColumn = "PKID";
        /// <summary>
        /// The unique text of the record added through the master form.
        /// </summary>
        public string NewValue = "";
        /// <summary>
        /// The text the records fetched must start with.
        /// </summary>
        public string Prefix = "";
        /// <summary>
        /// The next fetch starts again at the first records instead of asking for more.
        /// </summary>
        public bool ResetRecordCount;
        public bool IsNewRequired = true;
        /// <summary>
        /// The list is fetched again each time it opens.
        /// </summary>
        public bool FillOnKeyPress = true;
        /// <summary>
        /// The row last picked.
        /// </summary>
        public int LastRow = -1;

        public BrironexDropDown()
        {
            KeyDown += new KeyEventHandler(BrironexDropDown_KeyDown);
        }

        /// <summary>
        /// Sizes, names and shows or hides the list.
        /// </summary>
        public void SetProperties(int width, int height, string Name, bool IsVisible)
        {
            this.Size = new Size(width, height);
            this.Name = Name;
            this.Visible = IsVisible;
        }

        /// <summary>
        /// Fills the list; the base has no list of its own.
        /// </summary>
        public virtual void SetDropDown()
        {
        }

        /// <summary>
        /// Fetches the records for Prefix; overridden by the drop-downs with a server list.
        /// </summary>
        public virtual void SetData()
        {
        }

        /// <summary>
        /// Opens the master form to add a record; overridden where a form exists.
        /// </summary>
        public virtual void OpenMasterForm()
        {
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (e.RowIndex >= 0)
                PickRow(e.RowIndex);
        }

        private void BrironexDropDown_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && Row >= 0)
                PickRow(Row);
        }

        private void PickRow(int row)
        {
            LastRow = row;
            if (IDColumn != "" && Columns.Contains(IDColumn) && Convert.ToString(Columns[IDColumn].CellValue(row)) == "-1")
                OpenMasterForm();
        }
    }
}
