// Stands in for the application server's master-list services (wsTrekkerWinServices): HSN, GST,
// generics, localities, regions, areas, statuses, locations, taxes, parties, accounts and the like.
using System;
using System.Data;
using System.Linq;
using BrironexDataControls;
using BrironexDataControls.DataSets;

namespace wsTrekkerWinServices
{
    /// <summary>
    /// HSN codes (tblHSN_Mas).
    /// </summary>
    public class wsHsn : wsMaster
    {
        public dsHSN dsHSNList = new dsHSN();

        public wsHsn() : base("tblHSN_Mas", "PKHSNID", "HSNCode")
        {
        }

        protected override DataTable ListTable { get { return dsHSNList.HSN_Mas; } }

        /// <summary>
        /// The units of quantity of the HSN scheme: Unit (code) and UnitDesc.
        /// </summary>
        public DataSet wsHSNUnitGetAll()
        {
            return Store.Wrap(Store.Select("tblHSNUnit_Mas", "", "UnitDesc"));
        }
    }

    /// <summary>
    /// GST rates (tblGST_Mas).
    /// </summary>
    public class wsGST : wsMaster
    {
        public dsGST dsGSTList = new dsGST();

        public wsGST() : base("tblGST_Mas", "PKGSTID", "GSTName")
        {
        }

        protected override DataTable ListTable { get { return dsGSTList.GST_Mas; } }
    }

    /// <summary>
    /// Generic (salt) names of products (tblGeneric_Mas).
    /// </summary>
    public class wsGenericMaster : wsMaster
    {
        public dsGeneric dsGenericList = new dsGeneric();

        public wsGenericMaster() : base("tblGeneric_Mas", "PKGenericID", "GenericName")
        {
        }

        protected override DataTable ListTable { get { return dsGenericList.Generic_Mas; } }
    }

    /// <summary>
    /// Drug schedules of generics (tblGenericSchedule_Mas).
    /// </summary>
    public class wsGenericScheduleMaster : wsMaster
    {
        public dsGeneric dsGenericScheduleList = new dsGeneric();

        public wsGenericScheduleMaster() : base("tblGenericSchedule_Mas", "PKScheduleID", "Schedule")
        {
        }

        protected override DataTable ListTable { get { return dsGenericScheduleList.Generic_Mas; } }
    }

    /// <summary>
    /// Localities (tblLocality_Mas), each in an area.
    /// </summary>
    public class wsLocality : wsMaster
    {
        public dsLocality dsLocalityList = new dsLocality();

        public wsLocality() : base("tblLocality_Mas", "PKLocalityID", "Locality")
        {
        }

        protected override DataTable ListTable { get { return dsLocalityList.Locality_Mas; } }

        protected override void Complete(DataTable List)
        {
            Store.Join(List, "FKAreaID", "tblArea_Mas", "PKAreaID", "Area");
        }

        /// <summary>
        /// Like wsGetData(Prefix, RecordCount), limited to one area when FKAreaID is above 0.
        /// </summary>
        public void wsGetLocalityData(string Prefix, int RecordCount, long FKAreaID)
        {
            Refill(Store.And(Store.StartsWith(SearchColumn, Prefix), FKAreaID > 0 ? "FKAreaID = " + FKAreaID : ""), RecordCount);
        }
    }

    /// <summary>
    /// Regions (tblRegion_Mas), each in a zone.
    /// </summary>
    public class wsRegion : wsMaster
    {
        public dsRegion dsRegionList = new dsRegion();

        public wsRegion() : base("tblRegion_Mas", "PKRegionID", "Region")
        {
        }

        protected override DataTable ListTable { get { return dsRegionList.Region_Mas; } }

        /// <summary>
        /// Regions starting with Prefix, of one zone when FKZoneID is above 0, as a new DataSet.
        /// </summary>
        public DataSet wsGetDataForZone(string Prefix, long FKZoneID)
        {
            return Store.Wrap(List(Store.And(Store.StartsWith(SearchColumn, Prefix), FKZoneID > 0 ? "FKZoneID = " + FKZoneID : ""), 0));
        }
    }

