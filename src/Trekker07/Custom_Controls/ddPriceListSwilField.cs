/*
 * A drop-down of price-list field names built in memory from a fixed array of eight names.
 * SetDropDown assigns each name an ID equal to its array index and shows only the name column.
 */
using System.ComponentModel;
using System.Data;
using BrironexDataControls.DataSets;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
    public class ddPriceListSwilField : BaseForms.BrironexDropDown
    {
        /// <summary>
        /// Public flag set by callers.
        /// </summary>
        public bool ForGST;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Defaults to 'D'.
        /// </summary>
        public char RowType='D';

        #region C'tor
        public ddPriceListSwilField()
        {
            InitializeComponent();
            this.Size = new System.Drawing.Size(150, 100);
            // Set in the constructor, so it holds before SetDropDown binds any data.
            FillOnKeyPress = false;
        }
        #endregion

        #region Methods

        public override void SetDropDown()
        {
            DataTable dtList = new DataTable();
            dtList.Columns.Add("SwilFieldID", typeof(long));
            dtList.Columns.Add("SwilField", typeof(string));

            // One detached row serves as a buffer that is refilled on each loop pass.
            DataRow dr = dtList.NewRow();

            int fieldIndex = 0;

            string[] fieldNames = new string[]{"NameToDisplay","Batch","Color","MRP","Rate","AppliedOn","FromDate","ToDate"};

             fieldIndex = 0;
            // fieldIndex moves in step with i, so each ID equals the array index, e.g. "MRP" gets
            // 3 and "ToDate" gets 7.
            for (int i = 0; i < fieldNames.Length; i++)
            {
                dr["SwilFieldID"] = fieldIndex;
                dr["SwilField"] = fieldNames[i];
                // Adding the ItemArray copies the current values into a new row, which is why the
                // same dr can be reused.
                dtList.Rows.Add(dr.ItemArray);
                fieldIndex++;
            }
            this.DataSource = dtList;
            // Width 300 replaces the 150 set in the constructor once data is bound.
            this.Width = 300;
            base.DisplayMember = dtList.Columns[1].ToString();
            // The ID column is hidden, so users see and pick only the field names.
            base.DisplayColumns[0].Visible = false;
            // ValueTranslate is off, so cells show their stored values without mapping them
            // through this list.
            ValueTranslate = false;
            ExtendRightColumn = true;
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container on an explicit dispose, then the base control.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
