// Stands in for the application server's general service (wsTrekkerWinServices.wsGeneralService):
// settings, report parameters, print formats, layouts, generic lists and document lookups.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using BrironexDataControls.DataSets;

namespace wsTrekkerWinServices
{
    public class wsGeneralService : wsBase
    {
        #region Settings, rights, captions and messages

        /// <summary>
        /// System settings (tblSysDef): the rows for all users (FKUserID 0) and those of UserID,
        /// columns PKSysDefID, SysDefKey, SysDefValue, FKUserID.
        /// </summary>
        public DataSet wsGetSystemDefault(long UserID)
        {
            return Store.Wrap(Store.Select("tblSysDef", "FKUserID = 0 OR FKUserID = " + UserID, "PKSysDefID"));
        }

        /// <summary>
        /// Saves settings rows (as wsGetSystemDefault gives them): a row with PKSysDefID 0 is
        /// added, others are updated. With RemoveOthers, the user's keys not in the set are removed.
        /// </summary>
        public void wsSetOnlySystemDefault(DataSet SysDefaults, bool RemoveOthers)
        {
            lock (Store.Sync)
            {
                DataTable table = Store.Table("tblSysDef");
                List<string> keys = new List<string>();
                foreach (DataRow source in SysDefaults.Tables[0].Rows)
                {
                    if (source.RowState == DataRowState.Deleted)
                        continue;
                    long id = Convert.ToInt64(source["PKSysDefID"]);
                    DataRow row = id > 0 ? Store.Row("tblSysDef", "PKSysDefID = " + id) : null;
                    if (row == null)
                    {
                        row = table.NewRow();
                        row["PKSysDefID"] = Store.NextID("tblSysDef", "PKSysDefID");
                        table.Rows.Add(row);
                    }
                    row["SysDefKey"] = source["SysDefKey"];
                    row["SysDefValue"] = source["SysDefValue"];
                    row["FKUserID"] = source["FKUserID"];
                    keys.Add(Convert.ToString(source["SysDefKey"]) + "|" + Convert.ToString(source["FKUserID"]));
                }
                if (RemoveOthers)
                {
                    foreach (DataRow row in table.Select().Where(r => !keys.Contains(r["SysDefKey"] + "|" + r["FKUserID"])
                        && keys.Any(k => k.EndsWith("|" + r["FKUserID"]))))
                        row.Delete();
                }
                Store.Save();
            }
        }

        /// <summary>
        /// Rights (tblRights_Mas) keyed by PKRightID: RightDesc, FormClass (the form a right
        /// opens), RptParam (O/R/M: Options, Reports or Masters ribbon tab), FKFormID,
        /// RightNoAccess, RightAdd, Image, ShortCut, ToolTip. Rows.Find(rightID) works on Tables[0].
        /// </summary>
        public DataSet wsGetUserRights(long UserID)
        {
            DataTable rights = Store.Select("tblRights_Mas", "", "PKRightID");
            rights.PrimaryKey = new[] { rights.Columns["PKRightID"] };
            return Store.Wrap(rights);
        }

        /// <summary>
        /// Screen captions (tblCaption_Mas): FormName, ControlName, EnglishName.
        /// </summary>
        public DataSet wsGetCaptions()
        {
            return Store.Wrap(Store.Select("tblCaption_Mas"));
        }

        /// <summary>
        /// Message texts (tblMessage_Mas) keyed by MessageKey: MessageText, MessageType
        /// (I information, W warning, E error, Q question).
        /// </summary>
        public DataSet wsGetMessages()
        {
            DataTable messages = Store.Select("tblMessage_Mas", "", "MessageKey");
            messages.PrimaryKey = new[] { messages.Columns["MessageKey"] };
            return Store.Wrap(messages);
        }

        /// <summary>
        /// The company header printed on documents and labels (tblReportHeader, one row).
        /// </summary>
        public DataSet wsGetReportsHeader()
        {
            return Store.Wrap(Store.Select("tblReportHeader"));
        }