    /// <summary>
    /// Areas (tblArea_Mas), each in a region.
    /// </summary>
    public class wsArea : wsMaster
    {
        public dsArea dsAreaList = new dsArea();

        public wsArea() : base("tblArea_Mas", "PKAreaID", "Area")
        {
        }

        protected override DataTable ListTable { get { return dsAreaList.Area_Mas; } }

        protected override void Complete(DataTable List)
        {
            Store.Join(List, "FKRegionID", "tblRegion_Mas", "PKRegionID", "Region");
        }

        /// <summary>
        /// Like wsGetData(Prefix, RecordCount), limited to one region when FKRegionID is above 0.
        /// </summary>
        public void wsGetAreaData(string Prefix, int RecordCount, long FKRegionID)
        {
            Refill(Store.And(Store.StartsWith(SearchColumn, Prefix), FKRegionID > 0 ? "FKRegionID = " + FKRegionID : ""), RecordCount);
        }
    }

    /// <summary>
    /// Work-flow statuses (tblStatus_Mas); Selected marks those already taken as a step.
    /// </summary>
    public class wsStatus : wsMaster
    {
        public dsStatus dsStatusList = new dsStatus();

        public wsStatus() : base("tblStatus_Mas", "PKStatusID", "Name")
        {
        }

        protected override DataTable ListTable { get { return dsStatusList.Status_Mas; } }

        /// <summary>
        /// Like wsGetData(Prefix, RecordCount); with IsNotSelected only the statuses not yet selected.
        /// </summary>
        public void wsGetStatusData(string Prefix, int RecordCount, bool IsNotSelected)
        {
            Refill(Store.And(Store.StartsWith(SearchColumn, Prefix), IsNotSelected ? "Selected = false" : ""), RecordCount);
        }
    }

    /// <summary>
    /// Stock locations (tblLoc_Mas); Saleable is false for damaged or expired stock.
    /// </summary>
    public class wsStockLocation : wsMaster
    {
        public dsStockLocation dsStockLocationList = new dsStockLocation();

        public wsStockLocation() : base("tblLoc_Mas", "PKLocationID", "StockLocation")
        {
        }

        protected override DataTable ListTable { get { return dsStockLocationList.StockLocation_Mas; } }

        /// <summary>
        /// Locations starting with Prefix; only FKLocationID when above 0; non-saleable ones only
        /// with IncNonSaleable.
        /// </summary>
        public void wsGetData(string Prefix, long FKLocationID, bool IncNonSaleable)
        {
            Refill(Store.And(Store.StartsWith(SearchColumn, Prefix), FKLocationID > 0 ? "PKLocationID = " + FKLocationID : "",
                IncNonSaleable ? "" : "Saleable = true"), 0);
        }

        /// <summary>
        /// The locations of a user: LocationIDs is their comma-separated list, "" for all.
        /// </summary>
        public void wsGetUserLocation(string LocationIDs)
        {
            Refill(Store.In("PKLocationID", Store.IDs(LocationIDs).Cast<object>()), 0);
        }
    }

    /// <summary>
    /// Product attributes of inventory (tblInvProdAttr_Mas).
    /// </summary>
    public class wsInvProdAttr : wsMaster
    {
        public dsInvProdAttr dsInvProdAttrList = new dsInvProdAttr();

        public wsInvProdAttr() : base("tblInvProdAttr_Mas", "PKInvProdAttrID", "Name")
        {
        }

        protected override DataTable ListTable { get { return dsInvProdAttrList.InvProdAttr_Mas; } }

        /// <summary>
        /// All attributes.
        /// </summary>
        public void wsGetData()
        {
            Refill("", 0);
        }
    }

    /// <summary>
    /// Tax rates (tblTax_Mas): TransactionType "S"/"P" or "" for both, FromDate the date they apply from.
    /// </summary>
    public class wsTaxMaster : wsMaster
    {
        public dsTax dsTaxList = new dsTax();

        public wsTaxMaster() : base("tblTax_Mas", "PKTaxID", "TaxName")
        {
        }

