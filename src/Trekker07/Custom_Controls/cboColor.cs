/*
 * Loads the colour list from the general service's generic list call in SetDropDown and binds it
 * so the colour name is shown and the ID is the selected value.
 */
using System;
using BaseForms;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Colour picker over the colour master (tblColor_Mas), the list btnColorFilter ticks from:
    /// Color shown, PKColorID the value.
    /// </summary>
    public class cboColor : BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        public cboColor()
        {
            InitializeComponent();
        }

        public override void SetDropDown()
        {
            wsGeneralService objwsGeneral = new wsGeneralService();
            // Each call fetches the whole list again and replaces dtList.
            dtList = objwsGeneral.wsGetList("tblColor_Mas", "PKColorID", "Color", false).Tables[0];
            DataSource = dtList;
            DisplayMember = "Color";
            ValueMember = "PKColorID";
            ColumnHeaders = false;
            // The ID column stays in the table so ValueMember can use it, but it is hidden,
            // leaving a single header-less name column sized to its text.
            Splits[0].DisplayColumns["PKColorID"].Visible = false;
            Splits[0].DisplayColumns["Color"].AutoSize();
            Splits[0].DisplayColumns["Color"].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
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
            this.components = new System.ComponentModel.Container();
            this.Name = "cboColor";
        }
    }
}
