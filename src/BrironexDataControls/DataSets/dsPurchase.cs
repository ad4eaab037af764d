using System;
using System.Data;

namespace BrironexDataControls.DataSets
{
    /// <summary>
    /// One document (invoice, order, voucher…) as the transaction screens, printing and the
    /// unique-ID panels use it. Tables[0] is the header (Transaction), Tables[1] the lines
    /// (Detail). Columns the service adds on filling are kept as they come.
    /// </summary>
    public class dsPurchase : BrironexDataSet
    {
        public dsPurchase() : base("dsPurchase")
        {
            Tables.Add(new dtTransaction());
            Tables.Add(new dtDetail());
            Tables.Add(new dtProdUnique());
            Tables.Add(new dtDetail("ReturnDtl"));
            Tables.Add(new dtProdUnique("ProdUniqueMasReturn"));
            foreach (string name in new[] { "Voucher_Dtl", "BillingHead_Dtl", "TaxDtl", "AdjustmentsHdr", "AdvanceAdj",
                "AdvanceAdjList", "ReportHeader", "IntCalStmTrn", "IntCalStmDtl" })
            {
                Tables.Add(new BrironexDataTable(name));
            }
            AdvanceAdjList.AddColumns("PKID:long, FKSeriesID:long, SrNo:long, EntryNo, EntryDate:date");
        }

        public dtTransaction Transaction
        {
            get { return (dtTransaction)Tables["Transaction"]; }
        }

        public dtDetail Detail
        {
            get { return (dtDetail)Tables["Detail"]; }
        }

        /// <summary>
        /// Returned (outward) lines of the document: the table "ReturnDtl".
        /// </summary>
        public dtDetail Return
        {
            get { return (dtDetail)Tables["ReturnDtl"]; }
        }

        public dtProdUnique ProdUniqueMas
        {
            get { return (dtProdUnique)Tables["ProdUniqueMas"]; }
        }

        public dtProdUnique ProdUniqueMasReturn
        {
            get { return (dtProdUnique)Tables["ProdUniqueMasReturn"]; }
        }

        /// <summary>
        /// Open advances of the party that can be set off against this document.
        /// </summary>
        public BrironexDataTable AdvanceAdjList
        {
            get { return (BrironexDataTable)Tables["AdvanceAdjList"]; }
        }

        public new dsPurchase Copy()
        {
            return (dsPurchase)base.Copy();
        }
    }

    /// <summary>
    /// Document header.
    /// </summary>
    public class dtTransaction : BrironexDataTable<drTransaction>
    {
        public dtTransaction() : base("Transaction", "PKInvID:long, FKSeriesID:long, TranAlias, Series, EntryNo:long, DocumentNo, EntryDate:date, " +
            "FKPartyID:long, FKAccountID:long, FKLocationID:long, DocType, NetAmt:decimal, NetAmtAftAdj:decimal, DraftMode:bool, TrnStatus, " +
            "MultiQtyEditor:bool, SingleUniqueID:bool, EInvSignedQRCode")
        {
        }
    }

    public class drTransaction : BrironexDataRow
    {
        public drTransaction(DataRowBuilder Builder) : base(Builder)
        {
        }

        public long PKInvID { get { return GetValue<long>("PKInvID"); } set { SetValue("PKInvID", value); } }
        public long FKSeriesID { get { return GetValue<long>("FKSeriesID"); } set { SetValue("FKSeriesID", value); } }
        public string TranAlias { get { return GetValue<string>("TranAlias"); } set { SetValue("TranAlias", value); } }
        public string DocType { get { return GetValue<string>("DocType"); } set { SetValue("DocType", value); } }
        public long FKPartyID { get { return GetValue<long>("FKPartyID"); } set { SetValue("FKPartyID", value); } }
        public long FKLocationID { get { return GetValue<long>("FKLocationID"); } set { SetValue("FKLocationID", value); } }
        public DateTime EntryDate { get { return GetValue<DateTime>("EntryDate"); } set { SetValue("EntryDate", value); } }
        /// <summary>
        /// Each line carries at most one unique ID, picked in the line itself.
        /// </summary>
        public bool SingleUniqueID { get { return GetValue<bool>("SingleUniqueID"); } set { SetValue("SingleUniqueID", value); } }
    }

    /// <summary>
    /// Document lines (Detail, and ReturnDtl with the same shape). StockFlag is 'I' for stock in, 'O' for stock out.
    /// </summary>
    public class dtDetail : BrironexDataTable<drDetail>
    {
        private const string DetailColumns = "ID:long, FKSeriesID:long, SrNo:long, FKProdID:long, FKLotID:long, FKLocationID:long, StockFlag:char, " +
            "NameToDisplay, TotQty:decimal, TotFreeQty:decimal, TotalQty:decimal, TotalQtyUnit2:decimal, SellLoose:bool, ProdConv1:decimal, " +
            "IsBarCodeApplied:bool, IsUniqueIDApplied:bool, FKChallanID:long, FKChallanSrID:long, ChallanSrNo:long, FKInvoiceID:long, " +
            "FKInvoiceSrID:long, InvoiceSrNo:long, ReturnNo, PKProdUniqueID:long, UniqueID, UniqueIDRemarks";

