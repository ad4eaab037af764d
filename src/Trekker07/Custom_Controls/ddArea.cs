/*
 * An area drop-down backed by the wsArea service, paged through the inherited Prefix and
 * RecordCount values. SetddProperties must run first to create the service and point dtList at its
 * Area_Mas table. SetData then loads the areas of one region when FKRegionID is set, or all areas
 * otherwise.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Summary description for ddArea.
    /// </summary>
    public class ddArea : BaseForms.BrironexDropDown
    {
        /// <summary>
        /// Created in SetddProperties and used by SetData for both queries.
        /// </summary>
        private wsTrekkerWinServices.wsArea objwsArea;
        /// <summary>
        /// A value of 0 or less means no region filter.
        /// </summary>
        public  long  FKRegionID;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ddArea()
        {
            InitializeComponent();
            this.Name = "ddArea";
            this.Size = new System.Drawing.Size(124, 118);
        }

        public override void SetddProperties()
        {  
            // Tag and FormInfo are set here for the base drop-down's own use.
            this.Tag = 106;
            this.FormInfo = "Trekker07.CommonUI.AreaMaster";
            objwsArea = new wsTrekkerWinServices.wsArea();
            objwsBase = objwsArea ;
            // dtList refers to the service's Area_Mas table, not a copy.
            dtList = objwsArea.dsAreaList.Area_Mas;
            UniqueColumn = objwsArea.UniqueColumn;
            DisplayMem = UniqueColumn;
            ValueMem = UniqueColumn;        
        }

        public override void SetData()
        {
            // A reset restarts RecordCount at Count; otherwise each call adds Count, e.g. 25, 50,
            // 75.
            if (ResetRecordCount)
            {
                RecordCount = Count;
            }
            else
            {
                RecordCount += Count;
            }
            // Before SetddProperties has run, objwsBase is unset and SetData loads nothing.
            if (objwsBase != null)
            {
                if (FKRegionID > 0)
                {
                    // The region query also gets the prefix and record count, so paging still
                    // applies when filtering by region.
                    objwsArea.wsGetAreaData(this.Prefix, this.RecordCount,FKRegionID);
                }
                else
                {
                    objwsArea.wsGetData(this.Prefix, this.RecordCount);
                }
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container on an explicit dispose, then the base control.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            C1.Win.C1TrueDBGrid.Style style1 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style2 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style3 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style4 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style5 = new C1.Win.C1TrueDBGrid.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ddArea));
            C1.Win.C1TrueDBGrid.Style style6 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style7 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style8 = new C1.Win.C1TrueDBGrid.Style();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // CaptionStyle
            // 
            this.CaptionStyle = style1;
            // 
            // EvenRowStyle
            // 
            this.EvenRowStyle = style2;
            // 
            // FooterStyle
            // 
            this.FooterStyle = style3;
            // 
            // HeadingStyle
            // 
            this.HeadingStyle = style4;
            // 
            // HighLightRowStyle
            // 
            this.HighLightRowStyle = style5;
            // 
            // Images
            // 
            this.Images.Add(((System.Drawing.Image)(resources.GetObject("$this.Images"))));
            // 
            // OddRowStyle
            // 
            this.OddRowStyle = style6;
            // 
            // RecordSelectorStyle
            // 
            this.RecordSelectorStyle = style7;
            // 
            // RowDivider
            // 
            this.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.Dotted;
            // 
            // Style
            // 
            this.Style = style8;
            // 
            // PropBag
            // 
            this.PropBag = resources.GetString("$this.PropBag");
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
