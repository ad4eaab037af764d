using System;
using System.Data;
using BaseForms;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// The print formats (tblFormat_Mas) of one transaction alias, by FormatName: the name that
    /// Report loads the format of.
    /// </summary>
    public class cboPrintFormatFile : BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        public cboPrintFormatFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the formats of TranAlias and selects the one named after the transaction, or
        /// else the first, so that a format is chosen once the transaction is.
        /// </summary>
        public void SetDropDown(string TranAlias, string Transaction)
        {
            wsGeneralService objwsGeneral = new wsGeneralService();
            dtList = objwsGeneral.wsGetList("tblFormat_Mas", "PKFormatID", "FormatName", "Alias",
                "Alias = '" + (TranAlias ?? "").Replace("'", "''") + "'").Tables[0];
            DataSource = dtList;
            DisplayMember = "FormatName";
            ValueMember = "FormatName";
            for (int i = 0; i < Splits[0].DisplayColumns.Count; i++)
            {
                Splits[0].DisplayColumns[i].Visible = Splits[0].DisplayColumns[i].DataColumn.DataField == "FormatName";
            }
            Splits[0].DisplayColumns["FormatName"].AutoSize();
            Splits[0].DisplayColumns["FormatName"].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;

            SelectedIndex = -1;
            if (dtList.Select("FormatName = '" + (Transaction ?? "").Replace("'", "''") + "'").Length > 0)
                SelectedValue = Transaction;
            else if (ListCount > 0)
                SelectedIndex = 0;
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
            this.Name = "cboPrintFormatFile";
        }
    }
}
