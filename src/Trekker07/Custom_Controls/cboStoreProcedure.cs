/*
 * Drop-down listing stored procedures, fetched through the wsQueryDesigner web service each time
 * the list is set up. SetWS tells the base combo to use StoredProcedure as the unique, display and
 * value column, and turns the new-entry option off. SetDropDown runs the base setup, loads the
 * first table of the service result into dtList, and then calls GetddList.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1List;
using BaseForms;
using Trekker07;

namespace Trekker07.Custom_Controls
{
    public class cboStoreProcedure : BrironexComboBox
    {
        wsTrekkerWinServices.wsQueryDesigner objwsQuery;
        private System.ComponentModel.IContainer components;
        private DataSet ds = new DataSet();

        #region Constructor

        public cboStoreProcedure(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            //CAN BE IMPLEMENTED IN ANY COLUMN
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        public cboStoreProcedure()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region ComboBox
        public override void SetWS()
        {
            UniqueColumn = "StoredProcedure";
            DisplayMem = "StoredProcedure";
            ValueMem = "StoredProcedure";
            SelectedValueIsInt = false;
            IsNewRequired = false;
        }
        public override void SetDropDown()
        {
            // Base setup runs first and dtList is assigned only afterwards, so GetddList comes
            // last and works on the freshly fetched table.
            base.SetDropDown();

            objwsQuery = new wsTrekkerWinServices.wsQueryDesigner();

            dtList = objwsQuery.wsGetAllStoredProcedure().Tables[0];

            base.GetddList();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