        protected override DataTable ListTable { get { return dsTaxList.Tax_Mas; } }

        /// <summary>
        /// Taxes for a transaction type in force on TrnDate (any date when null); only FKTaxID
        /// when above 0; only GST ones with OnlyGST.
        /// </summary>
        public DataSet wsGetTax(string TransactionType, object TrnDate, long FKTaxID, bool OnlyGST)
        {
            DateTime? date = Store.Date(TrnDate);
            return Store.Wrap(List(Store.And(
                string.IsNullOrEmpty(TransactionType) ? "" : "TransactionType = '' OR TransactionType = " + Store.Literal(TransactionType),
                date.HasValue ? "FromDate <= " + Store.Literal(date.Value) : "",
                FKTaxID > 0 ? "PKTaxID = " + FKTaxID : "",
                OnlyGST ? "IsGST = true" : ""), 0));
        }
    }

    /// <summary>
    /// Rooms and beds (tblAccommodation_Mas) of a type, vacant or not.
    /// </summary>
    public class wsAccommodation : wsMaster
    {
        public dsAccommodation dsAccommodationList = new dsAccommodation();

        public wsAccommodation() : base("tblAccommodation_Mas", "PKAccomID", "Accommodation")
        {
        }

        protected override DataTable ListTable { get { return dsAccommodationList.Accommodation_Mas; } }

        /// <summary>
        /// Accommodation starting with Prefix, of one type when FKAccomTypeID is above 0, only
        /// vacant ones with IsVacant.
        /// </summary>
        public DataSet wsGetDataForAdvBooking(string Prefix, long FKAccomTypeID, bool IsVacant)
        {
            return Store.Wrap(List(Store.And(Store.StartsWith(SearchColumn, Prefix), FKAccomTypeID > 0 ? "FKAccomTypeID = " + FKAccomTypeID : "",
                IsVacant ? "IsVacant = true" : ""), 0));
        }
    }

    /// <summary>
    /// Customer attributes (tblCustAttr_Mas), grouped by AttrCategory.
    /// </summary>
    public class wsCustAttributeServices : wsMaster
    {
        public dsCustAttribute dsCustAttributeList = new dsCustAttribute();

        public wsCustAttributeServices() : base("tblCustAttr_Mas", "PKCustAttrID", "Attribute")
        {
        }

        protected override DataTable ListTable { get { return dsCustAttributeList.CustAttribute_Mas; } }

        /// <summary>
        /// The attributes of one category ("" for all).
        /// </summary>
        public void wsCustAttrGetAll(string AttrCategory)
        {
            Refill(string.IsNullOrEmpty(AttrCategory) ? "" : "AttrCategory = " + Store.Literal(AttrCategory), 0);
        }

        /// <summary>
        /// The categories in use (column AttrCategory).
        /// </summary>
        public DataSet wsAttrCategoryGetAll()
        {
            return Store.Wrap(Store.Select("tblCustAttr_Mas", new[] { "AttrCategory" }, "", "AttrCategory").DefaultView.ToTable(true, "AttrCategory"));
        }
    }

    /// <summary>
    /// Product attributes (tblProdAttr_Mas), grouped by AttrCatg.
    /// </summary>
    public class wsProdAttributeServices : wsMaster
    {
        public dsProdAttribute dsProdAttributeList = new dsProdAttribute();

        public wsProdAttributeServices() : base("tblProdAttr_Mas", "PKProdAttrId", "Attribute")
        {
        }

        protected override DataTable ListTable { get { return dsProdAttributeList.ProdAttribute_Mas; } }

        /// <summary>
        /// The attributes of one category ("" for all).
        /// </summary>
        public void wsProdAttrGetAll(string AttrCatg)
        {
            Refill(string.IsNullOrEmpty(AttrCatg) ? "" : "AttrCatg = " + Store.Literal(AttrCatg), 0);
        }
    }

    /// <summary>
    /// Employees (tblEmp_Mas); the list adds EmpName and Department.
    /// </summary>
    public class wsEmployee : wsMaster
    {
        public dsEmployeeMas dsEmployeesList = new dsEmployeeMas();

