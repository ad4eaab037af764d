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
            DisplayMem = "Customer";
            ValueMem = "PKID";
            IsNewRequired = false;
        }

        /// <summary>
        /// The list carries the name also as Party and Vendor; those two are hidden.
        /// </summary>
        public override void SetDropDown(string Prefix, int RecordCount)
        {
            base.SetDropDown(Prefix, RecordCount);
            foreach (string column in new string[] { "Party", "Vendor" })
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
