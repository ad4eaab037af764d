using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1List;
using wsTrekkerWinServices;
using GeneralClass;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.IO;

namespace BaseForms
{
    /// <summary>
    /// This is the DropDown control to be used in any form
    /// Count - No of Records to be fetched
    /// </summary>
    public class BrironexComboBox : BrironexControls.BrironexComboBox
    {
        /// <summary>
        /// This is the total record count in the whole list
        /// </summary>
        public int RecordCount;
        /// <summary>
        /// This object holds the last layout for the combobox
        /// </summary>
        protected MemoryStream msLayout;
        /// <summary>
        /// This field stores the host associated with the combobox
        /// </summary>
        public object Host;

        #region Webservice
        /// <summary>
        /// A webservice class instance will be set by the SetWS function
        /// </summary>
        internal wsMaster objwsBase;
        #endregion

        #region FormInfo
        /// <summary>
        /// FormInfo  will store infromation about the master form which need to be launched from the drop down box
        /// </summary>
        /// 
        public string FormInfo = "";
        #endregion

        #region Count
        /// <summary>
        /// Count sets the number of records which will be accessed when the dropdown is used
        ///  For great performance this number needs to be as small as possible
        /// </summary>
        /// 
        public int Count = SystemClass.General.objSystemDef.ProductCount;
        #endregion

        #region Form Tag
        /// <summary>
        ///  Form tag is the tag assocaited with this class. It will be used to assign the productID to the Launched form onOpenMasterForm function
        ///  If this tag is blank , the rightID will be taken to try to display the header of the launched form
        ///  otherwise, a null tag will be fed to the respective file. This is required as some forms just list the data.
        /// </summary>
        /// 
        public object FormTag = 0;
        #endregion

        #region AllowLayout
        /// <summary>
        /// Allow layout will store infromation on whether the control's layout should be preserved,
        /// For combo boxes such as those in inventory forms which contain hundreds of columns, layout load will take time to LoadLayout
        /// , so it setting to false will help reduce the lag when loading the form
        /// </summary>
        /// 
        public bool AllowLayout = true;
        #endregion

        /// <summary>
        /// Class constructor - to initialize the components
        /// </summary>
        public BrironexComboBox()
        {
            InitializeComponent();
            BeforeDropDown += new MyEventHandlerBeforeDropDown(BrironexComboBox_BeforeDropDown);
            ValueChange += new MyEventHandlerOnValueChange(BrironexComboBox_ValueChange);
        }



