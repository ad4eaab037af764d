/*
 * Shows transactions loaded from a general web service; TranName is displayed and the TranAlias
 * text is returned as the value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using wsTrekkerWinServices;
using System.Data;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class cboTransaction : BrironexComboBox
    {
        wsGeneralService objwsGeneral = new wsGeneralService();
        public bool AddExtraTran = false;


        private System.ComponentModel.IContainer components;

        public cboTransaction()
        {
            InitializeComponent();
            // SetWS runs at construction, so the display and value columns are set before any list
            // is requested.
            SetWS();
        }

      
        public override void SetWS()
        {
            UniqueColumn = "TranName";
            DisplayMem = UniqueColumn;
            ValueMem = "TranAlias";

            SelectedValueIsInt = false;

            IsNewRequired = false;

        }

        /// <summary>
        /// Each call fetches the list again with AddExtraTran, replaces dtList with the first table
        /// returned, and then builds the drop-down from it through GetddList.
        /// </summary>
        public override  void SetDropDown(string Prefix, int RecordCount)
        {


            DataSet ds = objwsGeneral.wsGetTransactions(AddExtraTran);
            dtList = ds.Tables[0];

            GetddList();


        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cboTransaction));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
