using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
using BaseForms;
namespace Trekker07.Custom_Controls
{
	public class cboFileType : BaseForms.BrironexComboBox
	{
		private void AddItems()
		{
			// In AddItem mode each string is split at ';' into a display column and a value
			// column. For example, "XLS;X" shows XLS with the value X.
			DataMode = C1.Win.C1List.DataModeEnum.AddItem;
			// Clearing first stops repeated SetDropDown calls from adding duplicate entries.
			ClearItems();
			AddItem("XLS;X");
			AddItem("CSV;C");
			// The values are the letters X and C, not integers.
			SelectedValueIsInt=false;
			base.AfterSetDropDown();
		}
		public override void SetDropDown()
		{
			AddItems();
			// Column 0 holds the shown text and column 1 the hidden value. AfterSetDropDown has
			// already run by this point.
			DisplayMember=Splits[0].DisplayColumns[0].Name;
			ValueMember=Splits[0].DisplayColumns[1].Name;
			Splits[0].DisplayColumns[1].Visible=false;
			ColumnHeaders = false;
		}
		#region Component Designer generated code
		
		private System.ComponentModel.IContainer components;
		public cboFileType(int x,int y,int width,int height,string Name,int TabIndex,bool TabStop)
		{
			//This call is required by the Component Designer.
			InitializeComponent();
			base.SetProperties(x,y,width,height,Name,TabIndex,TabStop);
		}
		public cboFileType()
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
			Name="cboFileType";
		}
		#endregion
		#endregion
	}
}
