/*
 * Lists regions fetched through a region web service, optionally limited to one zone. SetWS
 * creates the service and takes the list table, unique column, and display and value members from
 * it. SetData later replaces the list with rows for a prefix within the zone held in FKZoneID.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class cboRegion : BaseForms.BrironexComboBox
    {

        private wsTrekkerWinServices.wsRegion objwsRegion;
        /// <summary>
        /// Zone filter that SetData passes to the service; it stays 0 unless a caller sets it.
        /// </summary>
        public long FKZoneID=0;

        private System.ComponentModel.IContainer components;

        public cboRegion(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            this.InitializeComponent();
            this.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        public cboRegion()
        {
        }

        public override void SetWS()
        {
            this.FormTag = 103;
            objwsRegion = new wsTrekkerWinServices.wsRegion();
            objwsBase = objwsRegion;
            dtList = objwsRegion.dsRegionList.Region_Mas;
            UniqueColumn = objwsRegion.UniqueColumn;
            // The unique column doubles as the shown text, while PKID supplies the value.
            DisplayMem = UniqueColumn;
            ValueMem = "PKID";
            FormInfo = "Trekker07.CommonUI.RegionMaster";
        }

        /// <summary>
        /// objwsRegion is assigned only in SetWS, so SetWS must run first. The first table of the
        /// returned data set becomes the new list.
        /// </summary>
        public override void SetData(string Prefix, int RecordCount)
        {
           System.Data.DataSet objReg;
           objReg=objwsRegion.wsGetDataForZone(Prefix,this.FKZoneID);
           dtList = objReg.Tables[0];
        }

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
