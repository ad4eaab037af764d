using System.Windows.Forms;

namespace BaseForms
{
	partial class frmBaseC1Form
	{
		private System.ComponentModel.IContainer components;
	}
}
