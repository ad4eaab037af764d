/*
 * Loads billing heads from the wsBillingHeadMaster web service into a drop-down, keeping those
 * whose AppliedOn equals the one-character TransactionType or is blank. SetDropDown copies the
 * matching rows, sorted by BillingHead, into a typed dsBillingHead table and binds to it, and the
 * head's name serves as both display text and value.
 */
using BaseForms;
using C1.Win.C1TrueDBGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrironexControls;
using BrironexDataControls.DataSets;
using BrironexDataControls;
using wsTrekkerWinServices;


namespace Trekker07.Custom_Controls
{
    public class ddBillingHeadNew : BaseForms.BrironexDropDown
    {
        private IContainer components;
        /// <summary>
        /// Defaults to 'N'; set it before SetDropDown, which builds the row filter from it.
        /// </summary>
        public char TransactionType = 'N';
        wsBillingHeadMaster objwsBillingHead = new wsTrekkerWinServices.wsBillingHeadMaster();

        public ddBillingHeadNew()
        {
            InitializeComponent();
            Name = "ddBillingHead";
            Size = new System.Drawing.Size(518, 116);
            FillOnKeyPress = false;
        }

        public override void SetDropDown()
        {
            objwsBillingHead.wsGetData();
            dsBillingHead objDsBillingHead = new dsBillingHead();

            // The second argument sorts the matches by BillingHead, so the list appears in name
            // order.
            DataRow[] dr = objwsBillingHead.dsBillingHeadList.Tables[0].Select(
                $"AppliedOn = '{TransactionType.ToString().Replace("'", "''")}'  or AppliedOn = '' Or AppliedOn is Null", "BillingHead");
            for (int i = 0; i < dr.Length; i++)
                objDsBillingHead.BillingHead_Mas.Rows.Add(dr[i].ItemArray);

            base.SetDataBinding(objDsBillingHead,
                objDsBillingHead.BillingHead_Mas.TableName, true);
            base.DisplayMember = "BillingHead";
            // Display and value are both the name, so the selected value is the head text rather
            // than a key.
            base.ValueMember = "BillingHead";
            base.ValueTranslate = true;

            // Width is fixed at 500 and height is 40 per row, so 2 rows give 80.
            this.Size = new Size(500, (objDsBillingHead.BillingHead_Mas.Rows.Count * 40));
            this.MinimumSize = new Size(0, 50);
            this.MaximumSize = new Size(this.Size.Width, 200);

            UIGeneral.SetColumnSequence(this);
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
            C1.Win.C1TrueDBGrid.Style style6 = new C1.Win.C1TrueDBGrid.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ddBillingHeadNew));
            C1.Win.C1TrueDBGrid.Style style7 = new C1.Win.C1TrueDBGrid.Style();
            C1.Win.C1TrueDBGrid.Style style8 = new C1.Win.C1TrueDBGrid.Style();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.CaptionStyle = style1;
            this.EvenRowStyle = style2;
            this.FooterStyle = style3;
            this.HeadingStyle = style4;
            this.HighLightRowStyle = style5;
            this.OddRowStyle = style6;
            this.PropBag = resources.GetString("$this.PropBag");
            this.RecordSelectorStyle = style7;
            this.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.Single;
            this.Style = style8;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
