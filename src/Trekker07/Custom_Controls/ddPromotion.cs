/*
 * Builds a fixed, in-memory list of promotion types for a drop-down instead of calling a service.
 * AddItems chooses rows from PromotionApplyOn, PromotionDuring and the system-wide TradeDisc,
 * SchemeDisc and LotDisc switches. SetDropDown binds the result, showing PromotionDef while
 * Promotion is the hidden value column. Set both char fields before SetDropDown runs, because the
 * list is rebuilt from them on each call.
 */
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using BaseForms;
using BrironexDataControls;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
	public class ddPromotion : BaseForms.BrironexDropDown
	{	
		/// <summary>
		/// 'P', 'M' and 'I' each select a branch in AddItems; any other value yields only Trade
		/// Discount (%) when enabled, plus Free Product.
		/// </summary>
		public char PromotionApplyOn = 'P';
		/// <summary>
		/// Only 'S' adds Free Points, and only when PromotionApplyOn is 'M' or 'I'.
		/// </summary>
		public char PromotionDuring = 'S';
		BrironexDataSet dsPromotion = new BrironexDataSet();

		private System.ComponentModel.IContainer components;

		public ddPromotion()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.Name = "ddPromoApplyOn";
			this.Size = new System.Drawing.Size(124, 118);
		}

		private void AddItems()
		{
			// A fresh data set on each call means the table added at the end is always Tables[0].
			dsPromotion = new BrironexDataSet();
			BrironexDataTable dt = new BrironexDataTable();
            dt.TableName = "Promotion";
            // Both columns receive the same text in every row, so an entry's displayed text and
            // its stored value are equal.
            dt.Columns.Add("PromotionDef");
            dt.Columns.Add("Promotion");
            DataRow dr = dt.NewRow();

            if (SystemClass.General.objSystemDef.TradeDisc)
            {
                dr = dt.NewRow();
                dr["PromotionDef"] = "Trade Discount (%)";
                dr["Promotion"] = "Trade Discount (%)";
                dt.Rows.Add(dr);
            }

            // Free Product is added on every path, so the list is never empty.
            dr = dt.NewRow();
            dr["PromotionDef"] = "Free Product";
            dr["Promotion"] = "Free Product";
            dt.Rows.Add(dr);
           
            // Example: 'M' with 'S', TradeDisc off and LotDisc on gives Free Product, Free Points,
            // Lot Discount (%), Lot Discount.
            if (PromotionApplyOn == 'P')
            {
                dr = dt.NewRow();
                dr["PromotionDef"] = "Free Qty.";
                dr["Promotion"] = "Free Qty.";
                dt.Rows.Add(dr);

                if (SystemClass.General.objSystemDef.SchemeDisc)
                {
                    dr = dt.NewRow();
                    dr["PromotionDef"] = "Scheme Discount (Rs./Unit)";
                    dr["Promotion"] = "Scheme Discount (Rs./Unit)";
                    dt.Rows.Add(dr);

                    dr = dt.NewRow();
                    dr["PromotionDef"] = "Scheme Discount (%)";
                    dr["Promotion"] = "Scheme Discount (%)";
                    dt.Rows.Add(dr);
                }                            
            }
            else if (PromotionApplyOn == 'M')
            {
                if (PromotionDuring == 'S')
                {
                    dr = dt.NewRow();
                    dr["PromotionDef"] = "Free Points";
                    dr["Promotion"] = "Free Points";
                    dt.Rows.Add(dr);
                }
                if (SystemClass.General.objSystemDef.LotDisc)
                {
                    dr = dt.NewRow();
                    dr["PromotionDef"] = "Lot Discount (%)";
                    dr["Promotion"] = "Lot Discount (%)";
                    dt.Rows.Add(dr);

                    dr = dt.NewRow();
                    dr["PromotionDef"] = "Lot Discount";
                    dr["Promotion"] = "Lot Discount";
                    dt.Rows.Add(dr);
                }
            }
            else if (PromotionApplyOn == 'I')
            {
                if (PromotionDuring == 'S')
                {
                    dr = dt.NewRow();
                    dr["PromotionDef"] = "Free Points";
                    dr["Promotion"] = "Free Points";
                    dt.Rows.Add(dr);
                }

                dr = dt.NewRow();
                dr["PromotionDef"] = "Billing Head";
                dr["Promotion"] = "Billing Head";
                dt.Rows.Add(dr); 
            }

            dsPromotion.Tables.Add(dt);
		}

		public override void SetDropDown()
		{ 
			AddItems();
			this.DataSource = dsPromotion.Tables[0];
			ColumnCaptionHeight =  -1;
			// Hiding Promotion leaves only PromotionDef visible in the list.
			this.DisplayColumns["Promotion"].Visible = false;
			DisplayMember = "PromotionDef";
			ValueMember = "Promotion";
			ValueTranslate  = true;
			FillOnKeyPress = false;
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
