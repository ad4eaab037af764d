/*
 * Fills a combo with three fixed choices, each pairing a caption with a one-letter code, and shows
 * only the caption while the selected value is the code as a string. SetDropDown calls AddItems
 * first, which switches the list to AddItem mode, clears it and adds the rows, then hides the code
 * column and strips both column dividers.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using C1.Win.C1List;

namespace Trekker07.Custom_Controls
{
    public class cboGenerateBasisVendor : BrironexControls.BrironexComboBox
    { 
        private System.ComponentModel.IContainer components;

        public cboGenerateBasisVendor()
        {
            InitializeComponent();
        }
       
        #region Set Properties
        public cboGenerateBasisVendor(int x,int y,int width,int height,string Name,int TabIndex,bool TabStop) : base()
        { 
            // This constructor places and names the control through the base but does not call
            // InitializeComponent, so components stays null and Dispose's null check skips it.
            base.SetProperties (x,y,width,height,Name,TabIndex,TabStop);
        }
        #endregion

        #region AddItems
        private void AddItems()
        {
            DataMode = DataModeEnum.AddItem;
            // Cleared before adding so each SetDropDown call starts the rows afresh.
            ClearItems();

            // Each item string holds two columns split by ';', the caption then the code;
            // "Vendor;C" gives the display text "Vendor" and the value "C".
            AddItem("Area Allocation;A");
            AddItem("Vendor;C");
            AddItem("Invoice;S");
            // The values are letter codes, not numbers, so the selected value must not be read as
            // an int.
            SelectedValueIsInt = false;
            ColumnHeaders=false ;
            AfterSetDropDown();
        }
        #endregion

        public override void SetDropDown()
        {
            AddItems();
            // Column 0 holds the caption and column 1 the code, so these lines depend on AddItems
            // having built both columns first.
            DisplayMember = Splits[0].DisplayColumns[0].Name;
            ValueMember = Splits[0].DisplayColumns[1].Name;

            Splits[0].DisplayColumns[0].AutoSize();
            // The code column stays bound as ValueMember but is hidden, so users see captions
            // only.
            Splits[0].DisplayColumns[1].Visible = false;
            Splits[0].DisplayColumns[0].ColumnDivider.Style = LineStyleEnum.None;
            Splits[0].DisplayColumns[1].ColumnDivider.Style = LineStyleEnum.None;

        } 

        #region Dispose
        /// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion Dispose

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "cboGenerateBasisVendor";
        }
        #endregion Designer Code
    }
}
