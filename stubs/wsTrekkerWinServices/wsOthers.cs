// Stands in for the application server's smaller services (wsTrekkerWinServices): logs, mail,
// contacts and message settings, dynamic forms and filters, auto-complete lists, issue forms,
// job work, lorry receipts, admissions and stored queries.
using System;
using System.Data;
using System.Linq;
using BrironexDataControls;

namespace wsTrekkerWinServices
{
    /// <summary>
    /// Logs of printed labels (tblPrintBarcodeLog).
    /// </summary>
    public class wsLog : wsBase
    {
        /// <summary>
        /// Logs each product row of Tables[0] (label rows with FKProdID): product, lot, name,
        /// quantity, unique ID when there is one, and the time.
        /// </summary>
        public void wsSetPrintBarcodeLog(DataSet PrintedLabels)
        {
            if (PrintedLabels == null || PrintedLabels.Tables.Count == 0)
                return;
            DataTable labels = PrintedLabels.Tables[0];
            lock (Store.Sync)
            {
                DataTable log = Store.Table("tblPrintBarcodeLog");
                foreach (DataRow label in labels.Rows)
                {
                    if (!labels.Columns.Contains("FKProdID") || label["FKProdID"] == DBNull.Value)
                        continue;
                    DataRow row = log.NewRow();
                    row["PKLogID"] = Store.NextID("tblPrintBarcodeLog", "PKLogID");
                    foreach (string column in new[] { "FKProdID", "FKLotID", "NameToDisplay", "TotQty", "UniqueID" })
                    {
                        if (labels.Columns.Contains(column))
                            row[column] = label[column];
                    }
                    row["PrintedOn"] = DateTime.Now;
                    log.Rows.Add(row);
                }
                Store.Save();
            }
        }
    }

    /// <summary>
    /// Mail settings (tblEMail_Mas) and the mail queue (tblMailSchedule).
    /// </summary>
    public class wsMailService : wsBase
    {
        /// <summary>
        /// The mail settings of a user (else those for all users, FKUserID 0): EMail, EMailPWD
        /// (kept as stored), MailServer ("host:port"), MailSign.
        /// </summary>
        public DataSet wsGetEMailDetail(long UserID)
        {
            DataTable settings = Store.Select("tblEMail_Mas", "FKUserID = " + UserID);
            return Store.Wrap(settings.Rows.Count > 0 ? settings : Store.Select("tblEMail_Mas", "FKUserID = 0"));
        }

        /// <summary>
        /// Queues a mail to be sent later (status P pending); a mail of no party has no flag.
        /// </summary>
        public void wsMailDtlScheduleTran(long ScheduleID, string MailTo, string Message, string FileName, string Subject, string MailCC, string MailBCC,
            long FKPartyID, char PartyFlag, char Status, string MachineName, byte[] Attachment, long NuID, long FKSeriesID)
        {
            lock (Store.Sync)
            {
                DataTable queue = Store.Table("tblMailSchedule");
                DataRow row = queue.NewRow();
                row["PKMailID"] = Store.NextID("tblMailSchedule", "PKMailID");
                row["FKScheduleID"] = ScheduleID;
                row["MailTo"] = MailTo;
                row["MailCC"] = MailCC;
                row["MailBCC"] = MailBCC;
                row["Subject"] = Subject;
                row["Message"] = Message;
                row["FileName"] = FileName;
                row["Attachment"] = Attachment == null ? "" : Convert.ToBase64String(Attachment);
                row["FKPartyID"] = FKPartyID;
                row["PartyFlag"] = PartyFlag == '\0' ? "" : PartyFlag.ToString();
                row["Status"] = Status.ToString();
                row["MachineName"] = MachineName;
                row["FKID"] = NuID;
                row["FKSeriesID"] = FKSeriesID;
                row["QueuedOn"] = DateTime.Now;
                queue.Rows.Add(row);
                Store.Save();
            }
        }

        /// <summary>
        /// Every known address for completion: Name and Email of parties and address-book contacts.
        /// </summary>
        public DataSet wsGetEmailListForAll()
        {
            DataTable list = Store.Select("tblParty_Mas", new[] { "Party AS Name", "Email" }, "Email IS NOT NULL AND Email <> ''", "Party");
            foreach (DataRow row in Store.Rows("tblAddressBook_Mas", "Email IS NOT NULL AND Email <> ''", "Name"))
                list.Rows.Add(row["Name"], row["Email"]);
            list.AcceptChanges();
            return Store.Wrap(list);
        }
    }

    /// <summary>
    /// Contacts for mail and SMS, and the message (SMS or WhatsApp) settings of users.
    /// </summary>
    public class wsSendSms : wsBase
    {
        /// <summary>
        /// The contacts wsGetContacts found: PKID, FKPartyID, Flag (A account, V vendor, C
        /// customer, R referrer, B address book), Selected, Party, Email, EmailCC, Mobile.
        /// </summary>
        public BrironexDataSet dsContact = wsRoleMaster.ListSet("Contact");

