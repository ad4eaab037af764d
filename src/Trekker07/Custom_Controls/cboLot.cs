/*
 * Combo listing product lots from the tblProdLot_Dtl table through UIGeneral.FillCombo, using
 * PKLotID for both display and value. When FKProdID is positive the fill also passes the FKProdID
 * column and a filter on it, so only that product's lots appear; otherwise every lot is listed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1List;
using BaseForms;
using System.Data.OleDb;

namespace Trekker07.Custom_Controls
{
    public class cboLot : BaseForms.BrironexComboBox
    {
        /// <summary>
        /// Set before SetDropDown; zero or less means no filter, while 42 builds the filter string
        /// "FKProdID=42".
        /// </summary>
        public long FKProdID;
        private System.ComponentModel.IContainer components;

        #region Initialisation
        public cboLot()
        {
            InitializeComponent();
        }

        public cboLot(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
            : base()
        {
            this.InitializeComponent();
            base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
            // Only this positional constructor calls SetBaseProperties; the parameterless one does
            // not.
            SetBaseProperties();
        }
        #endregion

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #region SetDropdown
        public override void SetDropDown()
        {
            // Checked on each call, so a changed FKProdID takes effect the next time the list is
            // filled.
            if (FKProdID>0)
                UIGeneral.FillCombo(this, "tblProdLot_Dtl", "PKLotID", "PKLotID", "FKProdID", "FKProdID=" +FKProdID.ToString());
            else
                UIGeneral.FillCombo( this, "tblProdLot_Dtl", "PKLotID");
        }
        #endregion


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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "cboLot";
        }
        #endregion
    }
}
