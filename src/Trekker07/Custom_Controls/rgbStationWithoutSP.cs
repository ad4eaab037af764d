 

/*
 * Uses the station group minus three buttons. It builds all nine through rgbStation.CreateButtons
 * and then takes the product, sales-person and party-account buttons out of Items, leaving six.
 */
namespace Trekker07.Custom_Controls
{
     public  partial  class rgbStationWithoutSP:rgbStation
     {
        #region Instances

        public rgbStationWithoutSP()
        {
            InitializeComponent();
            this.Name = "rgbStationWithoutSP";
        }

        public rgbStationWithoutSP(string ReportType)
        {
            InitializeComponent();
            this.ReportType = ReportType;
            this.Name = "rgbStationWithoutSP";
            CreateButtons();
        }
#endregion

        #region Methods

        public override void CreateButtons()
        {
            // The base call must run first, because it creates the buttons that the next lines
            // remove.
            base.CreateButtons();
            this.Items.Remove(this.rtgbProductGp3);
            this.Items.Remove(this.rtgbStSalesPer);
            this.Items.Remove(this.rtgbStatVendorAccount);
        }

        #endregion
    }
}
