/*
 * Combo box offering a period unit (days, month or year), where each row shows a word and carries
 * a one-letter code as its value. SetDropDown fills the rows through AddItems, then binds the
 * first column for display and the hidden second column as the value.
 */
using C1.Win.C1List;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
	public class cboDays : BaseForms.BrironexComboBox
	{
		private IContainer components = null;
		public cboDays()
		{
			this.InitializeComponent();
		}
		public cboDays(Int32 x, Int32 y, Int32 width, Int32 height, String Name, Int32 TabIndex, Boolean TabStop, Object Tag)
		{
			this.InitializeComponent();
			base.Tag = Tag;
			base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
		}
		public cboDays(Int32 x, Int32 y, Int32 width, Int32 height, String Name, Int32 TabIndex, Boolean TabStop)
		{
			this.InitializeComponent();
			base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
		}

		private void AddItems()
		{
			// Rows are added only when no DataSource is bound, and the list is cleared first so
			// repeated calls do not add the rows again.
			if (base.DataSource == null)
			{
				base.DataMode = DataModeEnum.AddItem;
				base.ClearItems();
				// Each string is split at the semicolon into two columns, so "Month;M" shows Month
				// and gives the value M.
				base.AddItem("Days;D");
				base.AddItem("Month;M");
				base.AddItem("Year;Y");
				base.SelectedValueIsInt = false;
				this.AfterSetDropDown();
			}
		}
		public override void SetDropDown()
		{
			this.AddItems();
			// These lines read DisplayColumns[0] and [1], so two columns must exist, either from
			// the added rows or from a bound DataSource.
			base.DisplayMember = base.Splits[0].DisplayColumns[0].Name;
			base.ValueMember = base.Splits[0].DisplayColumns[1].Name;
			base.Splits[0].DisplayColumns[1].Visible = false;
			base.ColumnHeaders = false;
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Name = "cboDays";
		}
		#endregion
	}
}