        public wsEmployee() : base("tblEmp_Mas", "PKEmpID", "Employee")
        {
        }

        protected override DataTable ListTable { get { return dsEmployeesList.Employee_Mas; } }

        protected override void Complete(DataTable List)
        {
            Store.Join(List, "PKEmpID", "tblEmp_Mas", "PKEmpID", "Employee AS EmpName");
            Store.Join(List, "FKDeptID", "tblDept_Mas", "PKDeptID", "Department");
        }

        /// <summary>
        /// Employees starting with Prefix; with IsServiced only those who give service.
        /// </summary>
        public void wsEmployeeGetList(bool IsServiced, string Prefix, int RecordCount)
        {
            Refill(Store.And(Store.StartsWith(SearchColumn, Prefix), IsServiced ? "IsServiced = true" : ""), RecordCount);
        }
    }

    /// <summary>
    /// User roles (tblRole_Mas); dsRoleList.Tables[0] holds PKID and RoleName.
    /// </summary>
    public class wsRoleMaster : wsMaster
    {
        public BrironexDataSet dsRoleList = ListSet("Role_Mas");

        public wsRoleMaster() : base("tblRole_Mas", "PKRoleID", "RoleName")
        {
        }

        protected override DataTable ListTable { get { return dsRoleList.Tables[0]; } }

        internal static BrironexDataSet ListSet(string TableName)
        {
            BrironexDataSet ds = new BrironexDataSet();
            ds.Tables.Add(new BrironexDataTable(TableName));
            return ds;
        }
    }

    /// <summary>
    /// Address-book contacts (tblAddressBook_Mas).
    /// </summary>
    public class wsAddressBook : wsMaster
    {
        public dsAddressBook dsAddressBookList = new dsAddressBook();

        public wsAddressBook() : base("tblAddressBook_Mas", "PKAddressID", "Name")
        {
        }

        protected override DataTable ListTable { get { return dsAddressBookList.tblAddressBook_Mas; } }

        /// <summary>
        /// All contacts.
        /// </summary>
        public void wsGetData()
        {
            Refill("", 0);
        }
    }

    /// <summary>
    /// Ledger accounts (tblAccount_Mas); the list adds AccountGroup and AccountGroupMaster. The
    /// GroupNature of an account group is C cash, B bank, O bank overdraft, D debtors, R
    /// creditors, I income, E expense, L liability.
    /// </summary>
    public class wsLedgerAccount : wsMaster
    {
        public dsLedgerAccount dsLedgerAccountList = new dsLedgerAccount();

        public wsLedgerAccount() : base("tblAccount_Mas", "PKAccountID", "Account")
        {
        }

        protected override DataTable ListTable { get { return dsLedgerAccountList.AccountMas; } }

        protected override void Complete(DataTable List)
        {
            Store.Join(List, "FKAccGrpID", "tblAccGrp_Mas", "PKAccGrpID", "AccountGroup", "AccountGroupMaster", "GroupNature");
        }

        private string GroupsOfNature(params string[] Natures)
        {
            return Store.In("FKAccGrpID", Store.Rows("tblAccGrp_Mas", Store.In("GroupNature", Natures)).Select(r => r["PKAccGrpID"]), true);
        }

        private static string NotInGroups(string NAFKAccGrpID)
        {
            string filter = Store.In("FKAccGrpID", Store.IDs(NAFKAccGrpID).Cast<object>());
            return filter == "" ? "" : "NOT " + filter;
        }

        /// <summary>
        /// Bank accounts starting with Prefix; overdraft accounts too with IncludeBankOD. The
        /// accounts do not depend on the date.
        /// </summary>
        public void wsGetBankAccount(string Prefix, bool IncludeBankOD, object TranDate)
        {
            Refill(Store.And(Store.StartsWith(SearchColumn, Prefix), IncludeBankOD ? GroupsOfNature("B", "O") : GroupsOfNature("B")), 0);
        }

