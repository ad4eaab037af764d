/*
 * A drop-down of ledger accounts that loads its rows from the wsLedgerAccount service and resolves
 * typed text to an account record. SetddProperties wires the service, the key column and dtList,
 * and must run before SetData or GetAccountID. SetData picks one of four service queries from the
 * public filter fields. GetAccountID may call SetData to reload, then searches dtList by account,
 * alias or phone. It returns a six-value array, or DBNull values with a warning when nothing
 * matches.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using GeneralClass;
using System.Windows.Forms;
using SystemClass;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Summary description for ddAccounts.
    /// </summary>
    public class ddAccounts : BaseForms.BrironexDropDown
    {
        /// <summary>
        /// Service object that both SetData and the base class (through objwsBase) use; it is
        /// created in SetddProperties.
        /// </summary>
        private wsLedgerAccount objwsLedger;
        /// <summary>
        /// When true, SetData ignores every other filter and loads bank accounts for TranDate.
        /// </summary>
        public bool IsBankAccounts;
        /// <summary>
        /// These five flags all default to true, and only a false value adds that group to
        /// NAFKAccGrpID, which SetData then passes to the default query.
        /// </summary>
        public bool AllowCash = true;
        public bool AllowBank = true;
        public bool AllowBankOD = true;
        public bool AllowSundryDebtors = true;
        public bool AllowSundryCreditors = true;
        /// <summary>
        /// Checked only when IsBankAccounts is false and the AccountSelectionBy/FKID pair is not
        /// set.
        /// </summary>
        public bool OnlyCashBank = false;
        /// <summary>
        /// Used only together with FKID: both must be set (non-empty text and FKID above 0) for the
        /// selection query to be used.
        /// </summary>
        public string AccountSelectionBy = "";
        public long FKID = 0;
        /// <summary>
        /// A comma-terminated list of group IDs, each padded to 12 characters, built in SetData;
        /// e.g. a group ID "5" adds "5" plus 11 spaces and a comma.
        /// </summary>
        private string NAFKAccGrpID = "";
        /// <summary>
        /// Passed unchanged to the bank query and the default account query.
        /// </summary>
        public object TranDate;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ddAccounts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// this() runs InitializeComponent first, then the bank-only flag is stored for SetData.
        /// </summary>
        public ddAccounts(bool IsBankAccounts)
            : this()
        {
            this.IsBankAccounts = IsBankAccounts;
        }

        public ddAccounts(int width, int height, string Name, bool IsVisible)
            : this()
        {
            SetProperties(width, height, Name, IsVisible);
        }

        public override void SetddProperties()
        {
            this.Name = "ddAccounts";
            this.Size = new System.Drawing.Size(500, 200);
            this.Tag = 143;
            this.FormInfo = "Trekker07.Account.frmLedgerAccount";
            // dtList refers to the AccountMas table of this service's dataset, so GetAccountID
            // searches whatever that table holds after SetData's service calls.
            objwsLedger = new wsLedgerAccount();
            objwsBase = objwsLedger;
            this.UniqueColumn = objwsLedger.UniqueColumn;
            // The service's unique column is used both as the shown text and as the value.
            DisplayMem = UniqueColumn;
            ValueMem = UniqueColumn;
            dtList = objwsLedger.dsLedgerAccountList.AccountMas;
        }

        public override void SetData()
        {
            // A reset makes RecordCount start again at Count; otherwise it grows by Count, e.g.
            // Count 50 gives 50, then 100 on the next call.
            if (ResetRecordCount)
                RecordCount = Count;
            else
                RecordCount += Count;

            // The branches are checked in order and only the first match runs, so a bank drop-down
            // never applies the Allow flags or OnlyCashBank.
            if (IsBankAccounts)
            {
                objwsLedger.wsGetBankAccount("", true, TranDate);
                FillOnKeyPress = false;
            }
            else if (AccountSelectionBy != "" && FKID > 0)
                objwsLedger.wsGetAccountList(Prefix, RecordCount, NAFKAccGrpID, AccountSelectionBy, FKID);
            else if (OnlyCashBank)
                objwsLedger.wsGetAccountList(Prefix, RecordCount, NAFKAccGrpID, OnlyCashBank);
            else
            {
                // Each disabled group appends its padded ID and a comma, e.g. AllowCash false and
                // AllowSundryDebtors false give two 13-character entries.
                if (!AllowCash)
                    NAFKAccGrpID = NAFKAccGrpID + BrironexConvert.ToString(SystemClass.General.objSystemDef.CashGroup).PadRight(12, ' ') + ",";
                if (!AllowBank)
                    NAFKAccGrpID = NAFKAccGrpID + BrironexConvert.ToString(SystemClass.General.objSystemDef.BankGroup).PadRight(12, ' ') + ",";
                if (!AllowBankOD)
                    NAFKAccGrpID = NAFKAccGrpID + BrironexConvert.ToString(SystemClass.General.objSystemDef.BankGroup).PadRight(12, ' ') + ",";
                if (!AllowSundryCreditors)
                    NAFKAccGrpID = NAFKAccGrpID + BrironexConvert.ToString(SystemClass.General.objSystemDef.SundryCreditors).PadRight(12, ' ') + ",";
                if (!AllowSundryDebtors)
                    NAFKAccGrpID = NAFKAccGrpID + BrironexConvert.ToString(SystemClass.General.objSystemDef.SundryDebtors).PadRight(12, ' ') + ",";

                objwsLedger.wsGetAccountList(Prefix, RecordCount, NAFKAccGrpID,TranDate);
            }
        }

        /// <summary>
        /// Returns PKID, Account, FKAccGrpID, AccountGroupMaster, ApplyCostCenter and AccountGroup
        /// in that order, or six DBNull values.
        /// </summary>
        public object[] GetAccountID(string AccountText)
        {
            // Blank or whitespace-only text returns the empty result with no warning and no
            // reload.
            if (AccountText.Trim().Length == 0)
            {
                return new object[] { DBNull.Value,
                                      DBNull.Value,
                                      DBNull.Value,
                                      DBNull.Value,
                                      DBNull.Value,
                                      DBNull.Value };
            }
            // All-digit text becomes the Prefix and the list is reloaded, so a number such as a
            // phone can be found beyond the rows already loaded.
            if (SystemClass.General.IsDigit(AccountText))
            {
                Prefix = AccountText;
                SetData();
            }
            if (dtList != null && dtList.Rows.Count > 0 && dtList.Columns.Count > 0)
            {
                // Single quotes are doubled for the DataTable filter syntax, e.g. O'Neil is
                // searched as 'O''Neil'.
                DataRow[] foundRow = dtList.Select("Account ='" + AccountText.Replace("'", "''")
                                            + "' OR Alias  ='" + AccountText.Replace("'", "''")
                                            + "' OR Phone1 ='" + AccountText.Replace("'", "''")
                                            + "' OR Phone2 ='" + AccountText.Replace("'", "''") + "'");
                // fixed duplicates
                if (foundRow.Length > 1)
                {
                    // Account is tried first, then Alias, Phone1 and Phone2, and the first column
                    // with any match is kept; that match can still hold several rows.
                    foundRow = dtList.Select("Account ='" + AccountText.Replace("'", "''") + "'");
                    if (foundRow.Length == 0)
                    {
                        foundRow = dtList.Select("Alias  ='" + AccountText.Replace("'", "''") + "'");
                        if (foundRow.Length == 0)
                        {
                            foundRow = dtList.Select("Phone1 ='" + AccountText.Replace("'", "''") + "'");
                            if (foundRow.Length == 0)
                            {
                                foundRow = dtList.Select("Phone2 ='" + AccountText.Replace("'", "''") + "'");
                            }
                        }
                    }
                }
                // When several rows match, only the first one is returned.
                if (foundRow != null && foundRow.Length != 0)
                {
                    return new object[]{foundRow[0]["PKID"],
                                        foundRow[0]["Account"],
                                        foundRow[0]["FKAccGrpID"],
                                        foundRow[0]["AccountGroupMaster"],
                                        foundRow[0]["ApplyCostCenter"],
                                        foundRow[0]["AccountGroup"]
                                       };
                }
                else
                {
                    // Focus goes back to this control. The "--New--" placeholder text is accepted
                    // without a warning but still returns DBNull values.
                    this.Focus();
                    if (AccountText != "--New--")
                        SystemClass.MessageClass.Show("ValidAc", "Warning");
                }

            }
            // Also reached when dtList is null or has no rows or columns; that path shows no
            // warning.
            return new object[] { DBNull.Value,
                                  DBNull.Value,
                                  DBNull.Value,
                                  DBNull.Value,
                                  DBNull.Value,
                                  DBNull.Value };
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only for an explicit dispose, then lets the base
            // class release its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // RowDivider
            // 
            this.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.Dotted;
            // 
            // ddAccounts
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