        /// <summary>
        /// OnPaint - Paints the combo box
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public override void OpenMasterForm()
        {
            base.OpenMasterForm();

            if (FormInfo != "")
            {

                object form;

                string svalue = BrironexConvert.ToString(SelectedValue);
                long pid = 0;
                // A selected value may carry a leading "~". It is stripped so that "~25" and "25"
                // both open record 25 in the master form.
                if (svalue.Length > 0 && svalue.Substring(0, 1) == "~")
                {
                    pid = BrironexConvert.ToInt64(svalue.Substring(1));
                }
                else
                {
                    pid = BrironexConvert.ToInt64(svalue);
                }

                // Negative ids, such as the -1 that makes ValueChange call this method, are sent
                // as 0 so the master form does not open on an existing record.
                if (pid < 0)
                {
                    pid = 0;
                }
                // The form named by FormInfo needs a constructor that CreateInstance can match to
                // these two arguments, FormTag and a long id. The type name is matched without
                // regard to case.
                object[] parms = new object[] { FormTag, pid };

                //First, look for the form in the entry assembly since that is the most probable location.
                form = Assembly.GetEntryAssembly().CreateInstance(FormInfo, true, BindingFlags.Default, null, parms, null, null);

                //If the form was not found in the entry assembly, look for it in the current assembly.
                if (form == null)
                {
                    form = Assembly.GetExecutingAssembly().CreateInstance(FormInfo, true, BindingFlags.Default, null, parms, null, null);
                }

                if (form == null)
                    return;


                // Only forms deriving from frmBaseC1Form or frmBaseBrironexForm are shown. An
                // instance of any other type is created but never displayed.
                if (form.GetType().IsSubclassOf(typeof(frmBaseC1Form)) == true)
                {
                    frmBaseC1Form masterForm = (frmBaseC1Form)form;
                    // The caption comes from the rights row keyed by FormTag. When no row matches,
                    // the form keeps its own caption.
                    DataRow dr = SystemClass.General.gbldsRights.Tables[0].Rows.Find(FormTag);
                    if (dr != null)
                        masterForm.Text = UIGeneral.GetLangCaptions(BrironexConvert.ToString(dr["RightDesc"]));
                    masterForm.CloseForm = true;
                    masterForm.ShowDialog(this);
                    // nUID > 0 means the master form saved a record. Otherwise the combo text is
                    // cleared.
                    if (masterForm.nUID > 0)
                    {

                        try
                        {
                            // The text is taken from the DisplayMember column of the saved row, or
                            // from UniqueColumn when that is empty. It is then used as the prefix
                            // to refill the list, so the new record is listed before
                            // SetSelectedValue picks it.
                            this.Text = BrironexConvert.ToString(masterForm.dsBase.Tables[0].Rows[0][DisplayMember]);
                            if (this.Text == "")
                                this.Text = BrironexConvert.ToString(masterForm.dsBase.Tables[0].Rows[0][masterForm.UniqueColumn]);
                            this.DroppedDown = true;
                            SetDropDown(this.Text);
                            SetSelectedValue(masterForm.nUID);
                        }
                        catch
                        {
                            // If the saved dataset lacks the DisplayMember column, the indexer
                            // throws. This retries with UniqueColumn alone and leaves the list
                            // closed. A second failure leaves the text as it was last set.
                            try
                            {
                                this.Text = BrironexConvert.ToString(masterForm.dsBase.Tables[0].Rows[0][masterForm.UniqueColumn]);
                                SetDropDown(this.Text);
                                SetSelectedValue(masterForm.nUID);
                            }
                            catch
                            {

                            }
                        }

                    }
                    else
                        this.Text = "";
                    // Disposal must stay after the reads from masterForm.dsBase above.
                    masterForm.Dispose();
                }
                else if (form.GetType().IsSubclassOf(typeof(frmBaseBrironexForm)) == true)
                {
                    frmBaseBrironexForm masterForm = (frmBaseBrironexForm)form;
                    DataRow dr = SystemClass.General.gbldsRights.Tables[0].Rows.Find(FormTag);
                    if (dr != null)
                        masterForm.Text = UIGeneral.GetLangCaptions(BrironexConvert.ToString(dr["RightDesc"]));
                    masterForm.CloseForm = true;
                    masterForm.ShowDialog(this);
                    if (masterForm.nUID > 0)
                    {

                        try
                        {
                            this.Text = BrironexConvert.ToString(masterForm.dsBase.Tables[0].Rows[0][DisplayMember]);
                            if (this.Text == "")
                                this.Text = BrironexConvert.ToString(masterForm.dsBase.Tables[0].Rows[0][masterForm.UniqueColumn]);
                            this.DroppedDown = true;
                            SetDropDown(this.Text);
                            SetSelectedValue(masterForm.nUID);
                        }
                        catch
                        {
                            try
                            {
                                this.Text = BrironexConvert.ToString(masterForm.dsBase.Tables[0].Rows[0][masterForm.UniqueColumn]);
                                SetDropDown(this.Text);
                                SetSelectedValue(masterForm.nUID);
                            }
                            catch
                            {

                            }
                        }
                    }
                    else
                        this.Text = "";
                    masterForm.Dispose();
                }
            }
        }







        /// <summary>
        /// SetDropDown : To be used only in form load
        /// </summary>

        public override void SetDropDown()
        {
            // getNeeded marks a first setup, when the web service is created and the layout
            // fetched. It is also set when DisplayMember or ValueMember is unset, so that layout
            // and captions are applied again.
            bool getNeeded = false;
            if (objwsBase == null)
            {
                SetWS();
                GetLayout();
                getNeeded = true;
            }


            if (DisplayMember == "")
                getNeeded = true;
            if (ValueMember == "")
                getNeeded = true;

            base.SetDropDown();
            SetPrefixText(DBNull.Value, true);

            if (getNeeded)
            {
                if (msLayout != null)
                {
                    // The same stream is reused on every setup, so it is rewound before each
                    // LoadLayout.
                    msLayout.Position = 0;
                    LoadLayout(msLayout);
                }
                SetComboCaption();
            }


        }
        public void SetComboCaption()
        {
            // Captions are applied only when UseCaptionMaster is set. The row divider style is
            // applied in every case.
            if (SystemClass.General.objSystemDef.UseCaptionMaster)
            {
                UIGeneral.SetComboCaption(this);
            }
            RowDivider.Color = Color.LightGray;
            RowDivider.Style = LineStyleEnum.Single;
        }
        /// <summary>
        ///  SetDropDown :To be called with Prefix and Record cound
        /// </summary>
        /// <param name="Prefix"></param>
        /// <param name="RecordCount"></param>

