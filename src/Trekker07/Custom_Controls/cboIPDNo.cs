/*
 * Combo for picking an admission record by its IPD number. The web-service object is created
 * lazily, a prefix is passed to it, and the returned table becomes the list the base control
 * shows. The text shown is the IPDNo column while the value and uniqueness key are both PKID. Both
 * constructors turn off the base's new-entry option.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using C1.Win.C1List;
using wsTrekkerWinServices;
using BaseForms;

namespace Trekker07.Custom_Controls
{
	public class cboIPDNo : BrironexComboBox
	{
        wsAdmissionDtl objwsAdmission;
        private System.ComponentModel.IContainer components;


        #region Initialisation
        public cboIPDNo()
        {
            InitializeComponent();
            this.IsNewRequired = false;
            this.ValueChange +=new BrironexControls.BrironexComboBox.MyEventHandlerOnValueChange(cboIPDNo_ValueChange);
        }

        void cboIPDNo_ValueChange(object sender, EventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public cboIPDNo(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
            : base()
        {
            // This constructor calls InitializeComponent but, unlike the parameterless one, does
            // not hook ValueChange.
            InitializeComponent();
            base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
            this.IsNewRequired = false;
        }
        #endregion

        #region SetDropDown

        public override void SetWS()
        {
            this.objwsAdmission = new wsAdmissionDtl();
            // Set here so the column names are in place before SetDropDown hands dtList to
            // GetddList.
            UniqueColumn = "PKID";
            DisplayMem = "IPDNo";
            ValueMem = "PKID";
        }

        public override void SetDropDown(string Prefix, int RecordCount)
        {
            // Lazy creation lets SetDropDown run without a prior SetWS; later calls reuse the same
            // service object.
            if (objwsAdmission == null)
                SetWS();

            // Only Prefix reaches the service, and only the first table of the returned DataSet
            // becomes the list.
            DataSet ds = objwsAdmission.wsGetDataForCombo(Prefix);
            dtList = ds.Tables[0];
            // Runs after dtList is replaced, so it works from this call's rows.
            GetddList();
        }
        #endregion 

        private void SetControlsForIPDNO(long PKAdmissionId, long FKSeriesID)
        {
     
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "cboIPDNo";
        }
        #endregion
    }
}
