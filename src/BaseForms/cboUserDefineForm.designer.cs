namespace BaseForms
{
    using System.Windows.Forms;

    using C1.Win.C1Ribbon;
using BrironexDataControls;
using wsTrekkerWinServices;

    public class cboUserDefineForm : BrironexComboBox
    {
        wsDynamic objwsDynamic;
        private System.ComponentModel.IContainer components;

        public cboUserDefineForm()
        {
            InitializeComponent();
            ColumnHeaders = true;
            this.DropDownWidth = 600;
            this.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.FormRightBottom;
        }

        public cboUserDefineForm(int x, int y, int width, int height, string Name, int TabIndex,bool TabStop)
        {
            InitializeComponent();
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }
        public override void SetWS()
        {
            objwsDynamic = new wsDynamic();
            dtList = ((BrironexDataSet)(objwsDynamic.dsFrmDef)).Tables[0];
            UniqueColumn = "AttrFormName";
            DisplayMem= UniqueColumn;
            ValueMem="PKFormID";
            IsNewRequired = false;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        public override void SetDropDown(string Prefix, int RecordCount)
        {
            objwsDynamic.wsDynamicFrmGet(0);
            
            GetddList();
        }
        ///// <summary>
        ///// Clean up any resources being used.
        ///// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        ///// <summary> 
        ///// Required method for Designer support - do not modify 
        ///// the contents of this method with the code editor.
        ///// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion



    }
}
