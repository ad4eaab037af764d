using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
using BaseForms;
using wsTrekkerWinServices;
namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Drop-down listing status records used as next steps.
	/// </summary>
	public class cboNextStep : BaseForms.BrironexComboBox
	{
		#region Component Designer generated code
		/// <summary>
		/// When true, SetData calls the status service directly with this flag and skips the base
		/// loader.
		/// </summary>
		public bool IsNotSelected=false;
		private System.ComponentModel.IContainer components;
		wsStatus objwsNextStep;
		public cboNextStep()
		{
			//This call is required by the Component Designer.
			InitializeComponent();
		}
		public cboNextStep(int x,int y,int width,int height,string Name,int TabIndex,bool TabStop)
		{
			//This call is required by the Component Designer.
			InitializeComponent();
			base.SetProperties(x,y,width,height,Name,TabIndex,TabStop);
		}
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
		}
		public override void SetWS()
		{
			this.FormTag=111;
			objwsNextStep= new wsStatus();
			// objwsBase and objwsNextStep point to the same service instance.
			objwsBase=objwsNextStep;
			dtList = objwsNextStep.dsStatusList.Status_Mas;
			UniqueColumn=objwsNextStep.UniqueColumn;
			// The text shown comes from the service's unique column, and PKID is the value.
			DisplayMem=UniqueColumn;
			ValueMem="PKID";
			FormInfo="Trekker07.CommonUI.StatusMaster";
		}
		/// <summary>
		/// SetWS must run first, because objwsNextStep is only assigned there. In the IsNotSelected
		/// branch base.SetData does not run at all.
		/// </summary>
		public override void SetData(string Prefix,int RecordCount)
		{
			if(IsNotSelected)
				objwsNextStep.wsGetStatusData(Prefix,RecordCount,IsNotSelected);
			else
				base.SetData(Prefix, RecordCount);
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
			this.Name = "cboNextStep";
		}
		#endregion
		#endregion
	}
}
