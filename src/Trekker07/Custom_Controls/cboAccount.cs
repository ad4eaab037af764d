using System;
using BaseForms;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Ledger-account picker, filled from the ledger service, showing Account and valued by PKID.
    /// </summary>
    public class cboAccount : BrironexComboBox
    {
        private wsLedgerAccount objwsLedger;
        private System.ComponentModel.IContainer components;

        public cboAccount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ledger master form is not part of the program, so the list has no "--New--" row.
        /// </summary>
        public override void SetWS()
        {
            objwsLedger = new wsLedgerAccount();
            objwsBase = objwsLedger;
            dtList = objwsLedger.dsLedgerAccountList.AccountMas;
            UniqueColumn = objwsLedger.UniqueColumn;
            DisplayMem = UniqueColumn;
            ValueMem = "PKID";
            IsNewRequired = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "cboAccount";
        }
    }
}
