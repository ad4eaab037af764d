using System;
using System.Data;
using C1.Win.C1TrueDBGrid;
using wsTrekkerWinServices;
using GeneralClass;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace BaseForms
{
    /// <summary>
    /// This is the DropDown control to be used in any form
    /// Count - No of Records to be fetched
    /// </summary>
    public class BrironexDropDown : BrironexControls.BrironexDropDown
    {
        #region Webservice

        /// <summary>
        /// A webservice class instance will be returned by the get webservice function
        /// </summary>
        /// 
        internal wsMaster objwsBase;
        #endregion

        #region UniqueColumn
        /// <summary>
        /// This holds the constant value which will be used to reference the custom added record
        /// </summary>
        public string UniqueColumn;
        #endregion

        #region RecordCount
        /// <summary>
        /// This is the total record count in the whole list
        /// </summary>
        public int RecordCount;
        #endregion

        #region Count
        /// <summary>
        /// Count sets the number of records which will be accessed when the dropdown is used
        /// </summary>
        public int Count = SystemClass.General.objSystemDef.ProductCount;
        #endregion

        #region DataList
        /// <summary>
        /// It stores the Data table with the data that came through Webservice
        /// </summary>
        public DataTable dtList;
        #endregion

        #region DisplayMember
        /// <summary>
        /// This field will store the Display Member for the combo box
        /// 
        /// </summary>        
        public string DisplayMem = "";
        #endregion

        #region ValueMember
        /// <summary>
        /// This field will store the Value Member for the combo box
        /// 
        /// </summary>        
        public string ValueMem = "";
        #endregion

        protected string AmountNumberFormat = "0.00";
        /// <summary>
        /// Class Constructor - To initialize the components and it's properties.
        /// </summary>
        public BrironexDropDown()
        {
            this.InitializeComponent();
            // Only this constructor hides the control. The container constructor leaves Visible
            // unchanged.
            this.Visible = false;
            this.DropDownOpen += new EventHandler(BrironexDropDown_DropDownOpen);
            this.Font = UIGeneral.GetSysDefFont(SystemClass.General.objSystemDef.LBLFont, SystemClass.General.objSystemDef.LBLFontSize, SystemClass.General.objSystemDef.LBLFontStyle);
        }

        /// <summary>
        /// Class constructor - Adds the container to the components
        /// </summary>
        /// <param name="container"></param>
        public BrironexDropDown(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.DropDownOpen += new EventHandler(BrironexDropDown_DropDownOpen);
            this.Font = UIGeneral.GetSysDefFont(SystemClass.General.objSystemDef.LBLFont, SystemClass.General.objSystemDef.LBLFontSize, SystemClass.General.objSystemDef.LBLFontStyle);
        }

        #region NumberFormats
        /// <summary>
        /// An AmountRoundOfFactor of 2, 3 or 4 gives that many decimals. Any other factor leaves
        /// the current format unchanged, which is "0.00" by default.
        /// </summary>
        private void SetNumberFormat()
        {
            if (SystemClass.General.objSystemDef.AmountRoundOfFactor ==2)
            {
                AmountNumberFormat = "0.00";
            }
            else if (SystemClass.General.objSystemDef.AmountRoundOfFactor == 3)
            {
                AmountNumberFormat = "0.000";
            }
            else if (SystemClass.General.objSystemDef.AmountRoundOfFactor == 4)
            {
                AmountNumberFormat = "0.0000";
            }
        }
        #endregion
        #region On Open Master Form
        /// <summary>
        /// This function is called when the Add new in case of 4 key form is pressed in case the Global CttrlKeyMapping is turned off
        /// </summary>
        public override void OpenMasterForm()
        {
            base.OpenMasterForm();

            if (FormInfo != "" && DataSource != null)
            {


                // The id is read from IDColumn of the current row. Negative values are sent as 0.
                long pid = BrironexConvert.ToInt64(Columns[IDColumn].CellValue(Row));
                if (pid < 0)
                {
                    pid = 0;
                }
                object form;
                // This control passes its Tag, not a FormTag, to the master form constructor.
                object[] parms = new object[] { Tag, BrironexConvert.ToInt64(pid) };

                //First, look for the form in the entry assembly since that is the most probable location.
                form = Assembly.GetEntryAssembly().CreateInstance(FormInfo, true, BindingFlags.Default, null, parms, null, null);

                //If the form was not found in the entry assembly, look for it in the current assembly.
                if (form == null)
                {
                    form = Assembly.GetExecutingAssembly().CreateInstance(FormInfo, true, BindingFlags.Default, null, parms, null, null);
                }

                if (form == null)
                {
                    return;
                }

                if (form.GetType().IsSubclassOf(typeof(frmBaseC1Form)) == true)
                {
                    frmBaseC1Form masterForm = (frmBaseC1Form)form;

                    masterForm.CloseForm = true;
                    masterForm.ShowDialog(this);


                    // NewValue is set only when UniqueColumn is non-empty and the form saved a
                    // record. It is read from the first row of the saved dataset.
                    if (UniqueColumn != "")
                        if (masterForm.nUID > 0)
                        {
                            NewValue = BrironexConvert.ToString(masterForm.dsBase.Tables[0].Rows[0][UniqueColumn]);
                        }
                    masterForm.Dispose();
                }
                else if (form.GetType().IsSubclassOf(typeof(frmBaseBrironexForm)) == true)
                {
                    frmBaseBrironexForm masterForm = (frmBaseBrironexForm)form;

                    masterForm.CloseForm = true;
                    masterForm.ShowDialog(this);


                    if (UniqueColumn != "")
                        if (masterForm.nUID > 0)
                        {
                            NewValue = BrironexConvert.ToString(masterForm.dsBase.Tables[0].Rows[0][UniqueColumn]);
                        }
                    masterForm.Dispose();
                }
            }
        }
        #endregion

        #region SetDropDown
        /// <summary>
        /// SetDropDown : To be used only in form load
        /// </summary>
        ///
        public override void SetDropDown()
        {
            bool getNeeded = false;
            if (objwsBase == null)
            {
                SetddProperties();
                getNeeded = true;
            }

            if (DisplayMember == "" || ValueMember == "")
                getNeeded = true;
            // The format is set before GetddList runs, so decimal columns pick up the current
            // round-off factor.
            SetNumberFormat();
            base.SetDropDown();
            SetData();
            if (getNeeded)
                GetddList();
            else
                AddNewinList();
        }

        /// <summary>
        ///  SetData : Fetches the next set of records for the current prefix through the webservice
        /// </summary>
        /// 
        public override void SetData()
        {
            // With ResetRecordCount the request starts over at Count rows; otherwise each call
            // asks for Count more than last time. With a Count of 50, successive calls request 50,
            // 100, 150 rows for the same prefix.
            if (ResetRecordCount)
                RecordCount = Count;
            else
                RecordCount = RecordCount + Count;
            if (objwsBase != null)
                objwsBase.wsGetData(Prefix, RecordCount);
        }
        public virtual void GetddList()
        {


            if (dtList != null)
            {
                // The add-new row is inserted before binding so that it becomes the first grid
                // row.
                AddNewinList();

                DataSource = dtList;

                if (DisplayMem != "")
                {
                    DisplayMember = DisplayMem;
                    ValueMember = ValueMem;
                }

                for (int i = 0; i < DisplayColumns.Count; i++)
                {
                    // Any column whose DataField contains "ID" (case-sensitive), such as "PartID",
                    // is hidden.
                    if (DisplayColumns[i].DataColumn.DataField.Contains("ID"))
                    {
                        DisplayColumns[i].Visible = false;
                    }
                    // Decimal columns use the amount format, so "12.5" shows as "12.500" when the
                    // round-off factor is 3.
                    if (DisplayColumns[i].DataColumn.DataType == typeof(decimal))
                    {
                        DisplayColumns[i].DataColumn.NumberFormat = AmountNumberFormat;
                    }
                }



                if (DisplayMember != null)
                {
                    // AutoSize failures are ignored, for example when DisplayMember is not a
                    // display column.
                    try
                    {
                        DisplayColumns[DisplayMember].AutoSize();
                    }
                    catch
                    {

                    }
                }
                if (Name != "")
                {
                    UIGeneral.SetColumnSequence(this);
                }
                if (SystemClass.General.objSystemDef.UseCaptionMaster)
                {
                    UIGeneral.SetDropdownCaption(this);
                }
                // The first selection skips the "--New--" row. It lands on row 1 when
                // IsNewRequired and on row 0 otherwise, and only when at least one real record
                // exists.
                if (RowCount > (IsNewRequired ? 1 : 0))
                {
                    Row = -1;
                    if (IsNewRequired)
                    {
                        Row = 1;
                    }
                    else
                    {
                        Row = 0;
                    }

                    Bookmark = Row;
                    LastRow = Bookmark;
                }

            }

            DataRow dr;
            // When the rights row with key 3 has RightNoAccess set, column resizing is cancelled.
            // With no such row, resizing stays allowed.
            dr = SystemClass.General.gbldsRights.Tables[0].Rows.Find(3);
            if (dr != null)
            {
                if (BrironexConvert.ToBoolean(dr["RightNoAccess"]))
                {
                    ColResize += new C1.Win.C1TrueDBGrid.ColResizeEventHandler(BrironexDropDown_ColResize);
                }
            }

        }
        /// <summary>
        /// To disallow changes in width of grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrironexDropDown_ColResize(object sender, C1.Win.C1TrueDBGrid.ColResizeEventArgs e)
        {
            e.Cancel = true;
        }
        /// <summary>
        /// This will insert the new column
        /// </summary>
        private void AddNewinList()
        {
            if (IsNewRequired)
            {
                if (dtList != null)
                {
                    // The "--New--" row is added only when UniqueColumn does not already hold it,
                    // so repeated calls never duplicate it. It goes in at index 0, with -1 in
                    // IDColumn.
                    if (dtList.Select(UniqueColumn + "='--New--'").Length == 0)
                    {
                        DataRow dr = dtList.NewRow();
                        dr[IDColumn] = -1;
                        dr[UniqueColumn] = "--New--";
                        // DisplayMem gets the marker too, unless it is the same column as
                        // UniqueColumn, which is already set.
                        if (DisplayMem != "" && DisplayMem != UniqueColumn)
                            dr[DisplayMem] = "--New--";
                         dtList.Rows.InsertAt(dr, 0);
                           // Accepting changes keeps the inserted row from being left in the Added
                           // state.
                           dtList.AcceptChanges();
                    }
                }
            }

        }
        #endregion
        #region Drop Down Open
        /// <summary>
        /// BrironexDropDown_DropDownOpen : To be used only in projects where Add new tag is used
        /// </summary>
        private void BrironexDropDown_DropDownOpen(object sender, EventArgs e)
        {
                // With FillOnKeyPress the list is reloaded on every open. Otherwise it loads only
                // while no DataSource is bound.
                if (FillOnKeyPress || DataSource == null  )
                {
                    SetDropDown();
                }
        }
        #endregion



        #region SetProperties
        /// <summary>
        /// Virtual Function which returns the objwsBase to the instance in the combo box component
        /// </summary>
        /// 
        public virtual void SetddProperties()
        {
            //Inherited Class will set the respective webservice Class
        }
        #endregion

        /// <summary>
        /// Dispose Function to dispose the components
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code
        private IContainer components = null;

        /// <summary>
        /// This function will intialize the components 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
