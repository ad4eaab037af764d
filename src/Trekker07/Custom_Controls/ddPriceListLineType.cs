/*
 * A one-entry drop-down for price-list line types, built in memory. SetDropDown binds a two-column
 * table holding the code "T" shown as "Detail", and hides the code column.
 */
using System.ComponentModel;
using System.Data;
using BrironexDataControls.DataSets;

namespace Trekker07.Custom_Controls
{
    public class ddPriceListLineType : BaseForms.BrironexDropDown
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region C'tor
        public ddPriceListLineType()
        {
            InitializeComponent();
            // The size is set after InitializeComponent so it is not replaced by designer
            // settings.
            this.Size = new System.Drawing.Size(150, 100);
        }
        #endregion

        #region Methods
        public override void SetDropDown()
        {
            // This local table shadows the inherited dtList, so the base list field is left
            // untouched.
            DataTable dtList = new DataTable();
            dtList.Columns.Add("LineTypeChar");
            dtList.Columns.Add("LineType");
            DataRow dr = dtList.NewRow();
            dr["LineTypeChar"] = "T";
            dr["LineType"] = "Detail";
            // Adding the ItemArray inserts a new row built from the values, not the detached dr
            // itself.
            dtList.Rows.Add(dr.ItemArray);
            this.DataSource = dtList;
            // Columns[1] is LineType (the shown text) and Columns[0] is LineTypeChar (the stored
            // value).
            DisplayMember = dtList.Columns[1].ToString();
            ValueMember = dtList.Columns[0].ToString();
            DisplayColumns[0].Visible = false;
            // With ValueTranslate on, a stored "T" is shown as "Detail".
            ValueTranslate = true;
            ExtendRightColumn = true;
            // Turning off FillOnKeyPress keeps this fixed list from being refilled as the user
            // types.
            FillOnKeyPress = false;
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
            // Releases the designer container on an explicit dispose, then the base class.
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
