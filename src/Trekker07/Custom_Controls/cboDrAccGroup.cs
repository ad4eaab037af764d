using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
using BaseForms;
using wsTrekkerWinServices;
namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Lists customer account groups from wsReports, showing AccountGroup and using PKAccGrpID as
	/// the selected value.
	/// </summary>
	public class cboDrAccGroup : BaseForms.BrironexComboBox
	{
		#region Component Designer generated code
		wsReports objwsAccGroup;
		private System.ComponentModel.IContainer components;
		public cboDrAccGroup()
		{
			//This call is required by the Component Designer.
			InitializeComponent();
		}
		public cboDrAccGroup(int x,int y,int width,int height,string Name,int TabIndex,bool TabStop)
		{
			//This call is required by the Component Designer.
			InitializeComponent();
			base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
		}
		public override void SetDropDown()
		{
			objwsAccGroup = new wsReports();
			// Only the first table of the returned DataSet is used. It must have AccountGroup and
			// PKAccGrpID columns, because the lines below look them up by name.
			dtList = objwsAccGroup.wsGetCustAccGrpList().Tables[0];
			// Bind before the Splits lookups, since the display columns are built from the bound
			// table.
			DataSource = dtList;
			DisplayMember = "AccountGroup";
			ValueMember = "PKAccGrpID";
			ColumnHeaders = false;
			Splits[0].DisplayColumns["AccountGroup"].AllowSizing = true;
			Splits[0].DisplayColumns["AccountGroup"].AutoSize();
			Splits[0].DisplayColumns["PKAccGrpID"].Visible = false;
			Splits[0].DisplayColumns["PKAccGrpID"].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
			Splits[0].DisplayColumns["AccountGroup"].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
			// Runs last, after binding and column layout are done.
			base.AfterSetDropDown();
		}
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
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Name="cboDrAccGroup";
		}
		#endregion
		#endregion
	}
}
