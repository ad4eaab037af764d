/*
 * Shows a filter dialog with a checkbox tree of attribute groups on the left and a grid of
 * customers or vendors on the right, where each grid row carries a Selected flag. SetPartyList
 * turns the checked tree children into comma lists, sends them to a web-service query and binds
 * the result to the grid. The left OK button instead builds quoted lists from the tree and hands
 * them to the virtual RefreshList. After the dialog closes, callers read IsOK, strFilterParty (an
 * XML list of selected ids from GetXMLFromFilter) and IsAllProduct. Derived forms fill the tree
 * through SetNodes and supply RefreshList, SetFormLoad and BaseClosed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using C1.Win.C1TrueDBGrid;
using GeneralClass;
using wsTrekkerWinServices;

namespace BaseForms
{
    public partial class frmFilter : BrironexForm
    {
        /// <summary>
        /// Builds the designer controls first, because the sizer and the Resize handler both work
        /// on controls that must already exist.
        /// </summary>
        public frmFilter()
		{
            InitializeComponent();
            MaximizeBox = true;
            // The sizer is created with the designer's component container, so it is disposed
            // along with the other components in Dispose.
            slBase = new BrironexControls.BrironexSizerLight(components);
            // With ResizeFonts on, control fonts scale with the form as well as control bounds.
            slBase.ResizeFonts = true;
            slBase.SetAutoResize(this, true);
            this.Resize += new System.EventHandler(frmFilter_Resize);
            // SetPartyList uses this service object for the customer and vendor queries, so it
            // must exist before any list is loaded.
            objReports = new wsReports();
		}

        /// <summary>
        /// Handles maximizing by resizing to fit inside the main form rather than filling the
        /// screen.
        /// </summary>
        private void frmFilter_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                // The form is sized from the main form's client area less a margin; for example, a
                // 1280x800 client area gives a 1260x710 dialog.
                this.Size = new Size(SystemClass.General.gblMainForm.ClientSize.Width-20, SystemClass.General.gblMainForm.ClientSize.Height-90);
                this.Location = new Point(10, 60);
                // The window state is put back to Normal so the size and location set above take
                // effect. This also means each maximize runs this block again.
                this.WindowState = FormWindowState.Normal;
                // The grid rows grow by 5 pixels on each maximize and are not shrunk again here.
                this.dgParty.RowHeight = this.dgParty.RowHeight + 5;
            }
        }

		#region Declaration

        private wsReports objReports;
        /// <summary>
        /// These tree strings hold single-quoted, comma-separated tag lists built by
        /// SetTreeFilterString, such as 'A','B'; an empty string means no child of that group was
        /// checked.
        /// </summary>
        public string CategoryGroupTree = "";
        public string CategoryTree = "";
        public string MarketingCoTree = "";
        public string MarketingTree = "";
        public string BrandTree = "";
        public string AttributeTree = "";
        public string ProductTree = "";
        public string StrengthTree = "";
        public string DescriptionTree = "";
        public string RegionTree = "";
        public string AreaTree = "";
        public string StationTree = "";
        public string LocalityTree = "";
        public string AcGroupTree = "";
        public string AccGroupTree = "";
        /// <summary>
        /// ReferByRegionTree, ReferByAreaTree and ReferByLocalityTree are not written anywhere in
        /// this class.
        /// </summary>
        public string ReferByTree = "";
        public string ReferByRegionTree = "";
        public string ReferByAreaTree = "";
        public string ReferByLocalityTree = "";
        public string DepartmentTree = "";
        public string GenericTree = "";
        public string ScheduleTree = "";
        /// <summary>
        /// Rebuilt by each GetXMLFromFilter call as a one-table DataSet with a PKID column.
        /// </summary>
        public DataSet dsFilterXml;
        /// <summary>
        /// Starts as an empty DataSet, so the Tables.Count checks in SetFilterstring, BaseCancel
        /// and SetPartyList see zero tables until a list is loaded.
        /// </summary>
        public DataSet dsParty = new DataSet();
        /// <summary>
        /// Used only on the vendor path of SetPartyList, to add a leading "--Not Defined--" row.
        /// </summary>
        public bool IsManufacturer;
        /// <summary>
        /// Set true only by the top OK button and false by Cancel. The left OK button and closing
        /// the window another way leave it unchanged.
        /// </summary>
        public bool IsOK;
        /// <summary>
        /// Passed straight through to both the customer and the vendor filter service calls.
        /// </summary>
        public bool AllowDiscCust = true;
        public BrironexControls.BrironexSizerLight slBase;
        /// <summary>
        /// Set by GetXMLFromFilter: true when no grid row is unselected and no checked top-level
        /// tree node has a checked child.
        /// </summary>
        public bool IsAllProduct;
        /// <summary>
        /// Holds the XML from GetXMLFromFilter, or null when nothing is selected or the list was
        /// cleared by BaseCancel.
        /// </summary>
        public string strFilterParty;		

		#endregion

		#region Form Load and Resize Events

		/// <summary>
		/// Switches the grid from the designer's add/delete setup to a read-only-rows list with
		/// filtering and sorting, then restores the saved layout and window size.
		/// </summary>
		private void frmFilter_Load(object sender, System.EventArgs e)
		{
            dgParty.AllowAddNew = false;
            dgParty.AllowDelete = false;
            dgParty.AllowFilter = true;
            dgParty.AllowSort = true;
            dgParty.BeforeColEdit += new BeforeColEditEventHandler(dgParty_BeforeColEdit);
            // Routes the grid's context menu to SaveLayout when its save-layout item is clicked.
            dgParty.CTMSGrid.ItemClicked += new ToolStripItemClickedEventHandler(CTMSGrid_ItemClicked);
            // Tab now leaves the grid for the next control instead of moving between cells.
            dgParty.TabAction = TabActionEnum.ControlNavigation;
			// Derived forms can prepare the tree and data here before the layout is applied.
			SetFormLoad();
            LoadLayout(dgParty, "frmFilter");
            // Reads the Width and Height saved by SaveLayout for this form.
            DataSet DtRptParameter = objwsGeneral.GetRptParameter("frmFilter");
            if (DtRptParameter != null && DtRptParameter.Tables.Count > 0 && DtRptParameter.Tables[0].Rows.Count > 0)
            {
                int width = 0;
                int height = 0;
                foreach (DataRow dr in DtRptParameter.Tables[0].Rows)
                {
                    if (dr["ParameterName"].ToString() == "Width")
                    {
                        width = BrironexConvert.ToInt32(dr["ParameterValue"]);
                    }
                    else if (dr["ParameterName"].ToString() == "Height")
                    {
                        height = BrironexConvert.ToInt32(dr["ParameterValue"]);
                    }
                }
                // The saved size is applied only when both values are positive. Each is capped by
                // the main form's size less a margin; for example, a saved 900x600 with a 1024x768
                // main form stays 900x600, while a saved 1100 width becomes 1004.
                if (width > 0 && height > 0)
                {
                    this.Size = new Size(Math.Min(width, SystemClass.General.gblMainForm.Width - 20), Math.Min(height, SystemClass.General.gblMainForm.Height - 90));
                    this.Location = new Point(10, 60);
                }
            }
		}

		#endregion

        /// <summary>
        /// Only the save-layout menu item is acted on here; any other menu item is ignored by this
        /// handler.
        /// </summary>
        private void CTMSGrid_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == dgParty.CTMSGrid.Items["mnuItemSaveLayout"].Name)
            {
                SaveLayout();
            }
        }

        /// <summary>
        /// Saves the current row height as the layout text, then saves the window size. LoadLayout
        /// and frmFilter_Load read these values back under the same "frmFilter" keys.
        /// </summary>
        private void SaveLayout()
        {
            wsGeneralService objGenServ = new wsGeneralService();
            string GridLayout = GeneralClass.BrironexConvert.ToString(dgParty.RowHeight);
            objGenServ.wsSaveGridLayouts(GridLayout, "frmFilter", "dgPartyfont", false, "");
            objGenServ.wsSetRptParameter(new string[] { "Width", "Height" }, new object[] { this.Size.Width, this.Size.Height }, "frmFilter", false);
        }

        /// <summary>
        /// Brings each top-level node in line with its children. A checked node that has children
        /// passes its check to all of them, and any other top-level node ends up unchecked. The
        /// second condition is the exact opposite of the first, so it always holds when the first
        /// fails.
        /// </summary>
        public virtual void ChkUnChkNodes()
        {
            for (int i = 0; i < tvParty.Nodes.Count; i++)
            {
                if (tvParty.Nodes[i].Checked == true && tvParty.Nodes[i].Nodes.Count > 0)
                {
                    for (int childindex = 0; childindex < tvParty.Nodes[i].Nodes.Count; childindex++)
                    {
                        // Each change to a child's check state raises tvParty_AfterCheck, which
                        // checks the parent again and moves the selection down.
                        tvParty.Nodes[i].Nodes[childindex].Checked = tvParty.Nodes[i].Checked;
                    }
                }
                else if (tvParty.Nodes[i].Nodes.Count == 0 || tvParty.Nodes[i].Checked == false)
                {
                    // Unchecking a node raises tvParty_AfterCheck, which also clears that node's
                    // children.
                    tvParty.Nodes[i].Checked = false;
                }
            }
        }

		#region LoadLayout
		/// <summary>
		/// Sizes the grid from the saved row height. The lookup is always keyed on
		/// "frmFilter"/"dgPartyfont" and always applied to dgParty, whatever grid and name are
		/// passed in.
		/// </summary>
		public void LoadLayout(BrironexControls.BrironexTrueDbGridNew dgDtl, string GridName)
		{
            // Row height defaults to 15 when no saved layout row exists.
            int rowHeight = 15; decimal fontFactor, captionFactor, footerFactor; float fontSize;
            object oBreakFields = null;
            DataSet dsGridLayout = objwsGeneral.wsGetGridLayouts("frmFilter", "dgPartyfont", oBreakFields);
            if(dsGridLayout.Tables[0].Rows.Count>0)
            {
                // The saved GridXMLFile value here is the row-height number written by SaveLayout,
                // not XML.
                rowHeight = BrironexConvert.ToInt16(dsGridLayout.Tables[0].Rows[0]["GridXMLFile"]);
            }
            dgParty.RowHeight = rowHeight;
            // Fonts and header heights are scaled only above the default height. For example, a
            // height of 20 gives a 10-point font, a 30-pixel caption row and a 17-pixel footer
            // row.
            if (dgParty.RowHeight > 15)
			{
				fontFactor = 0.50m;
                captionFactor = 1.50m;
                footerFactor = 0.85m;
                fontSize= (float)BrironexConvert.ToDecimal(dgParty.RowHeight * fontFactor); 
                dgParty.Style.Font=new Font(dgParty.Style.Font.FontFamily.Name,fontSize);
                dgParty.Splits[0].ColumnCaptionHeight = BrironexConvert.ToInt16(captionFactor * dgParty.RowHeight);
                dgParty.Splits[0].ColumnFooterHeight = BrironexConvert.ToInt16(footerFactor * dgParty.RowHeight);
			}

		}
		#endregion

		#region Set Party List

        /// <summary>
        /// Turns the checked children of the first ten top-level tree nodes into id lists, marks
        /// the matching rows of dsAttribute, and then loads customers ('C') or vendors ('V')
        /// filtered by those lists. Any other flag leaves dsParty and the grid binding unchanged,
        /// apart from rebinding whatever dsParty already holds.
        /// </summary>
        public void SetPartyList(DataSet dsAttribute, char PartyFlag)
        {
            string Regions = "";
            string Areas = "";
            string Stations = "";
            string Localitys = "";
            string AccGroups = "";
            string ReferBys = "";
            string ReferBysRegion = "";
            string ReferBysArea = "";
            string ReferBysLocality = "";
            string Accounts = "";
            // Handling Party Tree text selected
            for (int iParent = 0; iParent < tvParty.Nodes.Count; iParent++)
            {
                // Only checked parents with children are read. Rows belonging to an unchecked
                // parent keep their earlier Selected values in dsAttribute.
                if (tvParty.Nodes[iParent].Checked == true && tvParty.Nodes[iParent].Nodes.Count > 0)
                {
                    for (int iChild = 0; iChild < tvParty.Nodes[iParent].Nodes.Count; iChild++)
                    {
                        if (tvParty.Nodes[iParent].Nodes[iChild].Checked == true)
                        {
                            // The top-level nodes are matched by position, so the tree must keep
                            // Region, Area, Station, Locality, ReferBy, the three ReferBy
                            // variants, Account and AccGroup in this order. Child index iChild is
                            // used as the row index, so children must follow the table's row
                            // order, as SetNodes builds them.
                            if (iParent == 0)
                            {
                                // Each checked child's Tag is appended after a comma; for example,
                                // tags 3 and 7 give ",3,7", which becomes "3,7" once the leading
                                // comma is removed below.
                                Regions = Regions + "," + tvParty.Nodes[iParent].Nodes[iChild].Tag;
                                dsAttribute.Tables["Region"].Rows[iChild]["Selected"] = true;
                            }
                            else if(iParent == 1)
                            {
                                Areas = Areas + "," + tvParty.Nodes[iParent].Nodes[iChild].Tag;
                                dsAttribute.Tables["Area"].Rows[iChild]["Selected"] = true;
                            }
                            else if(iParent == 2)
                            {
                                Stations = Stations + "," + tvParty.Nodes[iParent].Nodes[iChild].Tag;
                                dsAttribute.Tables["Station"].Rows[iChild]["Selected"] = true;
                            }
                            else if(iParent == 3)
                            {
                                Localitys = Localitys + "," + tvParty.Nodes[iParent].Nodes[iChild].Tag;
                                dsAttribute.Tables["Locality"].Rows[iChild]["Selected"] = true;
                            }
                            else if(iParent == 4)
                            {
                                ReferBys = ReferBys + "," + tvParty.Nodes[iParent].Nodes[iChild].Tag;
                                dsAttribute.Tables["ReferBy"].Rows[iChild]["Selected"] = true;
                            }
                            else if (iParent == 5)
                            {
                                ReferBysRegion = ReferBysRegion + "," + tvParty.Nodes[iParent].Nodes[iChild].Tag;
                                dsAttribute.Tables["ReferBy(Region)"].Rows[iChild]["Selected"] = true;
                            }
                            else if (iParent == 6)
                            {
                                ReferBysArea = ReferBysArea + "," + tvParty.Nodes[iParent].Nodes[iChild].Tag;
                                dsAttribute.Tables["ReferBy(Area)"].Rows[iChild]["Selected"] = true;
                            }
                            else if (iParent == 7)
                            {
                                ReferBysLocality = ReferBysLocality + "," + tvParty.Nodes[iParent].Nodes[iChild].Tag;
                                dsAttribute.Tables["ReferBy(Locality)"].Rows[iChild]["Selected"] = true;
                            }
                            else if (iParent == 8)
                            {
                                Accounts = Accounts + "," + tvParty.Nodes[iParent].Nodes[iChild].Tag;
                                dsAttribute.Tables["Account"].Rows[iChild]["Selected"] = true;
                            }
                            else if(iParent == 9)
                            {
                                AccGroups = AccGroups + "," + tvParty.Nodes[iParent].Nodes[iChild].Tag;
                                dsAttribute.Tables["AccGroup"].Rows[iChild]["Selected"] = true;
                            }
                        }
                        else
                        {
                            if (iParent == 0)
                            {
                                dsAttribute.Tables["Region"].Rows[iChild]["Selected"] = false;
                            }
                            else if (iParent == 1)
                            {
                                dsAttribute.Tables["Area"].Rows[iChild]["Selected"] = false;
                            }
                            else if (iParent == 2)
                            {
                                dsAttribute.Tables["Station"].Rows[iChild]["Selected"] = false;
                            }
                            else if (iParent == 3)
                            {
                                dsAttribute.Tables["Locality"].Rows[iChild]["Selected"] = false;
                            }
                            else if (iParent == 4)
                            {
                                dsAttribute.Tables["ReferBy"].Rows[iChild]["Selected"] = false;
                            }
                            else if (iParent == 5)
                            {
                                dsAttribute.Tables["ReferBy(Region)"].Rows[iChild]["Selected"] = false;
                            }
                            else if (iParent == 6)
                            {
                                dsAttribute.Tables["ReferBy(Area)"].Rows[iChild]["Selected"] = false;
                            }
                            else if (iParent == 7)
                            {
                                dsAttribute.Tables["ReferBy(Locality)"].Rows[iChild]["Selected"] = false;
                            }
                            else if (iParent == 8)
                            {
                                dsAttribute.Tables["Account"].Rows[iChild]["Selected"] = false;
                            }
                            else if (iParent == 9)
                            {
                                dsAttribute.Tables["AccGroup"].Rows[iChild]["Selected"] = false;
                            }
                        }
                    }
                }
            }
            // Removes the single leading comma added by the loop, leaving an empty string when
            // nothing in the group was checked.
            if (Regions.Length > 0)
            {
                if (Regions.Substring(0, 1) == ",")
                {
                    Regions = Regions.Remove(0, 1);
                }
            }
            if (Areas.Length > 0)
            {
                if (Areas.Substring(0, 1) == ",")
                {
                    Areas = Areas.Remove(0, 1);
                }
            }
            if (Stations.Length > 0)
            {
                if (Stations.Substring(0, 1) == ",")
                {
                    Stations = Stations.Remove(0, 1);
                }
            }
            if (Localitys.Length > 0)
            {
                if (Localitys.Substring(0, 1) == ",")
                {
                    Localitys = Localitys.Remove(0, 1);
                }
            }
            if (Accounts.Length > 0)
            {
                if (Accounts.Substring(0, 1) == ",")
                {
                    Accounts = Accounts.Remove(0, 1);
                }
            }            
            if (ReferBys.Length > 0)
            {
                if (ReferBys.Substring(0, 1) == ",")
                {
                    ReferBys = ReferBys.Remove(0, 1);
                }
            }
            if (ReferBysRegion.Length > 0)
            {
                if (ReferBysRegion.Substring(0, 1) == ",")
                {
                    ReferBysRegion = ReferBysRegion.Remove(0, 1);
                }
            }
            if (ReferBysArea.Length > 0)
            {
                if (ReferBysArea.Substring(0, 1) == ",")
                {
                    ReferBysArea = ReferBysArea.Remove(0, 1);
                }
            }
            if (ReferBysLocality.Length > 0)
            {
                if (ReferBysLocality.Substring(0, 1) == ",")
                {
                    ReferBysLocality = ReferBysLocality.Remove(0, 1);
                }
            }
            if (AccGroups.Length > 0)
            {
                if (AccGroups.Substring(0, 1) == ",")
                {
                    AccGroups = AccGroups.Remove(0, 1);
                }
            }
            if (PartyFlag == 'C')
            {
                dsParty = objReports.wsGetFilterCustomer(Regions, Areas, Stations, Accounts, Localitys, ReferBys, ReferBysRegion, ReferBysArea, ReferBysLocality, AllowDiscCust, AccGroups);
            }
            else if (PartyFlag == 'V')
            {
                dsParty = objReports.wsGetFilterVendor(Regions, Areas, Stations, Accounts, Localitys, ReferBys, ReferBysRegion, ReferBysArea, ReferBysLocality, AllowDiscCust, AccGroups);
                // For manufacturer filtering, a "--Not Defined--" row with a null vendor id is
                // placed first and preselected, unless the select finds an existing match.
                if (IsManufacturer)
                {
                    if (dsParty.Tables[0].Select("PkVendorID=null").Length == 0)
                    {
                        DataRow dr = dsParty.Tables[0].NewRow();
                        dr["PkVendorID"] = DBNull.Value;
                        dr["Vendor"] = "--Not Defined--";
                        dr["Selected"] = true;
                        dsParty.Tables[0].Rows.InsertAt(dr, 0);
                        // Accepting changes stores the inserted row as unchanged, like the rows
                        // returned by the service.
                        dsParty.Tables[0].AcceptChanges();
                    }
                }
            }
            if (dsParty.Tables.Count > 0)
            {
                // The first column is hidden after binding; SetFilterstring uses that same first
                // column as the id sent in the filter XML.
                dgParty.SetDataBinding(dsParty, dsParty.Tables[0].TableName, false);
                dgParty.Splits[0].DisplayColumns[0].Visible = false;
                // Selected is shown as a checkbox so the row flag can be toggled directly in the
                // grid.
                dgParty.Columns["Selected"].ValueItems.Presentation = PresentationEnum.CheckBox;
                dgParty.Splits[0].DisplayColumns["Selected"].AutoSize();
                if (PartyFlag == 'C')
                {
                    dgParty.Splits[0].DisplayColumns["Customer"].AutoSize();
                }
                else if (PartyFlag == 'V')
                {
                    dgParty.Splits[0].DisplayColumns["Vendor"].AutoSize();                
                }
                // Applies the column settings stored for this form name after the default
                // auto-sizing, so those settings take precedence.
                UIGeneral.SetColumns(dgParty, this.Name);
            }
        }

		#endregion

		#region Select/Deselect/Invert All

		/// <summary>
		/// Clears Selected on every row the grid reports through RowCount, reaching each underlying
		/// DataRow through the grid's row view.
		/// </summary>
		private void btnDeselectAll_Click(object sender, System.EventArgs e)
		{
            for (int i = 0; i < dgParty.RowCount; i++)
            {
                ((System.Data.DataRowView)(dgParty[i])).Row["Selected"] = false;
            }	
		}

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
            SelecteAll();		
		}

		/// <summary>
		/// Flips each row's Selected flag through BrironexConvert.ToBoolean. A row whose value does
		/// not convert to true becomes selected.
		/// </summary>
		private void btnInvertAll_Click(object sender, System.EventArgs e)
		{
            for (int i = 0; i < dgParty.RowCount; i++)
            {
                if (BrironexConvert.ToBoolean(((System.Data.DataRowView)(dgParty[i])).Row["Selected"])==true)
                {
                    ((System.Data.DataRowView)(dgParty[i])).Row["Selected"] = false;
                }
                else
                {
                    ((System.Data.DataRowView)(dgParty[i])).Row["Selected"] = true;
                }
            }	
		}
		#endregion

		/// <summary>
		/// Callers check IsOK after the dialog closes to tell a confirmed selection from a cancel.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
            IsOK = true;
            Close();
		}

		#region Refresh List Click Event

		/// <summary>
		/// RefreshList(false) marks this as the top button path rather than the left tree OK.
		/// LoadLayout then reapplies the saved row height and fonts to the refreshed grid.
		/// </summary>
		private void btnRefreshList_Click(object sender, System.EventArgs e)
		{
            RefreshList(false);
            LoadLayout(dgParty, this.Name);
		}
		#endregion

        /// <summary>
        /// Gives derived forms a hook on every close, whether the dialog was confirmed or
        /// cancelled.
        /// </summary>
        private void frmFilter_FormClosed(object sender, FormClosedEventArgs e)
        {
            BaseClosed();
        }

		#region tvAttribute Check Unchecked
		/// <summary>
		/// Unchecking a node clears its children, and because each child change raises this event
		/// again, the clearing reaches every level. Checking a child also checks its parent and
		/// moves the selection to the next node, so a user can tick items in a row.
		/// </summary>
		private void tvParty_AfterCheck(object sender, TreeViewEventArgs e)
		{
            if (e.Node.Checked == false)
            {
                for (int childindex = 0; childindex < e.Node.Nodes.Count; childindex++)
                {
                    e.Node.Nodes[childindex].Checked = false;
                }
            }
            else
            {
                // Checking a top-level node leaves its children as they are; only child nodes pull
                // their parent along.
                if (e.Node.Parent != null)//Check if the selected node has a parent
                {
                    tvParty.SelectedNode = e.Node;
                    e.Node.Parent.Checked = true;
                    // SendKeys acts on whichever control has focus. Because the node was just
                    // selected, the Down key moves the tree to the following node.
                    SendKeys.Send("{Down}");
                }
            }
		}
		#endregion

		#region Get

        /// <summary>
        /// Loads the list first if none is bound, then stores the selected ids as XML in
        /// strFilterParty. strFilterParty stays null if there is still no table or if no row is
        /// selected.
        /// </summary>
        public virtual void SetFilterstring()
        {
            if (dsParty.Tables.Count == 0)
            {
                // Uses the tree-driven refresh path, the same one the left OK button uses.
                RefreshList(true);
            }
            strFilterParty = null;
            if (dsParty.Tables.Count > 0)
            {
                strFilterParty = GetXMLFromFilter(dsParty, dsParty.Tables[0].Columns[0].ColumnName);
            }
        }

		#endregion

		#region Locked Columns
		/// <summary>
		/// Locks every grid column except Selected, so only the checkbox can be edited.
		/// </summary>
		public void LockedColumn()
		{
			for(int i=0;i<dgParty.Splits[0].DisplayColumns.Count;i++)
			{
				if(dgParty.Splits[0].DisplayColumns[i].DataColumn.DataField!="Selected")
				{
				    dgParty.Splits[0].DisplayColumns[i].Locked=true;
				}
			}
		}
		#endregion

		#region Form Cancel 
		/// <summary>
		/// Runs BaseCancel before closing so the emptied list and null filter string are already in
		/// place when the FormClosed handlers run.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            IsOK = false;
			BaseCancel();
			this.Close();
		}
		#endregion

		#region Focus on Form Activate

		/// <summary>
		/// Puts keyboard focus in the grid once the form is first displayed.
		/// </summary>
		private void frmFilter_Shown(object sender, System.EventArgs e)
        {
            dgParty.Focus();
        }

		/// <summary>
		/// Turns the filter bar on whenever the grid gains focus, which changes how the two
		/// before-edit handlers below treat edits.
		/// </summary>
		private void dgParty_Enter(object sender, EventArgs e)
		{
            dgParty.FilterActive = true; 
		}

		
		#endregion

        /// <summary>
        /// After the Selected checkbox is changed, sends a Down key so the cursor moves to the next
        /// row for quick marking.
        /// </summary>
        private void dgParty_AfterColumnUpdate(C1.Win.C1TrueDBGrid.ColEventArgs e)
        {
            if (e.Column.DataColumn.DataField == "Selected")
            {
                SendKeys.Send("{Down}");
            }
        }

        #region Before Column Edit / Before Col Edit

        /// <summary>
        /// Handler attached in frmFilter_Load. While the filter bar is active it explicitly allows
        /// edits to Selected and leaves other columns untouched.
        /// </summary>
        void dgParty_BeforeColEdit(object sender, BeforeColEditEventArgs e)
        {
            if (dgParty.FilterActive)
            {
                if (e.Column.DataColumn.DataField == "Selected")
                {
                    e.Cancel = false;
                }
            }
        }

        /// <summary>
        /// Handler attached by the designer through the grid's own event. While the filter bar is
        /// inactive it cancels edits to every column except Selected.
        /// </summary>
        private void dgParty_BeforeColumnEdit(object sender, BeforeColEditEventArgs e)
        {
            if (dgParty.FilterActive == false)
            {
                if (e.Column.DataColumn.DataField != "Selected")
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion
        #region Select All Attributes

        /// <summary>
        /// Sets Selected on every row the grid reports, using the same row access as Deselect All
        /// and Invert All.
        /// </summary>
        private void SelecteAll()
        {
            for (int i = 0; i < dgParty.RowCount; i++)
            {
                ((System.Data.DataRowView)(dgParty[i])).Row["Selected"] = true;
            }
        }

        #endregion

        #region GetXMLFromFilter
        /// <summary>
        /// Commits pending changes on dsFilter, then copies the FilterColumn value of each row
        /// whose Selected is true into a fresh PKID table and returns that DataSet's XML. It
        /// returns null when no row is selected. The values must convert to Int64, or be null as
        /// with the "--Not Defined--" row.
        /// </summary>
        public string GetXMLFromFilter(DataSet dsFilter,string FilterColumn)
        {
            dsFilter.AcceptChanges();
            string GetStr = null;
            dsFilterXml = new DataSet();
            dsFilterXml.Tables.Add();
            dsFilterXml.Tables[0].Columns.Add("PKID",typeof(Int64));
            DataRow[] drFilter;
            DataRow drRowFilter;
            IsAllProduct = false;

            // IsAllProduct can only become true when no row has Selected equal to False. Rows with
            // a null Selected value do not match this expression and so do not block it. For
            // example, three rows all true and no checked tree children give true.
            if (dsFilter.Tables[0].Select("Selected=False").Length == 0)
            {
                IsAllProduct = true;
                foreach (TreeNode tvNode in tvParty.Nodes)
                {
                    // Any checked child under a checked top-level node means the list was narrowed
                    // by the tree, so IsAllProduct goes back to false. The break leaves only the
                    // inner loop, and the flag stays false after that.
                    if (tvNode.Checked == true && tvNode.Nodes.Count > 0)
                    {
                        foreach (TreeNode tvChildNode in tvNode.Nodes)
                        {
                            if (tvChildNode.Checked == true)
                            {
                                IsAllProduct = false;
                                break;
                            }
                        }
                    }                 
                
                }
            }

            drFilter = dsFilter.Tables[0].Select("Selected=True");

            if (drFilter.Length > 0)
            {
                foreach (DataRow dr in drFilter)
                {
                    drRowFilter = dsFilterXml.Tables[0].NewRow();
                    drRowFilter["PKID"] = dr[FilterColumn];
                    dsFilterXml.Tables[0].Rows.Add(drRowFilter);
                }
                GetStr = dsFilterXml.GetXml();
            }
            return GetStr;
        }
        #endregion

        /// <summary>
        /// Does nothing here; derived forms reload dsParty. The flag is true for the tree-driven
        /// and first-load paths and false for the Refresh List button.
        /// </summary>
        public virtual void RefreshList(bool IsFromLeftClick)
        {
        }

        /// <summary>
        /// Hook called from frmFilter_Load before the saved layout and size are applied.
        /// </summary>
        public virtual void SetFormLoad()
        { 
        }

        /// <summary>
        /// Clears the filter string and empties the first table, so a later SetFilterstring call on
        /// the cancelled form finds a table with no selected rows.
        /// </summary>
        public virtual void BaseCancel()
        {
            strFilterParty = null;
            if (dsParty.Tables.Count > 0)
            {
                dsParty.Tables[0].Rows.Clear();
                dsParty.AcceptChanges();
            }
        }
        public virtual void BaseClosed()
        { 
        }
        #region Populate Filter for Left

        /// <summary>
        /// Rebuilds the quoted tree lists and refreshes the list only if at least one listed group
        /// has a value, then closes. IsOK is not set on this path.
        /// </summary>
        private void btnLeftOK_Click(object sender, EventArgs e)
        {
            SetTreeFilterString();

            if (CategoryGroupTree != "" || CategoryTree != "" || MarketingCoTree != "" || MarketingTree != "" || BrandTree != "" || AttributeTree != "" || ProductTree != "" || StrengthTree != "" || DescriptionTree != "" || RegionTree != "" || AreaTree != "" || StationTree != "" || LocalityTree != "" || AcGroupTree != "" || ReferByTree != "" || DepartmentTree != "" || GenericTree != "" || ScheduleTree != "" || AccGroupTree != "")
            {
                RefreshList(true);
            }
            Close();
        }

        /// <summary>
        /// Copies the selected node's check state to its direct children, so on an unchecked node
        /// this clears them instead. Each child change goes through tvParty_AfterCheck.
        /// </summary>
        private void tsMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            for (int childindex = 0; childindex < tvParty.SelectedNode.Nodes.Count; childindex++)
            {
                tvParty.SelectedNode.Nodes[childindex].Checked = tvParty.SelectedNode.Checked;
            }
        }

        /// <summary>
        /// Clears the tree strings, then fills one per checked top-level node, matched by the
        /// node's exact Text. Nodes with other texts are ignored.
        /// </summary>
        private void SetTreeFilterString()
        {
            CategoryGroupTree = "";
            CategoryTree = "";
            MarketingCoTree = "";
            MarketingTree = "";
            BrandTree = "";
            AttributeTree = "";
            ProductTree = "";
            StrengthTree = "";
            DescriptionTree = "";
            RegionTree = "";
            AreaTree = "";
            StationTree = "";
            LocalityTree = "";
            AcGroupTree = "";
            ReferByTree = "";
            DepartmentTree = "";
            GenericTree = "";
            ScheduleTree = "";
            AccGroupTree = "";

            foreach (TreeNode tvNode in tvParty.Nodes)
            {
                if (tvNode.Checked == true)
                {
                    switch (tvNode.Text)
                    {
                        case "Category Group":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    // Tags are wrapped in single quotes with embedded quotes
                                    // doubled, and the leading comma is removed below. For
                                    // example, tags O'Neil and 5 give 'O''Neil','5'.
                                    CategoryGroupTree = CategoryGroupTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (CategoryGroupTree.Length > 0)
                            {
                                CategoryGroupTree = CategoryGroupTree.Substring(1);
                            }
                            break;
                        case "Category":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    CategoryTree = CategoryTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (CategoryTree.Length > 0)
                            {
                                CategoryTree = CategoryTree.Substring(1);
                            }
                            break;
                        case "Marketing Co.":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    MarketingCoTree = MarketingCoTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (MarketingCoTree.Length > 0)
                            {
                                MarketingCoTree = MarketingCoTree.Substring(1);
                            }
                            break;
                        case "Marketing":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    MarketingTree = MarketingTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (MarketingTree.Length > 0)
                            {
                                MarketingTree = MarketingTree.Substring(1);
                            }
                            break;
                        case "Brand":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    BrandTree = BrandTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (BrandTree.Length > 0)
                            {
                                BrandTree = BrandTree.Substring(1);
                            }
                            break;
                        case "Attribute":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    AttributeTree = AttributeTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (AttributeTree.Length > 0)
                            {
                                AttributeTree = AttributeTree.Substring(1);
                            }
                            break;
                        case "Product":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    ProductTree = ProductTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (ProductTree.Length > 0)
                            {
                                ProductTree = ProductTree.Substring(1);
                            }
                            break;
                        case "Strength":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    StrengthTree = StrengthTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (StrengthTree.Length > 0)
                            {
                                StrengthTree = StrengthTree.Substring(1);
                            }
                            break;
                        case "Description":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    DescriptionTree = DescriptionTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (DescriptionTree.Length > 0)
                            {
                                DescriptionTree = DescriptionTree.Substring(1);
                            }
                            break;
                        case "Region":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    RegionTree = RegionTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (RegionTree.Length > 0)
                            {
                                RegionTree = RegionTree.Substring(1);
                            }
                            break;
                        case "Area":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    AreaTree = AreaTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (AreaTree.Length > 0)
                            {
                                AreaTree = AreaTree.Substring(1);
                            }
                            break;
                        case "Station":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    StationTree = StationTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (StationTree.Length > 0)
                            {
                                StationTree = StationTree.Substring(1);
                            }
                            break;
                        case "Locality":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    LocalityTree = LocalityTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (LocalityTree.Length > 0)
                            {
                                LocalityTree = LocalityTree.Substring(1);
                            }
                            break;
                        // A top-level node with the text "AccGroup" fills AcGroupTree.
                        case "AccGroup":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    AcGroupTree = AcGroupTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (AcGroupTree.Length > 0)
                            {
                                AcGroupTree = AcGroupTree.Substring(1);
                            }
                            break;
                        case "ReferBy":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    ReferByTree = ReferByTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (ReferByTree.Length > 0)
                            {
                                ReferByTree = ReferByTree.Substring(1);
                            }
                            break;
                        case "Department":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    DepartmentTree = DepartmentTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (DepartmentTree.Length > 0)
                            {
                                DepartmentTree = DepartmentTree.Substring(1);
                            }
                            break;
                        case "Generic":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    GenericTree = GenericTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (GenericTree.Length > 0)
                            {
                                GenericTree = GenericTree.Substring(1);
                            }
                            break;
                        // A top-level node with the text "GenericSchedule" fills ScheduleTree.
                        case "GenericSchedule":
                            foreach (TreeNode tvChildNode in tvNode.Nodes)
                            {
                                if (tvChildNode.Checked == true)
                                {
                                    ScheduleTree = ScheduleTree + ",'" + BrironexConvert.ToString(tvChildNode.Tag).Replace("'", "''") + "'";
                                }
                            }
                            if (ScheduleTree.Length > 0)
                            {
                                ScheduleTree = ScheduleTree.Substring(1);
                            }
                            break;
                    }
                }
            }
        }
        #endregion

        #region SetNodes

        /// <summary>
        /// Adds one child under the top-level node whose key is NodeName for each row. Column 1
        /// becomes the text, column 0 becomes the Tag, and the Selected column sets the check. A
        /// null table adds nothing.
        /// </summary>
        public void SetNodes(DataTable dtAttribute, string NodeName)
        {
            if (dtAttribute != null)
            {
                // i counts from zero, so it matches the new children only when the parent node
                // starts empty. This same row-to-child order is what SetPartyList uses when it
                // writes Selected back by index.
                int i = 0;
                foreach (DataRow dr in dtAttribute.Rows)
                {
                    tvParty.Nodes[NodeName].Nodes.Add(BrironexConvert.ToString(dr[1]));
                    tvParty.Nodes[NodeName].Nodes[i].Tag = BrironexConvert.ToString(dr[0]);
                    // Checking a child here raises tvParty_AfterCheck, which checks the parent as
                    // well.
                    tvParty.Nodes[NodeName].Nodes[i].Checked = BrironexConvert.ToBoolean(dr["Selected"]);
                    i++;
                }
                // Expands the group so the loaded children are visible right away.
                tvParty.Nodes[NodeName].Expand();
            }
        }
        #endregion
    }
}