        /// <summary>
        /// Refills dsContact with the contacts of the chosen groups; for e-mail (MailFlag 'E', as
        /// the mail form asks) only those with an address, for SMS only those with a mobile
        /// number. Discontinued parties only with IncludeDiscontinued. The transaction flag does
        /// not narrow the list.
        /// </summary>
        public void wsGetContacts(char MailFlag, char TranFlag, bool Account, bool Vendor, bool Customer, bool ReferBy, bool AddressBook, bool IncludeDiscontinued)
        {
            DataTable contacts = new DataTable("Contact");
            contacts.Columns.Add("PKID", typeof(long));
            contacts.Columns.Add("FKPartyID", typeof(long));
            contacts.Columns.Add("Flag", typeof(char));
            contacts.Columns.Add("Selected", typeof(bool));
            foreach (string column in new[] { "Party", "Email", "EmailCC", "Mobile" })
                contacts.Columns.Add(column, typeof(string));
            Action<string, string, string, char, string, string, string, string> add = (table, filter, key, flag, name, email, emailCC, mobile) =>
            {
                foreach (DataRow row in Store.Rows(table, filter, name))
                {
                    string address = email == null ? "" : Convert.ToString(row[email]);
                    string phone = mobile == null ? "" : Convert.ToString(row[mobile]);
                    if (MailFlag == 'E' ? address.Trim() == "" : phone.Trim() == "")
                        continue;
                    contacts.Rows.Add(contacts.Rows.Count + 1, row[key], flag, false, row[name], address, emailCC == null ? "" : Convert.ToString(row[emailCC]), phone);
                }
            };
            string current = IncludeDiscontinued ? "" : " AND Discontinued = false";
            if (Account)
                add("tblAccount_Mas", "", "PKAccountID", 'A', "Account", "Email", null, "Phone2");
            if (Vendor)
                add("tblParty_Mas", "PartyType = 'V'" + current, "PKPartyID", 'V', "Party", "Email", "EmailCC", "Phone2");
            if (Customer)
                add("tblParty_Mas", "PartyType = 'C'" + current, "PKPartyID", 'C', "Party", "Email", "EmailCC", "Phone2");
            if (ReferBy)
                add("tblReferBy_Mas", "", "PKReferId", 'R', "ReferBy", "Email", null, "Mobile");
            if (AddressBook)
                add("tblAddressBook_Mas", "", "PKAddressID", 'B', "Name", "Email", null, "Mobile");
            contacts.AcceptChanges();
            Store.Fill(dsContact.Tables[0], contacts);
        }

        /// <summary>
        /// A user's own message settings (tblSysDef key WhatsAppAPI, or MsgAPI for SMS, with the
        /// user's ID): Tables[0] with one APISetting row, none when the user has no own setting.
        /// </summary>
        public DataSet wsGetUserMsgAPI(bool IsWhatsApp, long UserID)
        {
            return Store.Wrap(Store.Select("tblSysDef", new[] { "SysDefValue AS APISetting" },
                "SysDefKey = '" + (IsWhatsApp ? "WhatsAppAPI" : "MsgAPI") + "' AND FKUserID = " + UserID));
        }
    }

    /// <summary>
    /// User-defined forms (tblDynamicForm_Mas) and filter sets (tblQueryFilter_Mas).
    /// </summary>
    public class wsDynamic : wsBase
    {
        /// <summary>
        /// Forms wsDynamicFrmGet found: PKFormID, AttrFormName.
        /// </summary>
        public BrironexDataSet dsFrmDef = wsRoleMaster.ListSet("FrmDef");

        /// <summary>
        /// Refills dsFrmDef with one form, or all forms when PKFormID is 0.
        /// </summary>
        public void wsDynamicFrmGet(long PKFormID)
        {
            Store.Fill(dsFrmDef.Tables[0], Store.Select("tblDynamicForm_Mas", PKFormID > 0 ? "PKFormID = " + PKFormID : "", "AttrFormName"));
        }

        /// <summary>
        /// A filter set's definition: PKFilterId, FilterSet, SPFilterName (the table it filters).
        /// </summary>
        public DataSet wsQueryGetMasterFilter(string FilterID)
        {
            long id;
            long.TryParse(FilterID, out id);
            return Store.Wrap(Store.Select("tblQueryFilter_Mas", "PKFilterId = " + id));
        }

