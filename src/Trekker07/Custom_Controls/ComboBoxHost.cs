/*
 * Host control that passes its name, label, label width and control width to the base
 * SetProperties in one call, with true and 0 as the final arguments.
 */
using System.Windows.Forms;
using BrironexControls;
namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Summary description for ComboBoxHost.
	/// </summary>
	public class ComboBoxHost : BrironexComboBoxHost
	{                
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
		}

		#region Constructors
		public ComboBoxHost(string Name, string Label, int LabelWidth, int ControlWidth)
        {
			SetProperties(Name, Label, LabelWidth,  ControlWidth, true, 0);
		}

		#endregion

	}
}
