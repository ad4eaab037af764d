/*
 * Loads billing heads from the wsBillingHeadMaster web service into a C1 TrueDBGrid drop-down,
 * keeping only heads whose AppliedOn matches TransactionType or is blank. SetDropDown reads
 * TransactionType, so that field must be set before the call. It copies the matching rows of the
 * service's first table into a fresh table and adds rate, round-off and key columns. The grid then
 * shows BillingHead text but yields PKID, with its height sized to the row count.
 */
using BaseForms;
using C1.Win.C1TrueDBGrid;
using BrironexControls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
    public class ddBillingHead : BaseForms.BrironexDropDown
    {
        private IContainer components;
        /// <summary>
        /// Matched against AppliedOn in SetDropDown; null is treated as empty, so only heads with
        /// blank or null AppliedOn remain.
        /// </summary>
        public string TransactionType = "";
        wsBillingHeadMaster objwsBillingHead = new wsTrekkerWinServices.wsBillingHeadMaster();

        public ddBillingHead()
        {
            InitializeComponent();
            Name = "ddAccountAdj";
            Size = new System.Drawing.Size(518, 116);
            FillOnKeyPress = false;
        }


        public override void SetDropDown()
        {
            objwsBillingHead.wsGetData();

            if (objwsBillingHead.dsBillingHeadList.Tables.Count > 0)
            {
                DataSet ds = new DataSet();
                DataTable dt = objwsBillingHead.dsBillingHeadList.Tables[0].Clone();
                // Single quotes are doubled so a type such as O'X stays a literal in the filter
                // expression; blank and null AppliedOn rows pass for every type.
                DataRow[] dr = objwsBillingHead.dsBillingHeadList.Tables[0].Select("AppliedOn = '" + (TransactionType ?? "").Replace("'", "''") + "'  or AppliedOn = '' Or AppliedOn is Null");
                C1.Win.C1TrueDBGrid.C1DataColumn cdc;

                for (int i = 0; i < dr.Length; i++)
                {
                    dt.Rows.Add(dr[i].ItemArray);
                }

                ds.Tables.Add(dt);
                cdc = new C1.Win.C1TrueDBGrid.C1DataColumn("ValID", "ValID", typeof(string));
                base.Columns.Add(cdc);

                cdc = new C1.Win.C1TrueDBGrid.C1DataColumn("PKID", "PKID", typeof(long));
                base.Columns.Add(cdc);

                cdc = new C1.Win.C1TrueDBGrid.C1DataColumn("Rate(%)", "PerRate", typeof(string));
                // Inserting at Count - 1 places each new column just before PKID, which was the
                // last column added.
                base.Columns.Insert(base.Columns.Count - 1, cdc);

                cdc = new C1.Win.C1TrueDBGrid.C1DataColumn("RoundOff", "RoundOff", typeof(bool));
                base.Columns.Insert(base.Columns.Count - 1, cdc);

                base.DisplayColumns["PerRate"].Visible = true;
                base.DisplayColumns["RoundOff"].Visible = true;
                base.DisplayColumns["PKID"].Visible = false;


                base.SetDataBinding(ds, ds.Tables[0].TableName, true);
                base.DisplayMember = "BillingHead";
                // ValueTranslate makes the cell show the BillingHead text while the bound value is
                // the numeric PKID.
                base.ValueMember = "PKID";
                base.ValueTranslate = true;

                // Height is 40 pixels per row, so 3 rows give 120; the minimum and maximum set
                // next bound the height between 50 and 200.
                this.Size = new Size(this.Size.Width, (dt.Rows.Count * 40));
                this.MinimumSize = new Size(0, 50);
                this.MaximumSize = new Size(this.Size.Width, 200);

                UIGeneral.SetColumnSequence(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            C1.Win.C1TrueDBGrid.Style style1 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style2 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style3 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style4 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style5 = new C1.Win.C1TrueDBGrid.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ddBillingHead));
            C1.Win.C1TrueDBGrid.Style style6 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style7 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style8 = new C1.Win.C1TrueDBGrid.Style();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.CaptionStyle = style1;
            this.EvenRowStyle = style2;
            this.FooterStyle = style3;
            this.HeadingStyle = style4;
            this.HighLightRowStyle = style5;
            this.Images.Add(((System.Drawing.Image)(resources.GetObject("$this.Images"))));
            this.OddRowStyle = style6;
            this.RecordSelectorStyle = style7;
            this.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.Single;
            this.Style = style8;
            this.PropBag = resources.GetString("$this.PropBag");
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
