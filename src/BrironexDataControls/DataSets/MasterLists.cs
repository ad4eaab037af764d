/*
 * Declares the DataSets that carry the master lists and party data. Each list set derives from
 * BrironexListDataSet, whose constructor adds one untyped table named after the master. Each list
 * set exposes that table under its own name through List, which reads Tables[0]. Of the list sets,
 * only dsBillingHead and dsSysDefaults give their table columns up front; the others start with
 * none and take whatever columns the service fills in. dsParty stands apart: it holds three
 * tables, and two of them are typed so their rows come back as drBalance and drLicDtl.
 */
using System.Data;

namespace BrironexDataControls.DataSets
{
    /// <summary>
    /// A set holding one list table, as the pickers bind it. The service fills the table with
    /// the master's columns, PKID first.
    /// </summary>
    public class BrironexListDataSet : BrironexDataSet
    {
        /// <summary>
        /// Protected, so only a subclass naming its master can build one; the table added here
        /// becomes Tables[0].
        /// </summary>
        protected BrironexListDataSet(string TableName)
        {
            Tables.Add(new BrironexDataTable(TableName));
        }

        protected BrironexDataTable List
        {
            // Reads by position, not by name, so this stays right only while the constructor's
            // table remains the first; inserting a table before it changes what List returns.
            get { return (BrironexDataTable)Tables[0]; }
        }
    }

    public class dsHSN : BrironexListDataSet
    {
        public dsHSN() : base("HSN_Mas") { }
        public BrironexDataTable HSN_Mas { get { return List; } }
    }

    public class dsGST : BrironexListDataSet
    {
        public dsGST() : base("GST_Mas") { }
        public BrironexDataTable GST_Mas { get { return List; } }
    }

    /// <summary>
    /// Generic names, and generic schedules (both list as Generic_Mas).
    /// </summary>
    public class dsGeneric : BrironexListDataSet
    {
        public dsGeneric() : base("Generic_Mas") { }
        public BrironexDataTable Generic_Mas { get { return List; } }
    }

    public class dsLocality : BrironexListDataSet
    {
        public dsLocality() : base("Locality_Mas") { }
        public BrironexDataTable Locality_Mas { get { return List; } }
    }

    public class dsRegion : BrironexListDataSet
    {
        public dsRegion() : base("Region_Mas") { }
        public BrironexDataTable Region_Mas { get { return List; } }
    }

    public class dsArea : BrironexListDataSet
    {
        public dsArea() : base("Area_Mas") { }
        public BrironexDataTable Area_Mas { get { return List; } }
    }

    public class dsStatus : BrironexListDataSet
    {
        public dsStatus() : base("Status_Mas") { }
        public BrironexDataTable Status_Mas { get { return List; } }
    }

    public class dsStockLocation : BrironexListDataSet
    {
        public dsStockLocation() : base("StockLocation_Mas") { }
        public BrironexDataTable StockLocation_Mas { get { return List; } }
    }

    public class dsInvProdAttr : BrironexListDataSet
    {
        public dsInvProdAttr() : base("InvProdAttr_Mas") { }
        public BrironexDataTable InvProdAttr_Mas { get { return List; } }
    }

    public class dsTax : BrironexListDataSet
    {
        public dsTax() : base("Tax_Mas") { }
        public BrironexDataTable Tax_Mas { get { return List; } }
    }

    public class dsAccommodation : BrironexListDataSet
    {
        public dsAccommodation() : base("Accommodation_Mas") { }
        public BrironexDataTable Accommodation_Mas { get { return List; } }
    }

    public class dsLedgerAccount : BrironexListDataSet
    {
        /// <summary>
        /// Bindings and fills address this table as AccountMas, exactly as written.
        /// </summary>
        public dsLedgerAccount() : base("AccountMas") { }
        public BrironexDataTable AccountMas { get { return List; } }
    }

    public class dsAddressBook : BrironexListDataSet
    {
        public dsAddressBook() : base("tblAddressBook_Mas") { }
        public BrironexDataTable tblAddressBook_Mas { get { return List; } }
    }