        /// <summary>
        /// The rows of a filter set's table (SPFilterName) whose FK&lt;node&gt;ID is among the
        /// ticked IDs of each node ("" for no limit): the key (first column), Selected, and the
        /// first text column.
        /// </summary>
        public DataSet wsGetChildFilter(string SPFilterName, string[] FilterNodes, string[] FilterSelected)
        {
            DataTable table = Store.Table(SPFilterName);
            string key = table.Columns[0].ColumnName;
            string name = table.Columns.Cast<DataColumn>().Skip(1).First(c => c.DataType == typeof(string)).ColumnName;
            string[] parts = FilterNodes.Select((node, i) =>
                table.Columns.Contains("FK" + node + "ID") ? Store.In("FK" + node + "ID", Store.IDs(FilterSelected[i]).Cast<object>()) : "").ToArray();
            return wsReports.FilterList(SPFilterName, key, name, Store.And(parts));
        }
    }

    /// <summary>
    /// Auto-complete lists of the text-block controls.
    /// </summary>
    public class wsGlobalServices : wsBase
    {
        /// <summary>
        /// Up to RecordCount rows of a table whose display column starts with Prefix. Parameters
        /// is "Display`Value`Table`Filter`Order" (Filter in DataTable.Select syntax, may be
        /// empty); the result has the display column first, then the value column.
        /// </summary>
        public DataSet wsGetAutoCompleteData(string Prefix, int RecordCount, string Parameters)
        {
            string[] parts = Parameters.Split('`');
            string display = parts[0], value = parts[1], table = parts[2];
            string filter = parts.Length > 3 ? parts[3] : "";
            string order = parts.Length > 4 && parts[4].Trim() != "" ? parts[4] : display;
            DataTable list = Store.Select(table, new[] { display, display == value ? value + " AS " + value + "Value" : value },
                Store.And(filter, Store.StartsWith(display, Prefix)), order);
            while (RecordCount > 0 && list.Rows.Count > RecordCount)
                list.Rows.RemoveAt(list.Rows.Count - 1);
            return Store.Wrap(list);
        }
    }

    /// <summary>
    /// Issued statutory forms (tblIssueForm).
    /// </summary>
    public class wsIssueForm : wsBase
    {
        /// <summary>
        /// Forms of a type issued between two dates: FormNo, FormType.
        /// </summary>
        public DataSet wsGetFormNoList(DateTime FromDate, DateTime ToDate, char FormType)
        {
            return Store.Wrap(Store.Select("tblIssueForm", new[] { "FormNo", "FormType" }, Store.And("FormType = '" + FormType + "'",
                "IssueDate >= " + Store.Literal(FromDate.Date), "IssueDate <= " + Store.Literal(ToDate.Date)), "FormNo"));
        }
    }

    /// <summary>
    /// Job-work documents (tblJobWork).
    /// </summary>
    public class wsJobWork : wsBase
    {
        /// <summary>
        /// A party's job works of a status (P pending, C completed), plus the one the current
        /// document already names (FKID of series FKSeriesID): EntryNo, PKInvID.
        /// </summary>
        public DataTable wsGetJobWorkData(long FKPartyID, char JobStatus, long FKID, long FKSeriesID)
        {
            return Store.Select("tblJobWork", new[] { "EntryNo", "PKInvID" }, Store.And("FKPartyID = " + FKPartyID,
                "JobStatus = '" + JobStatus + "' OR (PKInvID = " + FKID + " AND FKSeriesID = " + FKSeriesID + ")"), "EntryNo");
        }
    }

    /// <summary>
    /// Sales lists.
    /// </summary>
    public class wsSales : wsBase
    {
        /// <summary>
        /// The lorry-receipt numbers (LRNo) of documents between two dates.
        /// </summary>
        public DataSet wsGetLRNoList(DateTime FromDate, DateTime ToDate)
        {
            return Store.Wrap(Store.Select("tblTrn_Hdr", new[] { "LRNo" }, Store.And("LRNo IS NOT NULL AND LRNo <> ''",
                "EntryDate >= " + Store.Literal(FromDate.Date), "EntryDate <= " + Store.Literal(ToDate.Date)), "LRNo").DefaultView.ToTable(true, "LRNo"));
        }
    }

    /// <summary>
    /// Hospital admissions (tblAdmission_Dtl).
    /// </summary>
    public class wsAdmissionDtl : wsBase
    {
        /// <summary>
        /// Admitted (not discharged) patients whose IPD number starts with Prefix: IPDNo, PKID, PatientName.
        /// </summary>
        public DataSet wsGetDataForCombo(string Prefix)
        {
            return Store.Wrap(Store.Select("tblAdmission_Dtl", new[] { "IPDNo", "PKID", "PatientName" },
                Store.And(Store.StartsWith("IPDNo", Prefix), "Discharged = false"), "IPDNo"));
        }
    }

    /// <summary>
    /// Stored queries of the query designer (tblQuery_Mas).
    /// </summary>
    public class wsQueryDesigner : wsBase
    {
        /// <summary>
        /// The stored queries: StoredProcedure, Description.
        /// </summary>
        public DataSet wsGetAllStoredProcedure()
        {
            return Store.Wrap(Store.Select("tblQuery_Mas", new[] { "StoredProcedure", "Description" }, "", "StoredProcedure"));
        }
    }
}
