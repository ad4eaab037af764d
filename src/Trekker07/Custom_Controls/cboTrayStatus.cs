/*
 * A picker for tray status with two choices, Occupied and Vacant, stored as the one-letter codes O
 * and V. SetDropDown clears the list and refills it in add-item mode. It binds column 1 as the
 * hidden value and column 0 as the shown text. It also turns off the horizontal scroll bar and
 * sets the drop-down to 200 pixels wide.
 */
namespace Trekker07.Custom_Controls
{
    #region Using Directives

    using System.ComponentModel;
    using System.Windows.Forms;
    using C1.Win.C1List;
    using BaseForms;
    using Utilities;


    #endregion

    public class cboTrayStatus : BaseForms.BrironexComboBox
    {
        private IContainer components;

        #region Constructors and Destructors

        public cboTrayStatus()
        {
            InitializeComponent();
            
        }

        public cboTrayStatus(int x, int y, int width,
            int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            // The fixed name is set here, but SetProperties below receives the caller's Name
            // argument, not this string.
            this.Name = "cboTrayStatus";
            this.SetProperties(x, y, width, height, Name, TabIndex,
                TabStop);
        }

        #endregion

        #region Auto-Generated Code


        /// <summary>
        /// This only hands painting to the base class.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion

        #region Methods

        public override void SetDropDown()
        {
            
            this.ClearItems();
            this.DataMode = DataModeEnum.AddItem;
            this.HScrollBar.Style = ScrollBarStyleEnum.None;
            // Each item is text;code, so choosing Vacant gives the value "V".
            this.AddItem("Occupied;O");
            this.AddItem("Vacant;V");

            this.ValueMember = this.Splits[0].DisplayColumns[1].Name;
            this.DisplayMember = this.Splits[0].DisplayColumns[0].Name;
            this.Splits[0].DisplayColumns[1].Visible = false;
            this.SelectedValueIsInt = false;
            this.ColumnHeaders = false;
            // The right column is stretched across the leftover width, so with no horizontal
            // scroll bar the list is sized to fit.
            this.ExtendRightColumn = true;
            this.DropDownWidth = 200;
       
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
        #endregion
    }
}