    public class dsCustAttribute : BrironexListDataSet
    {
        public dsCustAttribute() : base("CustAttribute_Mas") { }
        public BrironexDataTable CustAttribute_Mas { get { return List; } }
    }

    public class dsProdAttribute : BrironexListDataSet
    {
        public dsProdAttribute() : base("ProdAttribute_Mas") { }
        public BrironexDataTable ProdAttribute_Mas { get { return List; } }
    }

    public class dsEmployeeMas : BrironexListDataSet
    {
        public dsEmployeeMas() : base("Employee_Mas") { }
        public BrironexDataTable Employee_Mas { get { return List; } }
    }

    /// <summary>
    /// Charges (freight, packing…) added to a bill; AppliedOn is the transaction type they apply to ("" for all).
    /// </summary>
    public class dsBillingHead : BrironexListDataSet
    {
        public dsBillingHead() : base("BillingHead_Mas")
        {
            // Typed columns are created before the fill, so a filled PKID is long, PerRate decimal
            // and RoundOff bool, while BillingHead and AppliedOn, written without a type, become
            // strings. AddColumns skips names already present.
            List.AddColumns("PKID:long, BillingHead, AppliedOn, PerRate:decimal, RoundOff:bool, ValID:long");
        }

        public BrironexDataTable BillingHead_Mas { get { return List; } }
    }

    /// <summary>
    /// System settings rows (key, value, user; user 0 for all users).
    /// </summary>
    public class dsSysDefaults : BrironexListDataSet
    {
        public dsSysDefaults() : base("SysDefaults")
        {
            List.AddColumns("PKSysDefID:long, SysDefKey, SysDefValue, FKUserID:long");
        }
    }

    /// <summary>
    /// Parties (customers, vendors): the list (Transaction), the balance and the licences of one party.
    /// </summary>
    public class dsParty : BrironexDataSet
    {
        /// <summary>
        /// Transaction starts with no columns, while Balance and LicDtl are typed tables whose
        /// NewRow gives drBalance and drLicDtl rows.
        /// </summary>
        public dsParty() : base("dsParty")
        {
            Tables.Add(new BrironexDataTable("Transaction"));
            Tables.Add(new BrironexDataTable<drBalance>("Balance", "FKPartyID:long, CurrentBal:decimal"));
            Tables.Add(new BrironexDataTable<drLicDtl>("LicDtl", "FKPartyID:long, LicNo"));
        }

        /// <summary>
        /// Each accessor looks its table up by name and casts it, so a table of that name with
        /// another type makes the cast throw.
        /// </summary>
        public BrironexDataTable Transaction { get { return (BrironexDataTable)Tables["Transaction"]; } }
        public BrironexDataTable<drBalance> Balance { get { return (BrironexDataTable<drBalance>)Tables["Balance"]; } }
        public BrironexDataTable<drLicDtl> LicDtl { get { return (BrironexDataTable<drLicDtl>)Tables["LicDtl"]; } }
    }

    public class drBalance : BrironexDataRow
    {
        /// <summary>
        /// The typed table's NewRowFromBuilder calls this through Activator.CreateInstance with the
        /// builder, so it must stay public with exactly this signature.
        /// </summary>
        public drBalance(DataRowBuilder Builder) : base(Builder)
        {
        }

        /// <summary>
        /// Positive for credit, negative for debit.
        /// </summary>
        public decimal CurrentBal { get { return GetValue<decimal>("CurrentBal"); } set { SetValue("CurrentBal", value); } }
    }

    public class drLicDtl : BrironexDataRow
    {
        /// <summary>
        /// Built like drBalance, through the typed table's NewRowFromBuilder.
        /// </summary>
        public drLicDtl(DataRowBuilder Builder) : base(Builder)
        {
        }

        /// <summary>
        /// A null or DBNull LicNo reads as an empty string, and setting null stores DBNull.
        /// </summary>
        public string LicNo { get { return GetValue<string>("LicNo"); } set { SetValue("LicNo", value); } }
    }
}
