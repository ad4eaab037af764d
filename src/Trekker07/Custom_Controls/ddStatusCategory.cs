/*
 * A drop-down of thirteen fixed status category names in alphabetical order, from "Cancelled" to
 * "Review". SetDropDown calls AddItems to build a new one-table dataset and binds its first table.
 * The status text is both the shown value and the stored value.
 */
using System.ComponentModel;
using System.Data;
using BrironexDataControls;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Summary description for ddStatusCategory.
	/// </summary>
	public class ddStatusCategory : BaseForms.BrironexDropDown
	{
        /// <summary>
        /// Replaced by a new dataset on every AddItems call.
        /// </summary>
        private BrironexDataSet dsStatusCategory;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ddStatusCategory()
		{
			InitializeComponent();
            this.Name = "ddStatusCategory";
            this.Size = new System.Drawing.Size(124, 118);
		}

		/// <summary>
		/// Registers the control with the container before designer setup; this overload leaves
		/// Name and Size unchanged.
		/// </summary>
		public ddStatusCategory(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		private void AddItems()
		{
            // Headers are turned off because the list has a single self-explaining column.
            base.ColumnHeaders = false;
			dsStatusCategory = new BrironexDataSet();
			BrironexDataTable dtStatusCategory = new BrironexDataTable();
			dtStatusCategory.TableName="StatusCategory";
			dtStatusCategory.Columns.Add("StatusCategory");
			DataRow dr=dtStatusCategory.NewRow();
			// The row is added before its value is set, which works because the added row stays
			// the same object that is then edited.
			dtStatusCategory.Rows.Add(dr);
			dr["StatusCategory"]="Cancelled";
			dr=dtStatusCategory.NewRow();
            dtStatusCategory.Rows.Add(dr);
            dr["StatusCategory"] = "Cancelled Delivery";
            dr = dtStatusCategory.NewRow();
            dtStatusCategory.Rows.Add(dr);
            dr["StatusCategory"] = "Completed";
            dr = dtStatusCategory.NewRow();
            dtStatusCategory.Rows.Add(dr);
            dr["StatusCategory"] = "Completed Delivery";
            dr = dtStatusCategory.NewRow();
            dtStatusCategory.Rows.Add(dr);
            dr["StatusCategory"] = "Completed Pickup";
            dr = dtStatusCategory.NewRow();
            dtStatusCategory.Rows.Add(dr);
            dr["StatusCategory"] = "Out for Delivery";
            dr = dtStatusCategory.NewRow();
            dtStatusCategory.Rows.Add(dr);
            dr["StatusCategory"] = "Packing";
            dr = dtStatusCategory.NewRow();
            dtStatusCategory.Rows.Add(dr);
            dr["StatusCategory"] = "Pending";
            dr = dtStatusCategory.NewRow();
            dtStatusCategory.Rows.Add(dr);
            dr["StatusCategory"] = "Picking";
            dr = dtStatusCategory.NewRow();
            dtStatusCategory.Rows.Add(dr);
            dr["StatusCategory"] = "Ready for Delivery";
            dr = dtStatusCategory.NewRow();
            dtStatusCategory.Rows.Add(dr);
            dr["StatusCategory"] = "Ready for Pickup";
            dr = dtStatusCategory.NewRow();
            dtStatusCategory.Rows.Add(dr);
            dr["StatusCategory"] = "Rescheduled Delivery";
            dr = dtStatusCategory.NewRow();
            dtStatusCategory.Rows.Add(dr);
            dr["StatusCategory"] = "Review";
			// The table is added to the dataset only after all rows are filled, and SetDropDown
			// reads it as Tables[0].
			dsStatusCategory.Tables.Add(dtStatusCategory);
		}

		public override void SetDropDown()
		{
            // Rebuilding on each call keeps the list at exactly the thirteen fixed entries.
            AddItems();
			this.DataSource=dsStatusCategory.Tables[0];
            ColumnCaptionHeight = -1;
			DisplayMember="StatusCategory";
			// Display and value use the same column, so no translation is needed and
			// ValueTranslate stays off.
			ValueMember="StatusCategory";
			ValueTranslate=false;
			this.FillOnKeyPress = false;
		}
    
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
		protected override void Dispose( bool disposing )
		{
			// Releases the designer container on an explicit dispose, then the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
