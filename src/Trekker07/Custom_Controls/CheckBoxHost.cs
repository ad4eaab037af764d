using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Summary description for CheckBoxLayout.
	/// </summary>
	public class CheckBoxHost : BrironexCheckBoxHost
	{
		private System.ComponentModel.IContainer components =null;
        
		/// <summary>
		/// Parameterless constructor for the designer.
		/// </summary>
		public CheckBoxHost()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            
        }

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}
		#region Constructors
		/// <summary>
		/// Width is assigned LabelWidth after SetProperties, so LabelWidth is the host's final
		/// width.
		/// </summary>
		public CheckBoxHost(String Name,String Label,int LabelWidth, int ControlWidth)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			SetProperties(Name,Label,true,0);
			Width=LabelWidth;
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
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
