/*
 * Turns a C1Report layout into output in several ways: a Windows print or on-screen preview, a raw
 * text stream for dot-matrix or thermal printers, a GDI-drawn two-copy print, or a file attachment
 * for mail. The layout either comes from format XML loaded in a constructor or, for data reports,
 * is built field by field from a DataSet by SetReport or SetCheckListRpt. The raw-text path runs
 * through PrintDosBased, which renders plain text, expands underscore markup tokens, paginates
 * with headers, footers and running hidden totals, and hands the result to PrintStringToPrinter or
 * a batch file. Values stored by MethodPreview and MethodPrint are reused by the Print button. The
 * IsMultiple, FirstTime and LastTime flags join a run of documents into one raw print job.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Linq;
using System.Xml;
using System.IO;
using System.Text;
using System.Management;
using BrironexDataControls;
using System.Xml.Serialization;
using C1.C1Preview;
using C1.C1Report;
using GeneralClass;
using BrironexControls;
namespace BaseForms
{
	/// <summary>
	/// Subclasses hook in through the virtual SetFormLoad, SetPreview and OnDoubleClick methods.
	/// SetFormLoad runs inside the constructors before any format is loaded into c1Report1, so an
	/// override cannot rely on the layout being present yet.
	/// </summary>
	public class Report : BrironexForm
	{
		#region Variables

		/// <summary>
		/// Printer control sequences, each the escape character followed by a code. SetConstants
		/// fills them, and PrintDosBased puts them in place of the matching _EXP, _COMP, _UL,
		/// _ELITE and _BOLD tokens. They stay null until SetConstants has run.
		/// </summary>
		private string ESC;
		private string EXP;
		private string EXP_OFF;
		private string COMP;
		private string COMP_OFF;
		private string UL;
		private string UL_OFF;
		private string ELITE;
		private string ELITE_OFF;
		private string BOLD;
		private string BOLD_OFF;
		/// <summary>
		/// Lines of the two-copy text with carriage returns stripped, consumed by
		/// PrintDoc_PrintPage. linesPrinted is the index of the next line to draw. It carries over
		/// from one page event to the next and is reset to 0 once the last line is drawn.
		/// </summary>
		private string[] lines;
		private int linesPrinted = 0;
		public string TranAlias = "";
		public string TransactionFormatFile = "";
		public string rptOrientation = "Portrait";
		/// <summary>
		/// Font size that SetReport and SetCheckListRpt apply to the whole built report.
		/// </summary>
		public long reportFont = 9;
		public bool IsShowDialog = false;
		private string TransactionFormatRpt = "";
		private bool IsRptFormat = false;
		public bool IsThermal = false;
		/// <summary>
		/// Lines per page for raw-text output. At 0, PrintDosBased takes the count from the layout
		/// height, and falls back to 72 when that is also 0.
		/// </summary>
		private short PageLength = 0;
		/// <summary>
		/// With IsMultiple set, PrintDosBased collects each document into Print.PRN instead of
		/// printing it at once. FirstTime marks the first document, which rewrites the files, and
		/// LastTime the final one, which sends the collected file and adds the trailing feed lines.
		/// </summary>
		public bool IsMultiple = false;
		public bool LastTime = false;

		/// <summary>
		/// Stored by MethodPrint and MethodPreview so that Print_Click can repeat the same print
		/// later. An empty TableName or IDColumnName also skips the print-count update.
		/// </summary>
		private string TableName = "";
		private string IDColumnName = "";
		private long IDColumnValue = 0;
		private long FKSeriesID = 0;
		private int NoOfCopies = 0;
		private string PrinterPort = "";
		private int CopyNo = 0;

		/// <summary>
		/// Passed as it is to the barcode print log when Print_Click runs with TableName equal to
		/// "Barcode".
		/// </summary>
		public DataSet dsPrint = new DataSet();

		/// <summary>
		/// Source data for a built report. SetReport binds its RptDtl table, reads column
		/// definitions from Tables[2], and SetRptHeader reads its RptHeader table.
		/// </summary>
		private DataSet RptDataset = new DataSet();
		private string RptName = "";
		/// <summary>
		/// Read only at the end of SetReport to choose between showing the preview and printing
		/// directly.
		/// </summary>
		private bool IsPreview = true;
		public bool IsDotMatrix = true;

		/// <summary>
		/// Company header lines that SetRptHeader fills and that SetReport and SetCheckListRpt
		/// place in the report header section.
		/// </summary>
		string H1 = "";
		string H2 = "";
		string H3 = "";
		string H4 = "";
		public bool FirstTime = true;
		public bool IsFormatExist = true;
		/// <summary>
		/// Printer name captured while the second copy prints. A later MethodPrint call that names
		/// no printer reuses it.
		/// </summary>
		private string PrevPrinterName = "";

		/// <summary>
		/// Read once in Report_Load, so they must be set before the form loads to hide the export
		/// or mail buttons.
		/// </summary>
		public bool IsExportButton=true;
		public bool IsEMailButton=true;
		#endregion Variables

		#region Constructor

		public Report()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads the stored format for a transaction alias. InitializeComponent must run first
		/// because SetFormLoadMethod loads into c1Report1.
		/// </summary>
		public Report(string TranAlias, string TransactionFileName)
		{
			TransactionFormatFile = TransactionFileName;
			this.TranAlias = TranAlias;
			InitializeComponent();
			SetFormLoadMethod();
		}

		/// <summary>
		/// SetFormLoad runs here and again inside SetFormLoadMethod, so an override runs twice. The
		/// printer flags are assigned before the load, so the format is picked under its DOS or WIN
		/// name.
		/// </summary>
		public Report(string TranAlias, string TransactionFileName,bool isPreview,bool IsDotMatrix)
		{
			TransactionFormatFile = TransactionFileName;
			this.TranAlias = TranAlias;
			InitializeComponent();
			this.IsPreview = isPreview;
			this.IsDotMatrix = IsDotMatrix;
			SetFormLoad();
			SetFormLoadMethod();
			this.Location = new Point(15, 45);
		}

		/// <summary>
		/// With IsReportFormat true, SetFormLoadMethod builds the layout from dsReport through
		/// SetReport, which then previews or prints at once according to IsPriview.
		/// </summary>
		public Report(string ReportName,DataSet dsReport,bool IsReportFormat,bool IsPriview)
		{
			this.RptName = ReportName;
			this.RptDataset = dsReport;
			this.IsRptFormat = IsReportFormat;
			this.IsPreview = IsPriview;
			InitializeComponent();
			SetFormLoadMethod();
		}

		/// <summary>
		/// Same as the four-argument transaction constructor, but also records a fixed page length
		/// for raw text and the thermal flag. The thermal flag later appends the cut command in
		/// PrintDosBased.
		/// </summary>
		public Report(string TranAlias, string TransactionFileName,bool isPreview,bool IsDotMatrix,short PageLength,bool IsThermal)
		{
			TransactionFormatFile = TransactionFileName;
			this.TranAlias = TranAlias;
			InitializeComponent();
			this.IsPreview = isPreview;
			this.IsDotMatrix = IsDotMatrix;
			this.PageLength = PageLength;
			this.IsThermal = IsThermal;
			SetFormLoad();
			SetFormLoadMethod();
			this.Location = new Point(15, 45);
		}

		/// <summary>
		/// Takes the format XML directly instead of fetching it from the service. An empty Format
		/// leaves IsFormatExist false and nothing loaded.
		/// </summary>
		public Report(string TranAlias, string TransactionFileName,string Format,bool isPreview,bool IsDotMatrix,short PageLength,bool IsThermal)
		{
			TransactionFormatFile = TransactionFileName;
			this.TranAlias = TranAlias;
			InitializeComponent();
			this.IsPreview = isPreview;
			this.IsDotMatrix = IsDotMatrix;
			this.PageLength = PageLength;
			this.IsThermal = IsThermal;
			SetFormLoad();
			SetFormLoadForTran(Format);
			this.Location = new Point(15, 45);
		}

		#endregion Constructor

		#region Functions

		/// <summary>
		/// Hooks the resize and shown handlers and rebuilds the control sequences. It then hides
		/// the export and mail buttons when their flags were cleared before loading.
		/// </summary>
		public void Report_Load(object sender, System.EventArgs e)
		{
		    this.Resize+=new EventHandler(Report_Resize);
            this.Shown += Report_Shown;
			SetConstants();
			if (!this.IsExportButton)
			{
				this.tsbExportToExcel.Enabled=this.tsbExportToExcel.Visible=false;
			}
			if (!this.IsEMailButton)
			{
				this.tsbEMail.Enabled=this.tsbEMail.Visible=false;
			}
		}

        /// <summary>
        /// Maximizing here triggers Report_Resize, which turns the maximized state into a fixed
        /// normal-state size.
        /// </summary>
        void Report_Shown(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

	    /// <summary>
	    /// Keeps the form from staying maximized. It sizes the form to the MDI parent's client area
	    /// less 20 wide and 90 high, or to the main form's client area when there is no parent. For
	    /// example, a client area of 1280 by 800 gives a 1260 by 710 form placed at 10, 30.
	    /// </summary>
	    private void Report_Resize(object sender, EventArgs e)
	    {
            if (this.WindowState == FormWindowState.Maximized)
            {
                if (this.MdiParent != null)
                {
                    this.Size = new Size(this.MdiParent.ClientSize.Width - 20, this.MdiParent.ClientSize.Height - 90);
                }
                else
                {
                    this.Size = new Size(SystemClass.General.gblMainForm.ClientSize.Width - 20, SystemClass.General.gblMainForm.ClientSize.Height - 90);
                }
	            this.Location = new Point(10, 30);
	            this.WindowState = FormWindowState.Normal;
            }
	    }

	    /// <summary>
	    /// Must run before PrintDosBased expands tokens. The constructors reach it through
	    /// SetFormLoadMethod or SetFormLoadForTran, and Report_Load runs it again.
	    /// </summary>
	    void SetConstants()
		{
			ESC = (BrironexConvert.ToString((char) (0x1b)));
			EXP = (ESC + "W1");
			EXP_OFF = (ESC + "W0");
			COMP = (ESC + BrironexConvert.ToString((char) (15)));
			COMP_OFF = (ESC + "!" + BrironexConvert.ToString((char) (0)));
			UL = (ESC + "-1");
			UL_OFF = (ESC + "-0");
			ELITE = (ESC + "M");
			ELITE_OFF = (ESC + "P");
			BOLD = (ESC + "G");
			BOLD_OFF = (ESC + "H");
		}

		/// <summary>
		/// When IsShowDialog is set, this replaces the library's parameter dialog with a custom
		/// form, but only if at least one known parameter name is present. Without IsShowDialog, no
		/// dialog is shown at all.
		/// </summary>
		public void c1Report1_InitializeParametersDialog(object sender, C1.C1Report.DialogEventArgs e)
		{
			if(IsShowDialog)
			{
				bool Visibility = false;
				Trekker07.Reports.frmUserDefinedRptPrm f = new Trekker07.Reports.frmUserDefinedRptPrm();

				ReportParameterCollection rpc = e.Parameters;
				for(int i = 0;i < rpc.Count;i++)
				{
					if(rpc[i].Name == "ProductFilter")
					{
						Visibility = true;
						f.btnProdFilter.Visible = true;
					}

					if(rpc[i].Name == "CustomerFilter")
					{
						Visibility = true;
						f.btnCustomerFilter.Visible = true;
					}

					if(rpc[i].Name == "VendorFilter")
					{
						Visibility = true;
						f.btnVendorFilter.Visible = true;
					}

					if(rpc[i].Name == "SalesPersonFilter")
					{
						Visibility = true;
						f.btnSalesPerson.Visible = true;
					}

					if(rpc[i].Name == "ReferByFilter")
					{
						Visibility = true;
						f.btnReferBy.Visible = true;
					}

					if(rpc[i].Name == "FromDate" || rpc[i].Name == "ToDate")
					{
						f.gbDateRange.Visible = true;
					}

					if(rpc[i].Name == "FromDate")
					{
						Visibility = true;
						f.dtpFromDate.Visible = true;
					}
					if(rpc[i].Name == "ToDate")
					{
						Visibility = true;
						f.dtpToDate.Visible = true;
					}
				}
				// Visibility is set by any known parameter apart from the date group box. Only a
				// FromDate or ToDate, a filter, or the salesperson or refer-by parameter brings up
				// the custom form.
				if(Visibility == true)
				{
					// The library dialog is suppressed before the custom form opens. If the user
					// cancels and ReturnValue is false, the parameters keep their existing values.
					e.ShowDialog = false;
					f.ShowDialog(this);
					if(f.ReturnValue)
					{
						for(int i = 0;i < rpc.Count;i++)
						{
							if(rpc[i].Name == "ProductFilter")
							{
								rpc[i].Value = f.strFilterProduct;
							}
							if(rpc[i].Name == "CustomerFilter")
							{
								rpc[i].Value = f.strFilterCustomer;
							}
							if(rpc[i].Name == "VendorFilter")
							{
								rpc[i].Value = f.strFilterVendor;
							}
							if(rpc[i].Name == "SalesPersonFilter")
							{
								rpc[i].Value = f.strFilterSalesPerson;
							}
							if(rpc[i].Name == "ReferByFilter")
							{
								rpc[i].Value = f.strFilterReferBy;
							}
							if(rpc[i].Name == "FromDate" || rpc[i].Name == "ToDate")
							{
								f.gbDateRange.Visible = true;
							}
							if(rpc[i].Name == "FromDate")
							{
								rpc[i].Value = f.dtpFromDate.Value;
							}
							if(rpc[i].Name == "ToDate")
							{
								rpc[i].Value = f.dtpToDate.Value;
							}

						}
					}
				}
				else
				{
					// No recognised parameter means the custom form has nothing to show, so the
					// library's own dialog is used.
					e.ShowDialog = true;
				}
				f.Dispose();
			}
			else 
			{ 
				e.ShowDialog = false; 
			}
		}

		/// <summary>
		/// Mails the report as an HTML drill-down attachment, because an empty type selects that
		/// format in CreateAttachment.
		/// </summary>
		private void tsbEMail_Click(object sender,System.EventArgs e)
		{
			try
			{
				frmMail frmMail=new frmMail(CreateAttachment("",""));
				if (frmMail.PathExist)
				{
					frmMail.ShowDialog(this);
					frmMail.Close();
					frmMail.Dispose();
				}
				else
				{
					SystemClass.MessageClass.Show("DataNtFound");
				}
			}
			catch(Exception ex)
			{
				SystemClass.MessageClass.ErrorHandling("NtValid",ex,true,ex.Message,"frmReportbase_SendData");
			}
		}

		/// <summary>
		/// Convenience overloads that pass an empty invoice number, and for the shorter one no
		/// IsWhatsApp flag.
		/// </summary>
		public string CreateAttachment(string AttachmentType,string ReportName,bool IsWhatsApp)
		{
			return CreateAttachment(AttachmentType,ReportName,"",IsWhatsApp);
		}

		public string CreateAttachment(string AttachmentType,string ReportName)
		{
			return CreateAttachment(AttachmentType,ReportName,"",false);
		}

		/// <summary>
		/// Renders c1Report1 to a file and returns its full path, or "" when no directory applies
		/// or the type is not recognised. Types are matched exactly in upper case, and "" selects
		/// HTML drill-down.
		/// </summary>
		public string CreateAttachment(string AttachmentType, string ReportName, string InvoiceNo, bool IsWhatsApp)
        {
            // Default folder for attachments. The IsWhatsApp path replaces it with a configured
            // folder or with "", and "" skips rendering.
            string strDir = SystemClass.General.gblstrExecutableDir + "\\BRIRONEXTemp\\";

            if (IsWhatsApp)
            {
                string WhatsAppAPI = "";
                string SysDefKey = "MsgAPI";
                // The fallback lookup below therefore searches the system defaults for the
                // WhatsAppAPI key.
                SysDefKey = "WhatsAppAPI";
                DataSet dsWA = new wsTrekkerWinServices.wsSendSms().wsGetUserMsgAPI(IsWhatsApp, SystemClass.General.objSystemDef.UserID);
                // The per-user message API setting wins. The system default is only consulted when
                // the user's value is missing or blank.
                if (dsWA != null && dsWA.Tables.Count > 0 && dsWA.Tables[0].Rows.Count > 0 && GeneralClass.BrironexConvert.ToString(dsWA.Tables[0].Rows[0][0]).Trim().Length > 0)
                {
                    WhatsAppAPI = dsWA.Tables[0].Rows[0][0].ToString();
                }

                if (WhatsAppAPI.Length == 0)
                {
                    DataRow[] drWA = new wsTrekkerWinServices.wsGeneralService().wsGetSystemDefault(SystemClass.General.objSystemDef.UserID).Tables[0].Select("SysDefKey = '" + SysDefKey + "'");
                    if (drWA.Length > 0)
                    {
                        WhatsAppAPI = BrironexConvert.ToString(drWA[0]["SysDefValue"]);
                    }
                }

                if (WhatsAppAPI.Length > 0)
                {
                    // The setting is newline-separated text. It needs at least 12 parts, and the
                    // part at index 10 is the output folder. Fewer parts or an empty folder leave
                    // strDir empty, so no file is written.
                    string[] ArrParam = WhatsAppAPI.Split('\n');
                    if (ArrParam.Length >= 12)
                    {
                        if (ArrParam[10].Length > 0)
                        {
                            strDir = ArrParam[10] + "\\";
                        }
                        else
                        {
                            strDir = "";
                        }
                    }
                    else
                    {
                        strDir = "";
                    }
                }
                else
                {
                    strDir = "";
                }
            }

            string FullFileName = "";

            if (strDir != "")
            {
                // Any character that is invalid in a path splits the string and is rejoined as
                // "_", so "C:\Te|mp\" becomes "C:\Te_mp\".
                strDir = String.Join("_", strDir.Split(Path.GetInvalidPathChars()));
                // Slashes, dots, backslashes and quotes are removed, colons become spaces and
                // trailing spaces are trimmed. For example, "INV/12.3" becomes "INV123".
                InvoiceNo = InvoiceNo.Replace("/", "").Replace(":", " ").Replace(".", "").Replace(".", "").Replace('\\'.ToString(), "").Replace("'", "").Replace("\\", "").TrimEnd();

                // The name is the report name (or "Report") followed by day and month padded to
                // two digits, the two-digit year, then unpadded hour, minute, second and
                // millisecond, then the invoice number. A time of 9:05:07.042 adds "95742".
                String strFileName = strDir + (ReportName == "" ? "Report" : ReportName) + DateTime.Today.Date.Day.ToString().PadLeft(2, '0') + DateTime.Today.Date.Month.ToString().PadLeft(2, '0') + DateTime.Today.Date.Year.ToString().Remove(0, 2).PadLeft(2, '0') + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + InvoiceNo;

                try
                {
                    // An empty type uses the ".Htm" extension and the same HTML drill-down
                    // rendering as "HTM".
                    if (AttachmentType == "")
                    {
                        FullFileName = strFileName + ".Htm";
                        this.c1Report1.RenderToFile(FullFileName, FileFormatEnum.HTMLDrillDown);
                    }
                    else
                    {
                        if (AttachmentType == "HTM")
                        {
                            FullFileName = strFileName + ".htm";
                            this.c1Report1.RenderToFile(FullFileName, FileFormatEnum.HTMLDrillDown);
                        }
                        else if (AttachmentType == "PDF")
                        {
                            FullFileName = strFileName + ".pdf";
                            this.c1Report1.RenderToFile(FullFileName, FileFormatEnum.PDF);
                        }
                        else if (AttachmentType == "RTF")
                        {
                            FullFileName = strFileName + ".rtf";
                            this.c1Report1.RenderToFile(FullFileName, FileFormatEnum.RTF);
                        }
                        else if (AttachmentType == "XLS")
                        {
                            FullFileName = strFileName + ".xls";
                            this.c1Report1.RenderToFile(FullFileName, FileFormatEnum.Excel);
                        }
                        else if (AttachmentType == "XLSX")
                        {
                            FullFileName = strFileName + ".xlsx";
                            this.c1Report1.RenderToFile(FullFileName, FileFormatEnum.Excel);
                        }
                        else if (AttachmentType == "TXT")
                        {
                            FullFileName = strFileName + ".txt";
                            this.c1Report1.RenderToFile(FullFileName, FileFormatEnum.TextPaged);
                        }
                        else if (AttachmentType == "CSV")
                        {
                            // Renders paged text first, then replaces every single space with a
                            // comma line by line and writes the result as ".CSV". A run of three
                            // spaces becomes three commas. The ".txt" file stays beside it.
                            string tempFile = strFileName;
                            FullFileName = strFileName + ".txt";
                            this.c1Report1.RenderToFile(FullFileName, FileFormatEnum.TextPaged);
                            var contents = File.ReadAllLines(FullFileName);
                            var contents_space_to_comma = string.Join(Environment.NewLine, contents.Select(x => x.Split(' ')).Select(x => string.Join(",", x)));
                            FullFileName = tempFile + ".CSV";
                            File.WriteAllText(tempFile + ".CSV", contents_space_to_comma);
                        }
                        else if (AttachmentType == "XML")
                        {
                            // Renders an Excel file, reads it back into a DataSet and writes that
                            // as XML. The ".xls" file stays on disk.
                            string tempFile = strFileName;
                            FullFileName = strFileName + ".xls";
                            this.c1Report1.RenderToFile(FullFileName, FileFormatEnum.Excel);
                            DataSet tmpds = UIGeneral.ImportFromExcelds(FullFileName);
                            FullFileName = tempFile + ".xml";
                            tmpds.WriteXml(FullFileName);
                        }
                    }
                }
                catch
                {
                    // On a render failure this opens or creates the chosen file and closes it
                    // again, so the returned path still names a file on disk.
                    FileStream fsnew = new FileStream(FullFileName, FileMode.OpenOrCreate, FileAccess.Read);
                    fsnew.Close();
                }
            }
            return FullFileName;
        }

		/// <summary>
		/// Throws NotSupportedException for a null or empty string. Any serializer error is
		/// rethrown as a plain Exception that carries only the message, not the original type.
		/// </summary>
		public static T Deserialize<T>(string xml)
		{
			if (string.IsNullOrEmpty(xml))
				throw new NotSupportedException("Empty string!!");
			try
			{
				var serializer = new XmlSerializer(typeof(T));
				using (var reader = XmlReader.Create(new StringReader(xml)))
					return (T)serializer.Deserialize(reader);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Creates the service client, then either builds a data report with SetReport or loads the
		/// stored format for TranAlias. An empty alias with IsRptFormat false leaves the layout
		/// from InitializeComponent.
		/// </summary>
		private void SetFormLoadMethod()
		{
			// The same client is later used for the print-count updates and for the Check List
			// header lookup.
			objwsGeneral=new wsTrekkerWinServices.wsGeneralService();
			this.Location=new Point(15,45);
			SetConstants();
			SetFormLoad();
			try
			{
				if(IsRptFormat ==true)
				{
					SetReport(RptName,RptDataset);
				}
				else
				{
					if(BrironexConvert.ToString(TranAlias)!="")
					{
						DataSet BaseFormatFileds;
						BaseFormatFileds=objwsGeneral.wsGetFormatFileByTranAlias(TranAlias,TransactionFormatFile,"");
						XmlDocument XMLDoc = new XmlDocument();
						
						if(BaseFormatFileds!=null && BaseFormatFileds.Tables.Count > 0 && BaseFormatFileds.Tables[0].Rows.Count >0)
						{
						    string TranFormat = BaseFormatFileds.Tables[0].Rows[0]["Format"].ToString();
                            XMLDoc.LoadXml(TranFormat);

                            // The format XML can hold several reports. The raw-text and thermal
                            // paths load the one named "DOS " plus the file name, and Windows
                            // printing loads "WIN " plus the file name.
                            if (IsDotMatrix || IsThermal)
                            { c1Report1.Load(XMLDoc, "DOS " + TransactionFormatFile); }
                            else
                            { c1Report1.Load(XMLDoc, "WIN " + TransactionFormatFile); }	
						}
						else
						{
						// Callers can check IsFormatExist after construction to find out that no
						// format was stored.
						IsFormatExist = false;
						}

					}
				}
			}
			catch (Exception ex)
			{
				// Any load failure cancels the report and reports the missing format for this
				// file.
				c1Report1.Cancel = true;
				SystemClass.MessageClass.ErrorHandling("Exception",ex,true,"Format Document Not Found For " + TransactionFormatFile,"SetFormLoadMethod()");
			}

		}

		/// <summary>
		/// Same loading rule as SetFormLoadMethod, but with format XML the caller already has, so
		/// no service call is made.
		/// </summary>
		void SetFormLoadForTran(string Format)
		{
			SetConstants();
			SetFormLoad();
			try
			{
				if(BrironexConvert.ToString(TranAlias) != "")
				{
					XmlDocument XMLDoc = new XmlDocument();
					if(Format!="")
					{
						XMLDoc.LoadXml(Format);
						if(IsDotMatrix || IsThermal)
							c1Report1.Load(XMLDoc,"DOS " + TransactionFormatFile);
						else
							c1Report1.Load(XMLDoc,"WIN " + TransactionFormatFile);	
					}
					else
					{
						IsFormatExist = false;
					}

				}
			}
			catch (Exception ex)
			{
				c1Report1.Cancel = true;
				SystemClass.MessageClass.ErrorHandling("Exception",ex,true,"Format Document Not Found For " + TransactionFormatFile,"SetFormLoadMethod()");
			}

		}

		/// <summary>
		/// Variant that names the loaded report with TransactionFormatRpt instead of the file name
		/// and shows a message when no format exists. It relies on objwsGeneral already having been
		/// created, as SetFormLoadMethod does.
		/// </summary>
		private void SetFormLoadMethodForReports()
		{
			this.Location=new Point(15,45);
			SetFormLoad();
			try
			{
				if(IsRptFormat ==true)
				{
					SetReport(RptName,RptDataset);
				}
				else
				{
					if(BrironexConvert.ToString(TranAlias)!="")
					{
						DataSet BaseFormatFileds=new DataSet();
						BaseFormatFileds=objwsGeneral.wsGetFormatFileByTranAlias(TranAlias,TransactionFormatFile,"");
						XmlDocument XMLDoc = new XmlDocument();
						
						if(BaseFormatFileds!=null && BaseFormatFileds.Tables.Count > 0 && BaseFormatFileds.Tables[0].Rows.Count >0)
						{
							string TranFormat = BaseFormatFileds.Tables[0].Rows[0]["Format"].ToString();
							XMLDoc.LoadXml(TranFormat);
							
							if(IsDotMatrix || IsThermal)
								{c1Report1.Load(XMLDoc,"DOS " + TransactionFormatRpt);}
							else
								{c1Report1.Load(XMLDoc,"WIN " + TransactionFormatRpt);	}	
						}
						else
						{
							SystemClass.MessageClass.Show("FormatNtEx");
						}

					}
				}
			}
			catch (Exception ex)
			{
				c1Report1.Cancel = true;
				SystemClass.MessageClass.ErrorHandling("Exception",ex,true,"Format Document Not Found For " + TransactionFormatFile,"SetFormLoadMethod()");
			}

		}

		/// <summary>
		/// Raw-text printing closes the form through MethodPrintDosBased. A Windows print that
		/// fails falls back to the preview control and leaves the form open for it.
		/// </summary>
		public string MethodPrint(bool CloseAfterPrint=true)
		{
			try 
			{
				if(IsDotMatrix || IsThermal)
				{
					// With ReturnString false, the text goes straight to the printer and
					// MethodPrintDosBased closes the form.
					return MethodPrintDosBased(false);
				}
				else
				{
					
					try
					{
						c1Report1.Document.Print();
					}
					catch
					{
						try
						{
							c1PrintPreviewControl1.Document=c1Report1;
							c1PrintPreviewControl1.Show();
							CloseAfterPrint = false;
						}
						catch
						{
							SystemClass.MessageClass.Show("PrnNtPossi");
						}
					}
					if(CloseAfterPrint == true)
					{
						this.Close();
					}
				}
			}
			catch 
			{
				// Any failure outside the inner print attempt also falls back to showing the
				// preview.
				c1PrintPreviewControl1.Document=c1Report1;
				c1PrintPreviewControl1.Show();
			}
			return "";
		}

		/// <summary>
		/// Prints to the resolved default printer, not from a preview and as a single copy.
		/// </summary>
		public string MethodPrintDosBased(bool ReturnString)
		{
			return MethodPrintDosBased("",false,ReturnString,false);
		}
		
		/// <summary>
		/// With FromPreview false the form closes after the text is sent or returned. On any
		/// failure the C1 preview is shown instead, or a message if even that fails.
		/// </summary>
		public string MethodPrintDosBased(string PrinterPort,bool FromPreview,bool ReturnString,bool TwoCopies)
		{
			string PrintString="";
			try 
			{
				PrintString = PrintDosBased(PrinterPort,FromPreview,ReturnString,TwoCopies);
				if(FromPreview == false)
				{
					this.Close();
				}
			}
			catch 
			{
				try
				{
					c1PrintPreviewControl1.Document=c1Report1;
					c1PrintPreviewControl1.Show();
				}
				catch
				{
					SystemClass.MessageClass.Show("PrnNtPossi");
				}
			}
			return PrintString;
		}

		/// <summary>
		/// Main print entry used by Print_Click. It stores the print context, chooses raw text, the
		/// two-copy GDI print or a Windows print, updates the print count on the first copy, and
		/// closes the form unless a preview of a multi-document run is still in progress.
		/// </summary>
		public string MethodPrint(string TableName,string IDColumnName,long IDColumnValue,long FKSeriesID,int NoOfCopies,short PageLength,string PrinterPort,int CopyNo,bool ReturnString,bool Collate,bool TwoCopies,bool ShowPrintDialog = false)
		{
			string PrintString="";
			bool IsPreviewed = false;
			try 
			{
				this.TableName=TableName;
				this.IDColumnName=IDColumnName;
				this.IDColumnValue=IDColumnValue;
				this.FKSeriesID=FKSeriesID;
				this.NoOfCopies=NoOfCopies;
				this.PageLength = PageLength;

				// An empty printer name falls back to the one captured during an earlier second
				// copy.
				if (PrinterPort == "" && PrevPrinterName != "")
				{
					PrinterPort = PrevPrinterName;
				}

				// TwoCopies takes precedence over the printer type, so even a dot-matrix report
				// goes through the GDI two-copy path when it is set.
				if((IsDotMatrix || IsThermal)&&TwoCopies==false)
				{
					PrintString = MethodPrintDosBased(PrinterPort,false,ReturnString,false);
				}
				else if(TwoCopies)
				{
					// TwoCopies keeps the markup tokens unconverted and doubles each page around
					// an 'Ê' separator line, which PrintDoc_PrintPage interprets when drawing.
					PrintString = MethodPrintDosBased(PrinterPort,false,true,true);
					
					linesPrinted=0;
					lines = PrintString.Split('\n');
					int i = 0;
					foreach (string item in lines)
					{
						// The text is split on '\n' and each trailing '\r' is dropped so that
						// DrawString gets clean lines.
						lines[i++] = item.TrimEnd('\r');
					}
					PrintDocument printDoc = new PrintDocument();
					printDoc.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);
					if (PrinterPort != "")
					{
						printDoc.PrinterSettings.PrinterName = PrinterPort;
					}
					printDoc.Print();
				}
				else
				{
					try
					{
						// On the second copy the printer currently set in the document is
						// remembered, before PrinterPort overrides it.
						if (CopyNo == 2)
						{
							PrevPrinterName = c1Report1.Document.PrinterSettings.PrinterName;
						}
						if (PrinterPort != "")
						{
							c1Report1.Document.PrinterSettings.PrinterName=PrinterPort;
						}
                        c1Report1.Document.PrinterSettings.Collate=Collate;
                        // Collate and copy count go to the printer settings, so a single Print
                        // call produces every copy.
                        c1Report1.Document.PrinterSettings.Copies = BrironexConvert.ToInt16(NoOfCopies);
						if (ShowPrintDialog)
						{
							c1Report1.PrintDialog();
						}
						else
						{
						    c1Report1.Document.Print();
						}
					}
					catch
					{
						try
						{
							c1PrintPreviewControl1.Document=c1Report1;
							c1PrintPreviewControl1.Show();
							// A hidden form is shown modally so the fallback preview can be seen.
							// IsPreviewed then keeps a multi-document run from closing the form
							// before its last document.
							if (this.Visible == false)
							{
								this.ShowDialog();
								IsPreviewed = true;
							}
						}
						catch
						{
							SystemClass.MessageClass.Show("PrnNtPossi");
						}
					}
				}
				
				try 
				{
					// The count is recorded only once per document (on copy 1), never for the REPT
					// alias, and errors are ignored so a failed update does not stop printing.
					if (CopyNo == 1 && TranAlias != ("REPT") && TableName != "" && IDColumnName != "")
					{
						objwsGeneral.wsPrintCountSet(TableName, IDColumnName, IDColumnValue, FKSeriesID, NoOfCopies);
					}
				}
				catch
				{ }
				// After a preview the form stays, hidden, while a range has documents to come: a
				// closed modal form is only hidden, so the next document shows it again.
				if (IsPreviewed == false || IsMultiple == false || LastTime == true)
					this.Close();
			}
			catch(Exception)
			{
				c1PrintPreviewControl1.Document=c1Report1;
				c1PrintPreviewControl1.Show();
			}
			return PrintString;
		}

		/// <summary>
		/// Draws the two-copy text one page per event. It reads lines from linesPrinted onward,
		/// picks a font from the line's markup, advances 13 units per line, and stops the page at a
		/// form feed on the next line.
		/// </summary>
		private void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Despite its name, linesPerPage holds the horizontal drawing position and restarts at
			// 10 for every line.
			float linesPerPage = 10;
			float yPos = 0;
			Brush brush = new SolidBrush(Color.Black);
			while (linesPrinted < lines.Length)
			{
				linesPerPage = 10;
				Font font;
				// A line holding 'Ê' is the separator between the two copies. It is not drawn and
				// only moves down 25 units.
				if (lines[linesPrinted].Contains(BrironexConvert.ToString('Ê')))
				{
					yPos += 25;
					linesPrinted++;
				}
				else
				{
					// Column-style line made of segments of the form
					// _FONT_name[_size][_BOLD]_FONT_OFF text _PRINTWIDTH_w_PRINTWIDTH_OFF. Each
					// segment is drawn at the current x, then x moves right by w times the scale
					// factor.
					if (lines[linesPrinted].Contains("_PRINTWIDTH_"))
					{
						string tempLine=lines[linesPrinted++];
						while (tempLine.Contains("_FONT_OFF"))
						{
							int IndexOfFontEnd=0;
							IndexOfFontEnd = tempLine.IndexOf("_FONT_OFF");
							// Skips the 6-character "_FONT_" prefix. For example,
							// "_FONT_Arial_12_BOLD_FONT_OFFTotal" gives "Arial_12_BOLD", which
							// becomes bold Arial at size 12.
							string FontName = tempLine.Substring(6, IndexOfFontEnd-6);
							float fontSize = 10;
							bool Bold = false;
							if(FontName.Contains("_BOLD"))
							{
								Bold=true;
								FontName=FontName.Replace("_BOLD","");
							}
							if (FontName.Contains("_"))
							{
								// Text after the first underscore is the size. Without an
								// underscore the size stays 10.
								fontSize = (float)BrironexConvert.ToDouble(FontName.Substring(FontName.IndexOf('_')+1));
								FontName = FontName.Substring(0,FontName.IndexOf('_'));
							}
							
							if(Bold)
							{
								font = new Font(FontName, fontSize,FontStyle.Bold);
							}
							else
							{
								font = new Font(FontName, fontSize);
							}
						
							
							// Drops everything up to and including the 9-character "_FONT_OFF",
							// leaving the segment text.
							tempLine = tempLine.Remove(0, IndexOfFontEnd + 9);
							if (tempLine.Contains("_PRINTWIDTH_"))
							{
								int PrintWidthStart=0;
								int PrintWidthEnd=0;
								float printwidth=0;
								string tempPassLine="";
							
								PrintWidthStart = tempLine.IndexOf("_PRINTWIDTH_");
								PrintWidthEnd = tempLine.IndexOf("_PRINTWIDTH_OFF");
								// The width sits between the 12-character "_PRINTWIDTH_" and its
								// "_PRINTWIDTH_OFF" closing marker.
								printwidth = (float)BrironexConvert.ToDouble(tempLine.Substring(PrintWidthStart + 12, PrintWidthEnd - (PrintWidthStart + 12)));
								tempPassLine= tempLine.Substring(0, PrintWidthStart);
								e.Graphics.DrawString(tempPassLine, font, brush, linesPerPage, yPos);
								linesPerPage += printwidth * 3.779527F;
								
								// Skips the 15-character closing marker so the loop continues with
								// the next segment.
								tempLine = tempLine.Substring(PrintWidthEnd + 15);
							}
							else
							{
								e.Graphics.DrawString(tempLine, font, brush, linesPerPage, yPos);
							}
							
						}
					}
					else
					{
						// A line that starts with one font marker is drawn whole in that font once
						// the marker is stripped.
						if (lines[linesPrinted].StartsWith("_FONT_"))
						{
							int IndexOfFontEnd=0;
							IndexOfFontEnd = lines[linesPrinted].IndexOf("_FONT_OFF");
							string FontName = lines[linesPrinted].Substring(6, IndexOfFontEnd-6);
							float fontSize = 10;
							bool Bold = false;

							if(FontName.Contains("_BOLD"))
							{
								Bold=true;
								FontName=FontName.Replace("_BOLD","");
							}
							
							if (FontName.Contains("_"))
							{
								fontSize = (float)BrironexConvert.ToDouble(FontName.Substring(FontName.IndexOf('_')+1));//Font Size 
								FontName = FontName.Substring(0,FontName.IndexOf('_'));//Font Name
							}
							
							if(Bold)
							{
								font = new Font(FontName, fontSize,FontStyle.Bold);
							}
							else
							{
								font = new Font(FontName, fontSize);
							}

							lines[linesPrinted] = lines[linesPrinted].Remove(0, IndexOfFontEnd + 9);
						}
						else if (lines[linesPrinted].Contains("_COMP_BOLD"))
						{
							font = new Font("Courier New", 8,FontStyle.Bold);
							lines[linesPrinted] = lines[linesPrinted].Replace("_COMP_BOLD_OFF", "");
							lines[linesPrinted] = lines[linesPrinted].Replace("_COMP_BOLD", "");
						}
						else if (lines[linesPrinted].Contains("_COMP"))
						{
							font = new Font("Courier New", 8);
							lines[linesPrinted] = lines[linesPrinted].Replace("_COMP_OFF", "");
							lines[linesPrinted] = lines[linesPrinted].Replace("_COMP", "");
						}
						else if (lines[linesPrinted].Contains("_EXP_BOLD"))
						{
							font = new Font("Courier New", 12,FontStyle.Bold);
							lines[linesPrinted] = lines[linesPrinted].Replace("_EXP_BOLD_OFF", "");
							lines[linesPrinted] = lines[linesPrinted].Replace("_EXP_BOLD", "");
						}
						else if (lines[linesPrinted].Contains("_EXP"))
						{
							font = new Font("Courier New", 12);
							lines[linesPrinted] = lines[linesPrinted].Replace("_EXP_OFF", "");
							lines[linesPrinted] = lines[linesPrinted].Replace("_EXP", "");
						}
						else if (lines[linesPrinted].Contains("_BOLD"))
						{
							font = new Font("Courier New", 10,FontStyle.Bold);
							lines[linesPrinted] = lines[linesPrinted].Replace("_BOLD_OFF", "");
							lines[linesPrinted] = lines[linesPrinted].Replace("_BOLD", "");
						}
						else
						{
							font = new Font("Courier New", 10);
						}
						e.Graphics.DrawString(lines[linesPrinted++], font, brush, 10, yPos);
					}

					// Each drawn line moves down 13 units whatever font was used.
					yPos += 13;

					if (linesPrinted < lines.Length && lines[linesPrinted].Contains("\x0C"))
					{
						// Consume the page-break, and the line too when nothing else is on it.
						// And if we're at the end of the document then do not set 'HasMorePages'.
						lines[linesPrinted] = lines[linesPrinted].Replace("\x0C", "");
						if (lines[linesPrinted].Length == 0)
							linesPrinted++;
						if (linesPrinted == lines.Length)
							e.HasMorePages = false;
						else
							e.HasMorePages = true;
						return;
					}
				}
			}
			// Reaching the end without a page break resets the position, so the next print of the
			// same lines starts from the top.
			linesPrinted = 0;
			e.HasMorePages = false;
		}

		/// <summary>
		/// Prints to the default printer; see the seven-argument overload.
		/// </summary>
		public string MethodPrint(string TableName,string IDColumnName,long IDColumnValue,long FKSeriesID,int NoOfCopies,bool ReturnString)
		{
			return MethodPrint(TableName,IDColumnName,IDColumnValue,FKSeriesID,NoOfCopies,"",ReturnString);
		}
		
		/// <summary>
		/// Older print entry without copy handling. The Windows path records the print count for
		/// any copy and always closes the form, even after falling back to the preview.
		/// </summary>
		public string MethodPrint(string TableName,string IDColumnName,long IDColumnValue,long FKSeriesID,int NoOfCopies,string PrinterPort,bool ReturnString)
		{
			try 
			{
				this.TableName=TableName;
				this.IDColumnName=IDColumnName;
				this.IDColumnValue=IDColumnValue;
				this.FKSeriesID=FKSeriesID;
				this.NoOfCopies=NoOfCopies;
				if(IsDotMatrix || IsThermal)
				{
					return MethodPrintDosBased(PrinterPort,false,ReturnString,false);
				}
				else
				{
					try
					{
						if (PrinterPort != "")
						{
							c1Report1.Document.PrinterSettings.PrinterName=PrinterPort;
						}
						c1Report1.Document.Print();
					}
					catch
					{
						try
						{
							c1PrintPreviewControl1.Document=c1Report1;
							c1PrintPreviewControl1.Show();
						}
						catch
						{
							SystemClass.MessageClass.Show("PrnNtPossi");
						}
					}
					try
					{
						if(TranAlias!=("REPT")&&TableName!=""&&IDColumnName!="")
						{
						    objwsGeneral.wsPrintCountSet(TableName,IDColumnName,IDColumnValue,FKSeriesID,NoOfCopies);
						}
					}
					catch
					{}
					this.Close();
				}
			}
			catch 
			{
				c1PrintPreviewControl1.Document=c1Report1;
				c1PrintPreviewControl1.Show();
			}
			return "";
		}

		/// <summary>
		/// Previews with an empty print context and CopyNo 1, so a later Print click takes the
		/// MethodPrint(true) path.
		/// </summary>
		public void MethodPreview()
		{
			MethodPreview("","",0,0,0,0,"",1);
		}

		/// <summary>
		/// Stores the print context for a later Print click and calls the SetPreview hook. It then
		/// shows raw-text output as plain text in txtDosPreview, or the C1 preview for Windows
		/// reports.
		/// </summary>
		public void MethodPreview(string TableName,string IDColumnName,long IDColumnValue,long FKSeriesID,int NoOfCopies,short PageLength,string PrinterPort,int CopyNo)
		{
			this.TableName=TableName;
			this.IDColumnName=IDColumnName;
			this.IDColumnValue=IDColumnValue;
			this.FKSeriesID=FKSeriesID;
			this.NoOfCopies=NoOfCopies;
			this.PageLength=PageLength;
			this.PrinterPort=PrinterPort;
			this.CopyNo=CopyNo;
			SetPreview();
			if(IsDotMatrix || IsThermal)
			{
				MethodPrintDosBased("",true,false,false);
			}
			else
			{
				try 
				{
					c1PrintPreviewControl1.Visible=true;
					this.txtDosPreview.Visible=false;
					c1PrintPreviewControl1.Document=c1Report1;
					c1PrintPreviewControl1.Show();
				}
				catch(Exception Ex) 
				{ 
					SystemClass.MessageClass.ErrorHandling(100,Ex,false,Ex.Message,"Report_MethodPreview");
				}
			}
		}

		/// <summary>
		/// Renders c1Report1 as classic paged text and post-processes it. It expands or strips
		/// markup tokens, handles page breaks, applies fixed-length pagination from the first-line
		/// settings, and expands spacing, zero-tear and cut commands. It then returns the text,
		/// shows it, prints it or adds it to a multi-document file.
		/// </summary>
		public string PrintDosBased(string PrinterPort, bool FromPreview, bool ReturnString, bool TwoCopies)
		{
			MemoryStream MStream=new MemoryStream();
            c1Report1.CompatibilityOptions.UseTextFilterClassic = true;
            // The classic text filter writes into MStream, which is rewound before reading.
            ExportFilter Filter =new TextFilterClassic(MStream);
			c1Report1.RenderToFilter(Filter);
			MStream.Position =0;
			StreamReader SReader = new StreamReader(MStream);
			int PageLen=0;
			// A fixed PageLength wins. Otherwise the custom layout height is divided by 240, so
			// 17280 gives 72 lines. A result of 0 also falls back to 72.
			if (PageLength > 0)
			{
				PageLen = PageLength;
			}
			else
			{
				PageLen=(int)c1Report1.Layout.CustomHeight/240;	
			}
			if(PageLen == 0)
			{
				PageLen = 72;
			}
			string FirstLine="";
			int HeaderLines=0, PageHeaderLines = 0;
			int FooterLines=0, PageFooterLines = 0;
			int BodyLines=0;
			int Position = 0;
			int Index = 0;
			string PageHeader ="";
			string PageFooter = "";
			string Header = "";
			string Footer = "";
			decimal TotHidden1 = 0;
			decimal TotHidden2 = 0;
			decimal TotHidden3 = 0;
			string PageData = "";
			string StrLine="";
			int iPos = 0;
			int NoOfCopies = 1;

			string PrintString=SReader.ReadToEnd();
			SReader.Close();
			// Real printing gets escape sequences in place of tokens. Each _OFF token is replaced
			// before its opening token, because the opening token is a prefix of it and would
			// otherwise leave "_OFF" behind. Preview and two-copy text keep the tokens for later
			// stripping or drawing.
			if (!FromPreview && !TwoCopies)
			{
				PrintString = PrintString.Replace("_EXP_OFF", EXP_OFF);
				PrintString = PrintString.Replace("_EXP", EXP);
				PrintString = PrintString.Replace("_COMP_OFF", COMP_OFF);
				PrintString = PrintString.Replace("_COMP", COMP);
				PrintString = PrintString.Replace("_UL_OFF", UL_OFF);
				PrintString = PrintString.Replace("_UL", UL);
				PrintString = PrintString.Replace("_ELITE_OFF", ELITE_OFF);
				PrintString = PrintString.Replace("_ELITE", ELITE);
				PrintString = PrintString.Replace("_BOLD_OFF", BOLD_OFF);
				PrintString = PrintString.Replace("_BOLD", BOLD);
			}
			// Without _PAGEBREAK_OFF, a form feed (char 12) is appended to end the document. With
			// it, the marker and every form feed in the text are removed.
			if (!PrintString.Contains("_PAGEBREAK_OFF"))
			{
				PrintString = PrintString + BrironexConvert.ToString((char)12);
			}
			else
			{
				PrintString=PrintString.Replace("_PAGEBREAK_OFF","");
				PrintString=PrintString.Replace("\x0C","");
			}
			// The settings line, which ends at the 14-character "_FIRSTLINE_OFF", is read only
			// when fixed-length formatting is on globally or the text contains _FIXEDLENGTH. It is
			// removed from the printed text.
			if(PrintString.Contains("_FIRSTLINE"))
			{
				if(SystemClass.General.objSystemDef.FixedLengthFormat || PrintString.Contains("_FIXEDLENGTH"))
				{
					Position = PrintString.IndexOf("_FIRSTLINE_OFF");
					FirstLine = PrintString.Substring(0,Position);
					PrintString = PrintString.Substring(Position + 14);
					FirstLine=FirstLine.Replace("\r\n", "");
					if(FirstLine != "")
					{
						int EqPos = 0;
						int CommaPos = 0;
						// Keys are read left to right, each from the first '=' to the first ',',
						// and the text is cut after that comma. They must appear in the order
						// NoOfCopies, LineCount, PageHeaderLines, HeaderLines, PageFooterLines,
						// FooterLines, TwoCopies. NoOfCopies and LineCount need a following comma.
						if(FirstLine.Contains("NoOfCopies"))
						{
							EqPos = FirstLine.IndexOf('=');
							CommaPos = FirstLine.IndexOf(',');
							NoOfCopies = BrironexConvert.ToInt32(FirstLine.Substring(EqPos + 1, CommaPos - EqPos - 1));
							FirstLine = FirstLine.Substring(CommaPos + 1);
						}
						if(FirstLine.Contains("LineCount"))
						{
							EqPos = FirstLine.IndexOf('=');
							CommaPos = FirstLine.IndexOf(',');
							PageLen = BrironexConvert.ToInt32(FirstLine.Substring(EqPos + 1, CommaPos - EqPos - 1));
							FirstLine = FirstLine.Substring(CommaPos + 1);
						}
						if(FirstLine.Contains("PageHeaderLines"))
						{
							EqPos = FirstLine.IndexOf('=');
							CommaPos = FirstLine.IndexOf(',');
							if(CommaPos < 0)
							{
								PageHeaderLines = BrironexConvert.ToInt32(FirstLine.Substring(EqPos + 1));
								FirstLine = "";
							}
							else
							{
								PageHeaderLines = BrironexConvert.ToInt32(FirstLine.Substring(EqPos + 1, CommaPos - EqPos - 1));
								FirstLine = FirstLine.Substring(CommaPos + 1);
							}
							if(PageHeaderLines > 0)
							{
								// The page-header block runs from "_PAGEHEADER" to
								// "_PAGEHEADER_OFF". The captured text stops 16 characters before
								// the closing marker, and the removal covers the whole block
								// including the 15-character closing marker.
								int SPos = PrintString.IndexOf("_PAGEHEADER") + 11;
								Position = PrintString.IndexOf("_PAGEHEADER_OFF") - 16;
								PageHeader = PrintString.Substring(SPos, (Position - SPos)).Trim();
								PrintString = PrintString.Remove(SPos - 11,Position - SPos + 11 + 15 + 16).Trim();
								int LineCount = 0;
								LineCount = GetLineCount(PageHeader);
								// The header is padded with one more blank line than it is short.
								// A 2-line header with PageHeaderLines 4 gets 3 line breaks, and
								// one that already fills its count gets one.
								if(PageHeaderLines > LineCount)
								{
									for(;LineCount <= PageHeaderLines;LineCount ++)
										PageHeader = PageHeader+ "\r\n";
								}
								else
								{
									PageHeader = PageHeader+ "\r\n";
								}
									
							}
								
						}
						// PageHeaderLines has already been cut from FirstLine by this point, so
						// this Contains check cannot match inside it. The page-header block was
						// also removed, so when it was present the _HEADER search cannot land
						// inside _PAGEHEADER.
						if(FirstLine.Contains("HeaderLines"))
						{
							EqPos = FirstLine.IndexOf('=');
							CommaPos = FirstLine.IndexOf(',');
							if(CommaPos < 0)
							{
								HeaderLines = BrironexConvert.ToInt32(FirstLine.Substring(EqPos + 1));
								FirstLine = "";
							}
							else
							{
								HeaderLines = BrironexConvert.ToInt32(FirstLine.Substring(EqPos + 1, CommaPos - EqPos - 1));
								FirstLine = FirstLine.Substring(CommaPos + 1);
							}
							if(HeaderLines > 0)
							{
								int SPos = PrintString.IndexOf("_HEADER") + 7;
								Position = PrintString.IndexOf("_HEADER_OFF") - 12;
								Header =PrintString.Substring(SPos, (Position - SPos)).Trim();
								PrintString = PrintString.Remove(SPos-7, Position - SPos + 7 + 11 + 12).Trim();
								int LineCount = 0;
								LineCount = GetLineCount(Header);
								if(HeaderLines > LineCount)
								{
									for(;LineCount <= HeaderLines;LineCount ++)
										Header = Header+ "\r\n";
								}
								else
								{
									Header = Header + "\r\n";
								}
									
							}
						}
						// Checked before FooterLines for the same reason: once PageFooterLines is
						// consumed, "FooterLines" can only match its own key.
						if(FirstLine.Contains("PageFooterLines"))
						{
							EqPos = FirstLine.IndexOf('=');
							CommaPos = FirstLine.IndexOf(',');
							if(CommaPos < 0)
							{
								PageFooterLines = BrironexConvert.ToInt32(FirstLine.Substring(EqPos + 1));
								FirstLine = "";
							}
							else
							{
								PageFooterLines = BrironexConvert.ToInt32(FirstLine.Substring(EqPos + 1, CommaPos - EqPos - 1));
								FirstLine = FirstLine.Substring(CommaPos + 1);
							}
							if(PageFooterLines > 0)
							{
								int SPos = PrintString.IndexOf("_PAGEFOOTER") + 11;
								Position = PrintString.IndexOf("_PAGEFOOTER_OFF") - 16;
								PageFooter =PrintString.Substring(SPos, (Position - SPos)).Trim();
								PrintString = PrintString.Remove(SPos - 11,Position - SPos + 11 + 15 + 16).Trim();
								int LineCount = 0;
								LineCount = GetLineCount(PageFooter);
								if(PageFooterLines > LineCount)
								{
									for(;LineCount <= PageFooterLines;LineCount ++)
										PageFooter = PageFooter+ "\r\n";
								}
								else
								{
									PageFooter = PageFooter + "\r\n";
								}
							}
						
						}
						if(FirstLine.Contains("FooterLines"))
						{
							EqPos = FirstLine.IndexOf('=');
							CommaPos = FirstLine.IndexOf(',');
							if(CommaPos < 0)
							{
								FooterLines = BrironexConvert.ToInt32(FirstLine.Substring(EqPos + 1));
								FirstLine = "";
							}
							else
							{
								FooterLines = BrironexConvert.ToInt32(FirstLine.Substring(EqPos + 1, CommaPos - EqPos - 1));
								FirstLine = FirstLine.Substring(CommaPos + 1);
							}
							if(FooterLines > 0)
							{
								int SPos = PrintString.IndexOf("_FOOTER") + 7;
								Position = PrintString.IndexOf("_FOOTER_OFF") - 12;
								Footer = PrintString.Substring(SPos, (Position - SPos)).Trim();
								PrintString = PrintString.Remove(SPos-7, Position - SPos + 7 + 11 + 12).Trim();
								int LineCount = 0;
								LineCount = GetLineCount(Footer);
								if(FooterLines > LineCount)
								{
									for(;LineCount <= FooterLines;LineCount ++)
										Footer = Footer + "\r\n";
								}
								else
								{
									Footer = Footer + "\r\n";
								}
							}
								
						}
						// A TwoCopies value in the settings line overrides the argument for the
						// rest of this call.
						if(FirstLine.Contains("TwoCopies"))
						{
							EqPos = FirstLine.IndexOf('=');
							CommaPos = FirstLine.IndexOf(',');
							if(CommaPos < 0)
							{
								TwoCopies = BrironexConvert.ToBoolean(FirstLine.Substring(EqPos + 1));
								FirstLine = "";
							}
							else
							{
								TwoCopies = BrironexConvert.ToBoolean(FirstLine.Substring(EqPos + 1, CommaPos - EqPos - 1));
								FirstLine = FirstLine.Substring(0, CommaPos);
							}
						}
						// Rows left for body text on a page. For example, PageLen 66 with header
						// 8, page header 4, footer 6 and page footer 3 leaves 45.
						BodyLines = PageLen - (HeaderLines + PageHeaderLines
							+ FooterLines + PageFooterLines);
					}
				}
			}
			// Fixed-length mode builds every page to exactly BodyLines body rows plus its headers
			// and footers. Without a positive BodyLines it only pads with blank lines.
			if(SystemClass.General.objSystemDef.FixedLengthFormat || PrintString.Contains("_FIXEDLENGTH"))
			{
				PrintString = PrintString.Replace("_FIXEDLENGTH","");
				if(BodyLines > 0)
				{
					string Page = "";
					string TempPage = "";
					int StrLength = GetLineCount(PrintString);
					// Pages needed for the body, rounded up. For example, 100 lines over 45 rows
					// gives 3.
					decimal NoOfPages = System.Math.Ceiling((decimal) StrLength/(decimal) BodyLines);
					// Page one also takes the PageHeaderLines rows when a report header is
					// present. So 48 lines with 45 body rows and 4 page-header rows fit on 1 page,
					// not 2.
					if(NoOfPages > 1 && (BodyLines + PageHeaderLines) >= StrLength && HeaderLines > 0)
						NoOfPages = NoOfPages - 1;
					int PageNo = 1;
					int BL = BodyLines;
					while(PrintString != "")
					{	
						// Every page starts with the report header. The page header and its
						// carried-forward hidden totals are added from page two on, or on every
						// page when there is no report header.
						TempPage = Header;
						if(PageNo > 1 || HeaderLines == 0)
						{
							TempPage = TempPage + PageHeader;
							TempPage = SetTotHiddenValues(TotHidden1,TotHidden2,TotHidden3,TempPage);
						}
						else if(PageNo == 1)
						{
							BL = BL + PageHeaderLines;
						}
						// _LASTPAGENO is the previous page's number, 0 on page one.
						TempPage = TempPage.Replace("_LASTPAGENO", (PageNo - 1).ToString());
						while(BL >= 1)
						{
							if(PrintString != "")
							{
								// Takes one line per body row. The last line, having no '\n', ends
								// the remaining text.
								iPos=PrintString.IndexOf('\n');
								if(iPos < 0)
								{
									StrLine=PrintString;
									PrintString="";
								}
								else
								{
									StrLine=PrintString.Substring(0,iPos + 1);
									PrintString=PrintString.Substring(iPos + 1);
								}
								StrLine=StrLine.Replace("\n","");
								// Text from "__HIDDEN1" onward is cut from the printed line, and
								// its numbers are added to the running totals. For example,
								// "Item__HIDDEN112.50__HIDDEN23" prints "Item", adds 12.50 to
								// TotHidden1 and 3 to TotHidden2. A marker at position 0 is
								// ignored.
								Index = StrLine.IndexOf(("__HIDDEN1"));
								if(Index > 0)
								{
									PageData = StrLine.Substring(Index);
									StrLine = StrLine.Substring(0,Index);
									Index = PageData.IndexOf(("__HIDDEN2"));
									if(Index > 0)
									{
										TotHidden1 = TotHidden1 + BrironexConvert.ToDecimal(PageData.Substring(9,Index - 9));
										PageData = PageData.Substring(Index);
										Index = PageData.IndexOf(("__HIDDEN3"));
										if(Index > 0)
										{
											TotHidden2 = TotHidden2 + BrironexConvert.ToDecimal(PageData.Substring(9,Index - 9));
											PageData = PageData.Substring(Index+9);
											TotHidden3 = TotHidden3 + BrironexConvert.ToDecimal(PageData);
										}
										else
										{
											TotHidden2 = TotHidden2 + BrironexConvert.ToDecimal(PageData.Substring(9));
										}
									}
									else
									{
										TotHidden1 = TotHidden1 + BrironexConvert.ToDecimal(PageData.Substring(9));
									}
								}
								// The final line of the text gets "\r\n". Other lines keep their
								// original ending, the "\r" still being part of StrLine.
								TempPage = TempPage + StrLine;
								if(iPos < 0)
									TempPage = TempPage + "\r\n";
								else
									TempPage = TempPage + "\n";
							}
							else
							{
								// Once the text runs out, the page's remaining rows are filled
								// with blank lines so the page keeps its full length.
								while(BL >= 1)
								{
									TempPage = TempPage + "\r\n";
									BL--;
								}
							}
							BL--;
						}
						// The page footer is added while text remains, except on the counted last
						// page when a report footer exists. When the text has run out, it is added
						// only if there is no report footer.
						if(PrintString != "")
						{
							if(PageNo != NoOfPages || FooterLines == 0)
								TempPage = TempPage + PageFooter;
						}
						else
						{
							if(FooterLines == 0)
								TempPage = TempPage + PageFooter;
						}
						// Page placeholders and hidden totals are filled after the body, so the
						// totals include this page's lines.
						TempPage = TempPage.Replace("_PAGENO", PageNo.ToString());
						TempPage = TempPage.Replace("_TOTALPAGES", NoOfPages.ToString());
						TempPage = SetTotHiddenValues(TotHidden1,TotHidden2,TotHidden3,TempPage);
						TempPage = TempPage.Replace("_NEXTPAGENO", (PageNo + 1).ToString());

						// Every page but the counted last one is added to Page here. With
						// TwoCopies, each page is followed by a separator line holding 'Ê', a copy
						// of the page and a form feed.
						if(PageNo != NoOfPages )
						{
							Page = Page + TempPage;
							if (TwoCopies)
							{
								Page = Page + "\n" + "Ê" + "\n" + TempPage + BrironexConvert.ToString((char)12);
							}
						}
						PageNo++;
						if(PrintString != "")
						{
							// When the next page is the last and a report footer exists, the body
							// gets BodyLines plus PageFooterLines minus FooterLines rows. For
							// example, 45 + 3 - 6 gives 42.
							if(PageNo == NoOfPages && FooterLines > 0)
							{
								BL = BodyLines + PageFooterLines - FooterLines;
							}
							else if(PageNo <= NoOfPages)
							{
								BL = BodyLines;
							}
							else if(PrintString != "")
							{
								BL = BodyLines;
							}
						}
					}
					// The final page is padded, then the report footer is added, along with its
					// second copy when TwoCopies is set.
					while(BL >= 1)
					{
						TempPage = TempPage + "\r\n";
						BL--;
					}
					Page = Page + TempPage + Footer;
					if (TwoCopies)
					{
						Page = Page + "\n" + "Ê" + "\n" + TempPage + Footer + BrironexConvert.ToString((char)12);
					}
					PrintString = Page;
				}
				else
				{
					// Without body sizes, the text is only padded so it fills whole pages of
					// PageLen lines.
					string TempPage = PrintString;
					int PageNo = 0;
					int BlankLines = 0;
					int StrLength = 0;
					StrLength = GetLineCount(PrintString);
					// A short document is padded up to PageLen. A longer one gets PageLen minus
					// the remainder plus one, so 100 lines at 72 per page gives 45 blank lines.
					if(StrLength <= PageLen)
					{
						BlankLines = PageLen - StrLength;
					}
					else
					{
						int Rem = 0;
						System.Math.DivRem(StrLength,PageLen,out Rem);
						if(Rem > 0)
						{
							BlankLines = PageLen - Rem;
							BlankLines = BlankLines + 1;
						}

					}

					TempPage = "";
					// Text with form-feed lines is rebuilt page by page. Each page ends with
					// enough blank lines to reach PageLen, counting its own lines in PageNo.
					if(PrintString.Contains("\x0C\r\n"))
					{
						while(PrintString != "")
						{
							PageNo = PageNo + 1;
							if(PrintString.Substring(0,PrintString.IndexOf('\n') + 1) == ("\x0C\r\n") || PrintString == "\x0C")
							{
								if(PrintString == "\x0C")
								{
									PrintString="";
								}
								else
								{
									PrintString = PrintString.Substring(PrintString.IndexOf('\n') + 1);
								}
								for(;PageNo <= PageLen;PageNo++)
								{
									TempPage = TempPage + "\r\n";
								}
								PageNo = 0;
							}
							else
							{
								TempPage = TempPage + PrintString.Substring(0,PrintString.IndexOf('\n') + 1);
								PrintString = PrintString.Substring(PrintString.IndexOf('\n') + 1);
								StrLength--;
							}
							if(PageNo == PageLen)
							{
								PageNo = 0;
							}
						}
						PrintString = TempPage;
					}
					else if( BlankLines != 0)
					{
						// Footer height comes from the page footer and report footer section
						// heights at 240 per line. The blank lines go before that many final
						// lines, pushing the footer to the bottom of the page.
						PageFooterLines=(int)(c1Report1.Sections[SectionTypeEnum.PageFooter].Height + c1Report1.Sections[SectionTypeEnum.Footer].Height)/240;
						StrLength = StrLength - PageFooterLines;
						for(;StrLength >= 1;StrLength--)
						{
							TempPage = TempPage + PrintString.Substring(0,PrintString.IndexOf('\n') + 1);
							PrintString = PrintString.Substring(PrintString.IndexOf('\n') + 1);
						}
						for(;(BlankLines > 0);BlankLines--)
						{
							TempPage = TempPage + "\r\n";
						}
						PrintString = TempPage + PrintString;
					}

				}
			}
			// Blank-line markers are removed, so the lines they sat on print empty.
			PrintString=PrintString.Replace("_BLANKLINE","");
			// Replaces each _SPACE(n) with n spaces and drops the spaces that followed the marker.
			// For example, "A_SPACE(3)  B" becomes "A   B". A count of 0 still yields one space.
			while(PrintString.Contains("_SPACE"))
			{
				int SpaceStart=0;
				int SpaceEnd=0;
				int SpaceCount=0;
				SpaceStart = PrintString.IndexOf("_SPACE(") + 7;
				SpaceEnd = PrintString.IndexOf(")", SpaceStart);
				SpaceCount = BrironexConvert.ToInt32(PrintString.Substring(SpaceStart, SpaceEnd - SpaceStart));
				PrintString = PrintString.Remove(SpaceStart-7, SpaceEnd - SpaceStart + 8);
                PrintString = PrintString.Substring(0, SpaceStart - 7) + PrintString.Substring(SpaceStart-7).TrimStart(' ');
				PrintString = PrintString.Insert(SpaceStart-7, " ".PadRight(SpaceCount, ' '));
			}
			// An explicit _ZEROTEAR marker adds nine blank lines at the end, but only for a single
			// document or the last of a run.
			if (PrintString.Contains("_ZEROTEAR"))
			{
				if (IsMultiple == false || LastTime == true)
				{
					PrintString=PrintString.Replace("_ZEROTEAR","");
					for (int i=0;i<9;i++)
					{
						PrintString=PrintString + "\r\n";
					}
				}
			}
			else if (SystemClass.General.objSystemDef.UseZeroTearFacility && !FromPreview && !TwoCopies)
			{
				// Without the marker, the zero-tear setting adds its configured number of blank
				// lines at the end of the last document. This is skipped for previews and two-copy
				// text.
				int NoOfLines = BrironexConvert.ToInt32(SystemClass.General.objSystemDef.NoOfLinesToMoveForward);
				if (IsMultiple == false || LastTime == true)
				{
					for (int i=0;i<NoOfLines;i++)
					{
						PrintString=PrintString + "\r\n";
					}
				}
				if (IsMultiple == false || FirstTime == true)
				{
					int Rem = 0;
					// The prefix sent with the first document ends with a character whose code is
					// the remainder of 36 times the line count over 216. For example, 3 lines give
					// 108 and 6 lines give 0.
					System.Math.DivRem(36 * NoOfLines, 216, out Rem);
					PrintString = "\u001BjØ\u001Bj" + ((char)Rem) + PrintString;
				}
			}
			// The preview shows plain text, so every formatting token is removed instead of being
			// expanded.
			if(FromPreview)
			{
				PrintString = PrintString.Replace("_EXP_OFF", "");
				PrintString = PrintString.Replace("_EXP", "");
				PrintString = PrintString.Replace("_COMP_OFF", "");
				PrintString = PrintString.Replace("_COMP", "");
				PrintString = PrintString.Replace("_UL_OFF", "");
				PrintString = PrintString.Replace("_UL", "");
				PrintString = PrintString.Replace("_ELITE_OFF", "");
				PrintString = PrintString.Replace("_ELITE", "");
				PrintString = PrintString.Replace("_BOLD_OFF", "");
				PrintString = PrintString.Replace("_BOLD", "");
			}

			//Printing the PREFIX string
			if(PrintData.Prefix != "")
				PrintString = "".PadRight(BrironexConvert.ToInt32(SystemClass.General.objSystemDef.NoofColumns / 2)) + PrintData.Prefix + "\r\n" + PrintString;

			// Thermal output ends with the configured cut command. Each piece before a '+' is read
			// as a decimal character code and appended as that character. The piece after the last
			// '+' is appended as it stands.
			if(this.IsThermal == true)
			{
				string Ctl = SystemClass.General.objSystemDef.CutCommand;
				int LastIndex = 0;
				while(Ctl != "")
				{
					LastIndex = Ctl.IndexOf("+");
					if(LastIndex > 0)
					{
                        PrintString = PrintString + BrironexConvert.ToString((char)(BrironexConvert.ToInt32(Ctl.Substring(0, LastIndex))));
						Ctl = Ctl.Substring(LastIndex + 1);
					}
					else
					{
						PrintString = PrintString + BrironexConvert.ToString(Ctl);
						Ctl = "";
					}
				}
			}
			// Returned text bypasses printing, the preview box and the multi-document file
			// entirely.
			if(ReturnString == true)
			{
				return PrintString;
			}
			else
			{
				// A single document is shown in the text preview box or sent raw to the printer at
				// once.
				if(IsMultiple==false)
				{
					if(FromPreview)
					{
						c1PrintPreviewControl1.Visible=false;
						txtDosPreview.Visible=true;
						txtDosPreview.Text=PrintString;
					}
					else
					{
						PrintStringToPrinter(PrinterPort,PrintString,NoOfCopies);
					}
				}
				else
				{
					// A document that is not the last loses its final line break, because the next
					// document is appended with a leading "\r\n".
					if (PrintString.EndsWith("\r\n") && LastTime == false)
					{
						PrintString = PrintString.Remove(PrintString.Length - 2);
					}
					string strPath = SystemClass.General.gblstrExecutableDir + "\\Print.PRN";
					if(FirstTime == true)
					{
						StreamWriter SWrtr = new StreamWriter(SystemClass.General.gblstrExecutableDir + "\\Print.Bat");
						// The batch file holds one command that types Print.PRN to the given port.
						// It falls back to the configured dot-matrix port, then to LPT1.
						SWrtr.WriteLine("Type " + strPath + " >" + (PrinterPort != "" ? PrinterPort : (SystemClass.General.objSystemDef.DotMatrixPort == "" ? "LPT1" : SystemClass.General.objSystemDef.DotMatrixPort)));
						SWrtr.Close();
						StreamWriter SWrtr1 = new StreamWriter(strPath);
						SWrtr1.Write(PrintString);
						SWrtr1.Close();
						FirstTime = false;
					}
					else
					{
						// Later documents are appended as ASCII, so each character becomes one
						// byte and the byte count equals the text length plus the two break
						// characters.
						FileStream oFileStream = System.IO.File.Open(strPath, FileMode.Append);
						oFileStream.Write(System.Text.Encoding.ASCII.GetBytes("\r\n" + PrintString), 0, PrintString.Length + 2);
						oFileStream.Close();
					}
					
					// The last document prints the whole collected file, not just its own text,
					// and clears LastTime.
					if (LastTime == true)
					{
						if(FromPreview)
						{
							c1PrintPreviewControl1.Visible=false;
							txtDosPreview.Visible=true;
							txtDosPreview.Text=PrintString;
						}
						else
						{
							System.IO.StreamReader StrmRd=new StreamReader(strPath);
							PrintStringToPrinter(PrinterPort,StrmRd.ReadToEnd(),NoOfCopies);
							StrmRd.Close();
							LastTime = false;
						}
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Resolves a printer and sends the raw text NoOfCopies times. With no port given, it uses
		/// the default printer when the dot-matrix port is empty or LPT1, otherwise the configured
		/// port. A name that matches no installed printer, case and spaces ignored, opens a print
		/// dialog.
		/// </summary>
		private static void PrintStringToPrinter(string PrinterPort,string PrintString,int NoOfCopies)
		{
			int PortCnt = 0;
			ManagementObjectSearcher SearchPrinters = new ManagementObjectSearcher("Select * From Win32_Printer");
			if(PrinterPort == "")
			{
				if(SystemClass.General.objSystemDef.DotMatrixPort == "" || SystemClass.General.objSystemDef.DotMatrixPort == "LPT1")
				{
					foreach(ManagementObject currentObject in SearchPrinters.Get())
					{
						if(BrironexConvert.ToBoolean(currentObject.GetPropertyValue("Default")))
						{
							PrinterPort = currentObject.GetPropertyValue("Name").ToString();
						}
					}
				}
				else
				{
					PrinterPort = SystemClass.General.objSystemDef.DotMatrixPort;
				}
			}
			if(PrinterPort != "")
			{
				foreach(ManagementObject currentObject in SearchPrinters.Get())
				{
					
					if(PrinterPort.ToUpper().Trim() == currentObject.GetPropertyValue("Name").ToString().ToUpper().Trim())
					{
						PortCnt = PortCnt + 1;
					}
				}
			}
			// The printer dialog only appears when no installed printer matched. Cancelling keeps
			// the unmatched name, which is still used if it is not empty.
			if(PortCnt == 0 || PrinterPort =="")
			{
				PrintDialog dlgPrinter=new PrintDialog();
				if(DialogResult.OK == dlgPrinter.ShowDialog())
				{
					PrinterPort = dlgPrinter.PrinterSettings.PrinterName;
				}
			}
			if(PrinterPort != "")
			{
				for(int i = 1;i <= NoOfCopies;i++)
				{
					RawPrinterHelper.SendStringToPrinter(PrinterPort, PrintString);
				}
			}
			else
			{
				SystemClass.MessageClass.Show("PrnNtPossi");
			}
		}

		/// <summary>
		/// Each _TOTHIDDENn token is followed by one more character and a two-digit width, and all
		/// 14 characters are replaced by the total right-aligned to that width. A width of 10 with
		/// total 1234.50 gives three spaces and then "1234.50". Only the first token of each kind
		/// is replaced.
		/// </summary>
		private string SetTotHiddenValues(decimal TotHidden1,decimal TotHidden2,decimal TotHidden3,string tmpPrintString)
		{
			if(tmpPrintString.Contains("_TOTHIDDEN1"))
			{
				int Index = tmpPrintString.IndexOf("_TOTHIDDEN1");
				int DecLen = BrironexConvert.ToInt32(tmpPrintString.Substring(Index + 12,2));
				tmpPrintString = tmpPrintString.Substring(0,Index) + TotHidden1.ToString().PadLeft(DecLen) + tmpPrintString.Substring(Index + 14);
			}
			if(tmpPrintString.Contains("_TOTHIDDEN2"))
			{
				int Index = tmpPrintString.IndexOf("_TOTHIDDEN2");
				int DecLen = BrironexConvert.ToInt32(tmpPrintString.Substring(Index + 12,2));
				tmpPrintString = tmpPrintString.Substring(0,Index) + TotHidden2.ToString().PadLeft(DecLen) + tmpPrintString.Substring(Index + 14);
			}
			if(tmpPrintString.Contains("_TOTHIDDEN3"))
			{
				int Index = tmpPrintString.IndexOf("_TOTHIDDEN3");
				int DecLen = BrironexConvert.ToInt32(tmpPrintString.Substring(Index + 12,2));
				tmpPrintString = tmpPrintString.Substring(0,Index) + TotHidden3.ToString().PadLeft(DecLen) + tmpPrintString.Substring(Index + 14);
			}
			return tmpPrintString;
		}
	
		/// <summary>
		/// Counts lines by cutting at each '\n'. "a\nb\n" and "a\nb" both count 2. A '\n' at
		/// position 0 ends the count, so "\n\nx" counts 1 and "" counts 0.
		/// </summary>
		private int GetLineCount(string Text)
		{
			int Count = 0;
			int iPos = 0;
			string tmpText = Text;
			while(tmpText != "")
			{
				iPos=tmpText.IndexOf('\n');
				if(iPos > 0)
				{
					tmpText = tmpText.Substring(iPos + 1);
				}
				else
				{
					tmpText = "";
				}
				Count = Count + 1;
			}
			return Count;
		}

		/// <summary>
		/// Empty hooks for subclasses. SetFormLoad runs during construction, SetPreview at the
		/// start of MethodPreview, and OnDoubleClick is not called from this class.
		/// </summary>
		public virtual void SetFormLoad() { }

		public virtual void SetPreview() { }
		public virtual void OnDoubleClick() { }
		#region Report methods

		/// <summary>
		/// Builds a tabular report from dsRpt unless this.RptName is "Check List", in which case
		/// SetCheckListRpt builds it. It then previews or prints according to IsPreview. Nothing
		/// happens while c1Report1 is still busy.
		/// </summary>
		public void SetReport(string RptName,DataSet dsRpt)
		{
			if(c1Report1.IsBusy == true)
				return;
			c1Report1.Clear();
			c1Report1.Font.Name  = "Times New Roman";
			c1Report1.Font.Size = (float)reportFont;
			c1Report1.ReportName	= RptName;
			if(this.RptName != "Check List")
			{
				c1Report1.DataSource.Recordset = dsRpt.Tables["RptDtl"];

				C1.C1Report.Layout objLayout = c1Report1.Layout;
				if(this.rptOrientation == "Landscape")
				{
					objLayout.Orientation = OrientationEnum.Landscape;
				}
				if(this.rptOrientation == "Portrait")
				{
					objLayout.Orientation = OrientationEnum.Portrait;
				}
				
				C1.C1Report.Field fld;
				C1.C1Report.Section objSectionHdr=c1Report1.Sections[C1.C1Report.SectionTypeEnum.Header];
				
				// The header text comes from the RptDataset field, not the dsRpt argument, so the
				// two must describe the same report.
				SetRptHeader(this.RptDataset);
				// The landscape and portrait layouts differ only in page width, margin, header
				// height and field width. Both stack the four company lines and the title, then
				// draw a rule across the full width.
				if(this.rptOrientation == "Landscape")
				{
					objLayout.Width=15840;
					objLayout.MarginLeft = 150;
					objSectionHdr.Height=200;
					objSectionHdr.Visible=true;
					
					fld=objSectionHdr.Fields.Add("HdrField1",H1, 0,0,13000,1440);
					fld.Font.Size=16;
					fld.Font.Bold = true;
					fld.ForeColor=Color.Black;					
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;

					fld=objSectionHdr.Fields.Add("HdrField2",H2, 0,400,13000,1440);
					fld.Font.Size=14;
					fld.Font.Bold = true;
					fld.ForeColor=Color.Black;					
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;

					fld=objSectionHdr.Fields.Add("HdrField3",H3, 0,800,13000,1440);
					fld.Font.Size=14;
					fld.Font.Bold = true;
					fld.ForeColor=Color.Black;					
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;

					fld=objSectionHdr.Fields.Add("HdrField4",H4, 0,1200,13000,1440);
					fld.Font.Size=14;
					fld.Font.Bold = true;
					fld.ForeColor=Color.Black;					
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;
	
					fld=objSectionHdr.Fields.Add("FldTitle", RptName, 0, 1300, 13000,1440);
					fld.Font.Size = 16;
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;
					fld.Font.Bold=true;
					fld.ForeColor=Color.Black;
				
					// adding line above columns titles
					fld=objSectionHdr.Fields.Add("FldLine", "", 0, 3000, c1Report1.Layout.Width, 20);
					fld.BorderStyle = C1.C1Report.BorderStyleEnum.Solid;
					fld.BorderColor = Color.FromArgb(100,100,100);
				}
				if(this.rptOrientation == "Portrait")
				{
					objLayout.Width=11520;
					objSectionHdr.Height=500;
					objSectionHdr.Visible=true;
					
					fld=objSectionHdr.Fields.Add("HdrField1",H1, 0,0,10000,1440);
					fld.Font.Size=16;
					fld.Font.Bold = true;
					fld.ForeColor=Color.Black;					
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;

					fld=objSectionHdr.Fields.Add("HdrField2",H2, 0,400,10000,1440);
					fld.Font.Size=14;
					fld.Font.Bold = true;
					fld.ForeColor=Color.Black;					
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;

					fld=objSectionHdr.Fields.Add("HdrField3",H3, 0,800,10000,1440);
					fld.Font.Size=14;
					fld.Font.Bold = true;
					fld.ForeColor=Color.Black;					
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;

					fld=objSectionHdr.Fields.Add("HdrField4",H4, 0,1200,10000,1440);
					fld.Font.Size=14;
					fld.Font.Bold = true;
					fld.ForeColor=Color.Black;					
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;
	
					fld=objSectionHdr.Fields.Add("FldTitle", RptName, 0, 1300, 10000,1440);
					fld.Font.Size = 16;
					fld.Font.Bold=true;
					fld.ForeColor=Color.Black;
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;
					
					// adding line above columns titles
					fld=objSectionHdr.Fields.Add("FldLine", "", 0, 3000, c1Report1.Layout.Width, 20);
					fld.BorderStyle = C1.C1Report.BorderStyleEnum.Solid;
					fld.BorderColor = Color.FromArgb(100,100,100);
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;
				}

				objSectionHdr=null;
				objSectionHdr=c1Report1.Sections[C1.C1Report.SectionTypeEnum.PageHeader];
				objSectionHdr.Height=350;
				objSectionHdr.Visible=true;
				c1Report1.Font.Bold=true;

				// Column captions are placed left to right, each at the sum of the earlier widths.
				// A right-aligned column adds an extra 100 gap after itself, so widths of 2000
				// (left) and 1500 (right) put the next column at 3600.
				long Pos = 0;
				for(int i=0; i < dsRpt.Tables[2].Rows.Count; i++)
				{
					if (BrironexConvert.ToBoolean(dsRpt.Tables[2].Rows[i]["Visible"]) == true)
					{
						string Caption = dsRpt.Tables[2].Rows[i]["Caption"].ToString();
						fld = objSectionHdr.Fields.Add(Caption, dsRpt.Tables[2].Rows[i]["Caption"].ToString(),Pos, 20,BrironexConvert.ToInt64(dsRpt.Tables[2].Rows[i]["FieldWidth"]),300);
						Pos=Pos+BrironexConvert.ToInt64(dsRpt.Tables[2].Rows[i]["FieldWidth"]);
						if(dsRpt.Tables[2].Rows[i]["Alignment"].ToString()=="Left")
						{
							fld.Align=C1.C1Report.FieldAlignEnum.LeftBottom;
						}
						if(dsRpt.Tables[2].Rows[i]["Alignment"].ToString()=="Right")
						{
							fld.Align=C1.C1Report.FieldAlignEnum.RightBottom;
							Pos=Pos+100;
						}
						
						fld.CanGrow=true;
						fld.WordWrap =true;
					}
				}

				// adding line below columns titles
				fld=objSectionHdr.Fields.Add("FldLine", "", 0, 400, c1Report1.Layout.Width, 20);
				fld.BorderStyle = C1.C1Report.BorderStyleEnum.Solid;
				fld.BorderColor = Color.FromArgb(100,100,100);

				objSectionHdr=null;

				// Detail fields repeat the same positions as the captions so the columns line up.
				// Their text is the bracketed field name, evaluated per record because Calculated
				// is set.
				objSectionHdr=c1Report1.Sections[C1.C1Report.SectionTypeEnum.Detail];
				objSectionHdr.Height=240;
				objSectionHdr.Visible=true;
				Pos=0;
				for(int i=0; i < dsRpt.Tables[2].Rows.Count; i++)
				{
					if (BrironexConvert.ToBoolean(dsRpt.Tables[2].Rows[i]["Visible"]) == true)
					{
						fld = objSectionHdr.Fields.Add("[" + dsRpt.Tables[2].Rows[i]["Caption"].ToString() + "]", "[" + dsRpt.Tables[2].Rows[i]["FieldName"].ToString() + "]",Pos, 0,BrironexConvert.ToInt64(dsRpt.Tables[2].Rows[i]["FieldWidth"]),300);
						Pos=Pos+BrironexConvert.ToInt64(dsRpt.Tables[2].Rows[i]["FieldWidth"]);
						if(dsRpt.Tables[2].Rows[i]["Alignment"].ToString()=="Left")
						{
							fld.Align=C1.C1Report.FieldAlignEnum.LeftBottom;
						}
						if(dsRpt.Tables[2].Rows[i]["Alignment"].ToString()=="Right")
						{
							fld.Align=C1.C1Report.FieldAlignEnum.RightBottom;
							Pos=Pos+100;
						}
						
						fld.CanGrow=true;
						fld.Calculated =true;
					
						fld.Font.Size=9;
					}
				}
			}
			else
			{
				SetCheckListRpt(RptName,dsRpt);
			}
			
			// If direct printing fails, the preview is shown instead, and if that fails too, a
			// message is shown.
			if(IsPreview==true)
			{
				c1PrintPreviewControl1.Document=c1Report1;
				c1PrintPreviewControl1.Show();
			
			}
			else
			{
				try
				{
					c1Report1.Document.Print();
				}
				catch
				{
					try
					{
						c1PrintPreviewControl1.Document=c1Report1;
						c1PrintPreviewControl1.Show();
					}
					catch
					{
						SystemClass.MessageClass.Show("PrnNtPossi");
					}
				}
			
			}
		}

		/// <summary>
		/// Builds one block per table in dsRpt, each with a centred title, a rule, and a subreport
		/// bound to that table. Subreport columns come from each column's Visible, Caption and
		/// Width extended properties, with Width scaled by 20. Any error while building the blocks
		/// is swallowed, leaving a partly built report.
		/// </summary>
		public void SetCheckListRpt(string RptName,DataSet dsRpt)
		{
			int SectionHeight=0;
			if(c1Report1.IsBusy == true)
				return;
			c1Report1.Clear();
			c1Report1.Font.Name  = "Times New Roman";
			c1Report1.Font.Size = (float)reportFont;
			c1Report1.ReportName	= RptName;
			
			C1.C1Report.Layout objLayout = c1Report1.Layout;
			if(this.rptOrientation == "Portrait")
			{
				objLayout.Orientation = OrientationEnum.Portrait ;
			}

			C1.C1Report.Field fld;

			C1.C1Report.Section objSectionHdr=c1Report1.Sections[C1.C1Report.SectionTypeEnum.Header];
			SetRptHeader(this.RptDataset);
			objSectionHdr.Height=400;

			if(this.rptOrientation == "Portrait")
			{
				objLayout.Width=11520;
				objLayout.MarginTop = 720;
				objLayout.MarginLeft = 720;
				objSectionHdr.Visible=true;
				
				fld=objSectionHdr.Fields.Add("HdrField1",this.H1.Trim(), 0,0,10000,270);
				fld.Font.Size=14;
				fld.Font.Bold = true;
				fld.ForeColor=Color.Black;					
				fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;


				fld=objSectionHdr.Fields.Add("HdrField2",this.H2.Trim(), 0,400,10000,270);
				fld.Font.Size=14;
				fld.Font.Bold = true;
				fld.ForeColor=Color.Black;					
				fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;


				fld=objSectionHdr.Fields.Add("HdrField3",this.H3.Trim(), 0,800,10000,270);
				fld.Font.Size=14;
				fld.Font.Bold = true;
				fld.ForeColor=Color.Black;					
				fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;

				fld=objSectionHdr.Fields.Add("HdrField4",this.H4.Trim(), 0,1200,10000,270);
				fld.Font.Size=14;
				fld.Font.Bold = true;
				fld.ForeColor=Color.Black;					
				fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;

				fld=objSectionHdr.Fields.Add("FldTitle", RptName.Trim(), 0, 1300, 10000,270);
				fld.Font.Size = 14;
				fld.Font.Bold=true;
				fld.ForeColor=Color.Black;
				fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;
	
				fld=objSectionHdr.Fields.Add("FldLine", "", 0, 2000, c1Report1.Layout.Width, 20);
				fld.BorderStyle = C1.C1Report.BorderStyleEnum.Solid;
				fld.BorderColor = Color.FromArgb(100,100,100);
				fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;
			}

			objSectionHdr=null;
			objSectionHdr=c1Report1.Sections[C1.C1Report.SectionTypeEnum.PageHeader];
			objSectionHdr.Height=0;
			objSectionHdr.Visible=false;

			// add the columns to the details section
			objSectionHdr=null;
			objSectionHdr=c1Report1.Sections[C1.C1Report.SectionTypeEnum.Detail];
			// The starting height allows 270 per table. Each block then advances SectionHeight by
			// 820 (three steps of 270 plus 10).
			objSectionHdr.Height=dsRpt.Tables.Count * 270;
			objSectionHdr.Visible=true;

			try
			{
				for(int i=0;i<dsRpt.Tables.Count;i++)
				{
					fld=objSectionHdr.Fields.Add(dsRpt.Tables[i].TableName.ToString() + "lbl", dsRpt.Tables[i].TableName.ToString(),0,SectionHeight,objLayout.Width,270);
					fld.Font.Size = 14;
					fld.Font.Bold=true;
					fld.ForeColor=Color.Black;
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;
					SectionHeight=SectionHeight + 270;
					fld=objSectionHdr.Fields.Add("FldLine", "", 0, SectionHeight, c1Report1.Layout.Width, 20);
					fld.BorderStyle = C1.C1Report.BorderStyleEnum.Solid;
					fld.BorderColor = Color.FromArgb(100,100,100);
					fld.Align=C1.C1Report.FieldAlignEnum.CenterBottom;
					SectionHeight=SectionHeight + 270;
					fld=objSectionHdr.Fields.Add(dsRpt.Tables[i].TableName.ToString(),dsRpt.Tables[i].TableName.ToString(),0,SectionHeight,objLayout.Width,270);
					fld.Calculated=true;
					fld.CanGrow=true;
					fld.Height=270;
					// The subreport gets one group with an empty expression so that its header,
					// holding the column captions, repeats.
					C1.C1Report.C1Report C1Rpt = new C1Report();
					C1Rpt.ReportName=dsRpt.Tables[i].TableName.ToString();					
					fld.Subreport = C1Rpt;
					C1Rpt.Groups.Add("", "", C1.C1Report.SortEnum.Ascending);
					C1.C1Report.Section objSubReport=C1Rpt.Sections[C1.C1Report.SectionTypeEnum.GroupHeader1];
					C1Rpt.Layout.Width=objLayout.Width;
					objSubReport.Repeat=true;
					objSubReport.Visible=true;
					long Pos = 0;
					objSubReport.Height=330;
					for(int j=0;j<dsRpt.Tables[i].Columns.Count;j++)
					{
						if (BrironexConvert.ToBoolean(dsRpt.Tables[i].Columns[j].ExtendedProperties["Visible"]) == true)
						{
							string cptn= BrironexConvert.ToString(dsRpt.Tables[i].Columns[j].ExtendedProperties["Caption"]);
							fld = objSubReport.Fields.Add(cptn,cptn,Pos, 20,(BrironexConvert.ToInt64(dsRpt.Tables[i].Columns[j].ExtendedProperties["Width"]) * 20),300);
							fld.CanGrow=true;
							fld.WordWrap =true;
							fld.Font.Bold=true;
						
							C1.C1Report.Section objDetail=C1Rpt.Sections[C1.C1Report.SectionTypeEnum.Detail];
							objDetail.Height=200;
							objDetail.Visible=true;
							C1.C1Report.Field fld1 = objDetail.Fields.Add(dsRpt.Tables[i].Columns[j].ToString(),dsRpt.Tables[i].Columns[j].ToString(),Pos, 20,(BrironexConvert.ToInt64(dsRpt.Tables[i].Columns[j].ExtendedProperties["Width"]) * 20),300);
							fld1.CanGrow=true;
							fld1.WordWrap =true;
							fld1.Calculated =true;
						
							fld1.Font.Size=9;
							// A column whose name contains "AMT" is right-aligned in the caption
							// and detail, and gets a bold Sum total in the group footer beneath a
							// rule.
							if(dsRpt.Tables[i].Columns[j].ToString().ToUpper().Contains("AMT"))
							{
								C1.C1Report.Section objFooter=C1Rpt.Sections[C1.C1Report.SectionTypeEnum.GroupFooter1];
								objFooter.Repeat =true;
								objFooter.Height=330;
								objFooter.Visible =true;

								
								C1.C1Report.Field fld2;
								fld2 = objFooter.Fields.Add("FldLine", "", 0, 0, c1Report1.Layout.Width, 50);
								fld2.BorderStyle = C1.C1Report.BorderStyleEnum.Solid;
								fld2.BorderColor = Color.FromArgb(100,100,100);

								fld2 = objFooter.Fields.Add(dsRpt.Tables[i].Columns[j].ToString(),"Sum(" + dsRpt.Tables[i].Columns[j].ToString() + ")",Pos, 40,(BrironexConvert.ToInt64(dsRpt.Tables[i].Columns[j].ExtendedProperties["Width"]) * 20),300);
								fld2.CanGrow=true;
								fld2.WordWrap =true;
								fld2.Calculated =true;
						
								fld2.Font.Size=9;
								fld2.Font.Bold=true;

								fld.Align=C1.C1Report.FieldAlignEnum.RightBottom;
								fld1.Align=C1.C1Report.FieldAlignEnum.RightBottom;
								fld2.Align=C1.C1Report.FieldAlignEnum.RightBottom;
							}
							else
							{
								fld.Align=C1.C1Report.FieldAlignEnum.LeftBottom;
								fld1.Align=C1.C1Report.FieldAlignEnum.LeftBottom;
							}
							Pos=Pos+(BrironexConvert.ToInt64(dsRpt.Tables[i].Columns[j].ExtendedProperties["Width"]) * 20);
						}
					}

					SectionHeight=SectionHeight + 270;
					// The subreport field is looked up by the table name, so each table name must
					// be unique. Its text is cleared so only the subreport shows.
					c1Report1.Sections.Detail.Fields[dsRpt.Tables[i].TableName.ToString()].Text="";
					c1Report1.Sections.Detail.Fields[dsRpt.Tables[i].TableName.ToString()].Subreport.DataSource.Recordset=dsRpt.Tables[i];
					fld=objSectionHdr.Fields.Add("FldLine", "", 0, SectionHeight, c1Report1.Layout.Width, 20);
					fld.BorderStyle = C1.C1Report.BorderStyleEnum.Solid;
					fld.BorderColor = Color.FromArgb(100,100,100);
					SectionHeight=SectionHeight + 10;

				}
			}
			catch{}
		}

		/// <summary>
		/// Fills H1 to H4 with company name, address with station and pin code, phone numbers and
		/// email. It reads the RptHeader table for ordinary reports and the service's report header
		/// for the Check List. The first row is used, and a missing row or table throws.
		/// </summary>
		public void SetRptHeader(DataSet RptDataset)
		{
			if(this.RptName != "Check List")
			{
				this.H1=RptDataset.Tables["RptHeader"].Rows[0]["CompanyName"].ToString().Trim();
				this.H2=RptDataset.Tables["RptHeader"].Rows[0]["CompanyAdd"].ToString().Trim();
				if(RptDataset.Tables["RptHeader"].Rows[0]["CompanyAdd"].ToString() !="")
				{
					this.H2=this.H2+","+RptDataset.Tables["RptHeader"].Rows[0]["Station"].ToString().Trim();
				}
				if(RptDataset.Tables["RptHeader"].Rows[0]["PinCode"].ToString() !="")
				{
					this.H2=this.H2+"-"+RptDataset.Tables["RptHeader"].Rows[0]["PinCode"].ToString().Trim();
				}
			

                // Non-empty contacts are joined with commas after "ph-". For example, only
                // Contact1 and Contact3 set gives "ph-" followed by both numbers separated by a
                // comma, and none set gives an empty line.
                if (RptDataset.Tables["RptHeader"].Rows[0]["Contact1"].ToString() == "" && RptDataset.Tables["RptHeader"].Rows[0]["Contact2"].ToString() == "" && RptDataset.Tables["RptHeader"].Rows[0]["Contact3"].ToString() == "")
                    H3 = "";
                else if (RptDataset.Tables["RptHeader"].Rows[0]["Contact1"].ToString() == "" && RptDataset.Tables["RptHeader"].Rows[0]["Contact2"].ToString() == "")
                    H3 = "ph-" + RptDataset.Tables["RptHeader"].Rows[0]["Contact3"].ToString().Trim();
                else if (RptDataset.Tables["RptHeader"].Rows[0]["Contact2"].ToString() == "" && RptDataset.Tables["RptHeader"].Rows[0]["Contact3"].ToString() == "")
                    H3 = "ph-" + RptDataset.Tables["RptHeader"].Rows[0]["Contact1"].ToString().Trim();
                else if (RptDataset.Tables["RptHeader"].Rows[0]["Contact1"].ToString() == "" && RptDataset.Tables["RptHeader"].Rows[0]["Contact3"].ToString() == "")
                    H3 = "ph-" + RptDataset.Tables["RptHeader"].Rows[0]["Contact2"].ToString().Trim();

                else if (RptDataset.Tables["RptHeader"].Rows[0]["Contact1"].ToString() == "")
                    H3 = "ph-" + RptDataset.Tables["RptHeader"].Rows[0]["Contact2"].ToString().Trim() + "," + RptDataset.Tables["RptHeader"].Rows[0]["Contact3"].ToString().Trim();

                else if (RptDataset.Tables["RptHeader"].Rows[0]["Contact2"].ToString() == "")
                    H3 = "ph-" + RptDataset.Tables["RptHeader"].Rows[0]["Contact1"].ToString() + "," + RptDataset.Tables["RptHeader"].Rows[0]["Contact3"].ToString().Trim();

                else if (RptDataset.Tables["RptHeader"].Rows[0]["Contact3"].ToString() == "")
                    H3 = "ph-" + RptDataset.Tables["RptHeader"].Rows[0]["Contact1"].ToString() + "," + RptDataset.Tables["RptHeader"].Rows[0]["Contact2"].ToString().Trim();

                else if (RptDataset.Tables["RptHeader"].Rows[0]["Contact1"].ToString() != "" && RptDataset.Tables["RptHeader"].Rows[0]["Contact2"].ToString() != "" && RptDataset.Tables["RptHeader"].Rows[0]["Contact3"].ToString() != "")
                    H3 = "ph-" + RptDataset.Tables["RptHeader"].Rows[0]["Contact1"].ToString() + "," + RptDataset.Tables["RptHeader"].Rows[0]["Contact2"].ToString() + "," + RptDataset.Tables["RptHeader"].Rows[0]["Contact3"].ToString().Trim();

                this.H4=RptDataset.Tables["RptHeader"].Rows[0]["Email"].ToString().Trim();
			}
			else
			{
				// The Check List has no RptHeader table of its own, so the company details come
				// from the service.
				DataSet dsCmp = objwsGeneral.wsGetReportsHeader();
				this.H1=dsCmp.Tables[0].Rows[0]["CompanyName"].ToString();
				this.H2=dsCmp.Tables[0].Rows[0]["CompanyAdd"].ToString();
				if(dsCmp.Tables[0].Rows[0]["CompanyAdd"].ToString() !="")
				{
					this.H2=this.H2+","+dsCmp.Tables[0].Rows[0]["Station"].ToString().Trim();
				}
				if(dsCmp.Tables[0].Rows[0]["PinCode"].ToString() !="")
				{
					this.H2=this.H2+"-"+dsCmp.Tables[0].Rows[0]["PinCode"].ToString().Trim();
				}
				
				if(dsCmp.Tables[0].Rows[0]["Contact1"].ToString() == "" && dsCmp.Tables[0].Rows[0]["Contact2"].ToString() == "" && dsCmp.Tables[0].Rows[0]["Contact3"].ToString() == "")
					this.H3 = "";
				else if (dsCmp.Tables[0].Rows[0]["Contact1"].ToString() == "" && dsCmp.Tables[0].Rows[0]["Contact2"].ToString() == "")
				{
					this.H3 = "ph-" + dsCmp.Tables[0].Rows[0]["Contact3"].ToString().Trim();
				}
				else if (dsCmp.Tables[0].Rows[0]["Contact2"].ToString() == "" && dsCmp.Tables[0].Rows[0]["Contact3"].ToString() == "")
				{
					this.H3 = "ph-" + dsCmp.Tables[0].Rows[0]["Contact1"].ToString().Trim();
				}
				else if (dsCmp.Tables[0].Rows[0]["Contact1"].ToString() == "" && dsCmp.Tables[0].Rows[0]["Contact3"].ToString() == "")
				{
					this.H3 = "ph-" + dsCmp.Tables[0].Rows[0]["Contact2"].ToString().Trim();
				}
				else if (dsCmp.Tables[0].Rows[0]["Contact1"].ToString() == "")
				{
					this.H3 = "ph-" + dsCmp.Tables[0].Rows[0]["Contact2"].ToString().Trim() + "," + dsCmp.Tables[0].Rows[0]["Contact3"].ToString().Trim();
				}
				else if (dsCmp.Tables[0].Rows[0]["Contact2"].ToString() == "")
				{
					this.H3 = "ph-" + dsCmp.Tables[0].Rows[0]["Contact1"].ToString() + "," + dsCmp.Tables[0].Rows[0]["Contact3"].ToString().Trim();
				}
				else if (dsCmp.Tables[0].Rows[0]["Contact3"].ToString() == "")
				{
					this.H3 = "ph-" + dsCmp.Tables[0].Rows[0]["Contact1"].ToString().Trim() + "," + dsCmp.Tables[0].Rows[0]["Contact2"].ToString().Trim();
				}
				else if (dsCmp.Tables[0].Rows[0]["Contact1"].ToString() != "" && dsCmp.Tables[0].Rows[0]["Contact2"].ToString() != "" && dsCmp.Tables[0].Rows[0]["Contact3"].ToString() != "")
				{
					this.H3 = "ph-" + dsCmp.Tables[0].Rows[0]["Contact1"].ToString().Trim() + "," + dsCmp.Tables[0].Rows[0]["Contact2"].ToString() + "," + dsCmp.Tables[0].Rows[0]["Contact3"].ToString().Trim();
				}
				this.H4=dsCmp.Tables[0].Rows[0]["Email"].ToString().Trim();
			}
		}

		/// <summary>
		/// Saves the rendered report as an Excel file only when the user confirms the dialog.
		/// </summary>
		private void tsbExportToExcel_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.SaveFileDialog SvFileDlg=new System.Windows.Forms.SaveFileDialog();
			SvFileDlg.Filter="Excel Files(*.xls)|*.xls";
			if(SvFileDlg.ShowDialog(this)==System.Windows.Forms.DialogResult.OK)
			{
				c1Report1.RenderToFile(SvFileDlg.FileName,FileFormatEnum.Excel);
			}
			SvFileDlg.Dispose();
		}
	
		/// <summary>
		/// Repeats the last print context. With no table it prints as MethodPrint(true) does.
		/// Barcode prints are logged with dsPrint afterwards. Otherwise the full overload runs with
		/// collation on and no two-copy print.
		/// </summary>
		private void Print_Click(object sender, System.EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(TableName))
			{
				MethodPrint(true);
			}
			else
			{
			    if (TableName == "Barcode")
                {
                    MethodPrint(true);
                    new wsTrekkerWinServices.wsLog().wsSetPrintBarcodeLog(this.dsPrint);
                }
                else
                {
                    MethodPrint(TableName, IDColumnName, IDColumnValue, FKSeriesID, NoOfCopies, PageLength, PrinterPort, CopyNo, false, true, false);
                }
			}
		}
		
		/// <summary>
		/// Uses whichever format item is checked. With none checked, the type is "" and
		/// CreateAttachment writes HTML drill-down.
		/// </summary>
		private void tsbEMail_ButtonClick(object sender, System.EventArgs e)
		{
			string AttachmentType = "";

			if(this.TSMItemPdf.Checked == true)
				AttachmentType = "PDF";
			else if(this.TSMItemXls.Checked == true)
				AttachmentType = "XLS";
			else if(this.TSMItemXlsx.Checked == true)
				AttachmentType = "XLSX";
			else if(this.TSMItemHtml.Checked == true)
				AttachmentType = "HTM";
			else if(this.TSMItemRtf.Checked == true)
                AttachmentType = "RTF";
			else if(this.TSMItemText.Checked == true)
				AttachmentType = "TXT";

			SendMail(AttachmentType);
		}

		/// <summary>
		/// Opens the mail form with the rendered attachment path only when the form reports that
		/// the path exists.
		/// </summary>
		private void SendMail(string AttachmentType)
		{
			try
			{
				frmMail frmMail=new frmMail(CreateAttachment(AttachmentType,""));
				if(frmMail.PathExist)
				{
					frmMail.ShowDialog(this);
					frmMail.Close();
					frmMail.Dispose();
				}
				else
				{
					SystemClass.MessageClass.Show("DataNtFound");
				}
			}
			catch(Exception ex)
			{
				SystemClass.MessageClass.ErrorHandling("NtValid",ex,true,ex.Message,"frmReportbase_SendData");
			}
		}

		/// <summary>
		/// The format items behave as a single choice: picking one unchecks the others and mails in
		/// that format at once, and it stays checked for later clicks on the main button.
		/// </summary>
		private void TSMItemPdf_Click(object sender, System.EventArgs e)
		{
			this.TSMItemXls.Checked = false;
			this.TSMItemXlsx.Checked = false;
			this.TSMItemHtml.Checked = false;
			this.TSMItemRtf.Checked = false;
			this.TSMItemText.Checked = false;
			SendMail("PDF");
		}
		
		private void TSMItemXls_Click(object sender, System.EventArgs e)
		{
			this.TSMItemPdf.Checked = false;
			this.TSMItemXlsx.Checked = false;
			this.TSMItemHtml.Checked = false;
			this.TSMItemRtf.Checked = false;
			this.TSMItemText.Checked = false;
			SendMail("XLS");
		}
		
		private void TSMItemXlsx_Click(object sender, System.EventArgs e)
		{
			this.TSMItemPdf.Checked = false;
			this.TSMItemXls.Checked = false;
			this.TSMItemHtml.Checked = false;
			this.TSMItemRtf.Checked = false;
			this.TSMItemText.Checked = false;
			SendMail("XLSX");
		}
		
		private void TSMItemHtml_Click(object sender, System.EventArgs e)
		{
			this.TSMItemPdf.Checked = false;
			this.TSMItemXls.Checked = false;
			this.TSMItemXlsx.Checked = false;
			this.TSMItemRtf.Checked = false;
			this.TSMItemText.Checked = false;
			SendMail("HTM");
		}
		
		private void TSMItemRtf_Click(object sender, System.EventArgs e)
		{
			this.TSMItemPdf.Checked = false;
			this.TSMItemXls.Checked = false;
			this.TSMItemXlsx.Checked = false;
			this.TSMItemHtml.Checked = false;
			this.TSMItemText.Checked = false;
			SendMail("RTF");
		}
		
		private void TSMItemText_Click(object sender, System.EventArgs e)
		{
			this.TSMItemPdf.Checked = false;
			this.TSMItemXls.Checked = false;
			this.TSMItemXlsx.Checked = false;
			this.TSMItemHtml.Checked = false;
			this.TSMItemRtf.Checked = false;
			SendMail("TXT");
		}
		
		#endregion Report methods
		#endregion Functions
		
		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-created controls. c1Report1 holds the layout that every print, preview and
		/// export path renders. txtDosPreview shows raw-text previews in place of
		/// c1PrintPreviewControl1.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public C1.C1Report.C1Report c1Report1;
		public C1.Win.C1Preview.C1PrintPreviewControl c1PrintPreviewControl1;
		public BrironexControls.BrironexToolStrip tsRptBase;
		public BrironexControls.BrironexRichTextBox txtDosPreview;
		public BrironexControls.BrironexToolStripButton tsbPrint;
		public BrironexControls.BrironexToolStripButton tsbExportToExcel;
		public System.Windows.Forms.ToolStripSplitButton tsbEMail;
		public System.Windows.Forms.ToolStripMenuItem TSMItemPdf;
		public System.Windows.Forms.ToolStripMenuItem TSMItemXls;
		public System.Windows.Forms.ToolStripMenuItem TSMItemHtml;
		public System.Windows.Forms.ToolStripMenuItem TSMItemXlsx;
		public System.Windows.Forms.ToolStripMenuItem TSMItemRtf;
		public System.Windows.Forms.ToolStripMenuItem TSMItemText;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container and its components before the base form disposes.
			if( disposing )
			{
				if (components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer setup. It wires the toolbar and menu click handlers, the parameter-dialog event
		/// on c1Report1 and the Load handler, and keeps txtDosPreview hidden until a raw-text
		/// preview is shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Report));
			this.c1PrintPreviewControl1 = new C1.Win.C1Preview.C1PrintPreviewControl();
			this.c1Report1 = new C1.C1Report.C1Report();
			this.tsRptBase = new BrironexControls.BrironexToolStrip();
			this.tsbExportToExcel = new BrironexControls.BrironexToolStripButton(this.components);
			this.tsbPrint = new BrironexControls.BrironexToolStripButton(this.components);
			this.tsbEMail = new System.Windows.Forms.ToolStripSplitButton();
			this.TSMItemPdf = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMItemXls = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMItemXlsx = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMItemHtml = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMItemRtf = new System.Windows.Forms.ToolStripMenuItem();
			this.TSMItemText = new System.Windows.Forms.ToolStripMenuItem();
			this.txtDosPreview = new BrironexControls.BrironexRichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.c1PrintPreviewControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1PrintPreviewControl1.PreviewPane)).BeginInit();
			this.c1PrintPreviewControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1Report1)).BeginInit();
			this.tsRptBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// c1PrintPreviewControl1
			// 
			this.c1PrintPreviewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.c1PrintPreviewControl1.Location = new System.Drawing.Point(2, 29);
			this.c1PrintPreviewControl1.Name = "c1PrintPreviewControl1";
			this.c1PrintPreviewControl1.NavigationPanelVisible = false;
			this.c1PrintPreviewControl1.PreviewPane.IntegrateExternalTools = true;
			this.c1PrintPreviewControl1.PreviewPane.ShowPageOutline = false;
			this.c1PrintPreviewControl1.PreviewPane.ShowRulers = C1.Win.C1Preview.ShowRulersFlags.None;
			this.c1PrintPreviewControl1.PreviewPane.TabIndex = 0;
			this.c1PrintPreviewControl1.PreviewPane.ZoomMode = C1.Win.C1Preview.ZoomModeEnum.ActualSize;
			this.c1PrintPreviewControl1.Size = new System.Drawing.Size(777, 453);
			this.c1PrintPreviewControl1.StatusBarVisible = false;
			this.c1PrintPreviewControl1.TabIndex = 0;
			this.c1PrintPreviewControl1.Text = "c1PrintPreviewControl1";
			this.c1PrintPreviewControl1.ToolBars.File.Print.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.File.Print.Image")));
			this.c1PrintPreviewControl1.ToolBars.File.Print.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.c1PrintPreviewControl1.ToolBars.File.Print.Name = "btnPrint";
			this.c1PrintPreviewControl1.ToolBars.File.Print.Size = new System.Drawing.Size(23, 22);
            this.c1PrintPreviewControl1.ToolBars.File.Print.Tag = "C1PreviewActionEnum.Print";
			this.c1PrintPreviewControl1.ToolBars.File.Print.ToolTipText = "Print";
			this.c1PrintPreviewControl1.ToolBars.File.Print.Visible = false;
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoFirst.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Navigation.GoFirst.Image")));
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoFirst.Name = "btnGoFirst";
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoFirst.Size = new System.Drawing.Size(23, 22);
            this.c1PrintPreviewControl1.ToolBars.Navigation.GoFirst.Tag = "C1PreviewActionEnum.GoFirst";
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoFirst.ToolTipText = "Go To First Page";
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoLast.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Navigation.GoLast.Image")));
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoLast.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoLast.Name = "btnGoLast";
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoLast.Size = new System.Drawing.Size(23, 22);
            this.c1PrintPreviewControl1.ToolBars.Navigation.GoLast.Tag = "C1PreviewActionEnum.GoLast";
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoLast.ToolTipText = "Go To Last Page";
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoNext.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Navigation.GoNext.Image")));
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoNext.Name = "btnGoNext";
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoNext.Size = new System.Drawing.Size(23, 22);
            this.c1PrintPreviewControl1.ToolBars.Navigation.GoNext.Tag = "C1PreviewActionEnum.GoNext";
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoNext.ToolTipText = "Go To Next Page";
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoPrev.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Navigation.GoPrev.Image")));
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoPrev.Name = "btnGoPrev";
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoPrev.Size = new System.Drawing.Size(23, 22);
            this.c1PrintPreviewControl1.ToolBars.Navigation.GoPrev.Tag = "C1PreviewActionEnum.GoPrev";
			this.c1PrintPreviewControl1.ToolBars.Navigation.GoPrev.ToolTipText = "Go To Previous Page";
			this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryNext.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Navigation.HistoryNext.Image")));
			this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryNext.Name = "btnHistoryNext";
			this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryNext.Size = new System.Drawing.Size(32, 22);
            this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryNext.Tag = "C1PreviewActionEnum.HistoryNext";
			this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryNext.ToolTipText = "Next View";
			this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryPrev.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Navigation.HistoryPrev.Image")));
			this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryPrev.Name = "btnHistoryPrev";
			this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryPrev.Size = new System.Drawing.Size(32, 22);
            this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryPrev.Tag = "C1PreviewActionEnum.HistoryPrev";
			this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryPrev.ToolTipText = "Previous View";
			this.c1PrintPreviewControl1.ToolBars.Navigation.ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.c1PrintPreviewControl1.ToolBars.Navigation.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.c1PrintPreviewControl1.ToolBars.Navigation.NavigationPane,
            this.c1PrintPreviewControl1.ToolBars.Navigation.GoFirst,
            this.c1PrintPreviewControl1.ToolBars.Navigation.GoPrev,
            this.c1PrintPreviewControl1.ToolBars.Navigation.LblPage,
            this.c1PrintPreviewControl1.ToolBars.Navigation.PageNo,
            this.c1PrintPreviewControl1.ToolBars.Navigation.LblOfPages,
            this.c1PrintPreviewControl1.ToolBars.Navigation.GoNext,
            this.c1PrintPreviewControl1.ToolBars.Navigation.GoLast,
            this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryPrev,
            this.c1PrintPreviewControl1.ToolBars.Navigation.HistoryNext});
			this.c1PrintPreviewControl1.ToolBars.Navigation.ToolStrip.Location = new System.Drawing.Point(338, 0);
			this.c1PrintPreviewControl1.ToolBars.Navigation.ToolStrip.Name = "navigationStrip";
			this.c1PrintPreviewControl1.ToolBars.Navigation.ToolStrip.Size = new System.Drawing.Size(299, 25);
			this.c1PrintPreviewControl1.ToolBars.Navigation.ToolStrip.TabIndex = 2;
			this.c1PrintPreviewControl1.ToolBars.Navigation.ToolTipPageNo = null;
			this.c1PrintPreviewControl1.ToolBars.Search.CloseSearch.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Search.CloseSearch.Image")));
			this.c1PrintPreviewControl1.ToolBars.Search.CloseSearch.Name = "btnCloseSearch";
			this.c1PrintPreviewControl1.ToolBars.Search.CloseSearch.Size = new System.Drawing.Size(23, 20);
            this.c1PrintPreviewControl1.ToolBars.Search.CloseSearch.Tag = "C1PreviewActionEnum.CloseSearch";
			this.c1PrintPreviewControl1.ToolBars.Search.CloseSearch.ToolTipText = "Close";
			this.c1PrintPreviewControl1.ToolBars.Search.SearchNext.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Search.SearchNext.Image")));
			this.c1PrintPreviewControl1.ToolBars.Search.SearchNext.Name = "btnSearchNext";
			this.c1PrintPreviewControl1.ToolBars.Search.SearchNext.Size = new System.Drawing.Size(23, 22);
            this.c1PrintPreviewControl1.ToolBars.Search.SearchNext.Tag = "C1PreviewActionEnum.SearchNext";
			this.c1PrintPreviewControl1.ToolBars.Search.SearchNext.ToolTipText = "Search Next";
			this.c1PrintPreviewControl1.ToolBars.Search.SearchPrevious.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Search.SearchPrevious.Image")));
			this.c1PrintPreviewControl1.ToolBars.Search.SearchPrevious.Name = "btnSearchPrevious";
			this.c1PrintPreviewControl1.ToolBars.Search.SearchPrevious.Size = new System.Drawing.Size(23, 22);
            this.c1PrintPreviewControl1.ToolBars.Search.SearchPrevious.Tag = "C1PreviewActionEnum.SearchPrevious";
			this.c1PrintPreviewControl1.ToolBars.Search.SearchPrevious.ToolTipText = "Search Previous";
			this.c1PrintPreviewControl1.ToolBars.Search.ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.c1PrintPreviewControl1.ToolBars.Search.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.c1PrintPreviewControl1.ToolBars.Search.SearchLabel,
            this.c1PrintPreviewControl1.ToolBars.Search.SearchText,
            this.c1PrintPreviewControl1.ToolBars.Search.SearchNext,
            this.c1PrintPreviewControl1.ToolBars.Search.SearchPrevious,
            this.c1PrintPreviewControl1.ToolBars.Search.MatchCase,
            this.c1PrintPreviewControl1.ToolBars.Search.MatchWholeWord,
            this.c1PrintPreviewControl1.ToolBars.Search.CloseSearch});
			this.c1PrintPreviewControl1.ToolBars.Search.ToolStrip.Location = new System.Drawing.Point(0, 0);
			this.c1PrintPreviewControl1.ToolBars.Search.ToolStrip.Name = "searchStrip";
			this.c1PrintPreviewControl1.ToolBars.Search.ToolStrip.Size = new System.Drawing.Size(444, 25);
			this.c1PrintPreviewControl1.ToolBars.Search.ToolStrip.TabIndex = 6;
			this.c1PrintPreviewControl1.ToolBars.Search.ToolStrip.Tag = "C1PreviewSearchToolStrip";
			this.c1PrintPreviewControl1.ToolBars.Search.ToolStrip.Visible = false;
			this.c1PrintPreviewControl1.ToolBars.Text.Find.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Text.Find.Image")));
			this.c1PrintPreviewControl1.ToolBars.Text.Find.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.c1PrintPreviewControl1.ToolBars.Text.Find.Name = "btnFind";
			this.c1PrintPreviewControl1.ToolBars.Text.Find.Size = new System.Drawing.Size(23, 22);
            this.c1PrintPreviewControl1.ToolBars.Text.Find.Tag = "C1PreviewActionEnum.Find";
			this.c1PrintPreviewControl1.ToolBars.Text.Find.ToolTipText = "Find Text";
			this.c1PrintPreviewControl1.ToolBars.Text.Hand.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Text.Hand.Image")));
			this.c1PrintPreviewControl1.ToolBars.Text.Hand.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.c1PrintPreviewControl1.ToolBars.Text.Hand.Name = "btnHandTool";
			this.c1PrintPreviewControl1.ToolBars.Text.Hand.Size = new System.Drawing.Size(23, 22);
            this.c1PrintPreviewControl1.ToolBars.Text.Hand.Tag = "C1PreviewActionEnum.HandTool";
			this.c1PrintPreviewControl1.ToolBars.Text.Hand.ToolTipText = "Hand Tool";
			this.c1PrintPreviewControl1.ToolBars.Zoom.ToolTipToolZoomIn = null;
			this.c1PrintPreviewControl1.ToolBars.Zoom.ToolTipToolZoomOut = null;
			this.c1PrintPreviewControl1.ToolBars.Zoom.ToolTipZoomFactor = null;
			this.c1PrintPreviewControl1.ToolBars.Zoom.ZoomInTool.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Zoom.ZoomInTool.Image")));
			this.c1PrintPreviewControl1.ToolBars.Zoom.ZoomInTool.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.c1PrintPreviewControl1.ToolBars.Zoom.ZoomInTool.Name = "itemZoomInTool";
			this.c1PrintPreviewControl1.ToolBars.Zoom.ZoomInTool.Size = new System.Drawing.Size(155, 22);
            this.c1PrintPreviewControl1.ToolBars.Zoom.ZoomInTool.Tag = "C1PreviewActionEnum.ZoomInTool";
			this.c1PrintPreviewControl1.ToolBars.Zoom.ZoomInTool.Text = "Zoom In Tool";
			this.c1PrintPreviewControl1.ToolBars.Zoom.ZoomOutTool.Image = ((System.Drawing.Image)(resources.GetObject("c1PrintPreviewControl1.ToolBars.Zoom.ZoomOutTool.Image")));
			this.c1PrintPreviewControl1.ToolBars.Zoom.ZoomOutTool.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.c1PrintPreviewControl1.ToolBars.Zoom.ZoomOutTool.Name = "itemZoomOutTool";
			this.c1PrintPreviewControl1.ToolBars.Zoom.ZoomOutTool.Size = new System.Drawing.Size(155, 22);
            this.c1PrintPreviewControl1.ToolBars.Zoom.ZoomOutTool.Tag = "C1PreviewActionEnum.ZoomOutTool";
			this.c1PrintPreviewControl1.ToolBars.Zoom.ZoomOutTool.Text = "Zoom Out Tool";
			// 
			// c1Report1
			// 
			this.c1Report1.InitializeParametersDialog += new C1.C1Report.DialogEventHandler(this.c1Report1_InitializeParametersDialog);
			this.c1Report1.ReportDefinition = resources.GetString("c1Report1.ReportDefinition");
			this.c1Report1.ReportName = "c1Report1";
			// 
			// tsRptBase
			// 
			this.tsRptBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbEMail,
            this.tsbExportToExcel,
            this.tsbPrint});
			this.tsRptBase.Location = new System.Drawing.Point(0, 0);
			this.tsRptBase.Name = "tsRptBase";
			this.tsRptBase.Size = new System.Drawing.Size(782, 25);
			this.tsRptBase.TabIndex = 3;
			this.tsRptBase.Text = "toolStrip1";
			// 
			// tsbExportToExcel
			// 
			this.tsbExportToExcel.Image = global::BaseForms.Properties.Resources.GRAPH07;
			this.tsbExportToExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbExportToExcel.Name = "tsbExportToExcel";
			this.tsbExportToExcel.Size = new System.Drawing.Size(105, 22);
			this.tsbExportToExcel.Tag = "";
			this.tsbExportToExcel.Text = "Export To Excel";
			this.tsbExportToExcel.Click += new System.EventHandler(this.tsbExportToExcel_Click);
			// 
			// tsbPrint
			// 
			this.tsbPrint.Image = global::BaseForms.Properties.Resources.sbPrint_large;
			this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPrint.Name = "tsbPrint";
			this.tsbPrint.Size = new System.Drawing.Size(52, 22);
			this.tsbPrint.Tag = "";
			this.tsbPrint.Text = "Print";
			this.tsbPrint.Click += new System.EventHandler(this.Print_Click);
			// 
			// tsbEMail
			// 
			this.tsbEMail.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMItemPdf,
            this.TSMItemXls,
            this.TSMItemXlsx,
            this.TSMItemHtml,
            this.TSMItemRtf,
            this.TSMItemText});
			this.tsbEMail.Image = ((System.Drawing.Image)(resources.GetObject("tsbEMail.Image")));
			this.tsbEMail.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbEMail.Name = "tsbEMail";
			this.tsbEMail.Size = new System.Drawing.Size(68, 22);
			this.tsbEMail.Text = "EMail";
			this.tsbEMail.ButtonClick += new System.EventHandler(this.tsbEMail_ButtonClick);
			// 
			// TSMItemPdf
			// 
			this.TSMItemPdf.CheckOnClick = true;
			this.TSMItemPdf.Name = "TSMItemPdf";
			this.TSMItemPdf.Size = new System.Drawing.Size(180, 22);
			this.TSMItemPdf.Text = "PDF";
			this.TSMItemPdf.Click += new System.EventHandler(this.TSMItemPdf_Click);
			// 
			// TSMItemXls
			// 
			this.TSMItemXls.CheckOnClick = true;
			this.TSMItemXls.Name = "TSMItemXls";
			this.TSMItemXls.Size = new System.Drawing.Size(180, 22);
			this.TSMItemXls.Text = "XLS";
			this.TSMItemXls.Click += new System.EventHandler(this.TSMItemXls_Click);
			// 
			// TSMItemXlsx
			// 
			this.TSMItemXlsx.CheckOnClick = true;
			this.TSMItemXlsx.Name = "TSMItemXlsx";
			this.TSMItemXlsx.Size = new System.Drawing.Size(180, 22);
			this.TSMItemXlsx.Text = "XLSX";
			this.TSMItemXlsx.Click += new System.EventHandler(this.TSMItemXlsx_Click);
			// 
			// TSMItemHtml
			// 
			this.TSMItemHtml.CheckOnClick = true;
			this.TSMItemHtml.Name = "TSMItemHtml";
			this.TSMItemHtml.Size = new System.Drawing.Size(180, 22);
			this.TSMItemHtml.Text = "HTML";
			this.TSMItemHtml.Click += new System.EventHandler(this.TSMItemHtml_Click);
			// 
			// TSMItemRtf
			// 
			this.TSMItemRtf.CheckOnClick = true;
			this.TSMItemRtf.Name = "TSMItemRtf";
			this.TSMItemRtf.Size = new System.Drawing.Size(180, 22);
			this.TSMItemRtf.Text = "RTF";
			this.TSMItemRtf.Click += new System.EventHandler(this.TSMItemRtf_Click);
			// 
			// TSMItemText
			// 
			this.TSMItemText.CheckOnClick = true;
			this.TSMItemText.Name = "TSMItemText";
			this.TSMItemText.Size = new System.Drawing.Size(180, 22);
			this.TSMItemText.Text = "TEXT";
			this.TSMItemText.Click += new System.EventHandler(this.TSMItemText_Click);
			// 
			// txtDosPreview
			// 
			this.txtDosPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDosPreview.Font = new System.Drawing.Font("Courier New", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDosPreview.Location = new System.Drawing.Point(0, 25);
			this.txtDosPreview.Name = "txtDosPreview";
			this.txtDosPreview.Size = new System.Drawing.Size(782, 461);
			this.txtDosPreview.TabIndex = 4;
			this.txtDosPreview.Text = "";
			this.txtDosPreview.Visible = false;
			this.txtDosPreview.WordWrap = false;
			// 
			// Report
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.ClientSize = new System.Drawing.Size(782, 486);
			this.Controls.Add(this.txtDosPreview);
			this.Controls.Add(this.tsRptBase);
			this.Controls.Add(this.c1PrintPreviewControl1);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.MaximizeBox = true;
			this.Name = "Report";
			this.Text = "Report";
			this.Load += new System.EventHandler(this.Report_Load);
			((System.ComponentModel.ISupportInitialize)(this.c1PrintPreviewControl1.PreviewPane)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1PrintPreviewControl1)).EndInit();
			this.c1PrintPreviewControl1.ResumeLayout(false);
			this.c1PrintPreviewControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1Report1)).EndInit();
			this.tsRptBase.ResumeLayout(false);
			this.tsRptBase.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Windows Form Designer generated code

	
	}
}
