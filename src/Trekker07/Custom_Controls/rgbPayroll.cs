/*
 * Builds a ribbon toggle-button group with eight payroll report buttons: region, area, station,
 * locality, country, state, district and department. Unlike rgbArea it takes no ReportType and has
 * no party buttons. The constructor always calls CreateButtons, so every instance starts with all
 * eight buttons. Each button is created, added to Items in declaration order and connected to the
 * base group's PressChanged handler.
 */
using System.ComponentModel;


namespace Trekker07.Custom_Controls
{
    public class rgbPayroll : rgbToggleButtonGroup
    {
        /// <summary>
        /// The public fields let calling code read each button's Pressed state or adjust it, once
        /// CreateButtons has run.
        /// </summary>
        public BrironexControls.BrironexRibbonToggleButton rtgbRegion;
        public BrironexControls.BrironexRibbonToggleButton rtgbArea;
        public BrironexControls.BrironexRibbonToggleButton rtgbStation;
        public BrironexControls.BrironexRibbonToggleButton rtgbLocality;
        public BrironexControls.BrironexRibbonToggleButton rtgbCountry;
        public BrironexControls.BrironexRibbonToggleButton rtgbState;
        public BrironexControls.BrironexRibbonToggleButton rtgbDistrict;
        public BrironexControls.BrironexRibbonToggleButton rtgbDepartment;
        private IContainer components;

        /// <summary>
        /// Name is set before CreateButtons, so the group is named when its buttons are built.
        /// </summary>
        public rgbPayroll()
        {
            InitializeComponent();
            Name = "rgbPayroll";
            CreateButtons();
        }

        /// <summary>
        /// The base group's CreateButtons runs first. Calling this again creates new button
        /// objects.
        /// </summary>
        public override void CreateButtons()
        {
            base.CreateButtons();
            // The arguments are: name, label, a third text value, shortcut text, tooltip, image
            // layout, and two 16-pixel images from the BaseForms resources.
            rtgbRegion = new BrironexControls.BrironexRibbonToggleButton("rtgbRegion", "Region", "Region", "Ctrl+Alt+R", "Region(<i><u>Ctrl+Alt+R</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_R_16_, BaseForms.Properties.Resources.Ctrl_Alt_R_16_);
            rtgbArea = new BrironexControls.BrironexRibbonToggleButton("rtgbArea", "Area", "Area", "Ctrl+Alt+A", "Area(<i><u>Ctrl+Alt+A</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_A_16_, BaseForms.Properties.Resources.Ctrl_Alt_A_16_);
            rtgbStation = new BrironexControls.BrironexRibbonToggleButton("rtgbStation", "Station", "Station", "Ctrl+Alt+I", "Station(<i><u>Ctrl+Alt+I</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_I_16_, BaseForms.Properties.Resources.Ctrl_Alt_I_16_);
            rtgbLocality = new BrironexControls.BrironexRibbonToggleButton("rtgbLocality", "Locality", "Locality", "Ctrl+Alt+L", "Locality(<i><u>Ctrl+Alt+L</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_L_16_, BaseForms.Properties.Resources.Ctrl_Alt_L_16_);
            rtgbCountry = new BrironexControls.BrironexRibbonToggleButton("rtgbCountry", "Country", "Country", "Ctrl+Alt+Y", "Country(<i><u>Ctrl+Alt+Y</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_Y_16_, BaseForms.Properties.Resources.Ctrl_Alt_Y_16_);
            rtgbState = new BrironexControls.BrironexRibbonToggleButton("rtgbState", "State", "State", "Ctrl+Alt+E", "State(<i><u>Ctrl+Alt+E</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_E_16_, BaseForms.Properties.Resources.Ctrl_Alt_E_16_);
            rtgbDistrict = new BrironexControls.BrironexRibbonToggleButton("rtgbDistrict", "District", "District", "Ctrl+Alt+D", "District(<i><u>Ctrl+Alt+D</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_D_16_, BaseForms.Properties.Resources.Ctrl_Alt_D_16_);
            rtgbDepartment = new BrironexControls.BrironexRibbonToggleButton("rtgbDepartment", "Department", "Department", "Ctrl+Alt+T", "District(<i><u>Ctrl+Alt+D</u></i>)",
                C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, BaseForms.Properties.Resources.Ctrl_Alt_D_16_, BaseForms.Properties.Resources.Ctrl_Alt_D_16_);

            // The order of the Items.Add calls sets the order the buttons appear in the group.
            Items.Add(rtgbRegion);
            Items.Add(rtgbArea);
            Items.Add(rtgbStation);
            Items.Add(rtgbLocality);
            Items.Add(rtgbCountry);
            Items.Add(rtgbState);
            Items.Add(rtgbDistrict);
            Items.Add(rtgbDepartment);

            // Every button shares the base group's PressChanged handler.
            rtgbRegion.PressedChanged += PressChanged;
            rtgbArea.PressedChanged += PressChanged;
            rtgbStation.PressedChanged += PressChanged;
            rtgbLocality.PressedChanged += PressChanged;
            rtgbCountry.PressedChanged += PressChanged;
            rtgbState.PressedChanged += PressChanged;
            rtgbDistrict.PressedChanged += PressChanged;
            rtgbDepartment.PressedChanged += PressChanged;
            // The 7-point font is set after the buttons have been added, as in rgbArea.
            Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
        }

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
