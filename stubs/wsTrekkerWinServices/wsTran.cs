// Stands in for the application server's transaction service (wsTrekkerWinServices.wsTran):
// loading a document (header tblTrn_Hdr, lines tblTrn_Dtl, voucher lines, charges, set-offs,
// unique IDs) into its dsPurchase, the print data set and the tax and order summaries.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrironexDataControls.DataSets;

namespace wsTrekkerWinServices
{
    /// <summary>
    /// The documents of one transaction alias. dsInvoice holds the document last loaded; each
    /// wsGetData refills that same object.
    /// </summary>
    public class wsTran : wsBase
    {
        public dsPurchase dsInvoice = new dsPurchase();
        /// <summary>
        /// Unique IDs of the line being edited.
        /// </summary>
        public dsProdUnique dsUniqueID = new dsProdUnique();
        private readonly string TranAlias;

        public wsTran() : this("")
        {
        }

        public wsTran(string TranAlias)
        {
            this.TranAlias = TranAlias ?? "";
        }

        private static string OfDocument(string IDColumn, string SeriesColumn, long ID, long FKSeriesID)
        {
            return IDColumn + " = " + ID + " AND " + SeriesColumn + " = " + FKSeriesID;
        }

        #region Loading a document

        /// <summary>
        /// Loads document ID of series FKSeriesID into dsInvoice: Transaction (with Series,
        /// TranName, PartyName, PartyAddress, PartyGSTIN, Account, StockLocation and NetAmtAftAdj
        /// = NetAmt less the set-offs against it), Detail and ReturnDtl (with product and lot
        /// columns), ProdUniqueMas and ProdUniqueMasReturn (units of those lines), Voucher_Dtl,
        /// BillingHead_Dtl, TaxDtl (by tax rate), AdjustmentsHdr (what this document sets off),
        /// AdvanceAdj (what is set off against it), AdvanceAdjList (the party's open receipts)
        /// and ReportHeader.
        /// </summary>
        public void wsGetData(long FKSeriesID, long ID)
        {
            lock (Store.Sync)
            {
                string document = OfDocument("PKInvID", "FKSeriesID", ID, FKSeriesID);
                DataTable header = Store.Select("tblTrn_Hdr", document);
                Store.Join(header, "FKSeriesID", "tblSeries_Mas", "PKSeriesID", "Series");
                Store.Join(header, "TranAlias", "tblTran_Mas", "TranAlias", "TranName");
                Store.Join(header, "FKPartyID", "tblParty_Mas", "PKPartyID", "Party AS PartyName", "Address AS PartyAddress", "GSTIN AS PartyGSTIN", "Phone1 AS PartyPhone");
                Store.Join(header, "FKAccountID", "tblAccount_Mas", "PKAccountID", "Account");
                Store.Join(header, "FKLocationID", "tblLoc_Mas", "PKLocationID", "StockLocation");

                DataTable setOffs = Store.Select("tblTrn_Adjustment", OfDocument("FKRefInvID", "FKRefSeriesID", ID, FKSeriesID));
                Store.Join(setOffs, "FKInvID", "tblTrn_Hdr", "PKInvID", "DocumentNo", "EntryDate");
                if (!header.Columns.Contains("NetAmtAftAdj"))
                    header.Columns.Add("NetAmtAftAdj", typeof(decimal));
                foreach (DataRow row in header.Rows)
                    row["NetAmtAftAdj"] = Convert.ToDecimal(row["NetAmt"]) - setOffs.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["AdjAmt"]));

                DataTable adjustments = Store.Select("tblTrn_Adjustment", OfDocument("FKInvID", "FKSeriesID", ID, FKSeriesID));
                Store.Join(adjustments, "FKRefInvID", "tblTrn_Hdr", "PKInvID", "DocumentNo AS RefDocumentNo", "EntryDate AS RefEntryDate", "NetAmt AS RefNetAmt");

                DataTable lines = Lines(document.Replace("PKInvID", "FKInvID"), "D");
                DataTable returns = Lines(document.Replace("PKInvID", "FKInvID"), "R");

                DataTable vouchers = Store.Select("tblVoucher_Dtl", document.Replace("PKInvID", "FKInvID"), "SrNo");
                Store.Join(vouchers, "FKAccountID", "tblAccount_Mas", "PKAccountID", "Account");

