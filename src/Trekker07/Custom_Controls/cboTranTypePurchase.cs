/*
 * Builds a fixed purchase transaction-type list whose items carry extra data. Each AddItem string
 * has five semicolon fields: code, description, a quoted list of document aliases, a true/false
 * flag and a one-letter document kind. Only the description is shown and the code is the value.
 * Branch-transfer rows are added only when BranchHandling is on.
 */
using System.ComponentModel;
using C1.Win.C1List;


namespace Trekker07.Custom_Controls
{
    public class cboTranTypePurchase : BrironexControls.BrironexComboBox
    {
        public string TranAlias = "";
        public char DocType = 'B';

        private System.ComponentModel.IContainer components;

        public cboTranTypePurchase()
        {
            InitializeComponent();
        }

        
        #region Set Drop Down

        public override void SetDropDown()
        {

            SelectedValueIsInt = false;

            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            ClearItems();

            // For example, PIPR covers the aliases 'PGRN','PINV','PDRN' and sets the flag to true,
            // as do the other combined entries PIPRSMP and PIPRBTR; single-document entries set it
            // to false.
            AddItem("PINV;Purchase;'PGRN','PINV';false;B");
            AddItem("PORD;Purchase Order;'PORD','POBK';false;B");
            AddItem("PPSL;Purchase Challan;'PPSL';false;B");
            AddItem("PRTN;Purchase Return;'PRTN';false;B");
            AddItem("PIPR;Purchase - Purchase Debit Note;'PGRN','PINV','PDRN';true;B");
            AddItem("PCRN;Purchase Credit Note;'PCRN';false;'B'");
            AddItem("PDRN;Purchase Debit Note;'PDRN';false;B");
            AddItem("PSMP;Sample Distribution;'PINV';false;'M'");
            AddItem("PRSMP;Sample Distribution (Return);'PDRN';false;M");
            AddItem("PIPRSMP;Sample Distribution - Sample Distribution (Return);'PINV','PDRN';true;M");

            // This row reuses the code PINV from the first row, so the value alone does not tell
            // Purchase and Service Invoice apart; the kind field, R here against B, does.
            AddItem("PINV;Service Invoice;'PINV';false;R");

            if (SystemClass.General.objSystemDef.BranchHandling == true)
            {
                AddItem("PBTR;Branch Transfer;'PINV';false;T");
                AddItem("BPPSL;Branch Transfer(In)(Challan);'PPSL';false;''T");
                AddItem("PRBTR;Branch Transfer (Return);'PDRN';false;T");
                AddItem("POBR;Branch Transfer(Order)(Out);'PORD';false;T");
                AddItem("PIPRBTR;Branch Transfer - Branch Transfer (Return);'PINV','PDRN';true;T");
            }
          
            DisplayMember = Splits[0].DisplayColumns[1].Name;
            ValueMember = Splits[0].DisplayColumns[0].Name;
            Splits[0].DisplayColumns[0].Visible = false;
            Splits[0].DisplayColumns[1].Visible = true;
            // Columns 2 to 4 hold the alias list, flag and kind; they are hidden but stay in the
            // row for code that reads them.
            Splits[0].DisplayColumns[2].Visible = false;
            Splits[0].DisplayColumns[3].Visible = false;
            Splits[0].DisplayColumns[4].Visible = false;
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