        #endregion

        #region Report parameters and print formats

        /// <summary>
        /// The saved parameters of a report or screen (tblRptParameter): RptName, ParameterName, ParameterValue.
        /// </summary>
        public DataSet GetRptParameter(string RptName)
        {
            return Store.Wrap(Store.Select("tblRptParameter", "RptName = " + Store.Literal(RptName ?? ""), "ParameterName"));
        }

        /// <summary>
        /// Saves parameters of a report (values as text). With ReplaceAll the report's other
        /// parameters are removed.
        /// </summary>
        public void wsSetRptParameter(string[] ParameterNames, object[] ParameterValues, string RptName, bool ReplaceAll)
        {
            lock (Store.Sync)
            {
                DataTable table = Store.Table("tblRptParameter");
                string report = "RptName = " + Store.Literal(RptName ?? "");
                if (ReplaceAll)
                {
                    foreach (DataRow row in table.Select(report))
                        row.Delete();
                }
                for (int i = 0; i < ParameterNames.Length; i++)
                {
                    DataRow row = table.Select(Store.And(report, "ParameterName = " + Store.Literal(ParameterNames[i]))).FirstOrDefault();
                    if (row == null)
                    {
                        row = table.NewRow();
                        row["RptName"] = RptName ?? "";
                        row["ParameterName"] = ParameterNames[i];
                        table.Rows.Add(row);
                    }
                    row["ParameterValue"] = i < ParameterValues.Length ? Convert.ToString(ParameterValues[i], CultureInfo.InvariantCulture) : "";
                }
                Store.Save();
            }
        }

        /// <summary>
        /// The print format (tblFormat_Mas: PKFormatID, FormatName, Alias, DocType, Format) named
        /// FormatName for a transaction alias; a DocType other than "" also takes formats of that
        /// document type only. Format holds the report definition XML.
        /// </summary>
        public DataSet wsGetFormatFileByTranAlias(string TranAlias, string FormatName, string DocType = "")
        {
            return Store.Wrap(Store.Select("tblFormat_Mas", Store.And("Alias = " + Store.Literal(TranAlias ?? ""),
                "FormatName = " + Store.Literal(FormatName ?? ""),
                string.IsNullOrEmpty(DocType) ? "" : "DocType = '' OR DocType = " + Store.Literal(DocType))));
        }

        /// <summary>
        /// The table and key column where documents of a transaction alias are kept (tblTran_Mas).
        /// </summary>
        public void wsGetTableNColByTranAlias(string TranAlias, ref string TableName, ref string IdentityFieldName)
        {
            DataRow row = Store.Row("tblTran_Mas", "TranAlias = " + Store.Literal(TranAlias ?? ""));
            if (row != null)
            {
                TableName = Convert.ToString(row["TableName"]);
                IdentityFieldName = Convert.ToString(row["IDColumn"]);
            }
        }

        /// <summary>
        /// Adds Copies to the PrintCount of a document.
        /// </summary>
        public void wsPrintCountSet(string TableName, string IDColumnName, long IDColumnValue, long FKSeriesID, int NoOfCopies)
        {
            if (string.IsNullOrEmpty(TableName) || string.IsNullOrEmpty(IDColumnName))
                return;
            lock (Store.Sync)
            {
                foreach (DataRow row in Store.Rows(TableName, IDColumnName + " = " + IDColumnValue + " AND FKSeriesID = " + FKSeriesID))
                    row["PrintCount"] = (row["PrintCount"] == DBNull.Value ? 0 : Convert.ToInt32(row["PrintCount"])) + NoOfCopies;
                Store.Save();
            }
        }

