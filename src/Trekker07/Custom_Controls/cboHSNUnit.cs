/*
 * Combo box listing HSN units returned by wsHsn.wsHSNUnitGetAll. It shows UnitDesc and returns
 * Unit. SetDropDown rebuilds the list on each call, using a new service instance and the first
 * table of the returned DataSet.
 */
using System;
using System.Windows.Forms;
using BaseForms;
using System.Data;
using GeneralClass;
using C1.Win.C1Report;

namespace Trekker07.Custom_Controls
{
    public class cboHSNUnit : BrironexComboBox
    {
        private wsTrekkerWinServices.wsHsn objwsHSN;
     
        public cboHSNUnit()
        {
        }

        public cboHSNUnit(int x, int y, int width, int height, string Name, int TabIndex, Boolean TabStop)
        {
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);          
        }

        public override void SetDropDown()
        {
            // Clears any typed text before the data source is replaced.
            this.Text = "";
            DataTable HSNUnit = new DataTable();
            objwsHSN = new wsTrekkerWinServices.wsHsn();

            HSNUnit = objwsHSN.wsHSNUnitGetAll().Tables[0];
            // At most seven rows show at once; longer lists scroll.
            MaxDropDownItems = 7;

            DataSource = HSNUnit;
            DisplayMember = "UnitDesc";
            ValueMember = "Unit";
            // Only the UnitDesc column is auto-sized to its content.
            Splits[0].DisplayColumns["UnitDesc"].AutoSize();
        }
    }
}
