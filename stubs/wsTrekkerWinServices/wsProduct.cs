// Stands in for the application server's product services (wsTrekkerWinServices: wsProduct,
// wsProductMaster, wsUniqueIDQry, wsProductService): products, lots (batches) and unique IDs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace wsTrekkerWinServices
{
    /// <summary>
    /// Joins shared by the product and transaction services.
    /// </summary>
    internal static class ProductData
    {
        /// <summary>
        /// Adds the product and lot columns that lines and labels show: NameToDisplay,
        /// ProdProduct, ProdStrength, ProdAlias, MfgGroupName, HSNCode, SellLoose, ProdConv1,
        /// IsBarCodeApplied, IsUniqueIDApplied, MRPUnit, MRPUnitDesc (by FKProdID) and BatchNo,
        /// ExpiryDate, MRP (by FKLotID).
        /// </summary>
        internal static void JoinProduct(DataTable Lines)
        {
            Store.Join(Lines, "FKProdID", "tblProd_Mas", "PKProdID", "NameToDisplay", "Product AS ProdProduct", "Strength AS ProdStrength",
                "Alias AS ProdAlias", "SellLoose", "ProdConv1", "IsBarCodeApplied", "IsUniqueIDApplied", "MRPUnit", "MRPUnitDesc", "FKMktGroupID", "FKHSNID");
            Store.Join(Lines, "FKMktGroupID", "tblMktGroup_Mas", "PKMktGroupID", "GroupName AS MfgGroupName");
            Store.Join(Lines, "FKHSNID", "tblHSN_Mas", "PKHSNID", "HSNCode");
            Lines.Columns.Remove("FKMktGroupID");
            Lines.Columns.Remove("FKHSNID");
            Store.Join(Lines, "FKLotID", "tblProdLot_Dtl", "PKLotID", "BatchNo", "ExpiryDate", "MRP");
        }

        /// <summary>
        /// Unique IDs (tblProdUnique_Mas) matching a filter, with the product's NameToDisplay and
        /// its category's NoOfPrompt.
        /// </summary>
        internal static DataTable UniqueIDs(string Filter)
        {
            DataTable units = Store.Select("tblProdUnique_Mas", Filter, "FKProdID, UniqueID");
            Store.Join(units, "FKProdID", "tblProd_Mas", "PKProdID", "NameToDisplay", "FKProdCatgID");
            Store.Join(units, "FKProdCatgID", "tblProdCatg_Mas", "PKProdCatgID", "NoOfPrompt");
            units.Columns.Remove("FKProdCatgID");
            units.AcceptChanges();
            return units;
        }
    }

    /// <summary>
    /// Products (tblProd_Mas: Status C current, D discontinued) and their lots (tblProdLot_Dtl).
    /// </summary>
    public class wsProduct : wsBase
    {
        /// <summary>
        /// The unique-ID prompts of a product's category: NoOfPrompt, Prompt1-3, WidthPrompt1-3
        /// (no row for an unknown product).
        /// </summary>
        public DataSet wsGetProdCatgDtl(long ProdID)
        {
            DataTable product = Store.Select("tblProd_Mas", new[] { "PKProdID", "FKProdCatgID" }, "PKProdID = " + ProdID);
            Store.Join(product, "FKProdCatgID", "tblProdCatg_Mas", "PKProdCatgID", "Category", "NoOfPrompt", "Prompt1", "Prompt2", "Prompt3",
                "WidthPrompt1", "WidthPrompt2", "WidthPrompt3");
            return Store.Wrap(product);
        }

        /// <summary>
        /// The lots of a product: PKBatchID, Batch, ExpiryDate, MRP.
        /// </summary>
        public DataSet wsProdBatchNo(long ProdID)
        {
            return Store.Wrap(Store.Select("tblProdLot_Dtl", new[] { "PKLotID AS PKBatchID", "BatchNo AS Batch", "ExpiryDate", "MRP" }, "FKProdID = " + ProdID, "BatchNo"));
        }

        /// <summary>
        /// The product's row (units Unit1, Unit2, CaseLot and the rest).
        /// </summary>
        public DataSet wsGetProductMain(long ProdID)
        {
            return Store.Wrap(Store.Select("tblProd_Mas", "PKProdID = " + ProdID));
        }

        /// <summary>
        /// The distinct values of one product column (Brand, Product or Strength), in a column of that name.
        /// </summary>
        public DataSet wsGetAllBrand(string Kind)
        {
            return wsGetAllBrand(Kind, "", 0, 0);
        }

        /// <summary>
        /// As wsGetAllBrand(Kind), for values starting with Prefix, at most RecordCount (0: all),
        /// of one category when FKProdCatgID is above 0.
        /// </summary>
        public DataSet wsGetAllBrand(string Kind, string Prefix, int RecordCount, long FKProdCatgID)
        {
            DataTable values = Store.Select("tblProd_Mas", new[] { Kind }, Store.And(Kind + " IS NOT NULL AND " + Kind + " <> ''",
                Store.StartsWith(Kind, Prefix), FKProdCatgID > 0 ? "FKProdCatgID = " + FKProdCatgID : ""), Kind).DefaultView.ToTable(true, Kind);
            while (RecordCount > 0 && values.Rows.Count > RecordCount)
                values.Rows.RemoveAt(values.Rows.Count - 1);
            return Store.Wrap(values);
        }

        /// <summary>
        /// The rows (key and text) of a master that products use through ProductColumn, e.g.
        /// ("tblProdCatg_Mas", "PKProdCatgID", "Category", "FKProdCatgID").
        /// </summary>
        public DataSet wsGetListByProd(string TableName, string KeyColumn, string TextColumn, string ProductColumn)
        {
            return Store.Wrap(Store.Select(TableName, new[] { KeyColumn, TextColumn },
                Store.In(KeyColumn, Store.Rows("tblProd_Mas").Select(r => r[ProductColumn]), true), TextColumn));
        }
    }

    /// <summary>
    /// Products for label printing and their unique IDs.
    /// </summary>
    public class wsProductMaster : wsBase
    {
        /// <summary>
        /// Tables[0]: the products of ProductFilter (a filter dialog's XML of PKIDs; null for all
        /// current products). Tables[1]: one label row per lot of those products (of the
        /// locations of LocationFilter, XML of PKIDs, when given) with the line columns:
        /// SrNo, FKProdID, FKLotID, FKLocationID, TotQty (the lot's stock), TotFreeQty and the
        /// product and lot columns.
        /// </summary>
        public DataSet wsGetProduct(string ProductFilter, string LocationFilter)
        {
            List<long> products = Store.IDs(ProductFilter);
            string productFilter = ProductFilter == null ? "Status = 'C'" : Store.In("PKProdID", products.Cast<object>(), true);
            DataTable product = Store.Select("tblProd_Mas", productFilter, "NameToDisplay");
            DataTable lots = Store.Select("tblProdLot_Dtl", new[] { "FKProdID", "PKLotID AS FKLotID", "FKLocationID", "Stock AS TotQty" },
                Store.And(Store.In("FKProdID", product.Rows.Cast<DataRow>().Select(r => r["PKProdID"]), true),
                    Store.In("FKLocationID", Store.IDs(LocationFilter).Cast<object>())), "FKProdID, PKLotID");
            lots.Columns.Add("TotFreeQty", typeof(decimal)).DefaultValue = 0m;
            lots.Columns.Add("SrNo", typeof(long)).SetOrdinal(0);
            for (int i = 0; i < lots.Rows.Count; i++)
            {
                lots.Rows[i]["SrNo"] = i + 1;
                lots.Rows[i]["TotFreeQty"] = 0m;
            }
            ProductData.JoinProduct(lots);
            lots.AcceptChanges();
            return Store.Wrap(product, lots);
        }

        /// <summary>
        /// The unsold unique IDs of a product in the given lots ("11,12"; "" for all lots).
        /// </summary>
        public DataSet wsGetAllUniqueID(long ProdID, string LotIDs)
        {
            return Store.Wrap(ProductData.UniqueIDs(Store.And("FKProdID = " + ProdID, "Sold = false",
                Store.In("FKLotID", Store.IDs(LotIDs).Cast<object>()))));
        }
    }

    /// <summary>
    /// Unique-ID queries.
    /// </summary>
    public class wsUniqueIDQry : wsBase
    {
        /// <summary>
        /// The unsold unique IDs of products (IDs, each padded, comma-separated).
        /// </summary>
        public DataSet wsGetUniqeIDList(string ProductIDs)
        {
            return Store.Wrap(ProductData.UniqueIDs(Store.And(Store.In("FKProdID", Store.IDs(ProductIDs).Cast<object>(), true), "Sold = false")));
        }
    }

    /// <summary>
    /// Product service of the transaction screens; the unique-ID panel creates it.
    /// </summary>
    public class wsProductService : wsBase
    {
    }
}
