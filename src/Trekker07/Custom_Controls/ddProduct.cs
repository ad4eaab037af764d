/*
 * A product drop-down that fetches rows through wsGetAllBrand, filtered by the typed Prefix and
 * FKProdCatgID, with a growing record count.
 */
using System.Windows.Forms;
using BaseForms;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
	public class ddProduct : BaseForms.BrironexDropDown
	{	
		wsTrekkerWinServices.wsProduct objwsProduct;
		public long FKProdCatgID;

		public ddProduct()
		{	
			this.Name = "ddProduct";
			this.Size = new System.Drawing.Size(124, 118);
		}

		public override void SetddProperties()
		{
			objwsProduct = new wsTrekkerWinServices.wsProduct();
			UniqueColumn = "Product";
			DisplayMem = UniqueColumn;
			ValueMem = UniqueColumn;

			IsNewRequired = false;
		}

		public override void SetData()
		{
            // On reset RecordCount starts at Count; otherwise each call adds Count, for example
            // 50, then 100, then 150.
            if (ResetRecordCount)
                RecordCount = Count;
            else
                RecordCount += Count;
			dtList = objwsProduct.wsGetAllBrand("Product", Prefix, RecordCount, FKProdCatgID).Tables[0];
		}
	}
}