                Store.Fill(dsInvoice.Transaction, header);
                Store.Fill(dsInvoice.Detail, lines);
                Store.Fill(dsInvoice.Return, returns);
                Store.Fill(dsInvoice.ProdUniqueMas, UnitsOfLines(ID, FKSeriesID, lines));
                Store.Fill(dsInvoice.ProdUniqueMasReturn, UnitsOfLines(ID, FKSeriesID, returns));
                Store.Fill(dsInvoice.Tables["Voucher_Dtl"], vouchers);
                Store.Fill(dsInvoice.Tables["BillingHead_Dtl"], Store.Select("tblTrn_BillingHead", document.Replace("PKInvID", "FKInvID"), "SrNo"));
                Store.Fill(dsInvoice.Tables["TaxDtl"], TaxSummary(lines, "TaxPer"));
                Store.Fill(dsInvoice.Tables["AdjustmentsHdr"], adjustments);
                Store.Fill(dsInvoice.Tables["AdvanceAdj"], setOffs);
                Store.Fill(dsInvoice.AdvanceAdjList, OpenReceipts(header.Rows.Count > 0 ? Convert.ToInt64(header.Rows[0]["FKPartyID"]) : 0));
                Store.Fill(dsInvoice.Tables["ReportHeader"], Store.Select("tblReportHeader"));
            }
        }

        /// <summary>
        /// The lines of a document of one kind (D detail, R returned), with ID (the document's
        /// key), TotalQty (with free quantity), TotalQtyUnit2 and the product and lot columns.
        /// </summary>
        private static DataTable Lines(string Filter, string Kind)
        {
            DataTable lines = Store.Select("tblTrn_Dtl", Store.And(Filter, "DtlType = '" + Kind + "'"), "SrNo");
            lines.Columns["FKInvID"].ColumnName = "ID";
            ProductData.JoinProduct(lines);
            lines.Columns.Add("TotalQty", typeof(decimal));
            lines.Columns.Add("TotalQtyUnit2", typeof(decimal));
            foreach (DataRow row in lines.Rows)
            {
                row["TotalQty"] = Convert.ToDecimal(row["TotQty"]) + Convert.ToDecimal(row["TotFreeQty"]);
                row["TotalQtyUnit2"] = Convert.ToDecimal(row["TotalQty"]) * (row["ProdConv1"] == DBNull.Value ? 1 : Convert.ToDecimal(row["ProdConv1"]));
            }
            lines.AcceptChanges();
            return lines;
        }

        /// <summary>
        /// The units that came in or went out on the given lines of a document.
        /// </summary>
        private static DataTable UnitsOfLines(long ID, long FKSeriesID, DataTable Lines)
        {
            List<object> numbers = Lines.Rows.Cast<DataRow>().Select(r => r["SrNo"]).ToList();
            return ProductData.UniqueIDs("(" + OfDocument("InTrnID", "InTrnFKSeriesID", ID, FKSeriesID) + " AND " + Store.In("InTrnSrNo", numbers, true)
                + ") OR (" + OfDocument("OutTrnID", "OutTrnFKSeriesID", ID, FKSeriesID) + " AND " + Store.In("OutTrnSrNo", numbers, true) + ")");
        }

        /// <summary>
        /// Amounts by tax rate (and by HSNCode too when GroupColumn is "HSNCode"): TaxableAmt,
        /// CGSTAmt, SGSTAmt (half each), TaxAmt.
        /// </summary>
        private static DataTable TaxSummary(DataTable Lines, params string[] GroupColumns)
        {
            DataTable summary = new DataTable("TaxDtl");
            foreach (string column in GroupColumns)
                summary.Columns.Add(column, Lines.Columns.Contains(column) ? Lines.Columns[column].DataType : typeof(string));
            foreach (string column in new[] { "TaxableAmt", "CGSTAmt", "SGSTAmt", "TaxAmt" })
                summary.Columns.Add(column, typeof(decimal));
            var groups = Lines.Rows.Cast<DataRow>().GroupBy(r => string.Join("|", GroupColumns.Select(c => Lines.Columns.Contains(c) ? Convert.ToString(r[c]) : "")));
            foreach (var group in groups)
            {
                DataRow row = summary.NewRow();
                foreach (string column in GroupColumns)
                    row[column] = Lines.Columns.Contains(column) ? group.First()[column] : "";
                decimal tax = group.Sum(r => Value(r, "TaxAmt"));
                row["TaxableAmt"] = group.Sum(r => Value(r, "Amount"));
                row["CGSTAmt"] = Math.Round(tax / 2, 2);
                row["SGSTAmt"] = tax - Math.Round(tax / 2, 2);
                row["TaxAmt"] = tax;
                summary.Rows.Add(row);
            }
            summary.AcceptChanges();
            return summary;
        }

        private static decimal Value(DataRow Row, string Column)
        {
            return Row.Table.Columns.Contains(Column) && Row[Column] != DBNull.Value ? Convert.ToDecimal(Row[Column]) : 0;
        }

        /// <summary>
        /// Set-off amounts already made against a document.
        /// </summary>
        private static decimal SetOff(object ID, object FKSeriesID)
        {
            return Store.Rows("tblTrn_Adjustment", "FKRefInvID = " + Store.Literal(ID) + " AND FKRefSeriesID = " + Store.Literal(FKSeriesID)).Sum(r => Convert.ToDecimal(r["AdjAmt"]))
                + Store.Rows("tblTrn_Adjustment", "FKInvID = " + Store.Literal(ID) + " AND FKSeriesID = " + Store.Literal(FKSeriesID)).Sum(r => Convert.ToDecimal(r["AdjAmt"]));
        }

        /// <summary>
        /// Receipts of a party not fully set off: PKID, FKSeriesID, SrNo, EntryNo (document
        /// number), EntryDate, BalanceAmt.
        /// </summary>
        private static DataTable OpenReceipts(long PartyID)
        {
            DataTable list = Store.Select("tblTrn_Hdr", new[] { "PKInvID AS PKID", "FKSeriesID", "DocumentNo AS EntryNo", "EntryDate", "NetAmt" },
                "TranAlias = 'RCPT' AND FKPartyID = " + PartyID, "EntryDate");
            list.Columns.Add("SrNo", typeof(long));
            list.Columns.Add("BalanceAmt", typeof(decimal));
            foreach (DataRow row in list.Rows)
                row["BalanceAmt"] = Convert.ToDecimal(row["NetAmt"]) - SetOff(row["PKID"], row["FKSeriesID"]);
            foreach (DataRow row in list.Select("BalanceAmt <= 0"))
                list.Rows.Remove(row);
            for (int i = 0; i < list.Rows.Count; i++)
                list.Rows[i]["SrNo"] = i + 1;
            list.AcceptChanges();
            return list;
        }

        #endregion

        #region Printing

        /// <summary>
        /// A copy of dsInvoice to print. It is not valid when no document is loaded (message
        /// DataNtFound) or, with CheckAmt, when NetAmt differs by more than 1 from its lines,
        /// returns, charges and round-off, or a voucher's debits from its credits (message AmtNtMatch).
        /// </summary>
        public DataSet CreatePrintDataset(string TranAlias, bool CheckAmt, ref bool IsValidDataSet, ref string Message)
        {
            return Checked(dsInvoice.Copy(), CheckAmt, ref IsValidDataSet, ref Message);
        }

        /// <summary>
        /// As above, for a document given as a DataSet (e.g. one not saved yet).
        /// </summary>
        public DataSet CreatePrintDataset(DataSet Common, string TranAlias, bool CheckAmt, ref bool IsValidDataSet, ref string Message)
        {
            dsPurchase print = new dsPurchase();
            print.Merge(Common);
            if (print.Tables["ReportHeader"].Rows.Count == 0)
                Store.Fill(print.Tables["ReportHeader"], Store.Select("tblReportHeader"));
            return Checked(print, CheckAmt, ref IsValidDataSet, ref Message);
        }

        private static dsPurchase Checked(dsPurchase Print, bool CheckAmt, ref bool IsValidDataSet, ref string Message)
        {
            if (Print.Transaction.Count == 0)
            {
                IsValidDataSet = false;
                Message = "DataNtFound";
                return Print;
            }
            if (CheckAmt)
            {
                DataRow header = Print.Transaction[0];
                decimal difference;
                if (Print.Detail.Count > 0 || Print.Return.Count > 0)
                    difference = Value(header, "NetAmt") - Print.Detail.Rows.Cast<DataRow>().Sum(r => Value(r, "NetAmt"))
                        + Print.Return.Rows.Cast<DataRow>().Sum(r => Value(r, "NetAmt"))
                        - Print.Tables["BillingHead_Dtl"].Rows.Cast<DataRow>().Sum(r => Value(r, "Amount") + Value(r, "TaxAmt")) - Value(header, "RoundOff");
                else
                    difference = Print.Tables["Voucher_Dtl"].Rows.Cast<DataRow>().Sum(r => Value(r, "Debit") - Value(r, "Credit"));
                if (Math.Abs(difference) > 1)
                {
                    IsValidDataSet = false;
                    Message = "AmtNtMatch";
                }
            }
            return Print;
        }

        /// <summary>
        /// Amounts of a document's lines by HSN code and tax rate.
        /// </summary>
        public DataSet wsSetHSNTaxDetails(dsPurchase Invoice)
        {
            return Store.Wrap(TaxSummary(Invoice.Detail, "HSNCode", "TaxPer"));
        }

        /// <summary>
        /// Amounts of a document's charges by tax rate.
        /// </summary>
        public DataSet wsSetBillingHeadTaxDetails(dsPurchase Invoice)
        {
            return Store.Wrap(TaxSummary(Invoice.Tables["BillingHead_Dtl"], "TaxPer"));
        }

        /// <summary>
        /// The party's other documents of the same kind still open: DocumentNo, EntryDate,
        /// NetAmt, AdjAmt, BalanceAmt.
        /// </summary>
        public DataSet wsSetOutstandingInv(dsPurchase Invoice)
        {
            drTransaction current = Invoice.Transaction[0];
            DataTable list = Store.Select("tblTrn_Hdr", new[] { "PKInvID", "FKSeriesID", "DocumentNo", "EntryDate", "NetAmt" },
                Store.And("TranAlias = " + Store.Literal(current.TranAlias), "FKPartyID = " + current.FKPartyID, "DraftMode = false",
                    "NOT (" + OfDocument("PKInvID", "FKSeriesID", current.PKInvID, current.FKSeriesID) + ")"), "EntryDate");
            list.Columns.Add("AdjAmt", typeof(decimal));
            list.Columns.Add("BalanceAmt", typeof(decimal));
            foreach (DataRow row in list.Rows)
            {
                row["AdjAmt"] = SetOff(row["PKInvID"], row["FKSeriesID"]);
                row["BalanceAmt"] = Convert.ToDecimal(row["NetAmt"]) - Convert.ToDecimal(row["AdjAmt"]);
            }
            foreach (DataRow row in list.Select("BalanceAmt <= 0"))
                list.Rows.Remove(row);
            list.AcceptChanges();
            return Store.Wrap(list);
        }

        /// <summary>
        /// The order alias matching this service's transaction type: SORD for sales, PORD for purchases.
        /// </summary>
        private string OrderAlias()
        {
            DataRow tran = Store.Row("tblTran_Mas", "TranAlias = " + Store.Literal(TranAlias));
            return tran != null && Convert.ToString(tran["TranType"]) == "P" ? "PORD" : "SORD";
        }

        /// <summary>
        /// The party's orders up to Date (of a location when above 0, of a document type unless
        /// ""), of an order status (P pending, C completed; "A" all): PKInvID, FKSeriesID,
        /// DocumentNo, EntryDate, NetAmt, OrderStatus and Status (0; callers mark chosen ones 1).
        /// </summary>
        public DataSet wsGetOrderTrn(long FKPartyID, long FKLocationID, DateTime EntryDate, string DocType, string OrderStatus)
        {
            DataTable orders = Store.Select("tblTrn_Hdr", new[] { "PKInvID", "FKSeriesID", "DocumentNo", "EntryDate", "NetAmt", "OrderStatus" },
                Store.And("TranAlias = " + Store.Literal(OrderAlias()), "FKPartyID = " + FKPartyID, FKLocationID > 0 ? "FKLocationID = " + FKLocationID : "",
                    "EntryDate <= " + Store.Literal(EntryDate.Date), string.IsNullOrEmpty(DocType) ? "" : "DocType = " + Store.Literal(DocType),
                    OrderStatus == "A" ? "" : "OrderStatus = " + Store.Literal(OrderStatus)), "EntryDate");
            orders.Columns.Add("Status", typeof(int)).DefaultValue = 0;
            foreach (DataRow row in orders.Rows)
                row["Status"] = 0;
            orders.AcceptChanges();
            return Store.Wrap(orders);
        }

        /// <summary>
        /// Fills List.Tables[0] with the still pending lines of the orders marked Status 1:
        /// DocumentNo, EntryDate, FKOrderID, SrNo, FKProdID, NameToDisplay, OrderQty,
        /// SuppliedQty (on lines of other documents that name the order), PendingQty, Rate.
        /// </summary>
        public void wsGetOrderFromTrn(dsInvoiceList List, long FKPartyID, long FKLocationID, DateTime EntryDate, string DocType, DataSet Orders, long FKSeriesID, string OrderStatus)
        {
            DataTable pending = new DataTable("InvoiceList");
            foreach (string spec in new[] { "DocumentNo", "EntryDate:date", "FKOrderID:long", "SrNo:long", "FKProdID:long", "NameToDisplay", "OrderQty:decimal",
                "SuppliedQty:decimal", "PendingQty:decimal", "Rate:decimal" })
            {
                string[] parts = spec.Split(':');
                pending.Columns.Add(parts[0], BrironexDataControls.BrironexDataTable.ColumnType(parts.Length > 1 ? parts[1] : "string"));
            }
            foreach (DataRow order in Orders.Tables[0].Select("Status = 1"))
            {
                foreach (DataRow line in Store.Rows("tblTrn_Dtl", OfDocument("FKInvID", "FKSeriesID", Convert.ToInt64(order["PKInvID"]), Convert.ToInt64(order["FKSeriesID"])), "SrNo"))
                {
                    decimal supplied = Store.Rows("tblTrn_Dtl", "FKOrderID = " + order["PKInvID"] + " AND FKOrderSrNo = " + line["SrNo"]).Sum(r => Convert.ToDecimal(r["TotQty"]));
                    decimal ordered = Convert.ToDecimal(line["TotQty"]);
                    if (ordered - supplied <= 0)
                        continue;
                    pending.Rows.Add(order["DocumentNo"], order["EntryDate"], order["PKInvID"], line["SrNo"], line["FKProdID"], null, ordered, supplied, ordered - supplied, line["Rate"]);
                }
            }
            Store.Join(pending, "FKProdID", "tblProd_Mas", "PKProdID", "NameToDisplay");
            Store.Fill(List.Tables[0], pending);
        }

        #endregion

        #region Unique IDs

        /// <summary>
        /// Fills UniqueIDs.ProdUniqueMas with the units of a product (any lot) at a location (any
        /// when 0) that can go out on a line: the unsold ones and those already on that line
        /// (document nUID of series FKSeriesID, line SrNo).
        /// </summary>
        public void wsGetUniqueID(dsProdUnique UniqueIDs, long FKSeriesID, long FKProdID, long FKLocationID, long nUID, long SrNo, DateTime EntryDate)
        {
            wsGetUniqueID(UniqueIDs, FKSeriesID, FKProdID, 0, FKLocationID, nUID, SrNo, EntryDate);
        }

        /// <summary>
        /// As above, of one lot when FKLotID is above 0; only units that came in by EntryDate.
        /// </summary>
        public void wsGetUniqueID(dsProdUnique UniqueIDs, long FKSeriesID, long FKProdID, long FKLotID, long FKLocationID, long nUID, long SrNo, DateTime EntryDate)
        {
            IEnumerable<object> laterDocuments = Store.Rows("tblTrn_Hdr", "EntryDate > " + Store.Literal(EntryDate.Date)).Select(r => r["PKInvID"]);
            string cameLater = Store.In("InTrnID", laterDocuments);
            DataTable units = ProductData.UniqueIDs(Store.And("FKProdID = " + FKProdID, FKLotID > 0 ? "FKLotID = " + FKLotID : "",
                FKLocationID > 0 ? "FKLocationID = " + FKLocationID : "", cameLater == "" ? "" : "NOT " + cameLater,
                "Sold = false OR (" + OfDocument("OutTrnID", "OutTrnFKSeriesID", nUID, FKSeriesID) + " AND OutTrnSrNo = " + SrNo + ")"));
            Store.Fill(UniqueIDs.ProdUniqueMas, units);
        }

        /// <summary>
        /// Fills UniqueIDs.ProdUniqueMas with the units of line SrNo of document ID (series
        /// FKSeriesID) that came in on it (IsInward) or went out on it, and those already linked
        /// (Ref…) to the current document CurPKInvID of series CurFKSeriesID (its line CurSrNo when above 0).
        /// </summary>
        public void wsGetUniqueIDOfTran(dsProdUnique UniqueIDs, long FKSeriesID, long ID, long SrNo, long CurFKSeriesID, long CurPKInvID, long CurSrNo, bool IsInward)
        {
            string way = IsInward ? "In" : "Out";
            string ofLine = OfDocument(way + "TrnID", way + "TrnFKSeriesID", ID, FKSeriesID) + " AND " + way + "TrnSrNo = " + SrNo;
            string ofCurrent = OfDocument("Ref" + way + "TrnID", "Ref" + way + "TrnFKSeriesID", CurPKInvID, CurFKSeriesID)
                + (CurSrNo > 0 ? " AND Ref" + way + "TrnSrNo = " + CurSrNo : "");
            Store.Fill(UniqueIDs.ProdUniqueMas, ProductData.UniqueIDs("(" + ofLine + ") OR (" + ofCurrent + ")"));
        }

        /// <summary>
        /// Saves the units of a line: rows marked deleted (ModeForm 2) are removed, new ones
        /// (PKProdUniqueID 0 or unknown) added with the line's product, lot and location when
        /// they have none, the others updated.
        /// </summary>
        public void wsSetUniqueIDData(drDetail Line, dtProdUnique Units)
        {
            lock (Store.Sync)
            {
                DataTable table = Store.Table("tblProdUnique_Mas");
                foreach (DataRow unit in Units.Rows)
                {
                    if (unit.RowState == DataRowState.Deleted)
                        continue;
                    long id = unit["PKProdUniqueID"] == DBNull.Value ? 0 : Convert.ToInt64(unit["PKProdUniqueID"]);
                    DataRow row = id > 0 ? table.Select("PKProdUniqueID = " + id).FirstOrDefault() : null;
                    bool deleted = unit.Table.Columns.Contains("ModeForm") && unit["ModeForm"] != DBNull.Value && Convert.ToInt32(unit["ModeForm"]) == 2;
                    if (deleted)
                    {
                        if (row != null)
                            row.Delete();
                        continue;
                    }
                    if (row == null)
                    {
                        row = table.NewRow();
                        row["PKProdUniqueID"] = Store.NextID("tblProdUnique_Mas", "PKProdUniqueID");
                        table.Rows.Add(row);
                        unit["PKProdUniqueID"] = row["PKProdUniqueID"];
                    }
                    foreach (DataColumn column in table.Columns)
                    {
                        if (column.ColumnName != "PKProdUniqueID" && unit.Table.Columns.Contains(column.ColumnName))
                            row[column] = unit[column.ColumnName] == DBNull.Value ? column.DefaultValue : unit[column.ColumnName];
                    }
                    foreach (string column in new[] { "FKProdID", "FKLotID", "FKLocationID" })
                    {
                        if (row[column] == DBNull.Value || Convert.ToInt64(row[column]) == 0)
                            row[column] = Line[column];
                    }
                    // A unit entered on an inward line came in on it; one ticked (Sold) on an
                    // outward line goes out on it.
                    string way = Convert.ToString(Line["StockFlag"]) == "I" ? "In" : "Out";
                    if ((way == "In" || true.Equals(row["Sold"])) && (row[way + "TrnID"] == DBNull.Value || Convert.ToInt64(row[way + "TrnID"]) == 0))
                    {
                        row[way + "TrnID"] = Line["ID"];
                        row[way + "TrnFKSeriesID"] = Line["FKSeriesID"];
                        row[way + "TrnSrNo"] = Line["SrNo"];
                    }
                    row["ModeForm"] = 0;
                }
                Store.Save();
            }
        }

        #endregion
    }
}
