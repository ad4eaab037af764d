using System.Data;
using C1.Win.C1List;

namespace BaseForms
{
    /// <summary>
    /// Lists the columns of a grid for a user-defined column: the column list given in
    /// dtColumnList (FieldName, Caption, DataType, …) shown by Caption; SelectedValue is the
    /// FieldName and Columns["DataType"].Value the type of the chosen column.
    /// </summary>
    public class cboGridColumns : BrironexComboBox
    {
        private DataTable dtColumns;

        /// <summary>
        /// The column list, read by the next SetDropDown (a copy is listed, so the grid that
        /// shows the same table keeps its own filter and sort).
        /// </summary>
        public DataTable dtColumnList
        {
            set { dtColumns = value; }
        }

        public override void SetDropDown()
        {
            if (dtColumns == null)
                return;
            IsNewRequired = false;
            SelectedValueIsInt = false;
            FilterOnKeyPress = false;
            ColumnHeaders = false;
            DisplayMem = "Caption";
            ValueMem = "FieldName";
            dtList = dtColumns.Copy();
            GetddList();
            foreach (C1DisplayColumn dc in Splits[0].DisplayColumns)
                dc.Visible = dc.Name == DisplayMem;
        }
    }
}
