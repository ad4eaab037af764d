 

/*
 * Uses the station group minus its product button. It runs rgbStation.CreateButtons and then
 * removes ProductGp3, leaving eight buttons in Items.
 */
namespace Trekker07.Custom_Controls
{
     public  partial  class rgbStationWp:rgbStation
     {
        #region Instances

        public rgbStationWp()
        {
            InitializeComponent();
            this.Name = "rgbStationWp";
        }

        public rgbStationWp(string ReportType)
        {
            InitializeComponent();
            this.ReportType = ReportType;
            this.Name = "rgbStationWp";
            CreateButtons();
        }
        #endregion

        #region Methods

        public override void CreateButtons()
        {
            // The base call must come first so that rtgbProductGp3 exists before it is removed.
            base.CreateButtons();
            this.Items.Remove(this.rtgbProductGp3);
        }

        #endregion
    }
}
