/*
 * Combo box for choosing a dealer category by TIN status. Each of its three rows has a hidden
 * second column holding the code T, W or B. SetDropDown adds the rows, binds the columns and fixes
 * the list layout.
 */
using C1.Win.C1List;
using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Summary description for cboDealerType.
	/// </summary>
	public class cboDealerType : BrironexControls.BrironexComboBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public cboDealerType()
		{
			this.InitializeComponent();
		}
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		public override void SetDropDown()
		{
			// Choosing "Without TIN" shows that text and returns the string W, which is why
			// SelectedValueIsInt is set to false at the end.
			base.DataMode = DataModeEnum.AddItem;

			base.AddItem("With TIN;T");
			base.AddItem("Without TIN;W");
			base.AddItem("With TIN and Without TIN;B");

			base.ValueMember = base.Splits[0].DisplayColumns[1].Name;
			base.DisplayMember = base.Splits[0].DisplayColumns[0].Name;
			base.Splits[0].DisplayColumns[1].Visible = false;
			// The visible column is 147 pixels wide and the horizontal scroll bar is turned off.
			// ExtendRightColumn lets the last column fill any width that is left.
			base.Splits[0].DisplayColumns[0].Width = 147;
			base.ColumnHeaders = false;
			base.HScrollBar.Style = ScrollBarStyleEnum.None;
			base.ExtendRightColumn = true;
			base.SelectedValueIsInt = false;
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
			this.Name = "cboDealerType";
		}
		#endregion
	}
}
