/*
 * Fills a C1 combo box with detailed sales transaction types, filtered by the public TranAlias
 * field into four groups tested against "SINV", "SPSL", "SRTN" and "SORD". An empty TranAlias
 * includes every group. Any other value includes only the matching group, and a value that matches
 * none adds no rows. Inside each group, branch-transfer rows are added only when branch handling
 * is enabled. All columns except the description are then hidden before the base class hook runs.
 */
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Input;
using BrironexControls;
using SystemClass;

namespace Trekker07.Custom_Controls
{
    public class cboTranTypeSalesDtl : BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        public cboTranTypeSalesDtl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read only inside SetDropDown, so set it before that call and call SetDropDown again
        /// after changing it. The comparison is case-sensitive, so "sinv" matches no group.
        /// </summary>
        public string TranAlias = "";
        public override void SetDropDown()
        {
            SelectedValueIsInt = false;
            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            this.ClearItems();

            // The groups are independent ifs, not else-ifs, so an empty alias falls into all four
            // in this order.
            if (TranAlias == "" || TranAlias == "SINV")
            {
                // Each row has ten fields: code, description, main alias, a second alias, a quoted
                // code list, three true/false flags, a one-letter group and a final true/false
                // flag. The second alias is empty here and "SPSL" or "SRTN" in the combined rows.
                this.AddItem("SI;Sales;SINV;;'SGRN','SINV';false;false;false;B;false");
                this.AddItem("SISR;Sales - Sales Return;SINV;;'SGRN','SINV','SRTN','SCRN','SPSL';true;false;false;B;false");
                this.AddItem("SISC;Sales - Sales Credit Note;SINV;;'SINV','SCRN';true;false;false;B;true");
                this.AddItem("SIPSC;Sales + Pending Sales Challan;SINV;SPSL;'SGRN','SINV','SPSL';false;true;false;B;false");
                this.AddItem("SIPSCSR;Sales + Pending Sales Challan - Sales Return;SINV;SPSL;'SGRN','SINV','SRTN','SCRN','SPSL';true;true;false;B;false");
                this.AddItem("SSMP;Sample Distribution;SINV;;'SINV';false;false;false;M;false");
                this.AddItem("SISRSMP;Sample Distribution - Sample Distribution (Return);SINV;;'SINV','SCRN';true;false;false;M;false");
                // Example: TranAlias "" with branch handling on yields 9 + 4 + 6 + 7 = 26 rows,
                // and with it off 7 + 2 + 5 + 5 = 19. TranAlias "SPSL" yields 4 or 2.
                if (General.objSystemDef.BranchHandling)
                {
                    this.AddItem("SBTR;Branch Transfer;SINV;;'SINV';false;false;false;T;false");
                    this.AddItem("SISRBTR;Branch Transfer - Branch Transfer (Return);SINV;;'SINV','SCRN';true;false;false;T;false");
                }
            };
            if (TranAlias == "" || TranAlias == "SPSL")
            {
                this.AddItem("SC;Sales Challan;SPSL;;'SPSL';false;false;false;B;false");
                this.AddItem("PSC;Pending Sales Challan;SPSL;;'SPSL';false;false;true;B;false");
                if (General.objSystemDef.BranchHandling)
                {
                    this.AddItem("BSPSL;Branch Transfer(Out)(Challan);SPSL;;'SPSL';false;false;false;T;false");
                    this.AddItem("PBSPSL;Pending Branch Transfer(Out)(Challan);SPSL;;'SPSL';false;false;true;T;false");
                }
            }
            if(TranAlias == "" || TranAlias == "SRTN")
            {
                this.AddItem("SR;Sales Return;SRTN;;'SRTN','SPSL';false;false;false;B;false");
                this.AddItem("SRTN;Pending Sales Return;SRTN;;'SRTN','SPSL';false;false;true;B;false");
                // Rows with main alias "SCRN" sit in this block, so they appear only for TranAlias
                // "SRTN" or empty. No block tests for "SCRN" itself.
                this.AddItem("SCRN;Sales Credit Note;SCRN;;'SINV','SCRN';false;false;false;B;false");
                this.AddItem("SCRNSR;Sales Credit Note + Pending Sales Return;SCRN;SRTN;'SINV','SCRN','SRTN','SPSL';false;true;false;B;false");
                this.AddItem("SRSMP;Sample Distribution (Return);SCRN;;'SCRN';false;false;false;M;false");
                if (General.objSystemDef.BranchHandling)
                {
                    this.AddItem("SRBTR;Branch Transfer (Return);SCRN;;'SCRN';false;false;false;T;false");
                }
            };
            if (TranAlias == "" || TranAlias == "SORD")
            {
                this.AddItem("SO;Sales Order;SORD;;'SORD';false;false;false;O;false");
                this.AddItem("PSO;Pending Sales Order;SORD;;'SORD';false;false;true;O;false");
                this.AddItem("SOPF;Performa Invoice;SORD;;'SORD';false;false;false;P;false");
                this.AddItem("PSOPF;Pending Performa Invoice;SORD;;'SORD';false;false;true;P;false");
                this.AddItem("SOST;Standing Order;SORD;;'SORD';false;false;false;S;false");
                if (General.objSystemDef.BranchHandling)
                {
                    this.AddItem("SOBR;Branch Transfer(Order)(In);SORD;;'SORD';false;false;false;T;false");
                    this.AddItem("PSOBR;Pending Branch Transfer(Order)(In);SORD;;'SORD';false;false;true;T;false");
                }
            }

            this.DisplayMember = this.Splits[0].DisplayColumns[1].Name; // [1] As is desc, [0] is tran type
            this.ValueMember = this.Splits[0].DisplayColumns[0].Name;
            // Columns 2 to 8 hold the remaining row fields and stay hidden.
            this.Splits[0].DisplayColumns[0].Visible = false;
            this.Splits[0].DisplayColumns[1].Visible = true;
            this.Splits[0].DisplayColumns[2].Visible = false;
            this.Splits[0].DisplayColumns[3].Visible = false;
            this.Splits[0].DisplayColumns[4].Visible = false;
            this.Splits[0].DisplayColumns[5].Visible = false;
            this.Splits[0].DisplayColumns[6].Visible = false;
            this.Splits[0].DisplayColumns[7].Visible = false;
            this.Splits[0].DisplayColumns[8].Visible = false;
            this.Splits[0].DisplayColumns[1].AutoSize();
            this.Splits[0].DisplayColumns[0].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.Splits[0].DisplayColumns[1].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.DropDownWidth = 250;
            this.ColumnHeaders = false;

            // Runs after the columns are configured so the base class sees the final list.
            this.AfterSetDropDown();
        }

        /// <summary>
        /// The component container is released only on explicit disposal, before the base control
        /// cleans up.
        /// </summary>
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
            components = new System.ComponentModel.Container();
        }
    }
}
