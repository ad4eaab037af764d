/*
 * Builds the purchase transaction-type list for detail reports, optionally narrowed to one
 * document group by TranAlias. SetDropDown adds the PINV, PPSL, PRTN and PORD groups in turn, each
 * only when TranAlias is empty or equals that group's alias. Branch rows inside each group depend
 * on BranchHandling. The description is the visible column, and cboTranTypePurchaseDtlHost reads
 * several hidden fields of the chosen row.
 */
using System.ComponentModel;
using GeneralClass;
using C1.Win.C1List;

namespace Trekker07.Custom_Controls
{
    public class cboTranTypePurchaseDtl : BrironexControls.BrironexComboBox
    {
        /// <summary>
        /// Empty means all four groups; PINV, PPSL, PRTN or PORD keeps just that group; any other
        /// value adds no items.
        /// </summary>
        public string TranAlias = "";


        private System.ComponentModel.IContainer components;

        public cboTranTypePurchaseDtl()
        {
            InitializeComponent();
        }


        #region Set Drop Down

        public override void SetDropDown()
        {

            SelectedValueIsInt = false;

            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            ClearItems();

            
            // Each item has ten semicolon fields: code, description, main alias, and a second
            // alias that is blank unless the row merges two documents. Then come a quoted alias
            // list, three flags, a kind letter (B, M or T) and a last flag.
            if (TranAlias == "" || TranAlias == "PINV")
            {
                AddItem("PI;Purchase;PINV;;'PGRN','PINV';false;false;false;B;false");
                AddItem("PIPR; Purchase - Purchase Return;PINV;;'PGRN','PINV','PRTN','PDRN';true;false;false;B;false");
                AddItem("SISC;Purchase - Purchase Debit Note;PINV;;'PINV','PDRN';true;false;false;B;true");
                // For example, PIPPC has main alias PINV, second alias PPSL and the second flag
                // true, while PPC below has the third flag true; the three flags sit in fields 5,
                // 6 and 7.
                AddItem("PIPPC;Purchase + Pending Purchase Challan;PINV;PPSL;'PGRN','PINV','PPSL';false;true;false;B;false");
                AddItem("PIPPCPR;Purchase + Pending Purchase Challan - Purchase Return;PINV;PPSL;'PGRN','PINV','PRTN','PDRN','PPSL';true;true;false;B;false");
                AddItem("PSMP;Sample Distribution;PINV;;'PINV';false;false;false;M;false");

                if (SystemClass.General.objSystemDef.BranchHandling == true)
                {
                    AddItem("PBTR;Branch Transfer;PINV;;'PINV';false;false;false;T;false");
                }
            }

            // Challan rows: the pending variants PPC and PBPPSL differ from their plain rows only
            // in the third flag.
            if (TranAlias == "" || TranAlias == "PPSL")
            {
                AddItem("PC;Purchase Challan;PPSL;;'PPSL';false;false;false;B;false");
                AddItem("PPC;Pending Purchase Challan;PPSL;;'PPSL';false;false;true;B;false");

                if (SystemClass.General.objSystemDef.BranchHandling == true)
                {
                    AddItem("BPPSL;Branch Transfer(In)(Challan);PPSL;;'PPSL';false;false;false;T;false");
                    AddItem("PBPPSL;Pending Branch Transfer(In)(Challan);PPSL;;'PPSL';false;false;true;T;false");
                }
            }

            // The return group also holds debit-note and sample-return rows whose main alias is
            // PDRN or PINV rather than PRTN, so the filter works by group, not by each row's
            // alias.
            if (TranAlias == "" || TranAlias == "PRTN")
            {
                AddItem("PR;Purchase Return;PRTN;;'PRTN';false;false;false;B;false");
                AddItem("PRTN;Pending Purchase Return;PRTN;;'PRTN';false;false;true;B;false");
                AddItem("PDRN;Purchase Debit Note;PDRN;;'PINV','PDRN';false;false;false;B;false");
                AddItem("PDRNPR;Purchase Debit Note + Pending Purchase Return;PDRN;PRTN;'PINV','PDRN','PRTN';false;true;false;B;false");
                AddItem("PRSMP;Sample Distribution (Return);PDRN;;'PDRN';false;false;false;M;false");
                AddItem("PIPRSMP;Sample Distribution - Sample Distribution (Return);PINV;;'PINV','PDRN';true;false;false;M;false");

                if (SystemClass.General.objSystemDef.BranchHandling == true)
                {                   
                    AddItem("PRBTR;Branch Transfer (Return);PDRN;;'PDRN';false;false;false;T;false");
                    AddItem("PIPRBTR;Branch Transfer - Branch Transfer (Return);PINV;;'PINV','PDRN';true;false;false;T;false");
                }

            }

            // Order rows list both PORD and POBK as aliases, except the branch-order rows, which
            // list PORD only.
            if (TranAlias == "" || TranAlias == "PORD")
            {

                AddItem("PO;Purchase Order;PORD;;'PORD','POBK';false;false;false;B;false");
                AddItem("PPO;Pending Purchase Order;PORD;;'PORD','POBK';false;false;true;B;false");

                if (SystemClass.General.objSystemDef.BranchHandling == true)
                {
                    AddItem("POBR;Branch Transfer(Order)(Out);PORD;;'PORD';false;false;false;T;false");
                    AddItem("PPOBR;Pending Branch Transfer(Order)(Out);PORD;;'PORD';false;false;true;T;false");
                }
            }

            DisplayMember = Splits[0].DisplayColumns[1].Name;
            ValueMember = Splits[0].DisplayColumns[0].Name;
            // The description in column 1 is the only visible column; the code in column 0 is the
            // value.
            Splits[0].DisplayColumns[0].Visible = false;
            Splits[0].DisplayColumns[1].Visible = true;
            Splits[0].DisplayColumns[2].Visible = false;
            Splits[0].DisplayColumns[3].Visible = false;
            Splits[0].DisplayColumns[4].Visible = false;
            Splits[0].DisplayColumns[5].Visible = false;
            Splits[0].DisplayColumns[6].Visible = false;
            Splits[0].DisplayColumns[7].Visible = false;
            Splits[0].DisplayColumns[8].Visible = false;
            Splits[0].DisplayColumns[1].AutoSize();
            Splits[0].DisplayColumns[0].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            Splits[0].DisplayColumns[1].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;

            this.DropDownWidth = 250;
            ColumnHeaders = false;

            AfterSetDropDown();

        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
