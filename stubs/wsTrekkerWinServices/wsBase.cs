// Stands in for the application server's web-service proxies (wsTrekkerWinServices): the common
// base of all services and the base of the master-list services.
using System;
using System.Data;

namespace wsTrekkerWinServices
{
    /// <summary>
    /// Base of every service class; also the service for remarks.
    /// </summary>
    public class wsBase : IDisposable
    {
        /// <summary>
        /// Saves a remark on a record (by series, record ID and form); a second remark on the
        /// same record replaces the first.
        /// </summary>
        public void wsInserRemark(long FKSeriesID, long FKID, long FKFormID, string Remarks)
        {
            lock (Store.Sync)
            {
                DataRow row = Store.Row("tblRemarks", Store.And("FKSeriesID = " + FKSeriesID, "FKID = " + FKID, "FKFormID = " + FKFormID));
                if (row == null)
                {
                    row = Store.Table("tblRemarks").NewRow();
                    row["FKSeriesID"] = FKSeriesID;
                    row["FKID"] = FKID;
                    row["FKFormID"] = FKFormID;
                    Store.Table("tblRemarks").Rows.Add(row);
                }
                row["Remarks"] = Remarks;
                Store.Save();
            }
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// A service behind a picker: it keeps the list DataSet the picker binds and refills that same
    /// object on each call. The list holds the master table's columns with PKID (the key) first.
    /// </summary>
    public abstract class wsMaster : wsBase
    {
        /// <summary>
        /// The column the picker shows and searches by prefix.
        /// </summary>
        public string UniqueColumn;
        protected readonly string MasterTable;
        protected readonly string KeyColumn;
        /// <summary>
        /// The stored column a prefix is matched on (the unique column unless the list renames it).
        /// </summary>
        protected readonly string SearchColumn;
        /// <summary>
        /// The rows of the master table this service lists (e.g. only customers), "" for all.
        /// </summary>
        protected readonly string BaseFilter;

        protected wsMaster(string MasterTable, string KeyColumn, string UniqueColumn, string SearchColumn = null, string BaseFilter = "")
        {
            this.MasterTable = MasterTable;
            this.KeyColumn = KeyColumn;
            this.UniqueColumn = UniqueColumn;
            this.SearchColumn = SearchColumn ?? UniqueColumn;
            this.BaseFilter = BaseFilter;
            Refill("1 = 0", 0);
        }

        /// <summary>
        /// The table of the list DataSet that the calls refill.
        /// </summary>
        protected abstract DataTable ListTable { get; }

        /// <summary>
        /// Rows whose unique column starts with Prefix, in its order; at most RecordCount (0: all).
        /// </summary>
        public virtual void wsGetData(string Prefix, int RecordCount)
        {
            Refill(Store.StartsWith(SearchColumn, Prefix), RecordCount);
        }

        /// <summary>
        /// The one row with this key.
        /// </summary>
        public virtual void wsGetData(long PKID)
        {
            Refill(KeyColumn + " = " + PKID, 0);
        }

        /// <summary>
        /// The matching master rows as a list: PKID first, then the columns Complete adds.
        /// </summary>
        protected DataTable List(string Filter, int RecordCount)
        {
            DataTable list = Store.WithPKID(Store.Select(MasterTable, Store.And(BaseFilter, Filter), SearchColumn, RecordCount), KeyColumn);
            Complete(list);
            list.AcceptChanges();
            return list;
        }

        /// <summary>
        /// Adds the looked-up columns a list shows (names of linked masters); none by default.
        /// </summary>
        protected virtual void Complete(DataTable List)
        {
        }

        protected void Refill(string Filter, int RecordCount)
        {
            Store.Fill(ListTable, List(Filter, RecordCount));
        }
    }
}
