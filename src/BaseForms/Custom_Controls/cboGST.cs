/*
 * Combo box that lists GST records from a wsGST service object: SetWS creates the service, exposes
 * it to the BrironexComboBox base, and takes its first list table as the rows, showing the
 * service's unique column and using PKID as the value.
 */
using System;
using System.Windows.Forms;
using wsTrekkerWinServices;
using BrironexControls;
using BrironexDataControls;
using GeneralClass;

namespace BaseForms.Custom_Controls
{
    public class cboGST : BrironexComboBox
    {
        private wsGST objwsGST;
        public cboGST(int x, int y, int width, int height, String Name, int TabIndex, bool TabStop)
        {
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }
        public cboGST()
        {
        }
        public override void SetWS()
        {
            objwsGST = new wsGST();
            objwsBase = objwsGST;
            // Only table 0 of dsGSTList is used, so any further tables in that set never reach the
            // list.
            dtList = objwsGST.dsGSTList.Tables[0];
            UniqueColumn = objwsGST.UniqueColumn;
            // The text shown is the service-defined unique column, while the stored value is
            // always PKID.
            DisplayMem = UniqueColumn;
            ValueMem = "PKID";
        }
    }
}
