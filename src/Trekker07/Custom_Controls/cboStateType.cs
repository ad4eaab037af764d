/*
 * Drop-down with two fixed entries, State (S) and Union Territory (U), shown by name and valued by
 * letter. SetDropDown first fills the list through AddItems, which also runs AfterSetDropDown.
 * Only after that does it bind the display to column 0 and the value to column 1.
 */
using BaseForms;
using System.Windows.Forms;
using C1.Win.C1List;

namespace Trekker07.Custom_Controls
{
    public class cboStateType : BrironexComboBox
    {
        public cboStateType(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            //CAN BE IMPLEMENTED IN ANY COLUMN
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }
        public cboStateType()
        {
        }
        private void AddItems()
        {
            DataMode = DataModeEnum.AddItem;
            // Cleared each time so a repeated SetDropDown call leaves just the two entries.
            ClearItems();
            AddItem("State;S");
            AddItem("Union Territory;U");
            SelectedValueIsInt = false;
            AfterSetDropDown();
        }

        public override void SetDropDown()
        {
            AddItems();
            DisplayMember = Splits[0].DisplayColumns[0].Name;
            ValueMember = Splits[0].DisplayColumns[1].Name;
            Splits[0].DisplayColumns[1].Visible = false;
            ColumnHeaders = false;
        }
    }
}
