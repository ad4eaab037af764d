/*
 * Combo listing stock locations from the stock-location web service. SetWS creates the service,
 * registers it as the base's service object, sets the master form tag and type name, and keys rows
 * on PKLocationID while showing the service's unique column. SetData ignores its prefix and record
 * count, fetches by the FKLocationID and IncNonSaleable fields instead, then takes the first table
 * of the service's dataset as the list. The positional constructors also widen the dropdown to 350
 * pixels, and one stores a caller-supplied Tag.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using C1.Win.C1List;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
    public class cboLocation : BaseForms.BrironexComboBox
    {
        /// <summary>
        /// Passed to the service on every SetData call, so set it before the list is loaded.
        /// </summary>
        public bool IncNonSaleable;
        /// <summary>
        /// Also sent to wsGetData on each load; the service decides how a zero value is treated.
        /// </summary>
        public long FKLocationID;
        wsStockLocation objwsStockLocation;
        /// <summary>
        /// Defaults to true; only the cboLocation(bool) constructor changes it.
        /// </summary>
        public bool IsNew = true;
        private System.ComponentModel.IContainer components;

        #region Intialisation
        public cboLocation()
        {
            InitializeComponent();
        }
        
        public cboLocation(bool IsNew)
        {
            InitializeComponent();
            this.IsNew = IsNew;
        }

        public cboLocation(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
            : base()
        {
            this.InitializeComponent();
            base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
            this.DropDownWidth = 350;

        }

        public cboLocation(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop, object Tag)
            : base()
        {
            this.InitializeComponent();
            base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
            this.DropDownWidth = 350;
            this.Tag = Tag;
        }
        #endregion Intialisation

        #region Set WS & Set Dropdown
        public override void SetWS()
        {
            this.FormTag = 126;
            this.FormInfo = "Trekker07.Inventory.StockLocationMaster";
            this.objwsStockLocation = new wsStockLocation();
            this.objwsBase = this.objwsStockLocation;
            UniqueColumn = this.objwsStockLocation.UniqueColumn;
            DisplayMem = this.UniqueColumn;
            ValueMem = "PKLocationID";
        }
        public override void SetData(string Prefix, int RecordCount)
        {
            // Needs SetWS to have run first, or objwsStockLocation is null.
            objwsStockLocation.wsGetData(Prefix, this.FKLocationID, this.IncNonSaleable);
            // dtList is reassigned after every fetch, so each load replaces the previous rows.
            dtList = objwsStockLocation.dsStockLocationList.Tables[0];
        }
        #endregion

        #region Dispose
        /// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion Dispose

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

            this.Name = "cboLocation";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion Designer Code
    }
}
