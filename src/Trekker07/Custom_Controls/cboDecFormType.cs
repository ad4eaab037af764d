/*
 * Single-column combo box listing the one-letter form codes C, E, F, A and B, where the text shown
 * is also the selected value. Both constructors run InitializeComponent and set the control name.
 * SetDropDown then fills the list through the private AddItem and binds column 0 as both display
 * and value.
 */
using C1.Win.C1List;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Summary description for cboDecFormType.
	/// </summary>
	public class cboDecFormType : BaseForms.BrironexComboBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		public cboDecFormType()
		{
			this.InitializeComponent();
			base.Name = "cboDecFormType";
		}
		public cboDecFormType(Int32 x, Int32 y, Int32 width, Int32 height, String Name, Int32 TabIndex, Boolean TabStop)
		{
			this.InitializeComponent();
			base.Name = "cboDecFormType";
			base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}
		public override void SetDropDown()
		{
			// This calls the private parameterless AddItem, not the base AddItem(string), which
			// adds a single row.
			this.AddItem();

			base.DisplayMember = base.Splits[0].DisplayColumns[0].Name;
			// Display and value share column 0, so picking E yields the string E.
			base.ValueMember = base.Splits[0].DisplayColumns[0].Name;
			base.Splits[0].DisplayColumns[0].Visible = true;
			base.ColumnHeaders = false;
		}
		private void AddItem()
		{
			base.DataMode = DataModeEnum.AddItem;
			// The list is cleared before the five codes are added, so calling SetDropDown again
			// does not duplicate them.
			base.ClearItems();
			base.AddItem("C");
			base.AddItem("E");
			base.AddItem("F");
			base.AddItem("A");
			base.AddItem("B");
			base.SelectedValueIsInt = false;
			this.AfterSetDropDown();
		}
		#region Component Designer generated code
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
