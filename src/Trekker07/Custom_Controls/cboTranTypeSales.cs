/*
 * Fills a C1 combo box with a fixed list of sales transaction types. Each row is a
 * semicolon-separated string whose first field becomes the value and whose second becomes the
 * shown text. SetDropDown rebuilds the list from scratch and appends branch-transfer rows only
 * when branch handling is enabled. It then hides every column except the description and hands
 * over to the base class hook.
 */
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Input;
using BrironexControls;
using SystemClass;

namespace Trekker07.Custom_Controls
{
    public class cboTranTypeSales : BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        public cboTranTypeSales()
        {
            InitializeComponent();
        }

        public override void SetDropDown()
        {
            // Values are text codes such as "SORD", so the selection must not be treated as an
            // integer.
            SelectedValueIsInt = false;
            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            // Clearing first keeps repeated SetDropDown calls from stacking duplicate rows.
            this.ClearItems();
            // Each row has five fields: code, description, a quoted comma-separated code list, a
            // true/false flag and a one-letter group. Fields 2 to 4 are kept but hidden.
            this.AddItem("SINV;Sales;'SGRN','SINV';false;B");
            this.AddItem("SORD;Sales Order;'SORD';false;O");
            this.AddItem("SPSL;Sales Challan;'SPSL';false;B");
            this.AddItem("SRTN;Sales Return;'SRTN';false;B");
            this.AddItem("SISR;Sales - Sales Credit Note;'SGRN','SINV','SCRN';true;B");
            this.AddItem("SCRN;Sales Credit Note;'SCRN';false;B");
            this.AddItem("SDRN;Sales Debit Note;'SDRN';false;B");
            this.AddItem("SSMP;Sample Distribution;'SINV';false;M");
            this.AddItem("SRSMP;Sample Distribution (Return);'SCRN';false;'M'");
            this.AddItem("SISRSMP;Sample Distribution - Sample Distribution (Return);'SINV','SCRN';true;'M'");
            this.AddItem("SOPF;Performa Invoice;'SORD';false;'P'");
            this.AddItem("SINV;Service Invoice;'SINV';false;R");
            // Read on every call, so a changed setting shows only after SetDropDown runs again.
            // The five extra rows always come last.
            if (General.objSystemDef.BranchHandling)
            {
                this.AddItem("SBTR;Branch Transfer;'SINV';false;T");
                this.AddItem("BSPSL;Branch Transfer(Out)(Challan);'SPSL';false;''T");
                this.AddItem("SRBTR;Branch Transfer (Return);'SCRN';false;'T'");
                this.AddItem("SOBR;Branch Transfer(Order)(In);'SORD';false;T");
                this.AddItem("SISRBTR;Branch Transfer - Branch Transfer (Return);'SINV','SCRN';true;'T'");
            }
            this.DisplayMember = this.Splits[0].DisplayColumns[1].Name; // [1] As is desc, [0] is tran type
            this.ValueMember = this.Splits[0].DisplayColumns[0].Name;
            this.Splits[0].DisplayColumns[0].Visible = false;
            this.Splits[0].DisplayColumns[1].Visible = true;
            this.Splits[0].DisplayColumns[2].Visible = false;
            this.Splits[0].DisplayColumns[3].Visible = false;
            this.Splits[0].DisplayColumns[4].Visible = false;
            this.Splits[0].DisplayColumns[1].AutoSize();
            this.Splits[0].DisplayColumns[0].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.Splits[0].DisplayColumns[1].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.DropDownWidth = 250;
            this.ColumnHeaders = false;

            // Called last so the base class sees the final items and column settings.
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