        /// <summary>
        /// Adds to a table of a document one quantity column per size (ProdStrength) of its lines,
        /// named "MQ_" + size, for printing quantities size-wise.
        /// </summary>
        public void wsAddMultiColumnQtyColumn(dsPurchase Invoice, string TableName)
        {
            DataTable table = Invoice.Tables[TableName];
            if (!table.Columns.Contains("ProdStrength"))
                return;
            foreach (string size in table.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["ProdStrength"])).Distinct())
            {
                if (!table.Columns.Contains("MQ_" + size))
                    table.Columns.Add("MQ_" + size, typeof(decimal));
            }
        }

        /// <summary>
        /// Fills the size columns of the lines (Tables[1]): each line's quantity goes in its size's column.
        /// </summary>
        public void wsGetMultiColumnQtyValues(dsPurchase Invoice)
        {
            DataTable table = Invoice.Tables[1];
            foreach (DataRow row in table.Rows)
            {
                string column = "MQ_" + Convert.ToString(table.Columns.Contains("ProdStrength") ? row["ProdStrength"] : "");
                if (table.Columns.Contains(column))
                    row[column] = row["TotQty"];
            }
        }

        #endregion

        #region Generic lists

        /// <summary>
        /// Two columns (key and text, as named) of a master table, in text order. With
        /// SelectedColumn a Selected column (false) is added.
        /// </summary>
        public DataSet wsGetList(string TableName, string IDColumn, string TextColumn, bool SelectedColumn)
        {
            DataTable list = Store.Select(TableName, new[] { IDColumn, TextColumn }, "", TextColumn);
            if (SelectedColumn)
                list.Columns.Add("Selected", typeof(bool)).DefaultValue = false;
            return Store.Wrap(list);
        }

        /// <summary>
        /// The distinct non-empty values of one column of a table, in order.
        /// </summary>
        public DataSet wsGetList(string TableName, string Column)
        {
            bool text = Store.Table(TableName).Columns[Column].DataType == typeof(string);
            DataTable list = Store.Select(TableName, new[] { Column }, Column + " IS NOT NULL" + (text ? " AND " + Column + " <> ''" : ""), Column);
            return Store.Wrap(list.DefaultView.ToTable(true, Column));
        }

        /// <summary>
        /// Three columns of the rows of a table matching Filter (DataTable.Select syntax).
        /// </summary>
        public DataSet wsGetList(string TableName, string Column1, string Column2, string Column3, string Filter)
        {
            return Store.Wrap(Store.Select(TableName, new[] { Column1, Column2, Column3 }, Filter));
        }

        /// <summary>
        /// The given columns (each once) of the rows of a table matching Filter, in Sort order.
        /// </summary>
        public DataSet wsGetList(string TableName, string[] Columns, string Filter, string Sort)
        {
            return Store.Wrap(Store.Select(TableName, Columns.Distinct().ToArray(), Filter, Sort));
        }

        /// <summary>
        /// Transaction types (tblTran_Mas): PKTranId, TranName, TranType (S sales, P purchase, A
        /// accounts, I inventory), TranAlias; the extra ones (IsExtra) only with AddExtraTran.
        /// </summary>
        public DataSet wsGetTransactions(bool AddExtraTran)
        {
            return Store.Wrap(Store.Select("tblTran_Mas", new[] { "PKTranId", "TranName", "TranType", "TranAlias" },
                AddExtraTran ? "" : "IsExtra = false", "PKTranId"));
        }

        /// <summary>
        /// The masters a trial balance can be drawn for: the rights of the Masters tab (RptParam
        /// M) as ID and Master.
        /// </summary>
        public DataSet wsGetAllMaster()
        {
            return Store.Wrap(Store.Select("tblRights_Mas", new[] { "PKRightID AS ID", "RightDesc AS Master" }, "RptParam = 'M'", "RightDesc"));
        }

        /// <summary>
        /// Series that post to accounts: PKSeriesID, IsVisible, Series, TranName, Description, StockLocation.
        /// </summary>
        public DataSet wsGetAccountsSeriesList()
        {
            return Store.Wrap(wsReports.SeriesList("PostInAc = true"));
        }

        /// <summary>
        /// The documents of a transaction alias ("V_AC": all accounts vouchers) in a date range
        /// (short-date text, null for open), of a party, an entry-number range, a series and an
        /// account (0 for any): ID, FKSeriesID, InvoiceNo, EntryDate, PartyName, NetAmt.
        /// </summary>
        public DataSet wsGetIDList(string TranAlias, object FromDate, object ToDate, long PartyID, long FromNo, long ToNo, long SeriesID, long AccountID)
        {
            DateTime? from = Store.Date(FromDate);
            DateTime? to = Store.Date(ToDate);
            string alias = TranAlias == "V_AC"
                ? Store.In("TranAlias", Store.Rows("tblTran_Mas", "TranType = 'A'").Select(r => r["TranAlias"]), true)
                : "TranAlias = " + Store.Literal(TranAlias ?? "");
            DataTable list = Store.Select("tblTrn_Hdr", new[] { "PKInvID AS ID", "FKSeriesID", "DocumentNo AS InvoiceNo", "EntryDate", "FKPartyID", "NetAmt" },
                Store.And(alias, from.HasValue ? "EntryDate >= " + Store.Literal(from.Value.Date) : "",
                    to.HasValue ? "EntryDate <= " + Store.Literal(to.Value.Date) : "",
                    PartyID > 0 ? "FKPartyID = " + PartyID : "", FromNo > 0 ? "EntryNo >= " + FromNo : "", ToNo > 0 ? "EntryNo <= " + ToNo : "",
                    SeriesID > 0 ? "FKSeriesID = " + SeriesID : "", AccountID > 0 ? "FKAccountID = " + AccountID : ""),
                "EntryDate, EntryNo");
            Store.Join(list, "FKPartyID", "tblParty_Mas", "PKPartyID", "Party AS PartyName");
            list.Columns.Remove("FKPartyID");
            list.TableName = "IDList";
            return Store.Wrap(list);
        }

        /// <summary>
        /// The images of a record (tblImage): SrNo, Image (base64), ModeForm.
        /// </summary>
        public DataSet wsGetImageList(long FKSeriesID, long FKID)
        {
            return Store.Wrap(Store.Select("tblImage", new[] { "SrNo", "Image", "ModeForm" }, "FKSeriesID = " + FKSeriesID + " AND FKID = " + FKID, "SrNo"));
        }

        #endregion

        #region Layouts

        /// <summary>
        /// A form's saved layouts: Tables[0] its position (tblFormPosition: FKFormID, PartyFlag,
        /// LocationX, LocationY, Height, Width, FKUserID); Tables[1] and Tables[2] the GridXMLFile
        /// of its "Ribbon" and "UserDefinedForm" entries (tblGridLayouts).
        /// </summary>
        public DataSet wsGetFormLayouts(long FormID, string FormName, string PartyFlag)
        {
            return Store.Wrap(Store.Select("tblFormPosition", "FKFormID = " + FormID + " AND PartyFlag = " + Store.Literal(PartyFlag ?? "")),
                wsGetGridLayouts(FormName, "Ribbon").Tables[0], wsGetGridLayouts(FormName, "UserDefinedForm").Tables[0]);
        }

        /// <summary>
        /// Saves the form positions of Tables[0] (one row per form, party flag and user).
        /// </summary>
        public void wsFormPositionSet(DataSet Layouts)
        {
            lock (Store.Sync)
            {
                DataTable table = Store.Table("tblFormPosition");
                foreach (DataRow source in Layouts.Tables[0].Rows)
                {
                    string flag = Layouts.Tables[0].Columns.Contains("PartyFlag") ? Convert.ToString(source["PartyFlag"]) : "";
                    DataRow row = table.Select("FKFormID = " + Store.Literal(Convert.ToInt64(source["FKFormID"])) + " AND PartyFlag = " + Store.Literal(flag)
                        + " AND FKUserID = " + Convert.ToInt64(source["FKUserID"])).FirstOrDefault();
                    if (row == null)
                    {
                        row = table.NewRow();
                        table.Rows.Add(row);
                    }
                    foreach (string column in new[] { "FKFormID", "LocationX", "LocationY", "Height", "Width", "FKUserID" })
                        row[column] = source[column];
                    row["PartyFlag"] = flag;
                }
                Store.Save();
            }
        }

        /// <summary>
        /// The saved layout of a form (or host, e.g. "ComboBox") under a key (a grid or control name,
        /// "Ribbon"…) that the logged-in user gets: the one set for the user's role, else the one
        /// for all users (FKRoleID -1). Columns FormName, GridName, GridXMLFile, FKRoleID.
        /// </summary>
        public DataSet wsGetGridLayouts(string FormName, string GridName)
        {
            DataRow user = Store.Row("tblUser_Mas", "PKUserID = " + SystemClass.General.objSystemDef.UserID);
            long role = user == null ? -1 : Convert.ToInt64(user["FKRoleID"]);
            return Store.Wrap(Store.Select("tblGridLayouts", "FormName = " + Store.Literal(FormName ?? "") + " AND GridName = " + Store.Literal(GridName ?? "")
                + " AND FKRoleID IN (-1, " + role + ")", "FKRoleID DESC", 1));
        }

        /// <summary>
        /// As wsGetGridLayouts(FormName, GridName); the break fields do not change the layout.
        /// </summary>
        public DataSet wsGetGridLayouts(string FormName, string GridName, object BreakFields)
        {
            return wsGetGridLayouts(FormName, GridName);
        }

        /// <summary>
        /// Saves a layout under form and key, replacing the one before: as a default (IsDefault),
        /// for each role ID of Roles (comma-separated, -1 for all users), otherwise as the layout
        /// the user gets (wsGetGridLayouts): the user's role's where one is set, else all users'.
        /// </summary>
        public void wsSaveGridLayouts(string GridXMLFile, string FormName, string GridName, bool IsDefault, string Roles)
        {
            lock (Store.Sync)
            {
                DataTable table = Store.Table("tblGridLayouts");
                DataTable given = wsGetGridLayouts(FormName, GridName).Tables[0];
                string[] roles = IsDefault && !string.IsNullOrWhiteSpace(Roles) ? Roles.Split(',') : new[] { given.Rows.Count > 0 ? Convert.ToString(given.Rows[0]["FKRoleID"]) : "-1" };
                foreach (string role in roles)
                {
                    long roleID = Convert.ToInt64(role.Trim());
                    DataRow row = table.Select("FormName = " + Store.Literal(FormName) + " AND GridName = " + Store.Literal(GridName) + " AND FKRoleID = " + roleID).FirstOrDefault();
                    if (row == null)
                    {
                        row = table.NewRow();
                        row["FormName"] = FormName;
                        row["GridName"] = GridName;
                        row["FKRoleID"] = roleID;
                        table.Rows.Add(row);
                    }
                    row["GridXMLFile"] = GridXMLFile;
                }
                Store.Save();
            }
        }

        public void wsGridLayoutsDelete(string FormName, string GridName)
        {
            lock (Store.Sync)
            {
                foreach (DataRow row in Store.Rows("tblGridLayouts", "FormName = " + Store.Literal(FormName) + " AND GridName = " + Store.Literal(GridName)))
                    row.Delete();
                Store.Save();
            }
        }

        /// <summary>
        /// The saved ribbon layout XML ("Ribbon") or user-defined form ID ("UserDefinedForm") of a form; "" when none.
        /// </summary>
        public string wsGetRibbonLayout(string FormName, string Kind)
        {
            DataTable rows = wsGetGridLayouts(FormName, Kind).Tables[0];
            return rows.Rows.Count > 0 ? Convert.ToString(rows.Rows[0]["GridXMLFile"]) : "";
        }

        public void wsSetRibbonLayout(string Value, string FormName, string Kind)
        {
            wsSaveGridLayouts(Value, FormName, Kind, false, "");
        }

        #endregion
    }
}
