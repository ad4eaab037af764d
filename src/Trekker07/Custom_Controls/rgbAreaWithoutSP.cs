/*
 * Builds the area group without the Sales Person and Product buttons. It lets the rgbArea
 * CreateButtons build the full set and then removes those two buttons from Items.
 */
using System.ComponentModel;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class rgbAreaWithoutSP : rgbArea
    {
        private IContainer components;

        public rgbAreaWithoutSP()
        {
            InitializeComponent();
            Name = "rgbAreaWithoutSP";
        }

        public rgbAreaWithoutSP(string ReportType)
        {
            InitializeComponent();
            base.ReportType = ReportType;
            Name = "rgbAreaWithoutSP";
            CreateButtons();
        }

        /// <summary>
        /// The two buttons are created and subscribed by the base method, but are taken out of the
        /// group afterwards.
        /// </summary>
        public override void CreateButtons()
        {
            base.CreateButtons();
            Items.Remove(rtgbArSalesPer);
            Items.Remove(rtgbProductGp2);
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
