/*
 * Builds a fixed, in-memory list of transaction-type codes for sales or purchase reports instead
 * of binding to data. SetDropDown picks one of four item sets from BillWiseReport and TranType. It
 * adds branch-transfer items when the system definition turns on branch handling, then hides the
 * code column and shows only the description. Both fields are read only inside SetDropDown, so a
 * change takes effect the next time it runs.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BaseForms;
using SystemClass;

namespace Trekker07.Custom_Controls
{
    public class cboTranType : BrironexComboBox
    {
        /// <summary>
        /// True selects document codes such as SINV; false selects report codes such as SI and PSO,
        /// which include pending and combined entries.
        /// </summary>
        public bool BillWiseReport = false;
        /// <summary>
        /// 'S' gives the sales list; any other character gives the purchase list, because the code
        /// only tests for 'S'.
        /// </summary>
        public char TranType = 'S';

        private System.ComponentModel.IContainer components;

        #region Window Constructor
        public cboTranType()
        {
            InitializeComponent();
        }
        #endregion

        #region Parametric Constructor
        /// <summary>
        /// Stores both flags after InitializeComponent; the items are built later, in SetDropDown.
        /// </summary>
        public cboTranType(bool BillWiseReport, char TranType)
        {
            InitializeComponent();
            this.BillWiseReport = BillWiseReport;
            this.TranType = TranType;

        }
        #endregion
      
        #region Set Drop Down
        public override void SetDropDown()
        {

            // Values are text codes such as SINV, not integer keys.
            SelectedValueIsInt = false;

            // AddItem mode fills the rows from the strings below rather than from a data source;
            // ClearItems first stops a repeated call from doubling the list.
            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            ClearItems();
            if (BillWiseReport)
            {
                if (TranType == 'S')
                {
                    // Each item is "code;description": the part before the semicolon becomes
                    // column 0 and the part after it becomes column 1.
                    AddItem("SINV;Sales");
                    AddItem("SORD;Sales Order");
                    AddItem("SPSL;Sales Challan");
                    AddItem("SRTN;Sales Return");
                    AddItem("SISR;Sales - Sales Return");
                    AddItem("SCRN;Sales Credit Note");
                    AddItem("SDRN;Sales Debit Note");
                    AddItem("SSMP;Sample Distribution");
                    AddItem("SRSMP;Sample Distribution (Return)");
                    AddItem("SISRSMP;Sample Distribution - Sample Distribution (Return)");
                    AddItem("SOPF;Performa Invoice");
                    // Branch-transfer entries appear only when the system-wide BranchHandling
                    // setting is true; otherwise the sales list ends at the SOPF entry.
                    if (SystemClass.General.objSystemDef.BranchHandling == true)
                    {
                        AddItem("SBTR;Branch Transfer");
                        AddItem("SRBTR;Branch Transfer (Return)");
                        AddItem("SISRBTR;Branch Transfer - Branch Transfer (Return)");
                    }
                }
                else
                {
                    AddItem("PINV;Purchase");
                    AddItem("PORD;Purchase Order");
                    AddItem("PPSL;Purchase Challan");
                    AddItem("PRTN;Purchase Return");
                    AddItem("PIPR;Purchase - Purchase Return");
                    AddItem("PCRN;Purchase Credit Note");
                    AddItem("PDRN;Purchase Debit Note");
                    AddItem("PSMP;Sample Distribution");
                    AddItem("PRSMP;Sample Distribution (Return)");
                    AddItem("PIPRSMP;Sample Distribution - Sample Distribution (Return)");

                    // The same branch rule applies to the purchase list, which has no counterpart
                    // of the SOPF entry.
                    if (SystemClass.General.objSystemDef.BranchHandling == true)
                    {
                        AddItem("PBTR;Branch Transfer");
                        AddItem("PRBTR;Branch Transfer (Return)");
                        AddItem("PIPRBTR;Branch Transfer - Branch Transfer (Return)");
                    }
                }
            }
            else
            {
                if (TranType == 'S')
                {
                    // In report codes, most pending entries add a P prefix (PSO, PSC, PSOPF), but
                    // the pending sales return uses SRTN.
                    AddItem("SI;Sales");
                    AddItem("SISR;Sales - Sales Return");
                    AddItem("SICR;Sales - Sales Credit Note");
                    AddItem("SIPSC;Sales + Pending Sales Challan");
                    AddItem("SIPSCSR;Sales + Pending Sales Challan - Sales Return");
                    AddItem("SR;Sales Return");
                    AddItem("SRTN;Pending Sales Return");
                    AddItem("SO;Sales Order");
                    AddItem("PSO;Pending Sales Order");
                    AddItem("SC;Sales Challan");
                    AddItem("PSC;Pending Sales Challan");
                    AddItem("SCRN;Sales Credit Note");
                    AddItem("SCRNSR;Sales Credit Note + Pending Sales Return");

                    AddItem("SSMP;Sample Distribution");
                    AddItem("SRSMP;Sample Distribution (Return)");
                    AddItem("SISRSMP;Sample Distribution - Sample Distribution (Return)");
                    AddItem("SOPF;Performa Invoice");
                    AddItem("PSOPF;Pending Performa Invoice");

                    if (SystemClass.General.objSystemDef.BranchHandling == true)
                    {
                        AddItem("SBTR;Branch Transfer");
                        AddItem("SRBTR;Branch Transfer (Return)");
                        AddItem("SISRBTR;Branch Transfer - Branch Transfer (Return)");
                    }
                }
                else
                {
                    // Purchase report codes follow the same layout: PPO and PPC are the pending
                    // order and challan, and PRTN is the pending return.
                    AddItem("PI;Purchase");
                    AddItem("PIPR; Purchase - Purchase Return");
                    AddItem("PIDR; Purchase - Purchase Debit Note");                    
                    AddItem("PIPPC;Purchase + Pending Purchase Challan");
                    AddItem("PIPPCPR;Purchase + Pending Purchase Challan - Purchase Return");
                    AddItem("PR;Purchase Return");
                    AddItem("PRTN;Pending Purchase Return");
                    AddItem("PO;Purchase Order");
                    AddItem("PPO;Pending Purchase Order");
                    AddItem("PC;Purchase Challan");
                    AddItem("PPC;Pending Purchase Challan");
                    AddItem("PDRN;Purchase Debit Note");
                    AddItem("PDRNPR;Purchase Debit Note + Pending Purchase Return");


                    AddItem("PSMP;Sample Distribution");
                    AddItem("PRSMP;Sample Distribution (Return)");
                    AddItem("PIPRSMP;Sample Distribution - Sample Distribution (Return)");

                    if (SystemClass.General.objSystemDef.BranchHandling == true)
                    {
                        AddItem("PBTR;Branch Transfer");
                        AddItem("PRBTR;Branch Transfer (Return)");
                        AddItem("PIPRBTR;Branch Transfer - Branch Transfer (Return)");
                    }
                }
            }

            // Column 0 holds the code and column 1 the description, so the description is
            // displayed and the hidden code is returned as the selected value.
            DisplayMember = Splits[0].DisplayColumns[1].Name;
            ValueMember = Splits[0].DisplayColumns[0].Name;
            Splits[0].DisplayColumns[0].Visible = false;
            Splits[0].DisplayColumns[1].Visible = true;
            // AutoSize runs after the rows exist so it can fit the widest description; the
            // drop-down width is also fixed at 250.
            Splits[0].DisplayColumns[1].AutoSize();
            Splits[0].DisplayColumns[0].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            Splits[0].DisplayColumns[1].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;

            this.DropDownWidth = 250;
            ColumnHeaders = false;


            // Runs the base class's post-fill step only after the columns are configured.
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
