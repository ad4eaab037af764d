/*
 * Host that places a new cboYear inside its ComboBoxRibbon control before calling SetProperties
 * with the name, label, label width and combo width.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Summary description for cboYearHost.
	/// </summary>
	public class cboYearHost : BrironexComboBoxHost
	{
		private System.ComponentModel.IContainer components = null;

		public cboYearHost(String  Name,String Label,int LabelWidth, int ComboBoxWidth)
		{
			((ComboBoxRibbon)Control).Controls.Add(new cboYear());
			
			// The year combo is added before SetProperties runs, so the properties are applied
			// with the combo already in place.
			SetProperties(Name,Label,LabelWidth, ComboBoxWidth,true,0);			
		}
		public cboYearHost(String  Name,String Label,int LabelWidth, int ComboBoxWidth,bool Visible)
		{
			((ComboBoxRibbon)Control).Controls.Add(new cboYear());
			
			// Same as the four-argument constructor, except the caller's Visible value is passed
			// in place of true.
			SetProperties(Name,Label,LabelWidth, ComboBoxWidth,Visible,0);			
		}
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
		}
		#endregion
	}
}
