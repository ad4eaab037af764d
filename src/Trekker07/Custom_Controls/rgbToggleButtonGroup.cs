/*
 * Base class for the ribbon groups. Subclasses override CreateButtons to add toggle buttons. Each
 * button wires its PressedChanged to PressChanged. ToggleButtonList holds the Tag strings of
 * pressed buttons in the order they were pressed. Each toggle updates that list and rewrites the
 * caption of the button's group: the entries are joined with "/", some words are rewritten, and
 * Party becomes Customer or Vendor by ReportType.
 */
using System;
using System.ComponentModel;
using System.Collections;
using BrironexControls;

namespace Trekker07.Custom_Controls
{
    public partial class rgbToggleButtonGroup : BrironexRibbonGroup
    {
        #region Instances

        /// <summary>
        /// Shared by every button of this group. It holds tag strings, not buttons.
        /// </summary>
        public ArrayList ToggleButtonList=new ArrayList();
        /// <summary>
        /// Defaults to "S". Only "S" and "P" change the station captions, and only "S" versus any
        /// other value changes the Party wording in the group caption.
        /// </summary>
        public string ReportType = "S";
        
        public rgbToggleButtonGroup(string ReportType)
        {
            InitializeComponent();
            this.ReportType = ReportType;
        }
        public rgbToggleButtonGroup()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods
        
        public virtual void CreateButtons()
        {
        
        }
        /// <summary>
        /// sender must be a BrironexRibbonToggleButton, or the cast throws. The whole group caption is
        /// rebuilt on every toggle.
        /// </summary>
        public void PressChanged(object sender, System.EventArgs e)
        {
            bool Press = false;
            BrironexRibbonToggleButton RibbonItm;
            RibbonItm = (BrironexRibbonToggleButton)sender;
            if(RibbonItm.Pressed)
            {
                Press = true;
            }
            
            // The new caption goes to the button's own Group, and the Tag is turned into a string
            // before it is matched against the list.
            RibbonItm.Group.Text = AddRemoveGroupItem(Press, GeneralClass.BrironexConvert.ToString(((C1.Win.C1Ribbon.RibbonItem)sender).Tag));
        }
        private string AddRemoveGroupItem(bool Press, string ToggalbtnText)
        {
            string strTmp = string.Empty;


            if (Press == true)
            {
                // A pressed tag is appended with no duplicate check, so the list keeps the order
                // in which buttons were pressed.
                ToggleButtonList.Add(ToggalbtnText);
            }
            else
            {
                // On release, matching entries are removed with RemoveAt while the loop goes on.
                for (int i = 0; i < ToggleButtonList.Count; i++)
                {
                    if (GeneralClass.BrironexConvert.ToString(ToggleButtonList[i]) == ToggalbtnText)
                        ToggleButtonList.RemoveAt(i);
                }
            }
            // Example: the list ["Brand", "NameToDisplay"] joins to "Brand/NameToDisplay".
            for (int i = 0; i < ToggleButtonList.Count; i++)
            {
                strTmp = (strTmp == string.Empty ? "" : strTmp + "/") + (ToggleButtonList[i]);
            }
            // Order matters: every "Product" is quoted first, and only then does NameToDisplay
            // become "Product". So "Brand/NameToDisplay" ends as "Brand/Product", while a tag of
            // "Product" ends as "'Product'".
            strTmp = strTmp.Replace("Product", "'Product'");
            strTmp = strTmp.Replace("NameToDisplay", "Product");
            // Undoes the quoting that the first Replace adds when a tag contains "Product
            // Category".
            strTmp = strTmp.Replace("'Product' Category", "Product Category");
            strTmp = strTmp.Replace("GenericSchedule", "Schedule");
            // Example: "Party/State" becomes "Customer/State" for ReportType "S" and
            // "Vendor/State" for any other value.
            if (this.ReportType == "S")
                strTmp = strTmp.Replace("Party", "Customer");
            else
                strTmp = strTmp.Replace("Party", "Vendor");

            return strTmp;
        }
        #endregion
    }
}
