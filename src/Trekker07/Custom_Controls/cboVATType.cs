/*
 * Provides a VAT-entry type combo showing three descriptions, coded CG, IC and OS. SetDropDown
 * rebuilds the items on every call, then shows the description column and hides the code column.
 */
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1List;
using GeneralClass;
using BaseForms;
namespace Trekker07.Custom_Controls
{
    public class cboVATType : BrironexComboBox
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Neither constructor calls InitializeComponent, so components stays null and Dispose only
        /// runs the base.
        /// </summary>
        public cboVATType()
        {
            this.Name = "cboVATType";
        }

        public cboVATType(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            this.Name = "cboVATType";
            this.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        /// <summary>
        /// Column 0 is the shown description and column 1 is the hidden value. For example, "Input
        /// Credit Opening Stock" yields "OS".
        /// </summary>
        public override void SetDropDown()
        {
            AddItems();
            this.DisplayMember = this.Splits[0].DisplayColumns[0].Name;
            this.ValueMember = this.Splits[0].DisplayColumns[1].Name;
            this.Splits[0].DisplayColumns[1].Visible = false;
            this.ColumnHeaders = false;
        }

        /// <summary>
        /// Clears the list on every call, so repeated calls rebuild the three items rather than
        /// append to them. This differs from combos that fill only when empty.
        /// </summary>
        private void AddItems()
        {
            this.ClearItems();
            this.DataMode = DataModeEnum.Client;
            this.AddItem("Purchase Of Capital Goods" + ";" + "CG");
            this.AddItem("Input Credit Brought Forward" + ";" + "IC");
            this.AddItem("Input Credit Opening Stock" + ";" + "OS");
            base.SelectedValueIsInt = false;
            this.AfterSetDropDown();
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
        }
    }
}