        public override void SetDropDown(string Prefix, int RecordCount)
        {
            bool getNeeded = false;
            if (objwsBase == null)
            {
                SetWS();
                GetLayout();
                getNeeded = true;
            }


            if (DisplayMember == "")
                getNeeded = true;
            if (ValueMember == "")
                getNeeded = true;

            // SetWS may leave objwsBase null, because the base SetWS does nothing. In that case
            // nothing is fetched and the list is left as it was.
            if (objwsBase != null)
            {
                base.SetDropDown(Prefix, RecordCount);

                // Data is requested before GetddList so the list is built from the new result. On
                // later calls only AddNewInList runs against the existing dtList.
                SetData(Prefix, RecordCount);
                if (getNeeded)
                {
                    GetddList();

                    if (msLayout != null)
                    {
                        msLayout.Position = 0;
                        LoadLayout(msLayout);
                    }
                    SetComboCaption();
                }
                else if (dtList != null)
                    AddNewInList();

            }

        }
        /// <summary>
        /// Layouts are stored under "RibbonHost" for combos inside a ComboBoxRibbon and under
        /// "ComboBox" for all others, both keyed by the control Name. Only the first row is used.
        /// With no rows, msLayout keeps its previous value.
        /// </summary>
        protected void GetLayout()
        {
            if (AllowLayout)
            {
                if (Parent is BrironexControls.ComboBoxRibbon)
                {
                    wsTrekkerWinServices.wsGeneralService objwsGeneral = new wsTrekkerWinServices.wsGeneralService();
                    DataSet dsRows = objwsGeneral.wsGetGridLayouts("RibbonHost", Name);
                    if (dsRows.Tables[0].Rows.Count > 0)
                    {
                        msLayout = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(dsRows.Tables[0].Rows[0]["GridXMLFile"].ToString()));
                    }
                }
                else
                {
                    wsTrekkerWinServices.wsGeneralService objwsGeneral = new wsTrekkerWinServices.wsGeneralService();
                    DataSet dsRows = objwsGeneral.wsGetGridLayouts("ComboBox", Name);
                    if (dsRows.Tables[0].Rows.Count > 0)
                    {
                        msLayout = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(dsRows.Tables[0].Rows[0]["GridXMLFile"].ToString()));
                    }
                }
            }
        }
        public override void SetDropDownByID(long PKID)
        {
            bool getNeeded = false;
            if (objwsBase == null)
            {
                SetWS();
                GetLayout();
                getNeeded = true;
            }



            if (DisplayMember == "")
                getNeeded = true;
            if (ValueMember == "")
                getNeeded = true;

            if (objwsBase != null)
            {
                base.SetDropDownByID(PKID);
                // Loads the single record with this primary key, in place of a prefix search.
                objwsBase.wsGetData(PKID);
                if (getNeeded)
                {
                    GetddListByID();

                    if (msLayout != null)
                    {
                        msLayout.Position = 0;
                        LoadLayout(msLayout);
                    }
                    SetComboCaption();
                }
                else if (dtList != null)
                    AddNewInList();

            }

        }

        /// <summary>
        /// SetDropDown- To be called with search string 
        /// </summary>
        /// <param name="Prefix"></param>

        public override void SetDropDown(string Prefix)
        {
            // Because objwsBase is set here first, the overload called next skips its own SetWS
            // and GetLayout, so on this path a saved layout is loaded only if an earlier call
            // already fetched it.
            if (objwsBase == null)
            {
                SetWS();
            }
            SetDropDown(Prefix, Count);
        }

        /// <summary>
        /// Virtual Function which returns the objwsBase to the instance in the combo box component
        /// </summary>


        public virtual void SetWS()
        {
            //Inherited Class will set the respective webservice Class
        }
        /// <summary>
        /// Virtual function which sets the data and calls the webservice for the respective prefix
        /// </summary>
        /// <param name="Prefix"></param>
        /// <param name="RecordCount"></param>


        public virtual void SetData(string Prefix, int RecordCount)
        {
            // Uses the RecordCount argument, not the RecordCount field.
            objwsBase.wsGetData(Prefix, RecordCount);
        }

        /// <summary>
        /// This will dispose the webservice object
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (objwsBase != null)
            {
                objwsBase.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Handler after value changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrironexComboBox_ValueChange(object sender, EventArgs e)
        {
            // Picking the entry whose value converts to -1 opens the master form to add a record.
            if (BrironexConvert.ToInt64(SelectedValue) == -1)
                OpenMasterForm();
        }


        /// <summary>
        /// Handler to the before dropdown event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrironexComboBox_BeforeDropDown(object sender, CancelEventArgs e)
        {
            // The list is filled on the first drop-down only. Once it has rows, opening it does
            // not fetch again.
            if (ListCount == 0)
            {
                SetDropDown();
            }
        }

                  
        #region Component Designer generated coded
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
