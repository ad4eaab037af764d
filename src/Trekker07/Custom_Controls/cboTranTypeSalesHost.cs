/*
 * Wraps a cboTranTypeSales combo in a labelled host. Each constructor adds a new combo to the
 * inner control and hands the layout to the base SetProperties. GetSelectedValues reports column 0
 * of the chosen row.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;
namespace Trekker07.Custom_Controls
{
	public class cboTranTypeSalesHost : BrironexComboBoxHost
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Adds the combo first, then lays out the host with Visible fixed to true and a trailing
		/// 0.
		/// </summary>
		public cboTranTypeSalesHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
		{
			this.Control.Controls.Add(new Trekker07.Custom_Controls.cboTranTypeSales());
			base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
		}

		public cboTranTypeSalesHost(string Name, string Label, int LabelWidth, int ComboBoxWidth,bool Visible)
		{
			this.Control.Controls.Add(new Trekker07.Custom_Controls.cboTranTypeSales());
			base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
		}

		/// <summary>
		/// Runs the base method for its effects, ignores its array, and returns a one-element array
		/// with column 0 converted to a string.
		/// </summary>
		public override object[] GetSelectedValues()
		{
			base.GetSelectedValues();
			return new object[]
			{
				BrironexConvert.ToString(this.Columns[0].Value)
			}
			;
		}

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
	}
}
