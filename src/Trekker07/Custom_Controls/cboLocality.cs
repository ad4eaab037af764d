/*
 * Combo listing localities, optionally narrowed to one area. SetWS wires up the locality web
 * service as the base's service object, points dtList at its locality table and keys rows on PKID
 * while showing the service's unique column. SetData asks the service directly for area-filtered
 * rows when FKAreaID is positive and otherwise defers to the base lookup. FormTag and FormInfo
 * name the locality master screen for the base control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using C1.Win.C1List;
using BaseForms;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
    public class cboLocality : BaseForms.BrironexComboBox
    {
        wsLocality objwsLocality;
        /// <summary>
        /// Area filter: zero or negative means no filter and the base SetData is used; a positive
        /// id, e.g. 5, sends Prefix, RecordCount and 5 to wsGetLocalityData.
        /// </summary>
        public long FKAreaID;
        private System.ComponentModel.IContainer components;
  
        public cboLocality()
        {
            InitializeComponent();
        }

        #region Set Properties
        public cboLocality(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
            : base()
        {
            InitializeComponent();
            base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }
        #endregion
       
        #region Set Dropdown
        public override void SetWS()
        {
            this.FormTag = (int)GeneralClass.enmMenuitem.LocalityMaster;
            this.FormInfo = "Trekker07.CommonUI.LocalityMaster";

            objwsLocality = new wsLocality();
            objwsBase = this.objwsLocality;
            // dtList is set once here from the service's locality table; SetData does not reassign
            // it.
            dtList = objwsLocality.dsLocalityList.Locality_Mas;
            UniqueColumn = this.objwsLocality.UniqueColumn;
            DisplayMem = this.UniqueColumn;
            ValueMem = "PKID";
        }
        public override void SetData(string Prefix, int RecordCount)
        {
            // Both branches need SetWS to have run, since the filtered branch calls objwsLocality
            // directly and would hit a null reference otherwise.
            if (FKAreaID > 0)
                objwsLocality.wsGetLocalityData(Prefix, RecordCount, FKAreaID);
            else
                base.SetData(Prefix, RecordCount);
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;

            this.Name = "cboLocality";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

    }
}
