namespace BaseForms
{
    using System.Windows.Forms;

	public class cboFunction : BrironexComboBox
	{
		private System.ComponentModel.IContainer components;

		public cboFunction()
		{
			InitializeComponent();
		}
        private void AddItems()
        {
            DataMode = C1.Win.C1List.DataModeEnum.AddItem;

            this.ClearItems();

            this.AddItem("+");
            this.AddItem("-");
            this.AddItem("*");
            this.AddItem("/");

            SelectedValueIsInt = false;
            ColumnHeaders = false;
            FilterOnKeyPress = false;
            AfterSetDropDown();

        }
       
        public override void SetDropDown()
        {
             AddItems();
             ValueMember = Splits[0].DisplayColumns[0].Name;
             DisplayMember = Splits[0].DisplayColumns[0].Name;
             Splits[0].DisplayColumns[0].AutoSize();
        }
    

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