        public dtDetail() : base("Detail", DetailColumns)
        {
        }

        public dtDetail(string TableName) : base(TableName, DetailColumns)
        {
        }
    }

    public class drDetail : BrironexDataRow
    {
        public drDetail(DataRowBuilder Builder) : base(Builder)
        {
        }

        /// <summary>
        /// Primary key of the document the line belongs to.
        /// </summary>
        public long ID { get { return GetValue<long>("ID"); } set { SetValue("ID", value); } }
        public long FKSeriesID { get { return GetValue<long>("FKSeriesID"); } set { SetValue("FKSeriesID", value); } }
        public long SrNo { get { return GetValue<long>("SrNo"); } set { SetValue("SrNo", value); } }
        public long FKProdID { get { return GetValue<long>("FKProdID"); } set { SetValue("FKProdID", value); } }
        public long FKLotID { get { return GetValue<long>("FKLotID"); } set { SetValue("FKLotID", value); } }
        public long FKLocationID { get { return GetValue<long>("FKLocationID"); } set { SetValue("FKLocationID", value); } }
        public string NameToDisplay { get { return GetValue<string>("NameToDisplay"); } set { SetValue("NameToDisplay", value); } }
        public long FKChallanID { get { return GetValue<long>("FKChallanID"); } set { SetValue("FKChallanID", value); } }
        public long FKChallanSrID { get { return GetValue<long>("FKChallanSrID"); } set { SetValue("FKChallanSrID", value); } }
        public long ChallanSrNo { get { return GetValue<long>("ChallanSrNo"); } set { SetValue("ChallanSrNo", value); } }
        public long FKInvoiceID { get { return GetValue<long>("FKInvoiceID"); } set { SetValue("FKInvoiceID", value); } }
        public long FKInvoiceSrID { get { return GetValue<long>("FKInvoiceSrID"); } set { SetValue("FKInvoiceSrID", value); } }
        public long InvoiceSrNo { get { return GetValue<long>("InvoiceSrNo"); } set { SetValue("InvoiceSrNo", value); } }
    }

    /// <summary>
    /// Unique (serial) IDs of units. In… columns link a unit to the line that brought it in,
    /// Out… to the line that sent it out; ModeForm 2 marks a unit deleted on screen.
    /// </summary>
    public class dtProdUnique : BrironexDataTable<drProdUnique>
    {
        private const string UniqueColumns = "PKProdUniqueID:long, FKProdID:long, FKLotID:long, FKLocationID:long, UniqueID, " +
            "PromptVal1, PromptVal2, PromptVal3, NoOfPrompt:int, Sold:bool, ModeForm:int, PrevModeForm:int, InTrnID:long, InTrnSrNo:long, " +
            "InTrnFKSeriesID:long, OutTrnID:long, OutTrnSrNo:long, OutTrnFKSeriesID:long, RefInTrnID:long, RefInTrnSrNo:long, " +
            "RefInTrnFKSeriesID:long, RefOutTrnID:long, RefOutTrnSrNo:long, RefOutTrnFKSeriesID:long, FKUserID:long, Remarks, Image, NameToDisplay";

        public dtProdUnique() : base("ProdUniqueMas", UniqueColumns)
        {
        }

        public dtProdUnique(string TableName) : base(TableName, UniqueColumns)
        {
        }
    }

    public class drProdUnique : BrironexDataRow
    {
        public drProdUnique(DataRowBuilder Builder) : base(Builder)
        {
        }

        public long PKProdUniqueID { get { return GetValue<long>("PKProdUniqueID"); } set { SetValue("PKProdUniqueID", value); } }
        public string UniqueID { get { return GetValue<string>("UniqueID"); } set { SetValue("UniqueID", value); } }
        public long OutTrnSrNo { get { return GetValue<long>("OutTrnSrNo"); } set { SetValue("OutTrnSrNo", value); } }
    }

    /// <summary>
    /// Unique IDs offered for one line: Tables[0] is ProdUniqueMas.
    /// </summary>
    public class dsProdUnique : BrironexDataSet
    {
        public dsProdUnique() : base("dsProdUnique")
        {
            Tables.Add(new dtProdUnique());
        }

        public dtProdUnique ProdUniqueMas
        {
            get { return (dtProdUnique)Tables["ProdUniqueMas"]; }
        }
    }

    /// <summary>
    /// Pending order lines of a party: Tables[0] is InvoiceList.
    /// </summary>
    public class dsInvoiceList : BrironexDataSet
    {
        public dsInvoiceList() : base("dsInvoiceList")
        {
            Tables.Add(new BrironexDataTable("InvoiceList"));
        }
    }
}
