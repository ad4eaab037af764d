/*
 * A product-attribute drop-down built on BrironexDropDown. SetddProperties creates the attribute
 * web service, binds its ProdAttribute_Mas table as dtList, and uses the service's UniqueColumn as
 * both display and value member. SetData then asks that service for the attributes of the category
 * held in AttrCatg.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using BaseForms;
using BrironexControls;
using GeneralClass;

namespace Trekker07.Custom_Controls
{	
	public class ddProdAttribute : BaseForms.BrironexDropDown
	{
		wsTrekkerWinServices.wsProdAttributeServices objwsProdAttributeServices;
		public string AttrCatg = "";
		private System.ComponentModel.IContainer components;

		public ddProdAttribute()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.Name = "ddProdAttribute";
			this.Size = new System.Drawing.Size(124, 118);
		}

		public override void SetddProperties()
		{
			this.Tag = 124;
			this.FormInfo = "Trekker07.Inventory.ProdAttributeMaster";

			objwsProdAttributeServices = new wsTrekkerWinServices.wsProdAttributeServices();
			objwsBase = objwsProdAttributeServices;
			dtList = objwsProdAttributeServices.dsProdAttributeList.ProdAttribute_Mas;
			UniqueColumn = objwsProdAttributeServices.UniqueColumn;
			DisplayMem = UniqueColumn;
			ValueMem = UniqueColumn;

			this.FillOnKeyPress = false;
		}

		public override void SetData()
		{
			// SetddProperties must run first, since it creates objwsProdAttributeServices. dtList
			// is not reassigned here, so the rows shown come from the table bound there.
			objwsProdAttributeServices.wsProdAttrGetAll(AttrCatg);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Code generated for Control - Do not modify
		private void InitializeComponent()
		{
			C1.Win.C1TrueDBGrid.Style style1 = new C1.Win.C1TrueDBGrid.Style();
			C1.Win.C1TrueDBGrid.Style style2 = new C1.Win.C1TrueDBGrid.Style();
			C1.Win.C1TrueDBGrid.Style style3 = new C1.Win.C1TrueDBGrid.Style();
			C1.Win.C1TrueDBGrid.Style style4 = new C1.Win.C1TrueDBGrid.Style();
			C1.Win.C1TrueDBGrid.Style style5 = new C1.Win.C1TrueDBGrid.Style();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ddProdAttribute));
			C1.Win.C1TrueDBGrid.Style style6 = new C1.Win.C1TrueDBGrid.Style();
			C1.Win.C1TrueDBGrid.Style style7 = new C1.Win.C1TrueDBGrid.Style();
			C1.Win.C1TrueDBGrid.Style style8 = new C1.Win.C1TrueDBGrid.Style();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// this
			// 
			this.CaptionStyle = style1;
			this.EvenRowStyle = style2;
			this.FooterStyle = style3;
			this.HeadingStyle = style4;
			this.HighLightRowStyle = style5;
			this.Images.Add(((System.Drawing.Image)(resources.GetObject("$this.Images"))));
			this.OddRowStyle = style6;
			this.RecordSelectorStyle = style7;
			this.RowDivider.Color = System.Drawing.Color.DarkGray;
			this.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.Single;
			this.Style = style8;
			this.PropBag = resources.GetString("$this.PropBag");
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
