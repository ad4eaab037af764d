/*
 * Builds the area group without the Product button. It calls the rgbArea CreateButtons and then
 * removes rtgbProductGp2 from Items.
 */
using System.ComponentModel;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class rgbAreaWp : rgbArea
    {
        private IContainer components;

        public rgbAreaWp()
        {
            InitializeComponent();
            Name = "rgbAreaWp";
        }

        public rgbAreaWp(string ReportType)
        {
            InitializeComponent();
            // ReportType is set before CreateButtons, so the party labels follow it.
            this.ReportType = ReportType;
            Name = "rgbAreaWp";
            CreateButtons();
        }

        public override void CreateButtons()
        {
            base.CreateButtons();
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
