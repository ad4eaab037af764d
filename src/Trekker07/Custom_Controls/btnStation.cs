/*
 * Lets the user pick stations through UIGeneral.FilterData and keeps the pick as a table in
 * dtFilter and, when non-empty, as XML in strFilterStation. The click handler is attached in
 * InitializeComponent in btnStation.Designer.cs. Each click clears strFilterStation, takes the
 * station list from wsStation and reloads it through wsGetData while IsRefreshList is set. The
 * list is shown with Station displayed and PKID as the key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using wsTrekkerWinServices;
namespace Trekker07.Custom_Controls
{
    public partial class btnStation : BrironexControls.BrironexButton
    {
        #region Constructor

        public btnStation()
        {

            InitializeComponent();
        }

        

        public btnStation(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        public btnStation(System.ComponentModel.IContainer container, int x, int y, int width, int height, int TabIndex, bool TabStop, string Text, string Name) 
            
        {
            InitializeComponent();
            this.SetButtonProperty(container, x, y, width, height, TabIndex, TabStop, Text, Name);
        }
        #endregion

        #region CommonFunctions
      
        public string strFilterStation;

        public DataSet dsStation;
        wsStation objwsStation = new wsStation();
        bool IsRefreshList = true;
        public DataTable dtFilter;
     

        private void btnStation_Click(object sender, EventArgs e)
        {
            strFilterStation=null;

            dsStation = objwsStation.dsStationList;            
            if (IsRefreshList)
            {
                objwsStation.wsGetData();
            }
           
            if (dsStation.Tables.Count > 0 && dsStation.Tables[0].Rows.Count > 0)
            {
                string[,] strColumn = new string[,] {{ "Station", "Station", "200" }};

                // IsRefreshList goes by reference, so FilterData decides whether the next click
                // reloads. dtFilter is replaced even by an empty result.
                DataSet ds = BaseForms.UIGeneral.FilterData(dsStation, strColumn, ref  IsRefreshList, "Station", "PKID");
                dtFilter = ds.Tables[0];
                if (ds.Tables[0].Rows.Count > 0)
                        strFilterStation = ds.GetXml();
            }           
        }
       


        #endregion
    }
}
