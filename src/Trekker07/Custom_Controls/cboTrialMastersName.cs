/*
 * Provides a combo listing masters fetched from the general web service. SetWS sets which columns
 * to show and match on. SetDropDown then calls the service, hands its first table to the base list
 * builder and hides the ID column. Each SetDropDown call makes a fresh service call and replaces
 * the stored DataSet.
 */
using System.Data;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using GeneralClass;
using BaseForms;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
    public class cboTrialMastersName : BrironexComboBox
    {
        wsGeneralService objwsGeneral;
        DataSet ds = new DataSet();
        public string TableName;
        private System.ComponentModel.IContainer components = null;

        public cboTrialMastersName()
        {
            InitializeComponent();
        }

        public cboTrialMastersName(int x,int y,int width,int height,string Name,int TabIndex,bool TabStop)
        {
            InitializeComponent();
            this.SetProperties(x, y, width, height,Name,TabIndex,TabStop);
        }

        /// <summary>
        /// Users search and see the Master column, and ID is the value member. The value is not
        /// treated as an integer, and the base is told not to offer a new-entry option.
        /// </summary>
        public override void SetWS()
        {
            base.UniqueColumn = "Master";
            base.DisplayMem = "Master";
            base.ValueMem = "ID";
            base.SelectedValueIsInt = false;
            base.IsNewRequired = false;
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        /// <summary>
        /// Runs the base setup, then replaces ds with a fresh service result. Only Tables[0] goes
        /// into dtList before GetddList builds the list. The ID column must exist in split 0, or
        /// the indexer fails.
        /// </summary>
        public override void SetDropDown()
        {
            base.SetDropDown();
            objwsGeneral = new wsGeneralService();
            ds = objwsGeneral.wsGetAllMaster();
            dtList = ds.Tables[0];
            base.GetddList();
            this.Splits[0].DisplayColumns["ID"].Visible = false;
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
            this.Name = "cboTrialMastersName";
        }
    }
}