        /// <summary>
        /// Accounts starting with Prefix, outside the groups of NAFKAccGrpID (IDs, each padded,
        /// comma-separated), whose column AccountSelectionBy (e.g. FKAccGrpID) equals FKID.
        /// </summary>
        public void wsGetAccountList(string Prefix, int RecordCount, string NAFKAccGrpID, string AccountSelectionBy, long FKID)
        {
            Refill(Store.And(Store.StartsWith(SearchColumn, Prefix), NotInGroups(NAFKAccGrpID), AccountSelectionBy + " = " + FKID), RecordCount);
        }

        /// <summary>
        /// As above; with OnlyCashBank only cash and bank accounts.
        /// </summary>
        public void wsGetAccountList(string Prefix, int RecordCount, string NAFKAccGrpID, bool OnlyCashBank)
        {
            Refill(Store.And(Store.StartsWith(SearchColumn, Prefix), NotInGroups(NAFKAccGrpID), OnlyCashBank ? GroupsOfNature("C", "B", "O") : ""), RecordCount);
        }

        /// <summary>
        /// Accounts starting with Prefix, outside the groups of NAFKAccGrpID; not date dependent.
        /// </summary>
        public void wsGetAccountList(string Prefix, int RecordCount, string NAFKAccGrpID, object TranDate)
        {
            Refill(Store.And(Store.StartsWith(SearchColumn, Prefix), NotInGroups(NAFKAccGrpID)), RecordCount);
        }
    }

    /// <summary>
    /// Parties (tblParty_Mas, PartyType C customer or V vendor). The list (dsPartyList.Transaction)
    /// shows the name as Party, Customer and Vendor, with the Station name; a call for one party
    /// also fills its Balance and LicDtl.
    /// </summary>
    public abstract class wsPartyService : wsMaster
    {
        public dsParty dsPartyList = new dsParty();

        protected wsPartyService(string UniqueColumn, char PartyType)
            : base("tblParty_Mas", "PKPartyID", UniqueColumn, "Party", "PartyType = '" + PartyType + "'")
        {
        }

        protected override DataTable ListTable { get { return dsPartyList.Transaction; } }

        protected override void Complete(DataTable List)
        {
            Store.Join(List, "PKPartyID", "tblParty_Mas", "PKPartyID", "Party AS Customer", "Party AS Vendor");
            Store.Join(List, "FKStationID", "tblStation_Mas", "PKStationID", "Station");
        }

        public override void wsGetData(long PKID)
        {
            base.wsGetData(PKID);
            Store.Fill(dsPartyList.Balance, Store.Select("tblParty_Mas", new[] { "PKPartyID AS FKPartyID", "CurrentBal" }, "PKPartyID = " + PKID));
            Store.Fill(dsPartyList.LicDtl, Store.Select("tblPartyLic_Dtl", new[] { "FKPartyID", "LicNo" }, "FKPartyID = " + PKID));
        }

        /// <summary>
        /// Parties posted to an account (FKPostAccID), customers and vendors alike.
        /// </summary>
        protected void FillByPostingAccount(string Filter)
        {
            DataTable list = Store.WithPKID(Store.Select(MasterTable, Filter, SearchColumn), KeyColumn);
            Complete(list);
            Store.Fill(ListTable, list);
        }
    }

    /// <summary>
    /// Customers.
    /// </summary>
    public class wsCustomerService : wsPartyService
    {
        public wsCustomerService() : base("Customer", 'C')
        {
        }

        /// <summary>
        /// The parties posted to AccountID.
        /// </summary>
        public void wsGetAccountPartyList(long AccountID)
        {
            FillByPostingAccount("FKPostAccID = " + AccountID);
        }
    }

    /// <summary>
    /// Vendors. Lists leave discontinued vendors out unless asked for them; they do not depend on
    /// the transaction date or document type.
    /// </summary>
    public class wsVendorServices : wsPartyService
    {
        public wsVendorServices() : base("Vendor", 'V')
        {
        }

        /// <summary>
        /// Current balance: positive for credit, negative for debit.
        /// </summary>
        public decimal wsGetVendorCurrBal(long PKID)
        {
            DataRow row = Store.Row("tblParty_Mas", "PKPartyID = " + PKID);
            return row == null || row["CurrentBal"] == DBNull.Value ? 0 : Convert.ToDecimal(row["CurrentBal"]);
        }

