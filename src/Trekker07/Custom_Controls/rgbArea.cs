/*
 * Builds a ribbon toggle-button group with twelve report-dimension buttons: region, area and
 * locality, party and party account, product, four ReferBy levels, first referrer and sales
 * person. The ReportType constructor stores the type and then builds the buttons. The
 * parameterless constructor leaves the group without them until CreateButtons is called.
 * CreateButtons creates every button, adds each one to Items in a fixed display order and connects
 * its PressedChanged event to the base group's PressChanged handler. The buttons are public
 * fields, so derived groups can call this CreateButtons and then remove particular buttons from
 * Items.
 */
using System.ComponentModel;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class rgbArea : rgbToggleButtonGroup
    {
        /// <summary>
        /// Each field is set by CreateButtons. Each stays null until that method runs.
        /// </summary>
        public BrironexControls.BrironexRibbonToggleButton rtgbRegion;
        public BrironexControls.BrironexRibbonToggleButton rtgbArea;
        public BrironexControls.BrironexRibbonToggleButton rtgbLocality;
        public BrironexControls.BrironexRibbonToggleButton rtgbVendor;
        public BrironexControls.BrironexRibbonToggleButton rtgbVendorAccount;
        public BrironexControls.BrironexRibbonToggleButton rtgbReferBy;
        public BrironexControls.BrironexRibbonToggleButton rtgbProductGp2;
        public BrironexControls.BrironexRibbonToggleButton rtgbArSalesPer;
        public BrironexControls.BrironexRibbonToggleButton rtgbMngArea;
        public BrironexControls.BrironexRibbonToggleButton rtgbMngLocality;
        public BrironexControls.BrironexRibbonToggleButton rtgbMngRegion;
        public BrironexControls.BrironexRibbonToggleButton rtgbMngZone;
        private IContainer components;

        /// <summary>
        /// Sets only the name. No buttons exist until CreateButtons is called.
        /// </summary>
        public rgbArea()
        {
            InitializeComponent();
            Name = "rgbArea";
        }

        /// <summary>
        /// ReportType has to be set before CreateButtons, because the party button labels depend on
        /// it.
        /// </summary>
        public rgbArea(string ReportType)
        {
            InitializeComponent();
            base.ReportType = ReportType;
            Name = "rgbArea";
            CreateButtons();
        }

        /// <summary>
        /// Derived groups override this, call it first and then trim Items. Calling it again
        /// creates new button objects.
        /// </summary>
        public override void CreateButtons()
        {
            // The base group's own CreateButtons runs before this group adds any items.
            base.CreateButtons();
            string _strName;
            // "S" labels the party buttons Customer, "P" labels them Vendor, and any other value,
            // including null, labels them Party. For example, "P" gives "Vendor" and "Vendor A/c".
            if (ReportType == "S")
            {
                _strName = "Customer";
            }
            else if (ReportType == "P")
            {
                _strName = "Vendor";
            }
            else
            {
                _strName = "Party";
            }

            // The arguments are: name, label, a third text value, shortcut text, tooltip, image
            // layout, and two 16-pixel images from the BaseForms resources.
            rtgbRegion = new BrironexControls.BrironexRibbonToggleButton("rtgbRegion", "Region", "Region", "Ctrl+Alt+R", "Region(<i><u>Ctrl+Alt+R</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_R_16_, BaseForms.Properties.Resources.Ctrl_Alt_R_16_);
            rtgbArea = new BrironexControls.BrironexRibbonToggleButton("rtgbArea", "Area", "Area", "Ctrl+Alt+A", "Area(<i><u>Ctrl+Alt+A</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_A_16_, BaseForms.Properties.Resources.Ctrl_Alt_A_16_);
            rtgbLocality = new BrironexControls.BrironexRibbonToggleButton("rtgbLocality", "Locality", "Locality", "Ctrl+Alt+L", "Locality(<i><u>Ctrl+Alt+L</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_L_16_, BaseForms.Properties.Resources.Ctrl_Alt_L_16_);
            // These two buttons take their label from _strName and have an empty tooltip, unlike
            // the other buttons.
            rtgbVendor = new BrironexControls.BrironexRibbonToggleButton("rtgbVendor", _strName, "Party", "Ctrl+Alt+W", "", C1.Win.C1Ribbon.TextImageRelation.ImageAboveText,
                BaseForms.Properties.Resources.Ctrl_Alt_W_16_, BaseForms.Properties.Resources.Ctrl_Alt_W_16_);
            rtgbVendorAccount = new BrironexControls.BrironexRibbonToggleButton("rtgbVendorAccount", _strName + " A/c", "Account", "Ctrl+Alt+T", "", C1.Win.C1Ribbon.TextImageRelation.ImageAboveText,
                BaseForms.Properties.Resources.Ctrl_Alt_T_16_, BaseForms.Properties.Resources.Ctrl_Alt_T_16_);
            rtgbProductGp2 = new BrironexControls.BrironexRibbonToggleButton("rtgbProductGp2", "Product", "NameToDisplay", "Ctrl+Alt+U", "Product(<i><u>Ctrl+Alt+U</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_U_16_, BaseForms.Properties.Resources.Ctrl_Alt_U_16_);
            rtgbMngZone = new BrironexControls.BrironexRibbonToggleButton("rtgbMngZone", "ReferBy(Zone)", "ReferBy(Zone)", "Ctrl+Alt+Z", "ReferBy(Zone)(<i><u>Ctrl+Alt+Z</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_Z_16_, BaseForms.Properties.Resources.Ctrl_Alt_Z_16_);
            rtgbMngRegion = new BrironexControls.BrironexRibbonToggleButton("rtgbMngRegion", "ReferBy(Region)", "ReferBy(Region)", "Ctrl+Alt+G", "ReferBy(Region)(<i><u>Ctrl+Alt+G</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_G_16_, BaseForms.Properties.Resources.Ctrl_Alt_G_16_);
            rtgbMngArea = new BrironexControls.BrironexRibbonToggleButton("rtgbMngArea", "ReferBy(Area)", "ReferBy(Area)", "Ctrl+Alt+H", "ReferBy(Area)(<i><u>Ctrl+Alt+H</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_H_16_, BaseForms.Properties.Resources.Ctrl_Alt_H_16_);
            rtgbMngLocality = new BrironexControls.BrironexRibbonToggleButton("rtgbMngLocality", "ReferBy(Locality)", "ReferBy(Locality)", "Ctrl+Alt+J", "ReferBy(Locality)(<i><u>Ctrl+Alt+J</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_J_16_, BaseForms.Properties.Resources.Ctrl_Alt_J_16_);
            rtgbReferBy = new BrironexControls.BrironexRibbonToggleButton("rtgbReferBy", "FirstReferBy", "ReferBy", "Ctrl+Alt+F",
                "FirstReferBy(<i><u>Ctrl+Alt+F</u></i>)", C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_F_16_, BaseForms.Properties.Resources.Ctrl_Alt_F_16_);
            rtgbArSalesPer = new BrironexControls.BrironexRibbonToggleButton("rtgbArSalesPer", "Sales Person", "SalesPerson", "Ctrl+Alt+N",
                "SalesPerson(<i><u>Ctrl+Alt+N</u></i>)", C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_N_16_, BaseForms.Properties.Resources.Ctrl_Alt_N_16_);


            // The order of the Items.Add calls is the order the buttons appear in, which differs
            // from the order the fields are declared.
            Items.Add(rtgbRegion);
            Items.Add(rtgbArea);
            Items.Add(rtgbLocality);
            Items.Add(rtgbVendor);
            Items.Add(rtgbVendorAccount);
            Items.Add(rtgbProductGp2);
            Items.Add(rtgbMngZone);
            Items.Add(rtgbMngRegion);
            Items.Add(rtgbMngArea);
            Items.Add(rtgbMngLocality);
            Items.Add(rtgbReferBy);
            Items.Add(rtgbArSalesPer);

            // Every button shares the base group's PressChanged handler.
            rtgbRegion.PressedChanged += PressChanged;
            rtgbArea.PressedChanged += PressChanged;
            rtgbLocality.PressedChanged += PressChanged;
            rtgbVendor.PressedChanged += PressChanged;
            rtgbVendorAccount.PressedChanged += PressChanged;
            rtgbProductGp2.PressedChanged += PressChanged;
            rtgbMngZone.PressedChanged += PressChanged;
            rtgbMngRegion.PressedChanged += PressChanged;
            rtgbMngArea.PressedChanged += PressChanged;
            rtgbMngLocality.PressedChanged += PressChanged;
            rtgbReferBy.PressedChanged += PressChanged;
            rtgbArSalesPer.PressedChanged += PressChanged;
            // The 7-point font is applied to the group after the buttons have been added.
            Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
        }

        /// <summary>
        /// Disposes this class's container, then the base group.
        /// </summary>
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
