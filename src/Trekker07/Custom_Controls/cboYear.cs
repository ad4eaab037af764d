/*
 * Year combo box whose list is filled in code, not from a data source: SetDropDown lists every
 * year from 2000 up to the year after the current one, oldest first.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BaseForms;
using GeneralClass;
using BrironexDataControls.DataSets;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Summary description for cboYear.
	/// </summary>
	public class cboYear :  BrironexComboBox
	{
		private System.ComponentModel.IContainer components = null;

		public cboYear()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#region SetDrop Down
		public override void SetDropDown()
		{
			int year = BrironexConvert.ToInt16(System.DateTime.Today.Year);
			string strItem = "";

			ClearItems();
			this.DataMode =C1.Win.C1List.DataModeEnum.AddItem;
			// Adds 2000 through the year before the current one, oldest first; if the current year
			// is 2000 or earlier, the loop adds nothing.
			for (int i = year - 2000; i > 0; i--)
			{
				strItem = BrironexConvert.ToString(year - i);
				AddItem(strItem);
			}
			
			// Adds the current year and the next one, so the list always ends one year ahead.
			for ( int i = 0; i < 2; i++)
			{
				int nextYear = year + i;
				strItem = BrironexConvert.ToString(nextYear);
				AddItem(strItem);
			}

			// Value and display both use the single column that AddItem filled, and the values are
			// strings, so SelectedValueIsInt is false.
			ValueMember    =Splits[0].DisplayColumns[0].Name;
			DisplayMember  =Splits[0].DisplayColumns[0].Name;
			SelectedValueIsInt	  = false;
			this.ColumnHeaders	  = false;

			AfterSetDropDown();
		}
		#endregion		
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// cboYear
			// 
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
