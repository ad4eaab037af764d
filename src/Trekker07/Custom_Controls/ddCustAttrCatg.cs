/*
 * Drop-down that lists attribute categories fetched from the customer-attribute web service.
 * SetddProperties creates the service proxy that SetData later uses, so it has to run before
 * SetData. It also names one column for uniqueness, display and value, and turns off the add-new
 * option and fill-on-key-press.
 */
using System.Windows.Forms;
using System.Drawing;
using Trekker07.Sale;

namespace Trekker07.Custom_Controls
{
	public class ddCustAttrCatg : BaseForms.BrironexDropDown
	{

		wsTrekkerWinServices.wsCustAttributeServices objwsCustAttributeServices;
		#region OnLoad Code
		public override void SetddProperties()
		{
			objwsCustAttributeServices = new wsTrekkerWinServices.wsCustAttributeServices();
			// The same column is used for all three settings, so the text shown for a category is
			// also the value the control returns.
			UniqueColumn = "AttrCategory";
			DisplayMem = "AttrCategory";
			ValueMem = "AttrCategory";
			IsNewRequired = false;
			FillOnKeyPress = false;
		}
		#endregion

		#region Designer Generated Code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ddCustAttrCatg()
		{
			InitializeComponent();
			this.Name = "ddCustAttrCatg";
			this.Size = new System.Drawing.Size(124, 118);

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion
		#region Setting Data From web Service

		public override void SetData()
		{
			// Only the first table of the returned set is kept as the list source.
			System.Data.DataSet ds = objwsCustAttributeServices.wsAttrCategoryGetAll();
			dtList = ds.Tables[0];
		}
		#endregion
	}
}
