using System;
using BaseForms;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Customer picker, filled from the customer service and valued by PKID.
    /// </summary>
    public class cboCustomer : BrironexComboBox
    {
        private wsCustomerService objwsCustomer;
        private System.ComponentModel.IContainer components;

        public cboCustomer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// No master form is named for customers, so the list has no "--New--" row.
        /// </summary>
        public override void SetWS()
        {
            objwsCustomer = new wsCustomerService();
            objwsBase = objwsCustomer;
            dtList = objwsCustomer.dsPartyList.Transaction;
            UniqueColumn = objwsCustomer.UniqueColumn;
            DisplayMem = "Party";
            ValueMem = "PKID";
            IsNewRequired = false;
        }

        /// <summary>
        /// The name shows first, in its Party column, as the account picker shows Account; the
        /// list carries it also as Customer and Vendor, and those two are hidden.
        /// </summary>
        public override void SetDropDown(string Prefix, int RecordCount)
        {
            base.SetDropDown(Prefix, RecordCount);
            foreach (string column in new string[] { "Customer", "Vendor" })
            {
                if (Columns.IndexOf(column) >= 0)
                    Splits[0].DisplayColumns[column].Visible = false;
            }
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
            this.Name = "cboCustomer";
        }
    }
}
