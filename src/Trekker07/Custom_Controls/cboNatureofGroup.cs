/*
 * A drop-down of four group natures, each row holding a one-letter code and a name in two columns.
 * The constructors only fix the control's Name, and the positional overload also passes layout and
 * tab settings to the base. The list is filled when SetDropDown is called: it runs AddItems, then
 * shows the name while keeping the code as the value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BaseForms;

namespace Trekker07.Custom_Controls
{
    public class cboNatureofGroup : BrironexComboBox
    {
       private System.ComponentModel.IContainer components = null;

        public cboNatureofGroup()
        {
            this.Name = "cboNatureofGroup";
        }
        public cboNatureofGroup(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            this.Name = "cboNatureofGroup";

            base.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }
        void AddItems()
        {
            this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            // Clearing first means a repeated SetDropDown call rebuilds the list instead of adding
            // a second copy of each row.
            this.ClearItems();
            // The part before the semicolon lands in column 0 and the rest in column 1, which
            // SetDropDown uses as value and caption.
            this.AddItem("A;Assests");
            this.AddItem("L;Liabilities");
            this.AddItem("I;Income");
            this.AddItem("E;Expenses");
            // The codes are letters such as "A", so the selected value is not treated as an
            // integer.
            SelectedValueIsInt = false;
            this.ColumnHeaders = false;
            AfterSetDropDown();
        }

        public override void SetDropDown()
        {
            AddItems();
            // Picking "Income" shows that word and yields "I" as the value. The code column is
            // then hidden and the caption column sized to fit its text.
            this.ValueMember = this.Splits[0].DisplayColumns[0].Name;
            this.DisplayMember = this.Splits[0].DisplayColumns[1].Name;
            this.Splits[0].DisplayColumns[0].Visible = false;
            this.Splits[0].DisplayColumns[1].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.Splits[0].DisplayColumns[1].AutoSize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
