/*
 * Host control whose combo lists the stock locations open to the current user, reloaded each time
 * the dropdown is about to open. The constructors apply label and width settings and hook
 * BeforeOpen; the handler calls SetDropDown, which creates a fresh service, asks for locations by
 * the user's location id, binds the first result table, and hides every column but StockLocation
 * before disposing the service.
 */
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using C1.Win.C1List;
using wsTrekkerWinServices;
using BaseForms;
using BrironexControls;

namespace Trekker07.Custom_Controls
{
    public class cboLocationHost : BrironexComboBoxHost
    {
        public bool IncNonSaleable;
        wsStockLocation objwsStockLocation;
        private System.ComponentModel.IContainer components;

        #region Intialisation

        public cboLocationHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
            : base()
        {
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
            SetEvents();
        }
      
        /// <summary>
        /// Lets the caller choose Visible, which the other constructor fixes to true.
        /// </summary>
        public cboLocationHost(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible, bool IsNew)
            : base()
        {
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
            SetEvents();
        }
        #endregion Intialisation

        public void SetDropDown()
        {
            objwsStockLocation = new wsStockLocation();
            // Admins send an empty string and other users their UserLocationID; how each is
            // matched is up to wsGetUserLocation.
            string FKLocationId = SystemClass.General.objSystemDef.IsAdmin ? "" : SystemClass.General.objSystemDef.UserLocationID;
            
            objwsStockLocation.wsGetUserLocation(FKLocationId);
            // Bound before the column loop, since the Splits[0] columns it walks come from this
            // table.
            Datasource = objwsStockLocation.dsStockLocationList.Tables[0];
            DisplayMember = "StockLocation"; 
            ValueMember = "PKLocationID";

            // With columns PKLocationID and StockLocation, only StockLocation stays visible; any
            // other column the table brings is hidden as well.
            for (int i = 0; i < Splits[0].DisplayColumns.Count; i++)
            {
                if (Splits[0].DisplayColumns[i].DataColumn.DataField.ToString() != "StockLocation")
                    Splits[0].DisplayColumns[i].Visible = false;
            }
            // The service is created and disposed on each call, so no service object lives between
            // opens.
            objwsStockLocation.Dispose();
        }
  
        private void SetEvents()
        {
            ((ComboBoxRibbon)this.Control).ComboBox.BeforeOpen += new System.ComponentModel.CancelEventHandler(cboLocationHost_BeforeOpen);
        }

        /// <summary>
        /// Runs before every open, so the list is fetched again each time and reflects the user's
        /// current locations.
        /// </summary>
        void cboLocationHost_BeforeOpen(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetDropDown();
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
