using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
using BaseForms;
using GeneralClass;
using wsTrekkerWinServices;
namespace Trekker07.Custom_Controls
{
	public class cboCriteria : BaseForms.BrironexComboBox
	{
		#region Component Designer generated code
		private void AddItems()
		{
			// Items are added only while the list is unbound. If a DataSource is already set, its
			// columns are kept, and SetDropDown still needs at least two of them.
			if(this.DataSource==null)
			{
				DataMode = C1.Win.C1List.DataModeEnum.AddItem;
				ClearItems();
				AddItem("CTC;0");
				// This entry's text is the home currency name as read at build time. A ';' in that
				// name would split the entry at the wrong place.
				AddItem(SystemClass.General.objSystemDef.HomeCurrencyName+";1");
				AddItem("Gross;2");
				SelectedValueIsInt=false;
				// AfterSetDropDown runs only on the unbound path.
				base.AfterSetDropDown();
			}
		}
		public override void SetDropDown()
		{
			AddItems();
			// Column 0 is shown, and column 1 holds the value 0, 1 or 2.
			DisplayMember=Splits[0].DisplayColumns[0].Name;
			ValueMember=Splits[0].DisplayColumns[1].Name;
			Splits[0].DisplayColumns[1].Visible=false;
			ColumnHeaders = false;
		}
		
		private System.ComponentModel.IContainer components;
		public cboCriteria(int x,int y,int width,int height,string Name,int TabIndex,bool TabStop)
		{
			//This call is required by the Component Designer.
			InitializeComponent();
			base.SetProperties(x,y,width,height,Name,TabIndex,TabStop);
		}
		public cboCriteria()
		{
			//This call is required by the Component Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Name = "cboCriteria";
		}
		#endregion
		#endregion
	}
}
