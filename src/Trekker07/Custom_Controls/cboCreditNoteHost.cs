using System.Data.OleDb;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using BaseForms;
using BrironexControls;

namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Ribbon host for cboCreditNote.
	/// </summary>
	public class cboCreditNoteHost:BrironexControls.BrironexComboBoxHost
	{
		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// base.Control must be a ComboBoxRibbon or the cast throws. Each host creates its own
		/// cboCreditNote and adds it before SetProperties applies the name, label and widths, with
		/// Visible fixed to true.
		/// </summary>
		public cboCreditNoteHost(string Name, string Label, int LabelWidth, int ComboBoxWidth):base()
		{
			((ComboBoxRibbon)base.Control).Controls.Add(new cboCreditNote());
			base.SetProperties(Name,Label,LabelWidth,ComboBoxWidth,true,0);
		}

		/// <summary>
		/// Same as the constructor above, but the caller sets Visible.
		/// </summary>
		public cboCreditNoteHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible):base()
		{
			((ComboBoxRibbon)base.Control).Controls.Add(new cboCreditNote());
			base.SetProperties(Name,Label,LabelWidth,ComboBoxWidth,Visible,0);
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// This class never calls InitializeComponent, so components stays null and this
				// check keeps Dispose from throwing.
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
		}
		#endregion
		#endregion
	}
}
