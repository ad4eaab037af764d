/*
 * Builds a ribbon group of eight product toggle buttons, each with a Ctrl+Alt shortcut and a
 * 16-pixel image. Six buttons are always added to Items. Generic and Schedule are added only when
 * RegBusinessType is "M". Every button, shown or not, is wired to the base class's PressChanged,
 * which rebuilds the group caption from the pressed buttons. Only the ReportType constructor calls
 * CreateButtons; with the parameterless constructor the button fields stay null until
 * CreateButtons is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using BrironexControls;
using BaseForms.Properties;

namespace Trekker07.Custom_Controls
{
    public partial class rgbProduct : rgbToggleButtonGroup
    {
        #region Instances
        
        public BrironexRibbonToggleButton rtgbMktg;
        public BrironexRibbonToggleButton rtgbProdCategory;
        public BrironexRibbonToggleButton rtgbProduct;
        public BrironexRibbonToggleButton rtgbStrength;
        public BrironexRibbonToggleButton rtgbBrand;
        public BrironexRibbonToggleButton rtgbProductGp1;
        public BrironexRibbonToggleButton rtgbGeneric;
        public BrironexRibbonToggleButton rtgbSchedule;
        
        /// <summary>
        /// Does not create buttons, and ReportType keeps its base default "S".
        /// </summary>
        public rgbProduct()
        {
            InitializeComponent();
            this.Name = "rgbProduct";
        }

        public rgbProduct(string ReportType)
        {
            InitializeComponent();
            // ReportType is set before CreateButtons, so the buttons and the caption see the
            // chosen report type.
            this.ReportType = ReportType;
            this.Name = "rgbProduct";
            CreateButtons();
        }

        #endregion

        #region Methods

        
        public override void CreateButtons()
        {
            // The base CreateButtons is empty in rgbToggleButtonGroup; calling it keeps the
            // override chain intact.
            base.CreateButtons();

            rtgbProdCategory = new BrironexRibbonToggleButton("rtgbProdCategory", "Category", "Category", "Ctrl+Alt+C", "Category(<i><u>Ctrl+Alt+C</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_C_16_, Resources.Ctrl_Alt_C_16_);
            this.rtgbMktg = new BrironexRibbonToggleButton("rtgbMktg", "MktgCo", "MarketingCo", "Ctrl+Alt+M", "MarketingCo(<i><u>Ctrl+Alt+M</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_M_16_, Resources.Ctrl_Alt_M_16_);
            this.rtgbBrand = new BrironexRibbonToggleButton("rtgbBrand", "Brand", "Brand", "Ctrl+Alt+B", "Brand(<i><u>Ctrl+Alt+B</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_B_16_, Resources.Ctrl_Alt_B_16_);
            // The button text already carries quotes, matching the "'Product'" form that
            // AddRemoveGroupItem writes into the caption.
            this.rtgbProduct = new BrironexRibbonToggleButton("rtgbProduct", "'Product'", "Product", "Ctrl+Alt+P", "'Product'(<i><u>Ctrl+Alt+P</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_P_16_, Resources.Ctrl_Alt_P_16_);
            this.rtgbStrength = new BrironexRibbonToggleButton("rtgbStrength", "Strength", "Strength", "Ctrl+Alt+S", "Strength(<i><u>Ctrl+Alt+S</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_S_16_, Resources.Ctrl_Alt_S_16_);
            // The strings NameToDisplay here and GenericSchedule below are among the words
            // AddRemoveGroupItem rewrites in the caption, to "Product" and "Schedule".
            this.rtgbProductGp1 = new BrironexRibbonToggleButton("rtgbProductGp1", "Product", "NameToDisplay", "Ctrl+Alt+O", "Product(<i><u>Ctrl+Alt+O</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_O_16_, Resources.Ctrl_Alt_O_16_);
            this.rtgbGeneric = new BrironexRibbonToggleButton("rtgbGeneric", "Generic", "Generic", "Ctrl+Alt+G", "Product(<i><u>Ctrl+Alt+G</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_G_16_, Resources.Ctrl_Alt_G_16_);
            this.rtgbSchedule = new BrironexRibbonToggleButton("rtgbSchedule", "Schedule", "GenericSchedule", "Ctrl+Alt+H", "Product(<i><u>Ctrl+Alt+H</u></i>)",
            C1.Win.C1Ribbon.TextImageRelation.ImageAboveText, Resources.Ctrl_Alt_H_16_, Resources.Ctrl_Alt_H_16_);

            // The order of the Items.Add calls sets the order of the buttons in the group.
            this.Items.Add(this.rtgbProdCategory);
            this.Items.Add(this.rtgbMktg);
            this.Items.Add(this.rtgbBrand);
            this.Items.Add(this.rtgbProduct);
            this.Items.Add(this.rtgbStrength);
            this.Items.Add(this.rtgbProductGp1);

            // Generic and Schedule are still created and wired below when this is false, so their
            // fields are never null after CreateButtons.
            if (SystemClass.General.objSystemDef.RegBusinessType == "M")
            {
                this.Items.Add(this.rtgbGeneric);
                this.Items.Add(this.rtgbSchedule);
            }

            this.rtgbProdCategory.PressedChanged += new EventHandler(PressChanged);
            this.rtgbMktg.PressedChanged += new EventHandler(PressChanged);
            this.rtgbBrand.PressedChanged += new EventHandler(PressChanged);
            this.rtgbProduct.PressedChanged += new EventHandler(PressChanged);
            this.rtgbStrength.PressedChanged += new EventHandler(PressChanged);
            this.rtgbProductGp1.PressedChanged += new EventHandler(PressChanged);
            this.rtgbGeneric.PressedChanged += new EventHandler(PressChanged);
            this.rtgbSchedule.PressedChanged += new EventHandler(PressChanged);
            // The font is applied after the buttons are added.
            this.Font = new Font("Microsoft Sans Serif", 7);
        }

        #endregion
    }
}
