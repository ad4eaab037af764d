/*
 * Lets the user pick cheque numbers for the bank account in PKBankAccountID through
 * UIGeneral.FilterData and keeps the pick as XML in strFilterCheque. Each click clears the
 * previous filter and asks the cheque-book service for the list while IsRefreshList is set. When
 * the list has no rows, a message keyed ChqNtEx is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using wsTrekkerWinServices;
using BrironexControls;
namespace Trekker07.Custom_Controls
{
    public class btnCheque : BrironexControls.BrironexButton
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        public btnCheque()
        {

            InitializeComponent();
        }



        /// <summary>
        /// Adding itself to the container ties this button's disposal to that container.
        /// </summary>
        public btnCheque(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// Sets position, size, tab order, text and name through SetButtonProperty, which also
        /// receives the container.
        /// </summary>
        public btnCheque(System.ComponentModel.IContainer container, int x, int y, int width, int height, int TabIndex, bool TabStop, string Text, string Name) 
            
        {
            InitializeComponent();
            this.SetButtonProperty(container, x, y, width, height, TabIndex, TabStop, Text, Name);
        }
        #endregion

        #region CommonFunctions

        public string strFilterCheque;

        public DataSet dsChequeList;
        wsChequeBook objwsChqBook = new wsChequeBook();
        bool IsRefreshList = true;
        public DataSet dsFilterXml = new DataSet();
        public long PKBankAccountID;
        long PKAccountID;
        private void btnCheque_Click(object sender, EventArgs e)
        {
            strFilterCheque = null;

            dsChequeList = objwsChqBook.dsChequeList;
            // FilterData below takes IsRefreshList by reference, so it decides whether the next
            // click fetches the list again.
            if (IsRefreshList)
            {
                objwsChqBook.wsGetChequeNoList("%",PKBankAccountID,PKAccountID);
            }
            
            if (dsChequeList.Tables.Count > 0 && dsChequeList.Tables[0].Rows.Count > 0)
            {
                string[,] strColumn = new string[,] {{ "ChequeNo", "ChequeNo", "200" }};

                dsFilterXml = BaseForms.UIGeneral.FilterData(dsChequeList, strColumn, ref  IsRefreshList, "ChequeNo", "PKID");
                // Only a non-empty result becomes XML. Otherwise strFilterCheque stays null from
                // the start of the click.
                if (dsFilterXml.Tables[0].Rows.Count > 0)
                    strFilterCheque = dsFilterXml.GetXml();
            }
            else
            {
                SystemClass.MessageClass.Show("ChqNtEx");

            }
        }
       


        #endregion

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
            this.SuspendLayout();
            this.Click += new EventHandler(btnCheque_Click);
            this.components = new System.ComponentModel.Container();
            this.ResumeLayout(false);
        }
    }
}
