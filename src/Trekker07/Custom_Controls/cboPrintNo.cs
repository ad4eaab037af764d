/*
 * A combo box with two choices, Current Run and All Run. SetDropDown rebuilds the list in add-item
 * mode, where each item is label;code. The label goes to column 0, which is shown. The code goes
 * to column 1, which becomes the hidden value member. Clearing first means a repeated SetDropDown
 * call still leaves just the two items.
 */
namespace Trekker07.Custom_Controls
{
    #region Using Directives

    using System.ComponentModel;
    using System.Windows.Forms;
    using C1.Win.C1List;
    using Utilities;
    using C1.Win.C1Input;
    using BrironexControls;

    #endregion

    public class cboPrintNo: BrironexControls.BrironexComboBox
    {
        private IContainer components;

        #region Constructors and Destructors

        public cboPrintNo()
        {
            InitializeComponent();

           
        }

        /// <summary>
        /// Builds the container first, then applies the caller's position, size, name and tab
        /// settings.
        /// </summary>
        public cboPrintNo(int x, int y, int width, 
            int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            SetProperties(x, y, width, height, Name, TabIndex, 
                TabStop);
        }

        #endregion

        #region Methods

        private void AddItems()
        {
            DataMode = DataModeEnum.AddItem;
            ClearItems();
            AddItem("Current Run;0");
            AddItem("All Run;1");
            // The codes after the semicolons are flagged as non-integer values.
            SelectedValueIsInt = false;
            ColumnHeaders = false;
            
            this.AfterSetDropDown();
        }

        public override void SetDropDown()
        {
            
            AddItems();
            // Picking Current Run gives the value "0", and picking All Run gives "1".
            this.DisplayMember = this.Splits[0].DisplayColumns[0].Name;
            this.ValueMember = this.Splits[0].DisplayColumns[1].Name;
            this.Splits[0].DisplayColumns[0].AutoSize();
            this.Splits[0].DisplayColumns[1].Visible = false;
            // Both columns have their dividers turned off.
            this.Splits[0].DisplayColumns[0].ColumnDivider.Style = LineStyleEnum.None;
            this.Splits[0].DisplayColumns[1].ColumnDivider.Style = LineStyleEnum.None;
         
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            components = new Container();
            this.Name = "cboPrintNo";
        }

        #endregion
    }
}
