/*
 * Drop-down of customer attributes whose source table and key column come from the
 * customer-attribute web service proxy. SetddProperties creates the proxy, hands it to the base as
 * objwsBase and binds dtList to the proxy's CustAttribute_Mas table. SetData later asks the same
 * proxy for the attributes of the category held in AttrCatg.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Trekker07.Sale;

namespace Trekker07.Custom_Controls
{
	public class ddCustAttribute : BaseForms.BrironexDropDown
	{
		/// <summary>
		/// Category sent with the fetch in SetData; callers set it before SetData runs.
		/// </summary>
		public string AttrCatg = "";
		wsTrekkerWinServices.wsCustAttributeServices objwsCustAttributeServices;
		#region OnLoad Code
		public override void SetddProperties()
		{
			this.Tag = 212;
			FormInfo = "Trekker07.Sale.CustAttributeMaster";
			objwsCustAttributeServices = new wsTrekkerWinServices.wsCustAttributeServices();
			this.objwsBase = objwsCustAttributeServices;
			dtList = objwsCustAttributeServices.dsCustAttributeList.CustAttribute_Mas;
			// The key column is read from the service rather than fixed here, and display and
			// value reuse it.
			UniqueColumn = objwsCustAttributeServices.UniqueColumn;
			DisplayMem = UniqueColumn;
			ValueMem = UniqueColumn;
			FillOnKeyPress = false;
		}
		#endregion

		#region Designer Generated Code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ddCustAttribute()
		{
			InitializeComponent();
			this.Name = "ddCustAttribute";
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
			C1.Win.C1TrueDBGrid.Style captionStyle = new C1.Win.C1TrueDBGrid.Style();
			C1.Win.C1TrueDBGrid.Style evenRowStyle = new C1.Win.C1TrueDBGrid.Style();
			C1.Win.C1TrueDBGrid.Style footerStyle = new C1.Win.C1TrueDBGrid.Style();
			C1.Win.C1TrueDBGrid.Style headingStyle = new C1.Win.C1TrueDBGrid.Style();
			C1.Win.C1TrueDBGrid.Style highLightRowStyle = new C1.Win.C1TrueDBGrid.Style();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ddCustAttribute));
			C1.Win.C1TrueDBGrid.Style oddRowStyle = new C1.Win.C1TrueDBGrid.Style();
			C1.Win.C1TrueDBGrid.Style recordSelectorStyle = new C1.Win.C1TrueDBGrid.Style();
			C1.Win.C1TrueDBGrid.Style style = new C1.Win.C1TrueDBGrid.Style();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			this.CaptionStyle = captionStyle;
			this.EvenRowStyle = evenRowStyle;
			this.FooterStyle = footerStyle;
			this.HeadingStyle = headingStyle;
			this.HighLightRowStyle = highLightRowStyle;
			this.Images.Add(((System.Drawing.Image)(resources.GetObject("$this.Images"))));
			this.OddRowStyle = oddRowStyle;
			this.RecordSelectorStyle = recordSelectorStyle;
			this.RowDivider.Color = System.Drawing.Color.DarkGray;
			this.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.Single;
			this.Style = style;
			this.PropBag = resources.GetString("$this.PropBag");
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
		#region Setting Data From web Service

		public override void SetData()
		{
			// The call's return value is not kept, and dtList is not reassigned, so the list stays
			// the table bound in SetddProperties.
			objwsCustAttributeServices.wsCustAttrGetAll(AttrCatg);
		}
		#endregion
	}
}
