/*
 * A base window that other forms inherit to get a ribbon that is built at runtime, saved window
 * placement, grid export and import helpers, and one routing path for option and report buttons. A
 * subclass sets Tag, and optionally AsDialog, PartyFlag and IsUploadImage, then calls
 * CreateRibbonTabs. That call loads the stored layout through the web service client, parses the
 * ribbon XML into dsXMLLayout, builds the Home and View buttons, and adds the optional tabs the
 * layout marks as selected. Buttons on those optional tabs are built lazily the first time each
 * tab is selected. Home and View clicks go to empty virtual Base* hooks that subclasses override.
 * Rights-gated buttons send their Tag to BaseOptionsClick, which opens the target form through the
 * host window.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1Ribbon;
using C1.Win.C1List;
using BrironexControls;
using BrironexDataControls;
using GeneralClass;
using wsTrekkerWinServices;
using System.Data.SqlClient;
using SystemClass;

namespace BaseForms
{
	public partial class frmBaseC1Form : BrironexC1Form
	{
		/// <summary>
		/// Web service client shared by every server call here: form layouts, saved window
		/// position, ribbon layout reads and writes, and grid layout deletes.
		/// </summary>
		internal wsGeneralService objwsGeneral;
		/// <summary>
		/// Created in the constructor inside a try block, so it stays null if that construction
		/// throws. Dispose checks for null before releasing it.
		/// </summary>
		public BrironexDynamicHelp hlpBase;
		/// <summary>
		/// Carries the remark text into the remarks dialog and receives the edited text back in
		/// DisplayRemark.
		/// </summary>
		public string Remarks = "";
		/// <summary>
		/// Set to true by GetRibbonLayout when no ribbon XML is stored. GetRibbonLayout never sets
		/// it back to false, so once true it stays true. While it is true, no layout selections are
		/// read and no optional tabs or user buttons are built.
		/// </summary>
		public bool IsDefaultLayout = false;
		/// <summary>
		/// Passed to UIGeneral.OpenHelp together with the form's Tag when BaseInformation runs.
		/// </summary>
		public string HelpFormName = "";
		/// <summary>
		/// Used by the parameterless FindData. It must hold a BrironexTrueDbGridNew or be null.
		/// </summary>
		public Control MainGrid = null;
		/// <summary>
		/// Filled by GetLayouts from the service. Table 0 holds the window placement row (FKFormID,
		/// LocationX/Y, Width, Height, FKUserID). Table 1 row 0 holds the ribbon XML in
		/// GridXMLFile. Table 2 row 0 holds the user-defined form ID in the same column.
		/// </summary>
		public DataSet dsLayouts;
		/// <summary>
		/// The parsed ribbon layout. Its first table is queried by RibbonTab, Selected (compared as
		/// the string 'True'), RibbonButton and Tag. It is only read while IsDefaultLayout is
		/// false.
		/// </summary>
		protected DataSet dsXMLLayout;
		public bool CloseForm = false;
		public long nUID = 0;
		public BrironexDataSet dsBase;
		/// <summary>
		/// Working copy of the ribbon XML, used only while the ribbon layout dialog is open in
		/// BaseSetRibbonLayout.
		/// </summary>
		private string RibbonXML = "";
		/// <summary>
		/// Cleared by GetRibbonLayout and reloaded from the service in BaseSetRibbonLayout, where
		/// it is passed to the layout dialog.
		/// </summary>
		private string FormID = "";
		/// <summary>
		/// Copied from table 2 of dsLayouts by GetRibbonLayout. If that table is absent or empty,
		/// it keeps its previous value.
		/// </summary>
		public string UserDefinedFormID = "";
		public bool IsUploadImage = false;
		protected BrironexRibbonButton rbtnUploadImage;
		/// <summary>
		/// When true, GetLayouts skips the server fetch and all resizing, so a dialog keeps its
		/// designed size and position.
		/// </summary>
		public bool AsDialog = false;
		/// <summary>
		/// Passed unchanged to wsGetFormLayouts as its third argument.
		/// </summary>
		public string PartyFlag = "";
		public string UniqueColumn = "";
		/// <summary>
		/// Home tab buttons, assigned by CreateHomeButtons. They stay null until that method runs.
		/// </summary>
		public BrironexRibbonButton rbtnLock;
		public BrironexRibbonButton rbtnNew;
		public BrironexRibbonButton rbtnSave;
		public BrironexRibbonButton rbtnPrint;
		public BrironexRibbonButton rbtnDelete;
		public BrironexRibbonButton rbtnCancel;
		public BrironexRibbonButton rbtnCancelChanges;
		public BrironexRibbonButton rbtnCancelChangesMsg;
		public BrironexRibbonButton rbtnDraft;
		public BrironexRibbonButton rbtnUserDefined;
		public BrironexRibbonButton rbtnPreview;
		public BrironexRibbonButton rbtnPrintBarcode;
		public BrironexRibbonButton rbtnPrintOptions;
		public BrironexRibbonButton rbtnSetGridLayout;
		public BrironexRibbonButton rbtnSaveLayout;
		public BrironexRibbonButton rbtnSetRibbonLayout;
		/// <summary>
		/// Built by CreateOptionButtons. Options 2, 3, 4, 5 and 7 are created only when the
		/// matching rights row allows access, so those fields can stay null.
		/// </summary>
		public BrironexRibbonButton rbtnOption1;
		public BrironexRibbonButton rbtnOption2;
		public BrironexRibbonButton rbtnOption3;
		public BrironexRibbonButton rbtnOption4;
		public BrironexRibbonButton rbtnOption5;
		public BrironexRibbonButton rbtnOption6;
		public BrironexRibbonButton rbtnOption7;
		public BrironexRibbonButton rbtnOption8;
		/// <summary>
		/// Built by CreateReportsButtons, each only when its rights row allows access. Each Tag
		/// holds the rights ID that BaseOptionsClick forwards.
		/// </summary>
		public BrironexRibbonButton rbtnProdCustomerSales;
		public BrironexRibbonButton rbtnCustomerProdSales;
		public BrironexRibbonButton rbtnCheckList;
		public BrironexRibbonButton rbtnUserCheckList;
		public BrironexRibbonButton rbtnVendorProdPur;
		public BrironexRibbonButton rbtnProdVendorPur;
		/// <summary>
		/// rgbOptions, rgbReports and rgbMaster are created just before CreateButton fills them.
		/// CreateButton adds to them directly, so they must exist first.
		/// </summary>
		public BrironexRibbonGroup rgbPrint;
		public BrironexRibbonGroup rgbLayout;
		public BrironexRibbonGroup rgbOptions;
		public BrironexRibbonGroup rgbOptionsDef;
		public BrironexRibbonGroup rgbReports;
		public BrironexRibbonGroup rgbReportsDef;
		public BrironexRibbonGroup rgbFind;
		public BrironexRibbonGroup rgbNavigation;
		public BrironexRibbonGroup rgbMaster;
		public BrironexRibbonButton rbtnTaxMaster;
		public BrironexRibbonGroup rgbHistory;
		public BrironexRibbonGroup rgbReview;
		public BrironexRibbonGroup rgbReferences;
		public BrironexRibbonGroup rgbDetails;
		public BrironexRibbonGroup rgbUserDefined;
        public BrironexRibbonGroup rgbBrowse;
        /// <summary>
        /// Except rtabView, these tabs exist only when the stored layout selects them, and they are
        /// null otherwise. Their Name values are what CreateButtonsOfTab matches on.
        /// </summary>
        public BrironexRibbonTab rtabView;
        public BrironexRibbonTab rtabMasterData;
        public BrironexRibbonTab rtabHistory;
        public BrironexRibbonTab rtabReview;
        public BrironexRibbonTab rtabRefrences;
        public BrironexRibbonTab rtabOptions;
        public BrironexRibbonTab rtabReports;

		#region Constructor and Destructor...
		/// <summary>
		/// Handlers are attached here, but the ribbon itself is built later, when a subclass calls
		/// CreateRibbonTabs.
		/// </summary>
		public frmBaseC1Form()
		{
			// Runs first because the SelectedTabChanged subscription below needs rbnBase to exist.
			InitializeComponent();
			// A failure to build the help helper is swallowed, so the form still opens without
			// dynamic help.
			try
			{
				hlpBase = new BrironexDynamicHelp();
			}
			catch { }
			Load += new EventHandler(frmBaseC1Form_Load);
			rbnBase.SelectedTabChanged += new EventHandler(rbnBase_SelectedTabChanged);
			objwsGeneral = new wsGeneralService();
			this.Resize += new System.EventHandler(this.frmBaseC1Form_Resize);
		}
		
		/// <summary>
		/// Keeps the form from truly maximizing inside the shell. It sizes the form to the parent's
		/// client area less a margin, then returns it to Normal state.
		/// </summary>
		private void frmBaseC1Form_Resize(object sender, System.EventArgs e)
		{
			if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized && !this.Modal)
			{
				// For a parent client area of 1200x800, the form becomes 1180x710. It is placed at
				// (10,25) when the pull-down menu setting is on and at (10,10) otherwise. A form
				// with no MDI parent is measured against the global main form instead.
				if(this.MdiParent!=null)
					this.Size = new System.Drawing.Size(this.MdiParent.ClientSize.Width - 20, this.MdiParent.ClientSize.Height - (General.objSystemDef.PullDownMenu ? 90 : 90));
				else
					this.Size = new System.Drawing.Size(SystemClass.General.gblMainForm.ClientSize.Width - 20, SystemClass.General.gblMainForm.ClientSize.Height - (General.objSystemDef.PullDownMenu ? 90 : 90));
				if (General.objSystemDef.PullDownMenu)	
					this.Location = new System.Drawing.Point(10, 25);
				else
					this.Location = new System.Drawing.Point(10, 10);
				// Setting Normal after the size and location clears the maximized state. Modal
				// forms skip the whole block and maximize normally.
				this.WindowState = System.Windows.Forms.FormWindowState.Normal;
			}
		}
		
		/// <summary>
		/// Finalizer that calls the DisposeObjects hook, which is empty in this class.
		/// </summary>
		~frmBaseC1Form()
		{
			DisposeObjects();
		}

		/// <summary>
		/// Adds the optional image upload button and turns on ribbon tooltips, which the designer
		/// code leaves off.
		/// </summary>
		private void frmBaseC1Form_Load(object sender,System.EventArgs e)
		{
			if (IsUploadImage)
			{
				this.rbtnUploadImage = new BrironexRibbonButton();
				this.rbtnUploadImage.AllowSelection = true;
				this.rbtnUploadImage.FontPadding = C1.Win.C1Ribbon.FontPadding.Standard;
				this.rbtnUploadImage.LargeImage = global::BaseForms.Properties.Resources.image;
				this.rbtnUploadImage.Name = "rbtnUploadImage";
				this.rbtnUploadImage.ShortcutKeyDisplayString = "Ctrl+I";
				this.rbtnUploadImage.ShortcutKeys = System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control;
				this.rbtnUploadImage.SmallImage = global::BaseForms.Properties.Resources.image;
				this.rbtnUploadImage.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
				this.rbtnUploadImage.ToolTip = "Insert Image (<i><u>Ctrl+I</u></i>)";
				this.rbtnUploadImage.Click += new System.EventHandler(this.rbtnUploadImage_Click);
				this.rbtnUploadImage.AllowImageScaling = true;
			
				// Inserted at index 1 so it sits right after the toolbar's first item rather than
				// at the end.
				this.rbnConfigToolBar.Items.Insert(1,this.rbtnUploadImage);
			}
			// Tooltips are enabled only at load, after the designer code has switched them off.
			this.rbnBase.ToolTipSettings.Active = true;
		}
		#endregion

		/// <summary>
		/// Saves the ribbon's minimized state into the global system settings so later forms open
		/// the same way. Then it runs the base exit.
		/// </summary>
		public override void BaseExit()
		{
			General.objSystemDef.MinRibbon = rbnBase.Minimized;
			this.Focus();
			// IsDisposing stays true only for the length of base.BaseExit, so the base exit logic
			// can see that the form is closing, and it is reset afterwards.
			base.IsDisposing = true;
			base.BaseExit();
			base.IsDisposing = false;
		}

		/// <summary>
		/// Opens help for the form's numeric Tag, using HelpFormName and the dynamic help helper.
		/// </summary>
		public override void BaseInformation()
		{
			UIGeneral.OpenHelp(GeneralClass.BrironexConvert.ToInt64(this.Tag), HelpFormName, hlpBase, this.Text);
		}

		/// <summary>
		/// Shows the remarks dialog modally for the given record ID. The form's Tag is passed for
		/// both of the dialog's ID arguments.
		/// </summary>
		public void DisplayRemark(long nUID, bool AllowSave)
		{
			frmRemarks objRemarks;
			objRemarks = new frmRemarks(nUID, GeneralClass.BrironexConvert.ToInt64(this.Tag), GeneralClass.BrironexConvert.ToInt64(this.Tag), Remarks, AllowSave);
			objRemarks.ShowDialog(this);
			// Copies the edited text back into Remarks, then disposes the dialog, because
			// ShowDialog forms are not disposed automatically.
			Remarks = objRemarks.Remarks;
			objRemarks.Dispose();
		}


		/// <summary>
		/// Exports the grid to an Excel file without a header. If FileName is empty, the user is
		/// asked for a path.
		/// </summary>
		public void BaseExportToExcel(BrironexTrueDbGridNew dgDtl, string FileName)
		{
		   // With no rows, nothing is written and a message is shown whose argument is the form
		   // caption cut to 30 characters. A 45-character caption, for example, sends only its
		   // first 30 characters.
		   if (dgDtl.RowCount > 0)
			{
			    // If the save dialog is cancelled, FileName stays empty and the method ends
			    // without a message.
			    if (FileName == "")
				{
					SaveFileDialog saveFileDialog1 = new SaveFileDialog();
					saveFileDialog1.Filter = "Excel Files(*.xls)|*.xls";
					if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
					{
						FileName = saveFileDialog1.FileName;
					}
				}

				if (FileName != "")
				{
				    // On success, the file is opened with its associated application through the
				    // shell. On failure, the export error message is shown instead.
				    if (!ExportData.ExportToLibExcel(dgDtl, "", FileName))
					    MessageClass.Show("ProdExp", "Export Failed");
				    else
					    System.Diagnostics.Process.Start(FileName);	
				}

			}
		    else
				MessageClass.Show("NoDataExp", Text.Substring(0, Math.Min(Text.Length, 30)));
		}

		/// <summary>
		/// Same flow as the overload above, but strHeader is passed to the Excel export as the
		/// sheet header.
		/// </summary>
		public void BaseExportToExcel(BrironexTrueDbGridNew dgDtl, string strHeader, string FileName)
		{
			if (dgDtl.RowCount > 0)
	        {
			    if (FileName == "")
				{
					SaveFileDialog saveFileDialog1 = new SaveFileDialog();
					saveFileDialog1.Filter = "Excel Files(*.xls)|*.xls";
					if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
					{
						FileName = saveFileDialog1.FileName;
					}
				}

				if (FileName != "")
				{
				    if (!ExportData.ExportToLibExcel(dgDtl, strHeader, FileName))
					    MessageClass.Show("ProdExp", "Export Failed");
				    else
					    System.Diagnostics.Process.Start(FileName);	
				}
    		}
			else
				MessageClass.Show("NoDataExp", Text.Substring(0, Math.Min(Text.Length, 30)));
		}
		
		/// <summary>
		/// Always writes to the same temp file under the executable folder and deletes the old copy
		/// first. The BRIRONEXTemp folder must already exist for the export to succeed. A second
		/// export replaces the first.
		/// </summary>
		public void BaseExportToText(BrironexTrueDbGridNew dgDtl)
		{
		   if (dgDtl.RowCount > 0)
			{
			    int iResult = 1;
				string strFileName = General.gblstrExecutableDir + "\\BRIRONEXTemp\\temp.csv";
				if (File.Exists(strFileName))
					File.Delete(strFileName);
				// Writes comma-separated rows without row selector columns, then opens the file
				// with the default application for .csv files.
				dgDtl.ExportToDelimitedFile(strFileName, RowSelectorEnum.None, ",");
				System.Diagnostics.Process.Start(@strFileName);

				if (iResult == 0)
					MessageClass.Show("ProdExp", "Export Failed");
			}
		    else
				MessageClass.Show("NoDataExp", Text.Substring(0, Math.Min(Text.Length, 30)));
		}

		/// <summary>
		/// Uses temp.txt rather than temp.csv, so this overload and the one above never overwrite
		/// each other's file.
		/// </summary>
		public void BaseExportToText(BrironexTrueDbGridNew dgDtl, string strHeader)
		{
		   if (dgDtl.RowCount > 0)
			{
			    int iResult = 1;
				string strFileName = General.gblstrExecutableDir + "\\BRIRONEXTemp\\temp.txt";
				if (File.Exists(strFileName))
					File.Delete(strFileName);
				dgDtl.ExportToDelimitedFile(strFileName, RowSelectorEnum.None, ",");
				System.Diagnostics.Process.Start(@strFileName);

				if (iResult == 0)
					MessageClass.Show("ProdExp", "Export Failed");
			}
		    else
				MessageClass.Show("NoDataExp", Text.Substring(0, Math.Min(Text.Length, 30)));
		}

		/// <summary>
		/// Shows an import error message when ExportData.ImportFromExcel reports failure. There is
		/// no row-count check, so an empty grid can still be imported into.
		/// </summary>
		public void BaseImportFromExcel(BrironexTrueDbGridNew dgDtl)
		{
			if (!ExportData.ImportFromExcel(dgDtl))
				MessageClass.Show("ProbImport", "Import Failed");
		}
		
		/// <summary>
		/// Copies the grid to the clipboard only when it has rows. Otherwise it shows the same
		/// no-data message as the file exports.
		/// </summary>
		public void BaseExportToClipboard(BrironexTrueDbGridNew dgDtl)
		{
			if (dgDtl.RowCount > 0)
			{
			    if (!ExportData.ExportToClipboard(dgDtl))
				    MessageClass.Show("ProdExp", "Export Failed");
			}
			else
				MessageClass.Show("NoDataExp", Text.Substring(0, Math.Min(Text.Length, 30)));
		}

		/// <summary>
		/// Pastes clipboard data into the grid and shows an import error message when ExportData
		/// reports failure.
		/// </summary>
		public void BaseImportFromClipboard(BrironexTrueDbGridNew dgDtl)
		{
			if (!ExportData.ImportFromClipboard(dgDtl))
				MessageClass.Show("ProbImport", "Import Failed");
		}

		/// <summary>
		/// Attached to Shown by the designer code. It does nothing here.
		/// </summary>
		private void frmBaseC1Form_Shown(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Saves the current location and size for this form and user through the service. It runs
		/// only when Tag is a positive number and GetLayouts has loaded at least one table.
		/// </summary>
		public void SetFormPosition()
		{
 			if (GeneralClass.BrironexConvert.ToInt64(this.Tag) >0 && dsLayouts!=null && dsLayouts.Tables.Count>0)
			{
			    DataRow dRow;
				// Reuses the existing placement row when there is one. Otherwise it adds a new row
				// to the empty table, so one row is always sent.
				if (dsLayouts.Tables[0].Rows.Count > 0)
				{
				    dRow = dsLayouts.Tables[0].Rows[0];
				}
	          else
				{
					dsLayouts.Tables[0].Clear();
					dRow = dsLayouts.Tables[0].NewRow();
					dsLayouts.Tables[0].Rows.Add(dRow);
				}
				dRow["FKFormID"] = this.Tag;
				dRow["LocationX"] = this.Location.X;
				dRow["LocationY"] = this.Location.Y;
				dRow["Height"] = this.Size.Height;
				dRow["Width"] = this.Size.Width;
			    dRow["FKUserID"] = General.objSystemDef.UserID;

				// AcceptChanges runs before the call, so the dataset reaches the service with
				// every row marked Unchanged and carrying the current values.
				dsLayouts.AcceptChanges();
				objwsGeneral.wsFormPositionSet(dsLayouts);    
			}
		}
		
		/// <summary>
		/// Builds a tab's buttons the first time it is selected. A tab that already has groups is
		/// left alone, so its buttons are built only once.
		/// </summary>
		private void rbnBase_SelectedTabChanged(object sender, System.EventArgs e)
		{
			// Tabs whose builder adds no groups, such as History, Review and References in this
			// class, pass this check and are rebuilt on every selection.
			if (rbnBase.SelectedTab.Groups.Count == 0)
				CreateButtonsOfTab(rbnBase.SelectedTab);
			
		}

		/// <summary>
		/// Matches on the Name set in CreateRibbonTabs, so renaming a tab there breaks this
		/// dispatch. Names that match none of these branches build nothing.
		/// </summary>
		protected void CreateButtonsOfTab(RibbonTab rtabOpt)
		{
		    if (rtabOpt.Name == "rtabHistory")
				CreateHistoryButtons();
			else if (rtabOpt.Name == "rtabReview")
				CreateReviewButtons();
			else if (rtabOpt.Name == "rtabRefrences")
				CreateReferenceButtons();
			else if (rtabOpt.Name == "rtabOptions")
				CreateOptionButtons();
			else if (rtabOpt.Name == "rtabReports")
				CreateReportsButtons();
			else if (rtabOpt.Name == "rtabMasterData")
				CreateMastersButtons();
		}

		/// <summary>
		/// Alt+1 through Alt+9 select the ribbon tab at position 0 through 8 when a tab exists at
		/// that position and is visible. All other keys go to the base handler.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

		    // The index counts the tabs actually present, not their labels. If History is absent,
		    // the tab at position 2 is whichever optional tab was added next.
		    if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.D1 && rbnBase.Tabs.Count >= 1 && rbnBase.Tabs[0].Visible)
    			rbnBase.SelectedTabIndex = 0;
			else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.D2 && rbnBase.Tabs.Count >= 2 && rbnBase.Tabs[1].Visible)
    			rbnBase.SelectedTabIndex = 1;
			else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.D3 && rbnBase.Tabs.Count >= 3 && rbnBase.Tabs[2].Visible)
    			rbnBase.SelectedTabIndex = 2;
			else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.D4 && rbnBase.Tabs.Count >= 4 && rbnBase.Tabs[3].Visible)
    			rbnBase.SelectedTabIndex = 3;
			else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.D5 && rbnBase.Tabs.Count >= 5 && rbnBase.Tabs[4].Visible)
    			rbnBase.SelectedTabIndex = 4;
			else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.D6 && rbnBase.Tabs.Count >= 6 && rbnBase.Tabs[5].Visible)
    			rbnBase.SelectedTabIndex = 5;
			else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.D7 && rbnBase.Tabs.Count >= 7 && rbnBase.Tabs[6].Visible)
    			rbnBase.SelectedTabIndex = 6;
			else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.D8 && rbnBase.Tabs.Count >= 8 && rbnBase.Tabs[7].Visible)
    			rbnBase.SelectedTabIndex = 7;
			else if (e.Control == false && e.Shift == false && e.Alt == true && e.KeyCode == Keys.D9 && rbnBase.Tabs.Count >= 9 && rbnBase.Tabs[8].Visible)
    			rbnBase.SelectedTabIndex = 8;
			else
				base.OnKeyDown(e);

			// The wait cursor set at the top is reset here on every path, including keys that were
			// passed to the base handler.
			this.Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Entry point a subclass calls once during setup. Its order matters: layouts are fetched
		/// and parsed before any Select on dsXMLLayout runs. FormName defaults to the form's Name
		/// for the server lookup.
		/// </summary>
		public void CreateRibbonTabs(string FormName="")
		{
			// Also sizes and places the window from the saved placement. This must happen before
			// the form is shown for StartPosition to take effect.
			GetLayouts(FormName);
			GetRibbonLayout();
			DataRow[] drFind = null;
			
			CreateHomeButtons();
			CreateViewButtons();

			// When IsDefaultLayout is true, drFind stays null, so every optional tab below is
			// skipped and only the Home and View tabs remain.
			if (!this.IsDefaultLayout)
			{
				drFind = dsXMLLayout.Tables[0].Select("RibbonTab ='History' And Selected='True'");
			}
			// A tab is added when at least one selected row names it, whether that row is the
			// tab's own entry or one of its buttons.
			if (drFind != null && drFind.Length > 0)
			{
				rtabHistory = new BrironexRibbonTab();
				rtabHistory.Name = "rtabHistory";
				rtabHistory.Text = "&3.History";
				rbnBase.Tabs.Add(rtabHistory);
			}
			if (!this.IsDefaultLayout)
			{
				drFind = dsXMLLayout.Tables[0].Select("RibbonTab='Review' And Selected='True'");
			}
			if (drFind != null && drFind.Length > 0)
			{
				rtabReview = new BrironexRibbonTab();
				rtabReview.Name = "rtabReview";
				rtabReview.Text = "&4.Review";
				rbnBase.Tabs.Add(rtabReview);
			}
			if (!this.IsDefaultLayout)
			{
				drFind = dsXMLLayout.Tables[0].Select("RibbonTab='Reference' And Selected='True'");
			}
			if (drFind != null && drFind.Length > 0)
			{
				rtabRefrences = new BrironexRibbonTab();
				rtabRefrences.Name = "rtabRefrences";
				rtabRefrences.Text = "&5.References";
				rbnBase.Tabs.Add(rtabRefrences);
			}
			if (!this.IsDefaultLayout)
			{
				drFind = dsXMLLayout.Tables[0].Select("RibbonTab='Options'  And Selected='True'");
			}
			if (drFind != null && drFind.Length > 0)
			{
				rtabOptions = new BrironexRibbonTab();
				rtabOptions.Name = "rtabOptions";
				rtabOptions.Text = "&6.Options";
				rbnBase.Tabs.Add(rtabOptions);
			}
			if (!this.IsDefaultLayout)
			{
				// The sort only affects this existence check. CreateReportsButtons runs its own
				// sorted query when it builds the buttons.
				drFind = dsXMLLayout.Tables[0].Select("RibbonTab='Reports' And Selected='True'", "RibbonButton");
			}
			if (drFind != null && drFind.Length > 0)
			{
				rtabReports = new BrironexRibbonTab();
				rtabReports.Name = "rtabReports";
				rtabReports.Text = "&7.Reports";
				rbnBase.Tabs.Add(rtabReports);
			}
			if (!this.IsDefaultLayout)
			{
				drFind = dsXMLLayout.Tables[0].Select("RibbonTab='Masters' And Selected='True'");
			}
			if (drFind != null && drFind.Length > 0)
			{
				rtabMasterData = new BrironexRibbonTab();
				rtabMasterData.Name = "rtabMasterData";
				rtabMasterData.Text = "&8.Master Data";
				rbnBase.Tabs.Add(rtabMasterData);
			}
			// Runs last so it also covers any quick access toolbar items the ribbon already holds.
			CreateRibbonQAT();
		}

		/// <summary>
		/// Builds one layout-driven button. dr["Tag"] is looked up as the primary key of the global
		/// rights table, and no button is made if that rights row is missing or marked no access.
		/// The label comes from RightDesc, and the click goes to BaseOptionsClick with the Tag.
		/// </summary>
		public void CreateButton(DataRow dr, int imgNo)
		{
			string TabName = string.Empty; ;
			string imgName = string.Empty;
			object nRightsID = dr["Tag"];
			TabName = dr["RibbonTab"].ToString();
			// Rows.Find requires the global rights table to have a primary key defined.
			DataRow drFind = General.gbldsRights.Tables[0].Rows.Find(nRightsID);
			if (drFind != null && !GeneralClass.BrironexConvert.ToBoolean(drFind["RightNoAccess"]))
			{
				BrironexRibbonButton rBtn = null;
				rBtn = new BrironexRibbonButton();
				rBtn.Name = "rbtn";
				rBtn.Click += new System.EventHandler(rbtn_Click);
				rBtn.Text = drFind["RightDesc"].ToString();
				if (TabName == "Options")
				{
					// The offset puts user options after the built-in ones. The first selected
					// option (imgNo 0) gets image "Options5" and the label "Ctrl+5", and the
					// fourth gets "Options8". Only the display text and tooltip are set here, not
					// ShortcutKeys.
					imgName = TabName + (imgNo + 5).ToString();
					rgbOptions.Items.Add(rBtn);
					rBtn.ShortcutKeyDisplayString = "Ctrl+" + (imgNo + 5).ToString();
					rBtn.ToolTip = "Ctrl+" + (imgNo + 5).ToString();
				}
				else if(TabName == "Reports")
				{
					// Reports use the position directly: imgNo 0 maps to "Reports0" and
					// "Ctrl+Alt+0". AssignImage has images up to "Reports8".
					imgName = TabName + imgNo.ToString();
					rgbReports.Items.Add(rBtn);
					rBtn.ShortcutKeyDisplayString = GeneralClass.BrironexConvert.ToString("Ctrl+Alt+" + imgNo.ToString());
					rBtn.ToolTip = GeneralClass.BrironexConvert.ToString("Ctrl+Alt+" + imgNo.ToString());
				}
				else if (TabName == "Masters")
				{
					// Master buttons take their image name, shortcut text and tooltip from the
					// rights row rather than from their position.
					imgName = GeneralClass.BrironexConvert.ToString(drFind["Image"]);
					rgbMaster.Items.Add(rBtn);
					rBtn.ShortcutKeyDisplayString = GeneralClass.BrironexConvert.ToString(drFind["ShortCut"]);
					rBtn.ToolTip = GeneralClass.BrironexConvert.ToString(drFind["ToolTip"]);
				}
				// If the image name has no matching case in AssignImage, the button keeps no
				// image.
				AssignImage(rBtn, imgName);
				rBtn.Tag = nRightsID;
			}
		}

		/// <summary>
		/// Maps an image name to resource images and, for reports and options, sets the text and
		/// image arrangement. An unknown name leaves the button unchanged because the switch has no
		/// default.
		/// </summary>
		private void AssignImage(BrironexRibbonButton btn, string ImageName)
		{
			switch (ImageName)
            {
            	// Reports...
            	case "Reports0":
					btn.LargeImage = global::BaseForms.Properties.Resources.Reports0;
					btn.SmallImage = global::BaseForms.Properties.Resources.Reports0; ;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage;
					break;
				case "Reports1":
					btn.LargeImage = global::BaseForms.Properties.Resources.Reports1;
					btn.SmallImage = global::BaseForms.Properties.Resources.Reports1
						; ;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage;
					break;
				case "Reports2":
					btn.LargeImage = global::BaseForms.Properties.Resources.Reports2;
					btn.SmallImage = global::BaseForms.Properties.Resources.Reports2; ;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage;
					break;
				case "Reports3":
					btn.LargeImage = global::BaseForms.Properties.Resources.Reports3;
					btn.SmallImage = global::BaseForms.Properties.Resources.Reports3; ;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage;
					break;
				case "Reports4":
					btn.LargeImage = global::BaseForms.Properties.Resources.Reports4;
					btn.SmallImage = global::BaseForms.Properties.Resources.Reports4; ;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage;
					break;
				case "Reports5":
					btn.LargeImage = global::BaseForms.Properties.Resources.Reports5;
					btn.SmallImage = global::BaseForms.Properties.Resources.Reports5; ;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage;
					break;
				case "Reports6":
					btn.LargeImage = global::BaseForms.Properties.Resources.Report6;
					btn.SmallImage = global::BaseForms.Properties.Resources.Report6; ;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage;
					break;
				case "Reports7":
					btn.LargeImage = global::BaseForms.Properties.Resources.Reports7;
					btn.SmallImage = global::BaseForms.Properties.Resources.Reports7; ;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage;
					break;
				case "Reports8":
					btn.LargeImage = global::BaseForms.Properties.Resources.Reports8;
					btn.SmallImage = global::BaseForms.Properties.Resources.Reports8; ;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage;
					break;
				// Options...
				case "Options5":
					btn.LargeImage = global::BaseForms.Properties.Resources.Options5;
					btn.SmallImage = global::BaseForms.Properties.Resources.Options5;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText;
					break;
				case "Options6":
					btn.LargeImage = global::BaseForms.Properties.Resources.Options6;
					btn.SmallImage = global::BaseForms.Properties.Resources.Options6;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText;
					break;
				case "Options7":
					btn.LargeImage = global::BaseForms.Properties.Resources.Options7;
					btn.SmallImage = global::BaseForms.Properties.Resources.Options7;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText;
					break;
				case "Options8":
					btn.LargeImage = global::BaseForms.Properties.Resources.Options8;
					btn.SmallImage = global::BaseForms.Properties.Resources.Options8;
					btn.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText;
					break;
				// Masters...
				case "CustomerMaster":
					btn.LargeImage = global::BaseForms.Properties.Resources.CustomerMaster;
					btn.SmallImage = global::BaseForms.Properties.Resources.CustomerMaster;;
					break;
				case "VendorMaster":
					btn.LargeImage = global::BaseForms.Properties.Resources.VendorMaster;
					btn.SmallImage = global::BaseForms.Properties.Resources.VendorMaster;;
					break;
				case "ReferByMaster":
					btn.LargeImage = global::BaseForms.Properties.Resources.ReferByMaster;
					btn.SmallImage =  global::BaseForms.Properties.Resources.ReferByMaster;;
					break;
				case "TaxCategory":
					btn.LargeImage = global::BaseForms.Properties.Resources.TaxCategory;
					btn.SmallImage =global::BaseForms.Properties.Resources.TaxCategory;;
					break;
				case "BillingHead":
					btn.LargeImage = global::BaseForms.Properties.Resources.BillingHead;
					btn.SmallImage = global::BaseForms.Properties.Resources.BillingHead;;
					break;
				case "TransactionSeries":
					btn.LargeImage = global::BaseForms.Properties.Resources.TransactionSeries;
					btn.SmallImage =  global::BaseForms.Properties.Resources.TransactionSeries;;
					break;
            }
		}

		/// <summary>
		/// Shared handler for every button built by CreateButton. The Tag holds the rights ID from
		/// the layout row.
		/// </summary>
		private void rbtn_Click(object sender, EventArgs e)
		{
			BrironexRibbonButton btn = ( BrironexRibbonButton)sender;
			this.BaseOptionsClick(btn.Tag.ToString());
		}

		/// <summary>
		/// Builds the Home group's buttons with their Alt shortcuts and attaches each one to its
		/// virtual Base* hook. rgbHome comes from the base form's designer code.
		/// </summary>
		public virtual void CreateHomeButtons()
		{
			this.rbtnLock = new BrironexRibbonButton();
			this.rbtnLock.Name = "rbtnLock";
			this.rbtnLock.SmallImage = global::BaseForms.Properties.Resources.Lock6;;

			// The arguments are name, text, shortcut display text, tooltip and shortcut keys. The
			// tooltip markup underlines the shortcut.
			this.rbtnNew = new BrironexRibbonButton("rbtnNew", "New", "Alt+N", "Create New Entry (<i><u>Alt+N</u></i>)", Keys.N | Keys.Alt);
			this.rbtnNew.LargeImage = global::BaseForms.Properties.Resources.New21;
			this.rbtnNew.SmallImage =  global::BaseForms.Properties.Resources.New21;;
			this.rbtnNew.Click += new System.EventHandler(this.rbtnNew_Click);

			this.rbtnSave = new BrironexRibbonButton("rbtnSave", "Save", "Alt+S", "Save (<i><u>Alt+S</u></i>)", Keys.S | Keys.Alt);
			this.rbtnSave.LargeImage = global::BaseForms.Properties.Resources.Save1;
			this.rbtnSave.SmallImage = global::BaseForms.Properties.Resources.Save1;;
			this.rbtnSave.Click += new System.EventHandler(this.rbtnSave_Click);

			this.rbtnPrint = new BrironexRibbonButton("rbtnPrint", "Print", "Alt+P", "Save & Print (<i><u>Alt+P</u></i>)", Keys.P | Keys.Alt);
			this.rbtnPrint.LargeImage = global::BaseForms.Properties.Resources.Print1;
			this.rbtnPrint.SmallImage = global::BaseForms.Properties.Resources.Print1;;
			this.rbtnPrint.Click += new System.EventHandler(this.rbtnPrint_Click);

			this.rbtnDelete = new BrironexRibbonButton("rbtnDelete", "Delete", "Alt+D", "Delete Entry (Alt+D)", Keys.D | Keys.Alt);
			this.rbtnDelete.SmallImage = global::BaseForms.Properties.Resources.Delete2;;
			this.rbtnDelete.LargeImage = global::BaseForms.Properties.Resources.Delete2;;
			this.rbtnDelete.Click += new System.EventHandler(this.rbtnDelete_Click);

			this.rbtnCancel = new BrironexRibbonButton("rbtnCancel", "Cancel", "Alt+C", "Cancel  Entry (Alt+C)", Keys.C | Keys.Alt);
			this.rbtnCancel.SmallImage = global::BaseForms.Properties.Resources.CancelEntry;;
			this.rbtnCancel.LargeImage = global::BaseForms.Properties.Resources.CancelEntry;;
			this.rbtnCancel.Click += new System.EventHandler(this.rbtnCancel_Click);

			this.rbtnCancelChanges = new BrironexRibbonButton("rbtnCancelChanges", "Cancel Changes", "Alt+A", "Undo All Changes (<i><u>Alt+A</u></i>)", Keys.A | Keys.Alt);
			this.rbtnCancelChanges.LargeImage = global::BaseForms.Properties.Resources.CancelChanges;
			this.rbtnCancelChanges.SmallImage = global::BaseForms.Properties.Resources.CancelChanges;;
			this.rbtnCancelChanges.Click += new System.EventHandler(this.rbtnCancelChanges_Click);

			this.rbtnCancelChangesMsg = new BrironexRibbonButton("rbtnCancelChangesMsg", "Cancel Changes", "", "Undo All Changes", Keys.None);
			this.rbtnCancelChangesMsg.LargeImage = global::BaseForms.Properties.Resources.CancelChanges;;
			this.rbtnCancelChangesMsg.SmallImage = global::BaseForms.Properties.Resources.CancelChanges;;
			this.rbtnCancelChangesMsg.Click += new System.EventHandler(this.rbtnCancelChangesMsg_Click);

			this.rbtnDraft = new BrironexRibbonButton("rbtnDraft", "Draft", "Alt+R", "Save As Draft (<i><u>Alt+R</u></i>)", Keys.R | Keys.Alt);
			this.rbtnDraft.LargeImage = global::BaseForms.Properties.Resources.Draft3;;
			this.rbtnDraft.SmallImage = global::BaseForms.Properties.Resources.Draft3;;
			this.rbtnDraft.Click += new System.EventHandler(this.rbtnDraft_Click);

			// rbtnCancelChangesMsg is built but left out of rgbHome here. It is reachable only
			// through its public field.
			this.rgbHome.Items.Add(this.rbtnLock);
			this.rgbHome.Items.Add(this.rbtnNew);
			this.rgbHome.Items.Add(this.rbtnSave);
			this.rgbHome.Items.Add(this.rbtnPrint);
			this.rgbHome.Items.Add(this.rbtnDraft);
			this.rgbHome.Items.Add(this.rbtnDelete);
			this.rgbHome.Items.Add(this.rbtnCancel);
			this.rgbHome.Items.Add(this.rbtnCancelChanges);
		}
		
		/// <summary>
		/// Always adds the View tab with a Print group and a Set Layout group, whatever the stored
		/// layout says.
		/// </summary>
		public virtual void CreateViewButtons()
		{
			rtabView = new BrironexRibbonTab();
			rtabView.Name = "rtabView";
			rtabView.Text = "&2.View";
			rbnBase.Tabs.Add(rtabView);

			this.rgbPrint = new BrironexRibbonGroup("rgbPrint", "Print");
			this.rgbLayout = new BrironexRibbonGroup("rgbLayout", "Set Layout");

			// This constructor also takes TextImageRelation, placed before the shortcut keys.
			this.rbtnPreview = new BrironexRibbonButton("rbtnPreview", "Preview", "Alt+V", "Preview (<i><u>Alt+V</u></i>)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.V | Keys.Alt));
			this.rbtnPreview.LargeImage = global::BaseForms.Properties.Resources.Preview;
			this.rbtnPreview.SmallImage = global::BaseForms.Properties.Resources.Preview;;
			this.rbtnPreview.Click += new System.EventHandler(this.rbtnPreview_Click);

			this.rbtnPrintBarcode = new BrironexRibbonButton("rbtnPrintBarcode", "Print Barcode", "Ctrl+B", "Print Barcode <i><u>(Ctrl+B)</u></i>", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.B | Keys.Control));
			this.rbtnPrintBarcode.LargeImage = global::BaseForms.Properties.Resources.Barcode;
			this.rbtnPrintBarcode.SmallImage = global::BaseForms.Properties.Resources.Barcode;
			this.rbtnPrintBarcode.Click += new System.EventHandler(this.rbtnPrintBarcode_Click);

			this.rbtnPrintOptions = new BrironexRibbonButton("rbtnPrintOptions", "Print Options", "Alt+O", "Print Options (<i><u>Alt+O</u></i>)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.O | Keys.Alt));
			this.rbtnPrintOptions.LargeImage = global::BaseForms.Properties.Resources.PrintOptions;;
			this.rbtnPrintOptions.SmallImage = global::BaseForms.Properties.Resources.PrintOptions;;
			this.rbtnPrintOptions.Click += new System.EventHandler(this.rbtnPrintOptions_Click);

			this.rgbPrint.Items.Add(this.rbtnPreview);
			this.rgbPrint.Items.Add(this.rbtnPrintBarcode);
			this.rgbPrint.Items.Add(this.rbtnPrintOptions);

			this.rbtnSetGridLayout = new BrironexRibbonButton("rbtnSetGridLayout", "Grid Layout", "Alt+G", "Set Grid Layout (<i><u>Alt+G</u></i>)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.G | Keys.Alt));
			this.rbtnSetGridLayout.LargeImage = global::BaseForms.Properties.Resources.SetGridLayout;
			this.rbtnSetGridLayout.SmallImage = global::BaseForms.Properties.Resources.SetGridLayout;;
			this.rbtnSetGridLayout.Click += new System.EventHandler(this.rbtnSetGridLayout_Click);

			this.rbtnSaveLayout = new BrironexRibbonButton("rbtnSaveLayout", "Save Layout", "Alt+L", "Save Layout (<i><u>Alt+L</u></i>)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.L | Keys.Alt));
			this.rbtnSaveLayout.LargeImage = global::BaseForms.Properties.Resources.SaveLayout;
			this.rbtnSaveLayout.SmallImage = global::BaseForms.Properties.Resources.SaveLayout;
			this.rbtnSaveLayout.Click += new System.EventHandler(this.rbtnSaveLayout_Click);

			this.rbtnSetRibbonLayout = new BrironexRibbonButton("rbtnSetRibbonLayout", "Ribbon Layout", "Ctrl+Alt+L", "Set Ribbon Layout(<i><u>Ctrl+Alt+L</u></i>)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, Keys.L|Keys.Control|Keys.Alt);
			this.rbtnSetRibbonLayout.SmallImage = global::BaseForms.Properties.Resources.CtrlAltL;
			this.rbtnSetRibbonLayout.LargeImage = global::BaseForms.Properties.Resources.CtrlAltL;
			this.rbtnSetRibbonLayout.Click += new System.EventHandler(this.rbtnSetRibbonLayout_Click);

			this.rgbLayout.Items.Add(this.rbtnSetGridLayout);
			this.rgbLayout.Items.Add(this.rbtnSetRibbonLayout);
			this.rgbLayout.Items.Add(this.rbtnSaveLayout);

			// The order of these calls sets the left-to-right order of the groups on the tab.
			this.rtabView.Groups.Add(this.rgbPrint);
			this.rtabView.Groups.Add(this.rgbLayout);
		}
		
		/// <summary>
		/// History, Review and References add nothing here. Subclasses override these to add groups
		/// when the tab is first selected.
		/// </summary>
		public virtual void CreateHistoryButtons()
		{
		}
		
		public virtual void CreateReviewButtons()
		{
		}
		
		public virtual void CreateReferenceButtons()
		{
		}
		
		/// <summary>
		/// Builds the Options tab. It runs only after the tab exists, because it is reached through
		/// tab selection. Export to Excel, Detail Search and Entry Log are always added. The other
		/// built-in buttons depend on rights rows, and user-chosen options come from the layout.
		/// </summary>
		public virtual void CreateOptionButtons()
		{
			this.rgbOptionsDef = new BrironexRibbonGroup();
			this.rgbOptionsDef.Name = "rgbOptionsDef";
			this.rtabOptions.Groups.Add(this.rgbOptionsDef);

			this.rbtnOption1 = new BrironexRibbonButton("rbtnOption1", "Export To Excel", "Ctrl+0", "Export Data To Excel (Ctrl+0)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.ShiftKey | Keys.Space | Keys.Control));
			this.rbtnOption1.LargeImage = global::BaseForms.Properties.Resources.Export2Excel;;
			this.rbtnOption1.SmallImage = global::BaseForms.Properties.Resources.Export2Excel;;
			this.rbtnOption1.Click += new System.EventHandler(this.rbtnOption1_Click);
			this.rgbOptionsDef.Items.Add(this.rbtnOption1);

			// Each gated button needs a rights row with that ID whose RightNoAccess is false. Its
			// Tag stores the same ID for BaseOptionsClick.
			DataRow drRight = General.gbldsRights.Tables[0].Rows.Find(6802);
			if (drRight != null && !GeneralClass.BrironexConvert.ToBoolean(drRight["RightNoAccess"]))
			{
				this.rbtnOption2 = new BrironexRibbonButton("rbtnOption2", "System Maintenance", "Ctrl+1", "System Maintenance (Ctrl+1)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.LButton | Keys.ShiftKey | Keys.Space | Keys.Control));
				this.rbtnOption2.LargeImage = global::BaseForms.Properties.Resources.ExportImportFormats;;
				this.rbtnOption2.SmallImage = global::BaseForms.Properties.Resources.ExportImportFormats;;
				this.rbtnOption2.Click += new System.EventHandler(this.rbtnOption2_Click);
				this.rbtnOption2.Tag = 6802;;
				this.rgbOptionsDef.Items.Add(this.rbtnOption2);
			}
			drRight = General.gbldsRights.Tables[0].Rows.Find(726);
			if (drRight != null && !GeneralClass.BrironexConvert.ToBoolean(drRight["RightNoAccess"]))
			{
				this.rbtnOption3 = new BrironexRibbonButton("rbtnOption3", "Log Reports", "Ctrl+2", "Log Reports (Ctrl+2)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control));
				this.rbtnOption3.LargeImage = global::BaseForms.Properties.Resources.ExportImportVouchers;;
				this.rbtnOption3.SmallImage = global::BaseForms.Properties.Resources.ExportImportVouchers;;
				this.rbtnOption3.Click += new System.EventHandler(this.rbtnOption3_Click);
				this.rbtnOption3.Tag = 726;;
				this.rgbOptionsDef.Items.Add(this.rbtnOption3);
			}
			drRight = General.gbldsRights.Tables[0].Rows.Find(803);
			if (drRight != null && !GeneralClass.BrironexConvert.ToBoolean(drRight["RightNoAccess"]))
			{
				this.rbtnOption4 = new BrironexRibbonButton("rbtnOption4", "Send SMS", "Ctrl+3", "Send SMS (Ctrl+3)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Control));
				this.rbtnOption4.LargeImage = global::BaseForms.Properties.Resources.TransactionLogs;;
				this.rbtnOption4.SmallImage = global::BaseForms.Properties.Resources.TransactionLogs;;
				this.rbtnOption4.Click += new System.EventHandler(this.rbtnOption4_Click);
				this.rbtnOption4.Tag = 803;;
				this.rgbOptionsDef.Items.Add(this.rbtnOption4);
			}
			drRight = General.gbldsRights.Tables[0].Rows.Find(804);
			if (drRight != null && !GeneralClass.BrironexConvert.ToBoolean(drRight["RightNoAccess"]))
			{
				this.rbtnOption7 = new BrironexRibbonButton("rbtnOption4", "Send Email", "Ctrl+5", "Send Email (Ctrl+H)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control));
				this.rbtnOption7.LargeImage = global::BaseForms.Properties.Resources.Options5;;
				this.rbtnOption7.SmallImage = global::BaseForms.Properties.Resources.Options5;;
				this.rbtnOption7.Click += new System.EventHandler(this.rbtnOption7_Click);
				this.rbtnOption7.Tag = 804;;
				this.rgbOptionsDef.Items.Add(this.rbtnOption7);
			}
			drRight = General.gbldsRights.Tables[0].Rows.Find(601);
			if (drRight != null && !GeneralClass.BrironexConvert.ToBoolean(drRight["RightNoAccess"]))
			{
				this.rbtnOption5 = new BrironexRibbonButton("rbtnOption5", "Export/Import Data", "Ctrl+4", "Export/Import Data (Ctrl+4)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Control));
				this.rbtnOption5.LargeImage = global::BaseForms.Properties.Resources.SendSMS;;
				this.rbtnOption5.SmallImage = global::BaseForms.Properties.Resources.SendSMS;;
				this.rbtnOption5.Click += new System.EventHandler(this.rbtnOption5_Click);
				this.rbtnOption5.Tag = 601;;
				this.rgbOptionsDef.Items.Add(this.rbtnOption5);
			}
			// Detail Search is not gated by rights. Its click goes to FindData on MainGrid.
			this.rbtnOption6 = new BrironexRibbonButton("rbtnOption6", "Detail Search", "Ctrl+D", "Detail Search (Ctrl+D)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.D | Keys.Control));
			this.rbtnOption6.LargeImage = global::BaseForms.Properties.Resources.Ctrl_D;;
			this.rbtnOption6.SmallImage = global::BaseForms.Properties.Resources.Ctrl_D;;
			this.rbtnOption6.Click += new System.EventHandler(this.rbtnOption6_Click);
			this.rgbOptionsDef.Items.Add(this.rbtnOption6);

			this.rbtnOption8 = new BrironexRibbonButton("rbtnOption8", "Entry Log", "Ctrl+8", "Entry Log (Ctrl+8)", C1.Win.C1Ribbon.TextImageRelation.ImageBeforeText, (Keys.Back | Keys.ShiftKey | Keys.Space | Keys.Control));
			this.rbtnOption8.LargeImage = global::BaseForms.Properties.Resources.ExportImportVouchers;;
			this.rbtnOption8.SmallImage = global::BaseForms.Properties.Resources.ExportImportVouchers;
			this.rbtnOption8.Click += new System.EventHandler(this.rbtnOption8_Click);
			// A string tag, so the Entry Log button can share the target of rights ID 726 with Log
			// Reports. BaseOptionsClick maps this tag back to "726".
			this.rbtnOption8.Tag = "EntryLog726";
			this.rgbOptionsDef.Items.Add(this.rbtnOption8);

			DataRow[] drFind = null;
			if (!this.IsDefaultLayout)
			{
				// The tab's own row (no RibbonButton) is left out, so the user's buttons are
				// numbered from the first.
				drFind = dsXMLLayout.Tables[0].Select("RibbonTab='Options'  And Selected='True' And RibbonButton <> ''");
			}
			// The user options group is created only when the layout selects at least one option
			// button. CreateButton adds its buttons there in row order, numbering them from 0.
			if (drFind != null && drFind.Length > 0)
			{
				rgbOptions = new BrironexRibbonGroup();
				rgbOptions.Name = "rgbOptions";
				rtabOptions.Groups.Add(rgbOptions);
				int imgNo = 0;
				foreach (DataRow dr in drFind)
				{
					CreateButton(dr, imgNo);
					imgNo++;
				}
			}
		}
		
		/// <summary>
		/// Builds the Reports tab: fixed report buttons, each gated by its rights ID and using
		/// Ctrl+Shift shortcuts, then a second group of buttons the layout selects.
		/// </summary>
		public virtual void CreateReportsButtons()
		{
			this.rgbReportsDef = new BrironexRibbonGroup();
			this.rgbReportsDef.FontPadding = C1.Win.C1Ribbon.FontPadding.Standard;
			this.rgbReportsDef.Name = "rgbReportsDef";
			this.rtabReports.Groups.Add(this.rgbReportsDef);

			DataRow drRight = General.gbldsRights.Tables[0].Rows.Find(437);
			if (drRight != null && !GeneralClass.BrironexConvert.ToBoolean(drRight["RightNoAccess"]))
			{
				this.rbtnProdCustomerSales = new BrironexRibbonButton("rbtnProdCustomerSales", "Product wise Sales", "Ctrl+Shift+1", "Ctrl+Shift+1", C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage, (Keys.LButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Control));
				this.rbtnProdCustomerSales.LargeImage = global::BaseForms.Properties.Resources.ProdCustWiseSales;;
				this.rbtnProdCustomerSales.SmallImage = global::BaseForms.Properties.Resources.ProdCustWiseSales;;
				this.rbtnProdCustomerSales.Click += new System.EventHandler(this.rbtnProdCustomerSales_Click);
				this.rbtnProdCustomerSales.Tag = 437;;
				this.rgbReportsDef.Items.Add(this.rbtnProdCustomerSales);
			}
			drRight = General.gbldsRights.Tables[0].Rows.Find(6711);
			if (drRight != null && !GeneralClass.BrironexConvert.ToBoolean(drRight["RightNoAccess"]))
			{
				this.rbtnCustomerProdSales = new BrironexRibbonButton("rbtnCustomerProdSales", "Sales Transactions", "Ctrl+Shift+2", "Ctrl+Shift+2", C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage, (Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Control));
				this.rbtnCustomerProdSales.LargeImage = global::BaseForms.Properties.Resources.CustomerProdWiseSales;;
				this.rbtnCustomerProdSales.SmallImage = global::BaseForms.Properties.Resources.CustomerProdWiseSales;;
				this.rbtnCustomerProdSales.Click += new System.EventHandler(this.rbtnCustomerProdSales_Click);
				this.rbtnCustomerProdSales.Tag = 6711;;
				this.rgbReportsDef.Items.Add(this.rbtnCustomerProdSales);
			}
			drRight = General.gbldsRights.Tables[0].Rows.Find(6180);
			if (drRight != null && !GeneralClass.BrironexConvert.ToBoolean(drRight["RightNoAccess"]))
			{
				this.rbtnCheckList = new BrironexRibbonButton("rbtnCheckList", "Check List", "Ctrl+Shift+3", "Ctrl+Shift+3", C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage, (Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Control));
				this.rbtnCheckList.LargeImage = global::BaseForms.Properties.Resources.CheckList;;
				this.rbtnCheckList.SmallImage = global::BaseForms.Properties.Resources.CheckList;;
				this.rbtnCheckList.Click += new System.EventHandler(this.rbtnCheckList_Click);
				this.rbtnCheckList.Tag = 6180;;
				this.rgbReportsDef.Items.Add(this.rbtnCheckList);
			}
			drRight = General.gbldsRights.Tables[0].Rows.Find(438);
			if (drRight != null && !GeneralClass.BrironexConvert.ToBoolean(drRight["RightNoAccess"]))
			{
				this.rbtnVendorProdPur = new BrironexRibbonButton("rbtnVendorProdPur", "Product wise Purchase", "Ctrl+Shift+4", "Ctrl+Shift+4", C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage, (Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Control));
				this.rbtnVendorProdPur.LargeImage = global::BaseForms.Properties.Resources.VendorProductWisePurchase;;
				this.rbtnVendorProdPur.SmallImage = global::BaseForms.Properties.Resources.VendorProductWisePurchase;;
				this.rbtnVendorProdPur.Click += new System.EventHandler(this.rbtnVendorProdPur_Click);
				this.rbtnVendorProdPur.Tag = 438;;
				this.rgbReportsDef.Items.Add(this.rbtnVendorProdPur);
			}
			drRight = General.gbldsRights.Tables[0].Rows.Find(6746);
			if (drRight != null && !GeneralClass.BrironexConvert.ToBoolean(drRight["RightNoAccess"]))
			{
				this.rbtnProdVendorPur = new BrironexRibbonButton("rbtnProdVendorPur", "Purchase Transactions", "Ctrl+Shift+5", "Ctrl+Shift+5", C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage, (Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Control));
				this.rbtnProdVendorPur.LargeImage = global::BaseForms.Properties.Resources.ProductVendorWisePurchase;;
				this.rbtnProdVendorPur.SmallImage = global::BaseForms.Properties.Resources.ProductVendorWisePurchase;;
				this.rbtnProdVendorPur.Click += new System.EventHandler(this.rbtnProdVendorPur_Click);
				this.rbtnProdVendorPur.Tag = 6746;;
				this.rgbReportsDef.Items.Add(this.rbtnProdVendorPur);
			}
			drRight = General.gbldsRights.Tables[0].Rows.Find(6773);
			if (drRight != null && !GeneralClass.BrironexConvert.ToBoolean(drRight["RightNoAccess"]))
			{
				this.rbtnUserCheckList = new BrironexRibbonButton("rbtnUserCheckList", "User Check List", "Ctrl+Shift+6", "Ctrl+Shift+6", C1.Win.C1Ribbon.TextImageRelation.TextBeforeImage, (Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Control));
				this.rbtnUserCheckList.LargeImage = global::BaseForms.Properties.Resources.UserCheckList;;
				this.rbtnUserCheckList.SmallImage = global::BaseForms.Properties.Resources.UserCheckList;;
				this.rbtnUserCheckList.Click += new System.EventHandler(this.rbtnUserCheckList_Click);
				this.rbtnUserCheckList.Tag = 6773;;
				this.rgbReportsDef.Items.Add(this.rbtnUserCheckList);
			}

			DataRow[] drFind = null;
			if (!this.IsDefaultLayout)
			{
				// Sorted by RibbonButton, so imgNo, and with it each button's image and Ctrl+Alt
				// label, follows that column's order rather than the XML order.
				drFind = dsXMLLayout.Tables[0].Select("RibbonTab='Reports' And Selected='True' And RibbonButton <> ''", "RibbonButton");
			}
			if (drFind != null && drFind.Length > 0)
			{
				rgbReports = new BrironexRibbonGroup();
				rgbReports.Name = "rgbReports";
				rtabReports.Groups.Add(rgbReports);
				int imgNo = 0;
				foreach (DataRow dr in drFind)
				{
					CreateButton(dr, imgNo);
					imgNo++;
				}
			}
		}

		/// <summary>
		/// Builds the Master Data tab only from selected layout rows that name a button. There are
		/// no built-in buttons, so the tab stays empty if none are selected.
		/// </summary>
		public virtual void CreateMastersButtons()
		{
			DataRow[] drFind = null;
			if (!this.IsDefaultLayout)
			{
				drFind = dsXMLLayout.Tables[0].Select("RibbonTab='Masters' And Selected='True' And RibbonButton <> ''");
			}
			if (drFind != null && drFind.Length > 0)
			{
				rgbMaster = new BrironexRibbonGroup();
				rgbMaster.Name = "rgbMaster";
				rtabMasterData.Groups.Add(rgbMaster);
				int imgNo = 0;
				foreach (DataRow dr in drFind)
				{
					CreateButton(dr, imgNo);
					imgNo++;
				}
			}
		}

		/// <summary>
		/// Turns on image scaling and sets a fixed description on every quick access toolbar item.
		/// </summary>
		public virtual void CreateRibbonQAT()
		{
			foreach (RibbonItem itm in rbnqatBase.Items)
			{
				itm.AllowImageScaling = true;
				itm.Description = "Test1";
			}
		}

		/// <summary>
		/// Turns the layouts fetched by GetLayouts into dsXMLLayout. It must run after GetLayouts
		/// and before any code queries dsXMLLayout.
		/// </summary>
		public void GetRibbonLayout()
		{
			string strXML = "";
			FormID = "";
			// Each table is checked for existence and for a first row, so a missing or shorter
			// dataset leaves the XML empty instead of throwing.
			if (dsLayouts != null && dsLayouts.Tables.Count > 1 && dsLayouts.Tables[1].Rows.Count > 0)
			{
				strXML = dsLayouts.Tables[1].Rows[0]["GridXMLFile"].ToString();
			}
			if (dsLayouts != null && dsLayouts.Tables.Count > 2 && dsLayouts.Tables[2].Rows.Count > 0)
			{
				UserDefinedFormID = dsLayouts.Tables[2].Rows[0]["GridXMLFile"].ToString();
			}
			// The XML string is encoded as UTF-16 bytes for the stream that ReadXml reads. With no
			// stored XML, dsXMLLayout is not replaced and IsDefaultLayout becomes true.
			if (strXML != string.Empty)
			{
				MemoryStream fs = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(strXML));
				fs.Position = 0;
				dsXMLLayout = new DataSet();
				dsXMLLayout.ReadXml(fs);
				fs.Close();
			}
			else
				this.IsDefaultLayout = true;
		}
		#region Common Functions...

		/// <summary>
		/// The click handlers below only forward to the virtual hooks or to BaseOptionsClick.
		/// </summary>
		private void rbtnNew_Click(object sender, EventArgs e)
		{
			BaseNew();
		}

		/// <summary>
		/// Arguments: not from draft, set a new form afterwards, show schedule, not called from
		/// print.
		/// </summary>
		private void rbtnSave_Click(object sender, EventArgs e)
		{
			BaseSave(false, true, true, false);
		}

		private void rbtnPrint_Click(object sender, EventArgs e)
		{
			BasePrint();
		}

		private void rbtnDelete_Click(object sender, EventArgs e)
		{
			BaseDelete();
		}

		/// <summary>
		/// Ignored unless the button has been created and is visible and enabled.
		/// </summary>
		private void rbtnCancel_Click(object sender, EventArgs e)
		{
			if (this.rbtnCancel != null && this.rbtnCancel.Visible && this.rbtnCancel.Enabled)
				BaseCancel();
		}

		private void rbtnCancelChanges_Click(object sender, EventArgs e)
		{
			BaseUndo();
		}

		/// <summary>
		/// Shows only a fixed message and calls no hook.
		/// </summary>
		private void rbtnCancelChangesMsg_Click(object sender, EventArgs e)
		{
			MessageClass.Show("CANCHBTN");
		}

		private void rbtnDraft_Click(object sender, EventArgs e)
		{
			if (this.rbtnDraft != null && this.rbtnDraft.Visible && this.rbtnDraft.Enabled)
				BaseDraft();
		}

		private void rbtnPreview_Click(object sender, EventArgs e)
		{
			BasePreview();
		}
		
		private void rbtnPrintBarcode_Click(object sender, EventArgs e)
		{
			BasePrintBarcode();
		}

		private void rbtnPrintOptions_Click(object sender, EventArgs e)
		{
			BasePrintOption();
		}

		private void rbtnSetGridLayout_Click(object sender, EventArgs e)
		{
			SetGridLayout();
		}

		private void rbtnSaveLayout_Click(object sender, EventArgs e)
		{
			BaseSaveLayout();
		}

		private void rbtnSetRibbonLayout_Click(object sender, EventArgs e)
		{
			BaseSetRibbonLayout();
		}

		private void rbtnOption1_Click(object sender, EventArgs e)
		{
			BaseOptions1Click();
		}

		/// <summary>
		/// Reads the Tag from the field rather than from sender, so this field must still point to
		/// the clicked button.
		/// </summary>
		private void rbtnOption2_Click(object sender, EventArgs e)
		{
			BaseOptionsClick(this.rbtnOption2.Tag.ToString());
		}

		private void rbtnOption3_Click(object sender, EventArgs e)
		{
			BaseOptionsClick(this.rbtnOption3.Tag.ToString());
		}

		/// <summary>
		/// Sends "EntryLog726", which BaseOptionsClick turns into "726".
		/// </summary>
		private void rbtnOption8_Click(object sender, EventArgs e)
		{
			BaseOptionsClick(this.rbtnOption8.Tag.ToString());
		}

		private void rbtnOption4_Click(object sender, EventArgs e)
		{
			BaseOptionsClick(this.rbtnOption4.Tag.ToString());
		}

		private void rbtnOption7_Click(object sender, EventArgs e)
		{
			BaseOptionsClick(this.rbtnOption7.Tag.ToString());
		}

		private void rbtnOption5_Click(object sender, EventArgs e)
		{
			BaseOptionsClick(this.rbtnOption5.Tag.ToString());
		}

		/// <summary>
		/// Passes the event on to FindData, which uses MainGrid.
		/// </summary>
		private void rbtnOption6_Click(object sender, EventArgs e)
		{
			FindData(sender, e);
		}

		private void rbtnProdCustomerSales_Click(object sender, EventArgs e)
		{
			BaseOptionsClick(this.rbtnProdCustomerSales.Tag.ToString());
		}

		private void rbtnCustomerProdSales_Click(object sender, EventArgs e)
		{
			BaseOptionsClick(this.rbtnCustomerProdSales.Tag.ToString());
		}
		
		private void rbtnCheckList_Click(object sender, EventArgs e)
		{
			BaseOptionsClick(this.rbtnCheckList.Tag.ToString());
		}

		private void rbtnVendorProdPur_Click(object sender, EventArgs e)
		{
			BaseOptionsClick(this.rbtnVendorProdPur.Tag.ToString());
		}

		private void rbtnProdVendorPur_Click(object sender, EventArgs e)
		{
			BaseOptionsClick(this.rbtnProdVendorPur.Tag.ToString());
		}

		private void rbtnUserCheckList_Click(object sender, EventArgs e)
		{
			BaseOptionsClick(this.rbtnUserCheckList.Tag.ToString());
		}

		private void rbtnUploadImage_Click(object sender, EventArgs e)
		{
			BaseUploadImage();
		}

		/// <summary>
		/// Empty hooks for subclasses. The base versions do nothing, and BaseSave just reports
		/// success.
		/// </summary>
		public virtual void BaseNew()
		{
		}

		public virtual bool BaseSave(bool FromDraft, bool SetNewForm, bool ShowSchedule, bool IsFromPrint)
		{
			return true;
		}

		public virtual void BasePrint()
		{
		}

		public virtual void BaseDelete()
		{
		}

		public virtual void BaseCancel()
		{
		}

		public virtual void BaseUndo()
		{
		}

		public virtual void BaseDraft()
		{
		}

		public virtual void BasePreview()
		{
		}

		public virtual void BasePrintBarcode()
		{
		}

		public virtual void BasePrintOption()
		{
		}

		public virtual void BaseSaveLayout()
		{
		}

		public virtual void SetGridLayout()
		{
		}

		/// <summary>
		/// Lets the user edit and store the ribbon layout and the linked user-defined form for a
		/// form name. The stored values are read by CreateRibbonTabs the next time it runs. The
		/// ribbon already on screen is not rebuilt here.
		/// </summary>
		public virtual void BaseSetRibbonLayout(string FormName = "")
		{
			// An empty name falls back to the form's Name, the same default that GetLayouts uses.
			FormName = FormName == "" ? this.Name : FormName;
			RibbonXML = objwsGeneral.wsGetRibbonLayout(FormName, "Ribbon");
			FormID = objwsGeneral.wsGetRibbonLayout(FormName, "UserDefinedForm");

			// The dialog gets the current stored XML and user-defined form ID, and reports back
			// through IsSave, IsRestore, dsRibbonLayout and cboUserDefineForm.
			frmPrintOptionWindow objRibbonLayoutWindow = new frmPrintOptionWindow(RibbonXML,FormID);
			objRibbonLayoutWindow.ShowDialog(this);
			if (objRibbonLayoutWindow.IsSave)
			{
				objRibbonLayoutWindow.dsRibbonLayout.AcceptChanges();
				// AcceptChanges runs first, so GetXml writes the dataset's current values as the
				// new stored layout.
				RibbonXML = objRibbonLayoutWindow.dsRibbonLayout.GetXml(); 
				objwsGeneral.wsSetRibbonLayout(RibbonXML, FormName, "Ribbon");
				objwsGeneral.wsSetRibbonLayout(GeneralClass.BrironexConvert.ToString(objRibbonLayoutWindow.cboUserDefineForm.SelectedValue), FormName, "UserDefinedForm");
				objRibbonLayoutWindow.Cursor = Cursors.Default;
				MessageClass.Show("RibbonTabProp", "Set Ribbon Layout");
			}
			else if (objRibbonLayoutWindow.IsRestore)
			{
				// Restore deletes both stored entries, but only when a stored ribbon layout
				// exists. The message is shown in either case.
				DataSet dsTemp = objwsGeneral.wsGetGridLayouts(FormName, "Ribbon");
				if (dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
				{
					objwsGeneral.wsGridLayoutsDelete(FormName, "Ribbon");
					objwsGeneral.wsGridLayoutsDelete(FormName, "UserDefinedForm");
				}
				MessageClass.Show("ReopenGetLay", "Set Ribbon Layout");
			}
			// The dialog was shown modally, so it is disposed here explicitly.
			objRibbonLayoutWindow.Dispose();
		}

		public virtual void BaseOptions1Click()
		{
		}

		/// <summary>
		/// Opens the form linked to a rights Tag by calling the host's public GetFormInfoByID
		/// through reflection. The host is the MDI parent or, with no parent, the global main form.
		/// The host type must declare exactly one public method with that name that accepts the
		/// string. Otherwise GetMethod returns null or throws, and the call fails.
		/// </summary>
		public virtual void BaseOptionsClick(string Tag)
		{
			// The Entry Log button's tag is turned back into the Log Reports ID so both reach the
			// same target.
			if (Tag == "EntryLog726")
				Tag = "726";
		    if (this.MdiParent != null)
				this.MdiParent.GetType().GetMethod("GetFormInfoByID").Invoke(this.MdiParent, new object[] { Tag });
			else
				SystemClass.General.gblMainForm.GetType().GetMethod("GetFormInfoByID").Invoke(SystemClass.General.gblMainForm, new object[] { Tag });
		}

		public virtual void BaseUploadImage()
		{
		}

		/// <summary>
		/// Called from the finalizer. Overrides run on the finalizer thread, so they should not
		/// touch controls.
		/// </summary>
		public virtual void DisposeObjects()
		{

		}

		/// <summary>
		/// Detail search needs MainGrid to be a BrironexTrueDbGridNew. A different control type
		/// throws on the cast, and a null MainGrid does nothing.
		/// </summary>
		public virtual void FindData(object sender, EventArgs e)
		{
		    if (MainGrid != null)
			{
				BrironexTrueDbGridNew dg = (BrironexTrueDbGridNew)MainGrid;
				FindData(dg);
			}
		}

		/// <summary>
		/// Opens the search window as a non-modal window owned by this form, so the user can keep
		/// working in the grid.
		/// </summary>
		public override void FindData(BrironexTrueDbGridNew dg)
		{
			frmFind f = new frmFind(dg);
			f.Show(this);
		}

		/// <summary>
		/// Runs the base import first, then the layout import from ExportData on the same grid.
		/// </summary>
		public override void ImportGridLayout(BrironexTrueDbGridNew dg)
		{
			base.ImportGridLayout(dg);
			ExportData.ImportLayout(dg);
		}
		
		/// <summary>
		/// Loads the stored layouts for this form and user, and applies the saved window placement.
		/// It does nothing when Tag is not a positive number or the form is a dialog.
		/// </summary>
		protected void GetLayouts(string FormName="")
		{
			if (GeneralClass.BrironexConvert.ToInt64(this.Tag) > 0 && !AsDialog)
			{
				dsLayouts = objwsGeneral.wsGetFormLayouts(GeneralClass.BrironexConvert.ToInt64(this.Tag), FormName == "" ? this.Name : FormName, PartyFlag);
				// With no saved placement, or with a saved location of zero or less on either
				// axis, the designed size shrinks by 25 by 55.
				if (dsLayouts != null && dsLayouts.Tables.Count > 0 && dsLayouts.Tables[0].Rows.Count > 0)
				{
				    DataRow dr = dsLayouts.Tables[0].Rows[0];
				    if (GeneralClass.BrironexConvert.ToInt32(dr["LocationX"]) > 0 && GeneralClass.BrironexConvert.ToInt32(dr["LocationY"]) > 0)
					{
						this.Location = new Point(GeneralClass.BrironexConvert.ToInt32(dr["LocationX"]), GeneralClass.BrironexConvert.ToInt32(dr["LocationY"]));
						// Size is capped to the main window less 35 by 130. For a main window of
						// 1366x768 and a saved 1400x700 at (50,40), the size becomes 1331x638.
						this.Size = new Size(Math.Min(GeneralClass.BrironexConvert.ToInt32(dr["Width"]), SystemClass.General.gblMainForm.Width - 35), Math.Min(GeneralClass.BrironexConvert.ToInt32(dr["Height"]), SystemClass.General.gblMainForm.Height - 130));
						// In that example, 50 + 1331 exceeds 1331, so the form is centered. When
						// the placement fits, Manual keeps the saved location.
						if (this.Location.X + this.Width > SystemClass.General.gblMainForm.Width - 35 || this.Location.Y + this.Height > SystemClass.General.gblMainForm.Height - 130)
							this.StartPosition = FormStartPosition.CenterScreen;
						else
							this.StartPosition = FormStartPosition.Manual;
					}
				    else
						this.Size = new Size(this.Size.Width - 25, this.Size.Height - 55);
				}
			    else
					this.Size = new Size(this.Size.Width - 25, this.Size.Height - 55);
			}
		}
		
		/// <summary>
		/// Forwards to UIGeneral.LoadFontLayout, which applies the layout for FormName to the grid.
		/// </summary>
		public void LoadLayout(BrironexTrueDbGridNew dgDtl, string FormName)
		{
		    UIGeneral.LoadFontLayout(dgDtl, FormName);
		}
		#endregion
	

		/// <summary>
		/// Releases the designer components when disposing, and releases the help helper whenever
		/// it exists, before the base cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (hlpBase != null)
				hlpBase.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer setup: the content panel fills the form, the ribbon starts with tooltips off
		/// (Load turns them on), key tips are disabled, and the form starts centered. GetLayouts
		/// can later switch the start position to Manual.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseC1Form));
			((System.ComponentModel.ISupportInitialize)(this.rbnBase)).BeginInit();
			this.SuspendLayout();
			// 
			// gbBase
			// 
			this.gbBase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbBase.Location = new System.Drawing.Point(0, 0);
			this.gbBase.Size = new System.Drawing.Size(1010, 650);
			// 
			// rbtnInfo
			// 
			this.rbtnInfo.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnInfo.LargeImage")));
			this.rbtnInfo.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnInfo.SmallImage")));
			// 
			// rbtnRemarks
			// 
			this.rbtnRemarks.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnRemarks.LargeImage")));
			this.rbtnRemarks.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnRemarks.SmallImage")));
			// 
			// rbtnClose
			// 
			this.rbtnClose.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnClose.LargeImage")));
			this.rbtnClose.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnClose.SmallImage")));
			// 
			// rbnBase
			// 
			this.rbnBase.Size = new System.Drawing.Size(1010, 156);
			this.rbnBase.SupportsKeyTips = false;
			this.rbnBase.ToolTipSettings.Active = false;
			this.rbnBase.ToolTipSettings.IsBalloon = true;
			// 
			// frmBaseC1Form
			// 
			this.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ClientSize = new System.Drawing.Size(1010, 650);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Name = "frmBaseC1Form";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmBaseC1Form";
			this.Shown += new System.EventHandler(this.frmBaseC1Form_Shown);
			((System.ComponentModel.ISupportInitialize)(this.rbnBase)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
