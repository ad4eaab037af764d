/*
 * Shows tax records fetched from a tax web service, filtered by the public fields. SetWS attaches
 * the service object, the list table and the display and value columns. SetData calls SetWS first
 * if no service is attached yet. It then asks the service for taxes matching TransactionType,
 * TrnDate, FKTaxID and OnlyGST, and replaces the list table with the first table returned.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GeneralClass;
using wsTrekkerWinServices;
using SystemClass;
using C1.Win.C1Input;
using System.Data.OleDb;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class cboTaxDetail : BrironexComboBox
    {
        private wsTaxMaster objwsTax;

        /// <summary>
        /// These filter values go unchanged to wsGetTax on every SetData call, so set them before
        /// the list loads; TrnDate starts as DBNull rather than a date.
        /// </summary>
        public string TransactionType = "";
        public object TrnDate = DBNull.Value;
        public long FKTaxID = 0;
        public bool OnlyGST = false;

        private System.ComponentModel.IContainer components;

        public cboTaxDetail()
        {
            InitializeComponent();
        }

        public cboTaxDetail(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();

            SetProperties(x, y, width, height, Name, TabIndex, TabStop);

        }

        public override void SetWS()
        {
            FormTag = 208;
            FormInfo = "Trekker07.CommonUI.frmTaxMaster";
            objwsTax = new wsTaxMaster();
            objwsBase = objwsTax;
            dtList = objwsTax.dsTaxList.Tax_Mas;

            UniqueColumn = objwsTax.UniqueColumn;
            DisplayMem = UniqueColumn;
            ValueMem = "PKID";

            this.DropDownWidth = 250;
            this.MaxDropDownItems = 10;
        }

        public override void SetData(string Prefix, int RecordCount)
        {
            if (objwsBase == null)
                SetWS();

            DataSet ds = objwsTax.wsGetTax(TransactionType, TrnDate, FKTaxID, OnlyGST);
            dtList = ds.Tables[0];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cboTaxDetail));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            this.Name = "cboTaxCode";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
