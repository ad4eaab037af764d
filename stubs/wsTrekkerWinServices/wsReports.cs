// Stands in for the application server's report-filter services (wsTrekkerWinServices.wsReports,
// wsSalaryReg): the lists behind the filter dialogs and the series filters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace wsTrekkerWinServices
{
    /// <summary>
    /// Lists for the filter dialogs. ID lists come comma-separated (items may be quoted or
    /// padded), "" meaning no filter; each result has the key first, a Selected column (true)
    /// and the name.
    /// </summary>
    public class wsReports : wsBase
    {
        private static string InIDs(string Column, string IDList)
        {
            return Store.In(Column, Store.IDs(IDList).Cast<object>());
        }

        private static string InNames(string Column, string NameList)
        {
            return Store.In(Column, Store.Names(NameList).Select(n => (object)n.Replace("''", "'")));
        }

        /// <summary>
        /// The key, Selected and name columns of the matching rows, in name order.
        /// </summary>
        internal static DataSet FilterList(string TableName, string KeyColumn, string NameColumn, string Filter, string KeyAs = null, string NameAs = null, bool SelectedLast = false)
        {
            DataTable list = Store.Select(TableName, new[] { KeyColumn + " AS " + (KeyAs ?? KeyColumn), NameColumn + " AS " + (NameAs ?? NameColumn) }, Filter, NameColumn);
            DataColumn selected = list.Columns.Add("Selected", typeof(bool));
            if (!SelectedLast)
                selected.SetOrdinal(1);
            foreach (DataRow row in list.Rows)
                row["Selected"] = true;
            list.AcceptChanges();
            return Store.Wrap(list);
        }

        /// <summary>
        /// The filter on parties (tblParty_Mas) for the customer and vendor dialogs.
        /// </summary>
        private static string PartyFilter(char PartyType, string Regions, string Areas, string Stations, string Accounts, string Localities, string ReferBys,
            string ReferBysRegion, string ReferBysArea, string ReferBysLocality, bool AllowDiscontinued, string AccGroups)
        {
            return Store.And("PartyType = '" + PartyType + "'", InIDs("FKRegionID", Regions), InIDs("FKAreaID", Areas), InIDs("FKStationID", Stations),
                InIDs("FKPostAccID", Accounts), InIDs("FKLocalityID", Localities), InIDs("FKReferId", ReferBys),
                ReferBysOf("FKRegionID", ReferBysRegion), ReferBysOf("FKAreaID", ReferBysArea), ReferBysOf("FKLocalityID", ReferBysLocality),
                AllowDiscontinued ? "" : "Discontinued = false", InIDs("FKAccGrpID", AccGroups));
        }

        /// <summary>
        /// Parties referred by someone of the given regions, areas or localities.
        /// </summary>
        private static string ReferBysOf(string Column, string IDList)
        {
            string filter = InIDs(Column, IDList);
            if (filter == "")
                return "";
            return Store.In("FKReferId", Store.Rows("tblReferBy_Mas", filter).Select(r => r["PKReferId"]), true);
        }

        public DataSet wsGetFilterCustomer(string Regions, string Areas, string Stations, string Accounts, string Localities, string ReferBys,
            string ReferBysRegion, string ReferBysArea, string ReferBysLocality, bool AllowDiscCust, string AccGroups)
        {
            return FilterList("tblParty_Mas", "PKPartyID", "Party", PartyFilter('C', Regions, Areas, Stations, Accounts, Localities, ReferBys,
                ReferBysRegion, ReferBysArea, ReferBysLocality, AllowDiscCust, AccGroups), "PKCustomerID", "Customer");
        }

        /// <summary>
        /// Vendors: PkVendorID, Vendor, Selected.
        /// </summary>
        public DataSet wsGetFilterVendor(string Regions, string Areas, string Stations, string Accounts, string Localities, string ReferBys,
            string ReferBysRegion, string ReferBysArea, string ReferBysLocality, bool AllowDiscVendor, string AccGroups)
        {
            return FilterList("tblParty_Mas", "PKPartyID", "Party", PartyFilter('V', Regions, Areas, Stations, Accounts, Localities, ReferBys,
                ReferBysRegion, ReferBysArea, ReferBysLocality, AllowDiscVendor, AccGroups), "PkVendorID", "Vendor", true);
        }

        public DataSet wsGetFilterAccount(string Regions, string Areas, string Stations, string AccGroups, string Localities)
        {
            return FilterList("tblAccount_Mas", "PKAccountID", "Account", Store.And(InIDs("FKRegionID", Regions), InIDs("FKAreaID", Areas),
                InIDs("FKStationID", Stations), InIDs("FKAccGrpID", AccGroups), InIDs("FKLocalityID", Localities)));
        }

        /// <summary>
        /// Referrers of the given places and categories (quoted names); ReferByFor (C or V, "" for
        /// all) keeps those who refer customers or vendors.
        /// </summary>
        public DataSet wsGetFilterReferby(string Regions, string Areas, string Stations, string Categories, string Localities, string ReferByFor)
        {
            return FilterList("tblReferBy_Mas", "PKReferId", "ReferBy", Store.And(InIDs("FKRegionID", Regions), InIDs("FKAreaID", Areas),
                InIDs("FKStationID", Stations), InNames("Category", Categories), InIDs("FKLocalityID", Localities),
                string.IsNullOrEmpty(ReferByFor) ? "" : "ReferByFor = " + Store.Literal(ReferByFor)), null, "Referby");
        }

        /// <summary>
        /// Products (tblProd_Mas) by product names, attributes, brands, categories, stock
        /// locations (products with lots there), marketing groups, sizes, words of the
        /// description, category groups, marketing companies, generics and schedules; names come
        /// quoted, the rest as IDs. Discontinued products (Status D) only with ShowDiscontinued.
        /// </summary>
        public DataSet wsGetFilterProduct(string ProdNames, string AttribIDs, string BrandNames, string CategoryIDs, string LocationIDs, string LocationNames,
            string MarketingIDs, string SizeNames, string DescWords, string CategGroupIDs, string MktCompanyIDs, string GenericIDs, string ScheduleIDs, bool ShowDiscontinued)
        {
            string locations = InIDs("FKLocationID", LocationIDs);
            string withStock = locations == "" ? "" : Store.In("PKProdID", Store.Rows("tblProdLot_Dtl", locations).Select(r => r["FKProdID"]), true);
            string groups = InIDs("FKCatgGroupID", CategGroupIDs);
            string inGroups = groups == "" ? "" : Store.In("FKProdCatgID", Store.Rows("tblProdCatg_Mas", groups).Select(r => r["PKProdCatgID"]), true);
            string words = string.Join(" OR ", Store.Names(DescWords).Select(w => "Description LIKE '*" + w.Replace("'", "''").Replace("*", "[*]").Replace("%", "[%]") + "*'"));
            return FilterList("tblProd_Mas", "PKProdID", "NameToDisplay", Store.And(InNames("Product", ProdNames), InIDs("FKProdAttrId", AttribIDs),
                InNames("Brand", BrandNames), InIDs("FKProdCatgID", CategoryIDs), withStock,
                InIDs("FKMktGroupID", MarketingIDs), InNames("Strength", SizeNames), words, inGroups,
                InIDs("FKMktCompanyID", MktCompanyIDs), InIDs("FKGenericID", GenericIDs), InIDs("FKScheduleID", ScheduleIDs),
                ShowDiscontinued ? "" : "Status = 'C'"));
        }

        /// <summary>
        /// Where the referrers of customers ('C') or vendors ('V') are: Tables[0] their regions,
        /// [1] areas, [2] localities (key and name).
        /// </summary>
        public DataSet wsGetAllreferByManager(char ReferByFor)
        {
            DataRow[] referBys = Store.Rows("tblReferBy_Mas", "ReferByFor = '" + ReferByFor + "'");
            Func<string, string, string, string, DataTable> used = (fk, table, key, name) =>
                Store.Select(table, new[] { key, name }, Store.In(key, referBys.Select(r => r[fk]), true), name);
            return Store.Wrap(used("FKRegionID", "tblRegion_Mas", "PKRegionID", "Region"), used("FKAreaID", "tblArea_Mas", "PKAreaID", "Area"),
                used("FKLocalityID", "tblLocality_Mas", "PKLocalityID", "Locality"));
        }

        /// <summary>
        /// Accounts or account groups that parties of a type are posted to: key first, then name.
        /// </summary>
        private static DataSet UsedByParties(char PartyType, string ForeignColumn, string TableName, string KeyColumn, string NameColumn)
        {
            IEnumerable<object> ids = Store.Rows("tblParty_Mas", "PartyType = '" + PartyType + "'").Select(r => r[ForeignColumn]);
            return Store.Wrap(Store.Select(TableName, new[] { KeyColumn, NameColumn }, Store.In(KeyColumn, ids, true), NameColumn));
        }

        public DataSet wsGetCustPostAccList()
        {
            return UsedByParties('C', "FKPostAccID", "tblAccount_Mas", "PKAccountID", "Account");
        }

        public DataSet wsGetVendorPostAccList()
        {
            return UsedByParties('V', "FKPostAccID", "tblAccount_Mas", "PKAccountID", "Account");
        }

        public DataSet wsGetCustAccGrpList()
        {
            return UsedByParties('C', "FKAccGrpID", "tblAccGrp_Mas", "PKAccGrpID", "AccountGroup");
        }

        public DataSet wsGetVendorAccGrpList()
        {
            return UsedByParties('V', "FKAccGrpID", "tblAccGrp_Mas", "PKAccGrpID", "AccountGroup");
        }

        /// <summary>
        /// Series (tblSeries_Mas) matching a filter, with TranName and StockLocation: PKSeriesID,
        /// IsVisible, PostInAc, TranAlias, DocumentType, Series, TranName, Description, StockLocation.
        /// </summary>
        internal static DataTable SeriesList(string Filter)
        {
            DataTable list = Store.Select("tblSeries_Mas", new[] { "PKSeriesID", "IsVisible", "PostInAc", "TranAlias", "DocumentType", "Series", "Description", "FKLocationID" },
                Filter, "Series");
            Store.Join(list, "TranAlias", "tblTran_Mas", "TranAlias", "TranName");
            list.Columns["TranName"].SetOrdinal(6);
            Store.Join(list, "FKLocationID", "tblLoc_Mas", "PKLocationID", "StockLocation");
            list.Columns.Remove("FKLocationID");
            return list;
        }

        /// <summary>
        /// Series of the locations of LocationIDs ("" for all) for a transaction alias ("" for
        /// all), posting to accounts with IsPostInAcc, of a document type ("B" or "" for all),
        /// leaving out RestrictedSeries (IDs); hidden series only with IncludeInvisible, only the
        /// aliases having a print format with OnlyWithFormat, opening series only with InclOpSeries.
        /// </summary>
        public DataSet wsGetAllSeries(string LocationIDs, string TranAlias, bool IsPostInAcc, string RestrictedSeries, string DocType,
            bool IncludeInvisible, bool OnlyWithFormat, bool InclOpSeries)
        {
            string restricted = InIDs("PKSeriesID", RestrictedSeries);
            string formats = OnlyWithFormat ? Store.In("TranAlias", Store.Rows("tblFormat_Mas").Select(r => r["Alias"]), true) : "";
            return Store.Wrap(SeriesList(Store.And(InIDs("FKLocationID", LocationIDs), string.IsNullOrEmpty(TranAlias) ? "" : "TranAlias = " + Store.Literal(TranAlias),
                IsPostInAcc ? "PostInAc = true" : "", restricted == "" ? "" : "NOT " + restricted,
                string.IsNullOrEmpty(DocType) || DocType == "B" ? "" : "DocumentType = " + Store.Literal(DocType),
                IncludeInvisible ? "" : "IsVisible = true", formats, InclOpSeries ? "" : "IsOpening = false")));
        }

        public DataSet wsGetAllSeries(string LocationIDs, string TranAlias, char DocType, string RestrictedSeries)
        {
            return wsGetAllSeries(LocationIDs, TranAlias, false, RestrictedSeries, DocType.ToString(), true, false, false);
        }

        public DataSet wsGetAllSeries(string LocationIDs, string TranAlias, string RestrictedSeries)
        {
            return wsGetAllSeries(LocationIDs, TranAlias, false, RestrictedSeries, "B", true, false, false);
        }
    }

    /// <summary>
    /// Payroll lists.
    /// </summary>
    public class wsSalaryReg : wsBase
    {
        /// <summary>
        /// Employees of the given regions, areas, stations, localities and departments (IDs, the
        /// station and department ones quoted): PKEmpID, Selected, Employee.
        /// </summary>
        public DataSet wsGetFilterEmployee(string Regions, string Areas, string Stations, string Localities, string Departments)
        {
            Func<string, string, string> inIDs = (column, list) => Store.In(column, Store.IDs(list).Cast<object>());
            return wsReports.FilterList("tblEmp_Mas", "PKEmpID", "Employee", Store.And(inIDs("FKRegionID", Regions), inIDs("FKAreaID", Areas),
                inIDs("FKStationID", Stations), inIDs("FKLocalityID", Localities), inIDs("FKDeptID", Departments)));
        }
    }
}