        public void wsGetVendorListByPostingAc(string Prefix, object TrnDate, int RecordCount, long FKAccountID)
        {
            Refill(Store.And(Store.StartsWith(SearchColumn, Prefix), "Discontinued = false", "FKPostAccID = " + FKAccountID), RecordCount);
        }

        /// <summary>
        /// Discontinued vendors, of one posting account when FKAccountID is above 0.
        /// </summary>
        public void wsGetDiscPartyListByPostingAc(string Prefix, object TrnDate, int RecordCount, long FKAccountID)
        {
            Refill(Store.And(Store.StartsWith(SearchColumn, Prefix), "Discontinued = true", FKAccountID > 0 ? "FKPostAccID = " + FKAccountID : ""), RecordCount);
        }

        public void wsGetVendorList(string Prefix, object TrnDate, int RecordCount, string DocType)
        {
            Refill(Store.And(Store.StartsWith(SearchColumn, Prefix), "Discontinued = false"), RecordCount);
        }

        /// <summary>
        /// One vendor, with balance and licences.
        /// </summary>
        public void wsGetVendorList(long PKID)
        {
            wsGetData(PKID);
        }

        /// <summary>
        /// The marketing groups a vendor supplies (PKMktGroupID, GroupName).
        /// </summary>
        public DataSet wsGetVendorApprovedMktCo(long VendorID)
        {
            DataTable list = Store.Select("tblVendorMktCo", new[] { "FKMktGroupID AS PKMktGroupID" }, "FKVendorID = " + VendorID);
            Store.Join(list, "PKMktGroupID", "tblMktGroup_Mas", "PKMktGroupID", "GroupName");
            return Store.Wrap(list);
        }
    }

    /// <summary>
    /// Charges added to bills (tblBillingHead_Mas).
    /// </summary>
    public class wsBillingHeadMaster : wsBase
    {
        public dsBillingHead dsBillingHeadList = new dsBillingHead();

        /// <summary>
        /// All charges, ordered by name.
        /// </summary>
        public void wsGetData()
        {
            Store.Fill(dsBillingHeadList.BillingHead_Mas, Store.Select("tblBillingHead_Mas",
                new[] { "PKBillingHeadID AS PKID", "BillingHead", "AppliedOn", "PerRate", "RoundOff", "ValID" }, "", "BillingHead"));
        }
    }

    /// <summary>
    /// Stations (towns) for the station filter button: dsStationList.Tables[0] holds PKID and Station.
    /// </summary>
    public class wsStation : wsBase
    {
        public BrironexDataSet dsStationList = wsRoleMaster.ListSet("Station_Mas");

        public void wsGetData()
        {
            Store.Fill(dsStationList.Tables[0], Store.Select("tblStation_Mas", new[] { "PKStationID AS PKID", "Station" }, "", "Station"));
        }
    }

    /// <summary>
    /// Cheque books (tblCheque_Dtl): one row per cheque leaf of a bank account.
    /// </summary>
    public class wsChequeBook : wsBase
    {
        public BrironexDataSet dsChequeList = wsRoleMaster.ListSet("Cheque_Dtl");

        /// <summary>
        /// The unused cheques of a bank account whose number is like Prefix ("%" for all), plus
        /// those already issued to AccountID.
        /// </summary>
        public void wsGetChequeNoList(string Prefix, long FKBankAccountID, long AccountID)
        {
            string like = string.IsNullOrEmpty(Prefix) || Prefix == "%" ? "" : Store.StartsWith("ChequeNo", Prefix.TrimEnd('%'));
            Store.Fill(dsChequeList.Tables[0], Store.Select("tblCheque_Dtl", new[] { "PKChequeID AS PKID", "ChequeNo" },
                Store.And("FKBankAccountID = " + FKBankAccountID, like, "Used = false OR FKAccountID = " + AccountID), "ChequeNo"));
        }
    }
}
