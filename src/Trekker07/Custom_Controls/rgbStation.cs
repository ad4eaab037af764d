/*
 * Builds a ribbon group of nine location and party toggle buttons, each with a Ctrl+Alt shortcut.
 * ReportType chooses the party wording: "S" gives Customer, "P" gives Vendor, and any other value
 * gives Party. All nine buttons are added to Items and wired to the base class's PressChanged,
 * which keeps the group caption in step with the pressed buttons. rgbStationWithoutSP and
 * rgbStationWp call this CreateButtons and then remove some of its buttons. They rely on every
 * field being set here.
 */
using System;
using System.Drawing;
using BaseForms.Properties;

namespace Trekker07.Custom_Controls
{
    public partial class rgbStation: rgbToggleButtonGroup
    {
        #region Instances
        
        public BrironexControls.BrironexRibbonToggleButton rtgbCountry;
        public BrironexControls.BrironexRibbonToggleButton rtgbState;
        public BrironexControls.BrironexRibbonToggleButton rtgbDistrict;
        public BrironexControls.BrironexRibbonToggleButton rtgbStation;
        public BrironexControls.BrironexRibbonToggleButton rtgbStatVendor;
        public BrironexControls.BrironexRibbonToggleButton rtgbStatVendorAccount;
        public BrironexControls.BrironexRibbonToggleButton rtgbStatReferBy;
        public BrironexControls.BrironexRibbonToggleButton rtgbProductGp3;
        public BrironexControls.BrironexRibbonToggleButton rtgbStSalesPer;
        
        public rgbStation()
        {
            InitializeComponent();
            this.Name = "rgbStation";
        }

        /// <summary>
        /// Sets ReportType before CreateButtons, because the party captions built there read it.
        /// </summary>
        public rgbStation(string ReportType)
        {
            InitializeComponent();
            this.ReportType = ReportType;
            this.Name = "rgbStation";
            CreateButtons();
        }

        #endregion

        #region Methods
        
        public override void CreateButtons() 
        {
            base.CreateButtons();
            string strPrt;
            // Example: with ReportType "P" the two party buttons read "Vendor" and "Vendor A/c";
            // with "S" they read "Customer" and "Customer A/c".
            if (this.ReportType == "S")
                strPrt = "Customer";
            else if (this.ReportType == "P")
                strPrt = "Vendor";
            else
                strPrt = "Party";
            
            // The third strings, such as "Party" and "NameToDisplay", match words that
            // AddRemoveGroupItem rewrites when it builds the caption.
            this.rtgbCountry = new BrironexControls.BrironexRibbonToggleButton("rtgbCountry", "Country", "Country", "Ctrl+Alt+Y", "Country(<i><u>Ctrl+Alt+Y</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_Y_16_, Resources.Ctrl_Alt_Y_16_);
            this.rtgbState = new BrironexControls.BrironexRibbonToggleButton("rtgbState", "State", "State", "Ctrl+Alt+E", "State(<i><u>Ctrl+Alt+E</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_E_16_, Resources.Ctrl_Alt_E_16_);
            this.rtgbDistrict = new BrironexControls.BrironexRibbonToggleButton("rtgbDistrict", "District", "District", "Ctrl+Alt+D", "District(<i><u>Ctrl+Alt+D</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_D_16_, Resources.Ctrl_Alt_D_16_);
            this.rtgbStation = new BrironexControls.BrironexRibbonToggleButton("rtgbStation", "Station", "Station", "Ctrl+Alt+I", "Station(<i><u>Ctrl+Alt+I</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_I_16_, Resources.Ctrl_Alt_I_16_);
            // The party button has an empty fifth argument, while the other buttons pass a text
            // with their shortcut there; its caption depends on the report type.
            this.rtgbStatVendor = new BrironexControls.BrironexRibbonToggleButton("rtgbStatVendor", strPrt, "Party", "Ctrl+Alt+W", "",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_W_16_, Resources.Ctrl_Alt_W_16_);
            this.rtgbStatVendorAccount = new BrironexControls.BrironexRibbonToggleButton("rtgbStatVendorAccount", strPrt + " A/c", "Account", "Ctrl+Alt+T", "",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_T_16_, Resources.Ctrl_Alt_T_16_);
            this.rtgbStatReferBy = new BrironexControls.BrironexRibbonToggleButton("rtgbStatReferBy", "FirstReferBy", "ReferBy", "Ctrl+Alt+F", "FirstReferBy(<i><u>Ctrl+Alt+F</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_F_16_, Resources.Ctrl_Alt_F_16_);
            this.rtgbStSalesPer = new BrironexControls.BrironexRibbonToggleButton("rtgbStSalesPer", "Sales Person", "SalesPerson", "Ctrl+Alt+N", "SalesPerson(<i><u>Ctrl+Alt+N</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_N_16_, Resources.Ctrl_Alt_N_16_);
            // This button shares the "NameToDisplay" string with rgbProduct, and the group caption
            // shows it as "Product".
            this.rtgbProductGp3 = new BrironexControls.BrironexRibbonToggleButton("rtgbProductGp3", "Product", "NameToDisplay", "Ctrl+Alt+U", "Product(<i><u>Ctrl+Alt+U</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_U_16_, Resources.Ctrl_Alt_U_16_);


            // Sales Person is added before Product, so the group shows the buttons in this order,
            // not in the order they were created.
            this.Items.Add(this.rtgbCountry);
            this.Items.Add(this.rtgbState);
            this.Items.Add(this.rtgbDistrict);
            this.Items.Add(this.rtgbStation);
            this.Items.Add(this.rtgbStatVendor);
            this.Items.Add(this.rtgbStatVendorAccount);
            this.Items.Add(this.rtgbStatReferBy);
            this.Items.Add(this.rtgbStSalesPer);
            this.Items.Add(this.rtgbProductGp3);


            // All nine buttons get the handler. Subclasses that remove a button from Items leave
            // its handler attached.
            this.rtgbCountry.PressedChanged += new EventHandler(PressChanged);
            this.rtgbState.PressedChanged += new EventHandler(PressChanged);
            this.rtgbDistrict.PressedChanged += new EventHandler(PressChanged);
            this.rtgbStation.PressedChanged += new EventHandler(PressChanged);
            this.rtgbStatVendor.PressedChanged += new EventHandler(PressChanged);
            this.rtgbStatVendorAccount.PressedChanged += new EventHandler(PressChanged);
            this.rtgbStatReferBy.PressedChanged += new EventHandler(PressChanged);
            this.rtgbProductGp3.PressedChanged += new EventHandler(PressChanged);
            this.rtgbStSalesPer.PressedChanged += new EventHandler(PressChanged);
            this.Font = new Font("Microsoft Sans Serif", 7);
       }

        #endregion
    }
}
