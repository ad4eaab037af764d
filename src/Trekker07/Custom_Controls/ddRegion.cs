/*
 * Builds a region dropdown on the region web service. SetddProperties creates the service and
 * takes the list, display and value members from it, using its one unique column. SetData then
 * replaces the list with the regions that match Prefix and FKZoneID.
 */
using System;
using System.Text;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Dropdown for Region.
    /// </summary>
    public class ddRegion : BaseForms.BrironexDropDown
    {
        private wsTrekkerWinServices.wsRegion objwsRegion;
        /// <summary>
        /// Zone filter passed to wsGetDataForZone by SetData; it stays 0 unless a caller sets it
        /// before calling SetData.
        /// </summary>
        public long FKZoneID = 0;
        private System.ComponentModel.IContainer components;

        public ddRegion()
        {
            InitializeComponent();

            this.Name = "ddRegion";
            this.Size = new System.Drawing.Size(124, 118);
        }

        public override void SetddProperties()
        {
            this.Tag = 103;
            this.FormInfo = "Trekker07.CommonUI.RegionMaster";

            // SetData uses this field and nothing else assigns it, so SetData fails if it runs
            // before SetddProperties.
            this.objwsRegion = new wsTrekkerWinServices.wsRegion();
            this.objwsBase = this.objwsRegion;
            this.dtList = objwsRegion.dsRegionList.Region_Mas;
            this.UniqueColumn = this.objwsRegion.UniqueColumn;
            this.DisplayMem = this.UniqueColumn;
            this.ValueMem = this.UniqueColumn;
        }

        public override void SetData()
        {
            System.Data.DataSet dsTemp;
            dsTemp = this.objwsRegion.wsGetDataForZone(this.Prefix, this.FKZoneID);
            this.dtList = dsTemp.Tables[0];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            C1.Win.C1TrueDBGrid.Style captionStyle = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style evenRowStyle = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style footerStyle = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style headingStyle = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style highLightRowStyle = new C1.Win.C1TrueDBGrid.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ddRegion));
            C1.Win.C1TrueDBGrid.Style oddRowStyle = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style recordSelectorStyle = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style = new C1.Win.C1TrueDBGrid.Style();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.CaptionStyle = captionStyle;
            this.EvenRowStyle = evenRowStyle;
            this.FooterStyle = footerStyle;
            this.HeadingStyle = headingStyle;
            this.HighLightRowStyle = highLightRowStyle;
            this.Images.Add(((System.Drawing.Image)(resources.GetObject("$this.Images"))));
            this.OddRowStyle = oddRowStyle;
            this.RecordSelectorStyle = recordSelectorStyle;
            this.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.Single;
            this.Style = style;
            this.PropBag = resources.GetString("$this.PropBag");
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
