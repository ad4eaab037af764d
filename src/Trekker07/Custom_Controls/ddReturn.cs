/*
 * Shows return items in a dropdown grid. SetDropDown binds it to a dataset member that the caller
 * supplies and uses ReturnNo for both display and value. It then shows or hides product and
 * discount columns to match the system-wide flags. Last, it turns off filling on key press, turns
 * on value translation and applies the shared column order.
 */
using System.Text;
using C1.Win.C1TrueDBGrid;
using System.Drawing;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Dropdown for ReturnItem details.
    /// </summary>
    public class ddReturn : BaseForms.BrironexDropDown
    {
        private System.ComponentModel.IContainer components;

        public ddReturn() : base()
        {
            InitializeComponent();
            this.Size = new Size(200, 125);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// The data member is expected to have every column named below, because each one is looked
        /// up by name.
        /// </summary>
        public void SetDropDown(System.Data.DataSet dsReturn, string DataMember)
        {
            base.SetDataBinding(dsReturn, DataMember, true);
            base.DisplayMember = "ReturnNo";
            base.ValueMember = "ReturnNo";

            // A binding with no columns skips all the visibility settings but still gets the
            // key-press, translation and column-order settings.
            if (this.DisplayColumns.Count > 0)
            {
                this.DisplayColumns["Barcode"].Visible = SystemClass.General.objSystemDef.ProdBarcode;
                this.DisplayColumns["Batch"].Visible = SystemClass.General.objSystemDef.ProdBatch;
                this.DisplayColumns["Color"].Visible = SystemClass.General.objSystemDef.ProdColor;
                this.DisplayColumns["ExpiryDate"].Visible = SystemClass.General.objSystemDef.ProdExpiryDt;
                this.DisplayColumns["MfgDate"].Visible = SystemClass.General.objSystemDef.ProdMfgDt;

                // AddLT follows the trade-discount flag, so it shows and hides together with
                // TradeDisc. The scheme discount columns are paired the same way.
                this.DisplayColumns["AddLT"].Visible = SystemClass.General.objSystemDef.TradeDisc;
                this.DisplayColumns["TradeDisc"].Visible = SystemClass.General.objSystemDef.TradeDisc;

                this.DisplayColumns["SchemeDisc"].Visible = SystemClass.General.objSystemDef.SchemeDisc;
                this.DisplayColumns["SchemeDiscType"].Visible = SystemClass.General.objSystemDef.SchemeDisc;
                this.DisplayColumns["LotDisc"].Visible = SystemClass.General.objSystemDef.LotDisc;

                // These two columns are hidden whatever the settings are.
                this.DisplayColumns["ProdCatgColor"].Visible = false;
                this.DisplayColumns["ShelfID"].Visible = false;
            }
            this.FillOnKeyPress = false;
            this.ValueTranslate = true;

            BaseForms.UIGeneral.SetColumnSequence(this);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ddReturn));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.PropBag = resources.GetString("$this.PropBag");
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
