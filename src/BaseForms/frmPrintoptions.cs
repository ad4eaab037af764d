/*
 * A modal Windows Forms dialog that gathers print settings in one of two modes, chosen by which
 * constructor is called. The transaction constructors seed the printer type, page length, copies
 * and collate and set IsFromTran; the report constructor records a report name and group-wise
 * flags and sets IsFromRpt. On Load, controls are enabled by mode and filled from
 * General.objSystemDef, and in report mode stored parameters fetched by report name then override
 * them. Callers read results from public fields: ShowOption copies the transaction values after
 * the dialog closes unless Cancel was pressed, while OK in report mode copies the report values
 * and saves them back as report parameters. Print Setup saves orientation and printer name for the
 * report straight away, whichever button later closes the form.
 */
using System;
using System.Windows.Forms;
using SystemClass;


namespace BaseForms
{
	public class frmPrintoptions : BrironexForm
	{
		#region Controls

		private System.ComponentModel.IContainer components;
		private BrironexControls.BrironexGroupBox gbPrinter;
		private BrironexControls.BrironexRadioButton rbLaser;
		private BrironexControls.BrironexRadioButton rbDotMatrix;
		private BrironexControls.BrironexButton btnOk;
		private BrironexControls.BrironexCheckBox  chkIsPrintHeader;
		private BrironexControls.BrironexButton btnCancel;
		private BrironexControls.BrironexLabel lblPageLength;
		private BrironexControls.BrironexTextBox txtPageLength;
		private BrironexControls.BrironexButton btnPrintSetUp;
		public System.Windows.Forms.PrintDialog dlgPrint;
		private BrironexControls.BrironexLabel LblCopies;
		private BrironexControls.BrironexTextBox txtCopyNo;
		private BrironexControls.BrironexCheckBox  chkPrintGroupWise;
		private BrironexControls.BrironexGroupBox gbCompress;
		private BrironexControls.BrironexRadioButton optCompress;
		private BrironexControls.BrironexRadioButton optNormal;
		private BrironexControls.BrironexTextBox txtNoOfCols;
		private BrironexControls.BrironexLabel lblNoOfCols;
		private BrironexControls.BrironexGroupBox gbMargin;
		private BrironexControls.BrironexTextBox txtRightMargin;
		private BrironexControls.BrironexLabel lblRightMargin;
		private BrironexControls.BrironexTextBox txtLeftMargin;
		private BrironexControls.BrironexLabel lblLeftMargin;
		private BrironexControls.BrironexRadioButton rbThermalPrinter;
		private BrironexControls.BrironexLabel lblCutComm;
		private BrironexControls.BrironexTextBox txtCutComm;
		private BrironexControls.BrironexCheckBox chkPrintPageNo;
		private BrironexControls.BrironexCheckBox chkPrintDate;
		private BrironexControls.BrironexCheckBox chkPrintTime;
		private BrironexControls.BrironexCheckBox chkCollate;
		private BrironexControls.BrironexGroupBox gbPrint;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		#endregion

		#region Class Level Declarations

		/// <summary>
		/// Set only by the report constructor; it enables the report-only controls in Load and
		/// makes OK save parameters.
		/// </summary>
		bool IsFromRpt;
		/// <summary>
		/// Set by both transaction constructors; in Load it makes the printer type passed in take
		/// precedence over the SystemDef defaults.
		/// </summary>
		bool IsFromTran;
		/// <summary>
		/// Key used to read and write stored parameters; it stays empty when a transaction
		/// constructor is used, and the Print Setup handler passes it as is.
		/// </summary>
		string RptName = "";
		/// <summary>
		/// Keeps 80 unless OK in report mode parses txtNoOfCols.
		/// </summary>
		public int NoOfCols = 80;
		public short PageLength;
		public short NoOfCopies = 1;
		public bool Collate = true;
		public bool PrintHeader = true;
		public bool IsPrintGroupWs;
		public bool PrintCompress = false;
		/// <summary>
		/// Only enables or disables chkPrintGroupWise in Load; the box's checked state comes from
		/// IsPrintGroupWs or a stored parameter.
		/// </summary>
		bool IsReqGroupWs;
		public int LeftMargin;
		public int RightMargin;
		public bool IsThermal;
		/// <summary>
		/// Returned by ShowOption after Cancel, so the caller gets back the printer type it passed
		/// in.
		/// </summary>
		bool IsDotMatrix;

		public string CutCommand = "";

		public bool PrintDate = true;
		public bool PrintPageNo = true;
		public bool PrintTime = false;
		/// <summary>
		/// An empty string stands for the system default printer, as the Print Setup handler stores
		/// it that way.
		/// </summary>
		public string PrinterName = "";
		public bool IsPortrait = true;
		/// <summary>
		/// Starts true and only btnCancel_Click clears it, so closing the form any other way makes
		/// ShowOption read the controls as if OK was pressed.
		/// </summary>
		bool IsOK = true;

        public frmPrintoptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Writes each value both to its control and to its field. The control values are what
		/// ShowOption reads back later. The copies count is narrowed to short.
		/// </summary>
		public frmPrintoptions(bool IsDotMatrix, short PageLength,int NoOfCopies,bool IsThermal,string PrinterName,bool Collate)
		{

			InitializeComponent();
			rbDotMatrix.Checked = IsDotMatrix;
			rbThermalPrinter.Checked = IsThermal;
			txtPageLength.Text = PageLength.ToString();
			txtCopyNo.Text = NoOfCopies.ToString();
			chkCollate.Checked = Collate;
			this.IsDotMatrix = IsDotMatrix;
			this.PrinterName = PrinterName;
			this.PageLength = PageLength;
			this.NoOfCopies = (short)NoOfCopies;
			this.IsThermal = IsThermal;
			this.IsFromTran = true;
		}

		/// <summary>
		/// Same as the six-argument constructor, except Collate starts checked.
		/// </summary>
		public frmPrintoptions(bool IsDotMatrix, short PageLength,int NoOfCopies,bool IsThermal,string PrinterName)
		{
			InitializeComponent();
			rbDotMatrix.Checked = IsDotMatrix;
			rbThermalPrinter.Checked = IsThermal;
			txtPageLength.Text = PageLength.ToString();
			txtCopyNo.Text = NoOfCopies.ToString();
			chkCollate.Checked = true;
			this.IsDotMatrix = IsDotMatrix;
			this.PrinterName = PrinterName;
			this.PageLength = PageLength;
			this.NoOfCopies = (short)NoOfCopies;
			this.IsThermal = IsThermal;
			this.IsFromTran = true;
		}

		/// <summary>
		/// Leaves IsFromTran false, so Load takes the printer type from SystemDef and then from any
		/// stored IsDotMatrix or IsThermal parameter.
		/// </summary>
		public frmPrintoptions(bool IsFromRpt,string RptName,bool IsReqGroupWs,bool IsPrintGroupWs)
		{
			InitializeComponent();

			this.RptName = RptName;
			this.IsFromRpt = IsFromRpt;
			this.IsReqGroupWs = IsReqGroupWs;
			this.IsPrintGroupWs = IsPrintGroupWs;
		}


		#endregion

		/// <summary>
		/// Order matters here: checking a printer radio button further down raises its
		/// CheckedChanged handler. That handler recomputes txtPageLength and gbCompress enablement,
		/// so it can overwrite the gbCompress value set just below.
		/// </summary>
		private void frmPrintoptions_Load(object sender, System.EventArgs e)
		{
			txtNoOfCols.Enabled = (IsFromRpt);
			chkIsPrintHeader.Enabled = (IsFromRpt);
			chkIsPrintHeader.Checked = PrintHeader;
			txtCopyNo.Enabled = (!IsFromRpt);
			LblCopies.Enabled = (!IsFromRpt);
			chkCollate.Enabled = (!IsFromRpt);
			chkPrintGroupWise.Enabled = (IsReqGroupWs);
			chkPrintGroupWise.Checked = IsPrintGroupWs;

			gbCompress.Enabled = IsFromRpt;
			gbMargin.Enabled = IsFromRpt;
			chkPrintTime.Enabled = IsFromRpt;

			// A transaction's printer type, given to the constructor, stands (neither dot-matrix
			// nor thermal is Laser). The printer type set in the SystemDef settings is the default
			// only where the dialog is opened without one.
			if(IsFromTran)
				rbLaser.Checked = (IsDotMatrix == false && IsThermal == false);
			else if(General.objSystemDef.LaserPrinter)
				rbLaser.Checked = true;
			else if(General.objSystemDef.DotMatrixPrinter)
				rbDotMatrix.Checked = true;
			else if(General.objSystemDef.ThermalPrinter)
				rbThermalPrinter.Checked = true;

			// SystemDef values are the defaults; in report mode, matching stored parameters below
			// replace them.
			txtNoOfCols.Text = GeneralClass.BrironexConvert.ToString(General.objSystemDef.NoofColumns);
			txtCutComm.Text = General.objSystemDef.CutCommand;
			txtRightMargin.Text = GeneralClass.BrironexConvert.ToString(General.objSystemDef.RightMargin);
			txtLeftMargin.Text = GeneralClass.BrironexConvert.ToString(General.objSystemDef.LeftMargin);

			chkPrintDate.Checked = General.objSystemDef.PrintDate;
			chkPrintPageNo.Checked = General.objSystemDef.PrintPageNo;

			if(IsFromRpt)
			{
				// Each row is a ParameterName/ParameterValue pair matched by exact name, and
				// unknown names are ignored. Rows apply in table order, so a later row wins. For
				// example, IsDotMatrix "False" checks Laser, and a following IsThermal "True" then
				// switches the selection to Thermal.
				System.Data.DataSet ds = objwsGeneral.GetRptParameter(RptName);
				if(ds.Tables[0].Rows.Count > 0)
				{
					for(int i=0;i<ds.Tables[0].Rows.Count;i++)
					{
						if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "OnColumn")
						{
							txtNoOfCols.Text = ds.Tables[0].Rows[i]["ParameterValue"].ToString();
						}
						else if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "PrinterName")
						{
							// An empty stored name leaves the current printer; otherwise the field
							// and the print dialog's settings both take it.
							if(GeneralClass.BrironexConvert.ToString(ds.Tables[0].Rows[i]["ParameterValue"]) !="")
							{
								PrinterName = dlgPrint.PrinterSettings.PrinterName = GeneralClass.BrironexConvert.ToString(ds.Tables[0].Rows[i]["ParameterValue"]);
							}
						}
						else if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "IsDotMatrix")
						{
							if(GeneralClass.BrironexConvert.ToBoolean(ds.Tables[0].Rows[i]["ParameterValue"].ToString()))
								rbDotMatrix.Checked = true;
							else
								rbLaser.Checked = true;
						}
						else if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "PrintHeader")
						{
							chkIsPrintHeader.Checked = GeneralClass.BrironexConvert.ToBoolean(ds.Tables[0].Rows[i]["ParameterValue"].ToString());
						}
						else if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "IsPrintGroupWs")
						{
							chkPrintGroupWise.Checked = GeneralClass.BrironexConvert.ToBoolean(ds.Tables[0].Rows[i]["ParameterValue"].ToString());
						}
						else if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "PrintCompress")
						{
							// Both buttons are set explicitly so the pair always reflects the
							// stored value, whichever was checked by default.
							optCompress.Checked = GeneralClass.BrironexConvert.ToBoolean(ds.Tables[0].Rows[i]["ParameterValue"]);
							optNormal.Checked = !GeneralClass.BrironexConvert.ToBoolean(ds.Tables[0].Rows[i]["ParameterValue"]);
						}
						else if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "LeftMargin")
						{
							txtLeftMargin.Text = ds.Tables[0].Rows[i]["ParameterValue"].ToString();
						}
						else if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "RightMargin")
						{
							txtRightMargin.Text = ds.Tables[0].Rows[i]["ParameterValue"].ToString();
						}
						else if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "CutCommand")
						{
							txtCutComm.Text = ds.Tables[0].Rows[i]["ParameterValue"].ToString();
						}
						else if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "IsThermal")
						{
							rbThermalPrinter.Checked = GeneralClass.BrironexConvert.ToBoolean(ds.Tables[0].Rows[i]["ParameterValue"].ToString());
						}
						else if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "PrintDate")
						{
							chkPrintDate.Checked = GeneralClass.BrironexConvert.ToBoolean(ds.Tables[0].Rows[i]["ParameterValue"].ToString());
						}
						else if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "PrintPageNo")
						{
							chkPrintPageNo.Checked = GeneralClass.BrironexConvert.ToBoolean(ds.Tables[0].Rows[i]["ParameterValue"].ToString());
						}
						else if(ds.Tables[0].Rows[i]["ParameterName"].ToString() == "PrintTime")
						{
							chkPrintTime.Checked = GeneralClass.BrironexConvert.ToBoolean(ds.Tables[0].Rows[i]["ParameterValue"].ToString());
						}
					}
				}
			}
		}


		/// <summary>
		/// Blocks in ShowDialog until the form closes. Unless cancelled, it parses page length and
		/// copies from the text boxes, reads thermal, cut command and collate, and returns whether
		/// Dot Matrix is checked. After Cancel these fields keep their constructor values and the
		/// result is the constructor's IsDotMatrix.
		/// </summary>
		public bool ShowOption()
		{
			ShowDialog();
			if(IsOK)
			{
				PageLength = GeneralClass.BrironexConvert.ToInt16(txtPageLength.Text);
				NoOfCopies = GeneralClass.BrironexConvert.ToInt16(txtCopyNo.Text);
				IsThermal = GeneralClass.BrironexConvert.ToBoolean(rbThermalPrinter.Checked);
				CutCommand = txtCutComm.Text;
				Collate = chkCollate.Checked;
				return rbDotMatrix.Checked;
			}
			return IsDotMatrix;
		}

		/// <summary>
		/// In transaction mode this only closes the form, and ShowOption collects the values
		/// afterwards. In report mode it copies the report settings into public fields and persists
		/// them under RptName.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(IsFromRpt)
			{
				/////Property Assignment//////////
				NoOfCols = GeneralClass.BrironexConvert.ToInt32(txtNoOfCols.Text);
				PrintHeader = chkIsPrintHeader.Checked;
				IsPrintGroupWs = chkPrintGroupWise.Checked;
				PrintCompress = optCompress.Checked;
				LeftMargin = GeneralClass.BrironexConvert.ToInt32(txtLeftMargin.Text);
				RightMargin = GeneralClass.BrironexConvert.ToInt32(txtRightMargin.Text);
				PrintDate = chkPrintDate.Checked;
				PrintPageNo = chkPrintPageNo.Checked;
				PrintTime = chkPrintTime.Checked;

				string[] paraList;
				object[] paraValue;

				// paraList and paraValue are parallel arrays: each name must sit at the same index
				// as its value, so both must change together. Only the Dot Matrix branch includes
				// PageLength and PrintCompress, so those stored values are rewritten only when Dot
				// Matrix is chosen.
				if(rbDotMatrix.Checked)
				{
					paraList = new string[]{"OnColumn","IsDotMatrix","PrintHeader","PageLength","IsPrintGroupWs","PrintCompress","LeftMargin","RightMargin","IsThermal","CutCommand","PrintDate","PrintPageNo","PrintTime"};
					paraValue =new object[]{NoOfCols.ToString(),
											 rbDotMatrix.Checked.ToString(),chkIsPrintHeader.Checked.ToString(),
											 txtPageLength.Text,
											 chkPrintGroupWise.Checked.ToString(),
											 GeneralClass.BrironexConvert.ToString(optCompress.Checked),
											 txtLeftMargin.Text,txtRightMargin.Text,
											 GeneralClass.BrironexConvert.ToString(rbThermalPrinter.Checked),
											 txtCutComm.Text,GeneralClass.BrironexConvert.ToString(PrintDate),GeneralClass.BrironexConvert.ToString(PrintPageNo),
											 GeneralClass.BrironexConvert.ToString(PrintTime)};
				}
				else
				{
					paraList = new string[]{"IsDotMatrix","PrintHeader","IsPrintGroupWs","OnColumn","LeftMargin","RightMargin","IsThermal","CutCommand","PrintDate","PrintPageNo","PrintTime"};
					paraValue =new object[]{rbDotMatrix.Checked.ToString(),
											 chkIsPrintHeader.Checked.ToString(),
											 chkPrintGroupWise.Checked.ToString(),txtNoOfCols.Text,
											 txtLeftMargin.Text,txtRightMargin.Text,
											 GeneralClass.BrironexConvert.ToString(rbThermalPrinter.Checked),
											 txtCutComm.Text,GeneralClass.BrironexConvert.ToString(PrintDate),GeneralClass.BrironexConvert.ToString(PrintPageNo),
											 GeneralClass.BrironexConvert.ToString(PrintTime)};
				}
				objwsGeneral.wsSetRptParameter(paraList,paraValue,RptName,false);
			}
			Close();
		}

		/// <summary>
		/// All three printer handlers compute the same result: page length and compression are
		/// usable only for Dot Matrix or Thermal. Switching buttons raises the handler of the one
		/// unchecked and the one checked, so the final state follows the new selection.
		/// </summary>
		private void rbDotMatrix_CheckedChanged(object sender, System.EventArgs e)
		{
			txtPageLength.Enabled = (rbDotMatrix.Checked || rbThermalPrinter.Checked);
			gbCompress.Enabled = (rbDotMatrix.Checked || rbThermalPrinter.Checked);
		}

		private void rbThermalPrinter_CheckedChanged(object sender, System.EventArgs e)
		{
			txtPageLength.Enabled = (rbDotMatrix.Checked || rbThermalPrinter.Checked);
			gbCompress.Enabled = (rbDotMatrix.Checked || rbThermalPrinter.Checked);
		}

		private void rbLaser_CheckedChanged(object sender, System.EventArgs e)
		{
			txtPageLength.Enabled = (rbDotMatrix.Checked || rbThermalPrinter.Checked);
			gbCompress.Enabled = (rbDotMatrix.Checked || rbThermalPrinter.Checked);
		}

		/// <summary>
		/// A modal form's Close takes effect only after this handler returns, so IsOK is already
		/// false when ShowOption checks it.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
			IsOK = false;
		}

		/// <summary>
		/// Preloads the dialog with the current PrinterName and allows page ranges and
		/// print-to-file. On OK it records orientation, stores an empty name when the default
		/// printer is picked, and saves both under RptName at once.
		/// </summary>
		private void btnPrintSetUp_Click(object sender, System.EventArgs e)
		{
			dlgPrint.AllowCurrentPage = false;
			dlgPrint.AllowPrintToFile = true;
			dlgPrint.AllowSelection = false;
			dlgPrint.AllowSomePages = true;

			dlgPrint.PrinterSettings.PrinterName = PrinterName;


			if(dlgPrint.ShowDialog(this) == DialogResult.OK)
			{
				IsPortrait = ! dlgPrint.PrinterSettings.DefaultPageSettings.Landscape;
				PrinterName = (dlgPrint.PrinterSettings.IsDefaultPrinter ? "" : dlgPrint.PrinterSettings.PrinterName);
				string[] paraList ={"IsPortrait","PrinterName"};
				object[] paraValue ={IsPortrait.ToString(),PrinterName};
				objwsGeneral.wsSetRptParameter(paraList,paraValue,RptName,false);
			}
		}

		/// <summary>
		/// Disposing the components container also releases the designer components that were
		/// created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code Generated by Designer

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintoptions));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkCollate = new BrironexControls.BrironexCheckBox(this.components);
            this.txtCutComm = new BrironexControls.BrironexTextBox();
            this.lblCutComm = new BrironexControls.BrironexLabel(this.components);
            this.gbMargin = new BrironexControls.BrironexGroupBox(this.components);
            this.txtRightMargin = new BrironexControls.BrironexTextBox();
            this.lblRightMargin = new BrironexControls.BrironexLabel(this.components);
            this.txtLeftMargin = new BrironexControls.BrironexTextBox();
            this.lblLeftMargin = new BrironexControls.BrironexLabel(this.components);
            this.txtNoOfCols = new BrironexControls.BrironexTextBox();
            this.lblNoOfCols = new BrironexControls.BrironexLabel(this.components);
            this.gbCompress = new BrironexControls.BrironexGroupBox(this.components);
            this.optCompress = new BrironexControls.BrironexRadioButton(this.components);
            this.optNormal = new BrironexControls.BrironexRadioButton(this.components);
            this.LblCopies = new BrironexControls.BrironexLabel(this.components);
            this.txtCopyNo = new BrironexControls.BrironexTextBox();
            this.btnPrintSetUp = new BrironexControls.BrironexButton(this.components);
            this.txtPageLength = new BrironexControls.BrironexTextBox();
            this.lblPageLength = new BrironexControls.BrironexLabel(this.components);
            this.btnCancel = new BrironexControls.BrironexButton(this.components);
            this.btnOk = new BrironexControls.BrironexButton(this.components);
            this.gbPrinter = new BrironexControls.BrironexGroupBox(this.components);
            this.rbThermalPrinter = new BrironexControls.BrironexRadioButton(this.components);
            this.rbLaser = new BrironexControls.BrironexRadioButton(this.components);
            this.rbDotMatrix = new BrironexControls.BrironexRadioButton(this.components);
            this.gbPrint = new BrironexControls.BrironexGroupBox(this.components);
            this.chkIsPrintHeader = new BrironexControls.BrironexCheckBox(this.components);
            this.chkPrintDate = new BrironexControls.BrironexCheckBox(this.components);
            this.chkPrintGroupWise = new BrironexControls.BrironexCheckBox(this.components);
            this.chkPrintTime = new BrironexControls.BrironexCheckBox(this.components);
            this.chkPrintPageNo = new BrironexControls.BrironexCheckBox(this.components);
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbMargin.SuspendLayout();
            this.gbCompress.SuspendLayout();
            this.gbPrinter.SuspendLayout();
            this.gbPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(3, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(425, 287);
            this.panel1.TabIndex = 94;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.chkCollate);
            this.panel2.Controls.Add(this.txtCutComm);
            this.panel2.Controls.Add(this.lblCutComm);
            this.panel2.Controls.Add(this.gbMargin);
            this.panel2.Controls.Add(this.txtNoOfCols);
            this.panel2.Controls.Add(this.lblNoOfCols);
            this.panel2.Controls.Add(this.gbCompress);
            this.panel2.Controls.Add(this.LblCopies);
            this.panel2.Controls.Add(this.txtCopyNo);
            this.panel2.Controls.Add(this.btnPrintSetUp);
            this.panel2.Controls.Add(this.txtPageLength);
            this.panel2.Controls.Add(this.lblPageLength);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.gbPrinter);
            this.panel2.Controls.Add(this.gbPrint);
            this.panel2.Location = new System.Drawing.Point(3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(419, 279);
            this.panel2.TabIndex = 0;
            // 
            // chkCollate
            // 
            this.chkCollate.AutoSize = true;
            this.chkCollate.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCollate.Location = new System.Drawing.Point(284, 156);
            this.chkCollate.Name = "chkCollate";
            this.chkCollate.Size = new System.Drawing.Size(70, 21);
            this.chkCollate.TabIndex = 8;
            this.chkCollate.Text = "Collate";
            this.chkCollate.UseVisualStyleBackColor = true;
            // 
            // txtCutComm
            // 
            this.txtCutComm.CapitalCase = false;
            this.txtCutComm.DecimalPlace = 0;
            this.txtCutComm.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCutComm.Hint = null;
            this.txtCutComm.HintColor = System.Drawing.Color.Gray;
            this.txtCutComm.IsInteger = false;
            this.txtCutComm.IsLongInteger = false;
            this.txtCutComm.IsMandatory = false;
            this.txtCutComm.IsNegative = true;
            this.txtCutComm.IsNumeric = false;
            this.txtCutComm.IsPercentage = false;
            this.txtCutComm.Location = new System.Drawing.Point(212, 56);
            this.txtCutComm.Margin = new System.Windows.Forms.Padding(2);
            this.txtCutComm.Name = "txtCutComm";
            this.txtCutComm.OnlyAlpha = false;
            this.txtCutComm.ProperCase = false;
            this.txtCutComm.Size = new System.Drawing.Size(200, 25);
            this.txtCutComm.TabIndex = 2;
            // 
            // lblCutComm
            // 
            this.lblCutComm.AutoSize = true;
            this.lblCutComm.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCutComm.Location = new System.Drawing.Point(3, 59);
            this.lblCutComm.Name = "lblCutComm";
            this.lblCutComm.Size = new System.Drawing.Size(208, 17);
            this.lblCutComm.TabIndex = 11;
            this.lblCutComm.Text = "Cut Command(Thermal Printer)";
            // 
            // gbMargin
            // 
            this.gbMargin.Controls.Add(this.txtRightMargin);
            this.gbMargin.Controls.Add(this.lblRightMargin);
            this.gbMargin.Controls.Add(this.txtLeftMargin);
            this.gbMargin.Controls.Add(this.lblLeftMargin);
            this.gbMargin.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMargin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(181)))));
            this.gbMargin.Location = new System.Drawing.Point(5, 112);
            this.gbMargin.Name = "gbMargin";
            this.gbMargin.Size = new System.Drawing.Size(143, 73);
            this.gbMargin.TabIndex = 5;
            this.gbMargin.TabStop = false;
            this.gbMargin.Text = "Margin";
            // 
            // txtRightMargin
            // 
            this.txtRightMargin.CapitalCase = false;
            this.txtRightMargin.DecimalPlace = 0;
            this.txtRightMargin.Hint = null;
            this.txtRightMargin.HintColor = System.Drawing.Color.Gray;
            this.txtRightMargin.IsInteger = true;
            this.txtRightMargin.IsLongInteger = false;
            this.txtRightMargin.IsMandatory = false;
            this.txtRightMargin.IsNegative = false;
            this.txtRightMargin.IsNumeric = false;
            this.txtRightMargin.IsPercentage = false;
            this.txtRightMargin.Location = new System.Drawing.Point(70, 44);
            this.txtRightMargin.Margin = new System.Windows.Forms.Padding(2);
            this.txtRightMargin.MaxLength = 12;
            this.txtRightMargin.Name = "txtRightMargin";
            this.txtRightMargin.OnlyAlpha = false;
            this.txtRightMargin.ProperCase = false;
            this.txtRightMargin.Size = new System.Drawing.Size(58, 25);
            this.txtRightMargin.TabIndex = 14;
            this.txtRightMargin.Text = "0";
            this.txtRightMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRightMargin
            // 
            this.lblRightMargin.AutoSize = true;
            this.lblRightMargin.ForeColor = System.Drawing.Color.Black;
            this.lblRightMargin.Location = new System.Drawing.Point(14, 47);
            this.lblRightMargin.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRightMargin.Name = "lblRightMargin";
            this.lblRightMargin.Size = new System.Drawing.Size(41, 17);
            this.lblRightMargin.TabIndex = 13;
            this.lblRightMargin.Text = "Right";
            // 
            // txtLeftMargin
            // 
            this.txtLeftMargin.CapitalCase = false;
            this.txtLeftMargin.DecimalPlace = 0;
            this.txtLeftMargin.Hint = null;
            this.txtLeftMargin.HintColor = System.Drawing.Color.Gray;
            this.txtLeftMargin.IsInteger = true;
            this.txtLeftMargin.IsLongInteger = false;
            this.txtLeftMargin.IsMandatory = false;
            this.txtLeftMargin.IsNegative = false;
            this.txtLeftMargin.IsNumeric = false;
            this.txtLeftMargin.IsPercentage = false;
            this.txtLeftMargin.Location = new System.Drawing.Point(70, 14);
            this.txtLeftMargin.Margin = new System.Windows.Forms.Padding(2);
            this.txtLeftMargin.MaxLength = 12;
            this.txtLeftMargin.Name = "txtLeftMargin";
            this.txtLeftMargin.OnlyAlpha = false;
            this.txtLeftMargin.ProperCase = false;
            this.txtLeftMargin.Size = new System.Drawing.Size(57, 25);
            this.txtLeftMargin.TabIndex = 12;
            this.txtLeftMargin.Text = "0";
            this.txtLeftMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLeftMargin
            // 
            this.lblLeftMargin.AutoSize = true;
            this.lblLeftMargin.ForeColor = System.Drawing.Color.Black;
            this.lblLeftMargin.Location = new System.Drawing.Point(14, 19);
            this.lblLeftMargin.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLeftMargin.Name = "lblLeftMargin";
            this.lblLeftMargin.Size = new System.Drawing.Size(33, 17);
            this.lblLeftMargin.TabIndex = 11;
            this.lblLeftMargin.Text = "Left";
            // 
            // txtNoOfCols
            // 
            this.txtNoOfCols.CapitalCase = false;
            this.txtNoOfCols.DecimalPlace = 0;
            this.txtNoOfCols.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoOfCols.Hint = null;
            this.txtNoOfCols.HintColor = System.Drawing.Color.Gray;
            this.txtNoOfCols.IsInteger = true;
            this.txtNoOfCols.IsLongInteger = false;
            this.txtNoOfCols.IsMandatory = false;
            this.txtNoOfCols.IsNegative = false;
            this.txtNoOfCols.IsNumeric = false;
            this.txtNoOfCols.IsPercentage = false;
            this.txtNoOfCols.Location = new System.Drawing.Point(157, 87);
            this.txtNoOfCols.Margin = new System.Windows.Forms.Padding(2);
            this.txtNoOfCols.MaxLength = 12;
            this.txtNoOfCols.Name = "txtNoOfCols";
            this.txtNoOfCols.OnlyAlpha = false;
            this.txtNoOfCols.ProperCase = false;
            this.txtNoOfCols.Size = new System.Drawing.Size(79, 25);
            this.txtNoOfCols.TabIndex = 3;
            this.txtNoOfCols.Text = "0";
            this.txtNoOfCols.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNoOfCols
            // 
            this.lblNoOfCols.AutoSize = true;
            this.lblNoOfCols.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoOfCols.Location = new System.Drawing.Point(3, 90);
            this.lblNoOfCols.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNoOfCols.Name = "lblNoOfCols";
            this.lblNoOfCols.Size = new System.Drawing.Size(152, 17);
            this.lblNoOfCols.TabIndex = 9;
            this.lblNoOfCols.Text = "No. Of Columns in Page";
            // 
            // gbCompress
            // 
            this.gbCompress.Controls.Add(this.optCompress);
            this.gbCompress.Controls.Add(this.optNormal);
            this.gbCompress.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCompress.Location = new System.Drawing.Point(158, 112);
            this.gbCompress.Name = "gbCompress";
            this.gbCompress.Size = new System.Drawing.Size(105, 73);
            this.gbCompress.TabIndex = 6;
            this.gbCompress.TabStop = false;
            // 
            // optCompress
            // 
            this.optCompress.AutoSize = true;
            this.optCompress.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCompress.Location = new System.Drawing.Point(11, 44);
            this.optCompress.Name = "optCompress";
            this.optCompress.Size = new System.Drawing.Size(87, 21);
            this.optCompress.TabIndex = 1;
            this.optCompress.Text = "Compress";
            this.optCompress.UseVisualStyleBackColor = true;
            // 
            // optNormal
            // 
            this.optNormal.AutoSize = true;
            this.optNormal.Checked = true;
            this.optNormal.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optNormal.Location = new System.Drawing.Point(11, 14);
            this.optNormal.Name = "optNormal";
            this.optNormal.Size = new System.Drawing.Size(73, 21);
            this.optNormal.TabIndex = 0;
            this.optNormal.TabStop = true;
            this.optNormal.Text = "Normal";
            this.optNormal.UseVisualStyleBackColor = true;
            // 
            // LblCopies
            // 
            this.LblCopies.AutoSize = true;
            this.LblCopies.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCopies.Location = new System.Drawing.Point(284, 126);
            this.LblCopies.Name = "LblCopies";
            this.LblCopies.Size = new System.Drawing.Size(49, 17);
            this.LblCopies.TabIndex = 3;
            this.LblCopies.Text = "Copies";
            // 
            // txtCopyNo
            // 
            this.txtCopyNo.CapitalCase = false;
            this.txtCopyNo.DecimalPlace = 2;
            this.txtCopyNo.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCopyNo.Hint = null;
            this.txtCopyNo.HintColor = System.Drawing.Color.Gray;
            this.txtCopyNo.IsInteger = false;
            this.txtCopyNo.IsLongInteger = false;
            this.txtCopyNo.IsMandatory = false;
            this.txtCopyNo.IsNegative = true;
            this.txtCopyNo.IsNumeric = false;
            this.txtCopyNo.IsPercentage = false;
            this.txtCopyNo.Location = new System.Drawing.Point(345, 123);
            this.txtCopyNo.Name = "txtCopyNo";
            this.txtCopyNo.OnlyAlpha = false;
            this.txtCopyNo.ProperCase = false;
            this.txtCopyNo.Size = new System.Drawing.Size(67, 25);
            this.txtCopyNo.TabIndex = 7;
            // 
            // btnPrintSetUp
            // 
            this.btnPrintSetUp.BackColor = System.Drawing.Color.PaleGreen;
            this.btnPrintSetUp.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintSetUp.Location = new System.Drawing.Point(293, 10);
            this.btnPrintSetUp.Name = "btnPrintSetUp";
            this.btnPrintSetUp.RoundBorder = false;
            this.btnPrintSetUp.Size = new System.Drawing.Size(119, 29);
            this.btnPrintSetUp.TabIndex = 1;
            this.btnPrintSetUp.Text = "Print Setup";
            this.btnPrintSetUp.UseVisualStyleBackColor = false;
            this.btnPrintSetUp.Click += new System.EventHandler(this.btnPrintSetUp_Click);
            // 
            // txtPageLength
            // 
            this.txtPageLength.CapitalCase = false;
            this.txtPageLength.DecimalPlace = 0;
            this.txtPageLength.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPageLength.Hint = null;
            this.txtPageLength.HintColor = System.Drawing.Color.Gray;
            this.txtPageLength.IsInteger = true;
            this.txtPageLength.IsLongInteger = false;
            this.txtPageLength.IsMandatory = false;
            this.txtPageLength.IsNegative = false;
            this.txtPageLength.IsNumeric = false;
            this.txtPageLength.IsPercentage = false;
            this.txtPageLength.Location = new System.Drawing.Point(345, 87);
            this.txtPageLength.Margin = new System.Windows.Forms.Padding(2);
            this.txtPageLength.MaxLength = 12;
            this.txtPageLength.Name = "txtPageLength";
            this.txtPageLength.OnlyAlpha = false;
            this.txtPageLength.ProperCase = false;
            this.txtPageLength.Size = new System.Drawing.Size(67, 25);
            this.txtPageLength.TabIndex = 4;
            this.txtPageLength.Text = "0";
            this.txtPageLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPageLength
            // 
            this.lblPageLength.AutoSize = true;
            this.lblPageLength.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPageLength.Location = new System.Drawing.Point(251, 90);
            this.lblPageLength.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPageLength.Name = "lblPageLength";
            this.lblPageLength.Size = new System.Drawing.Size(84, 17);
            this.lblPageLength.TabIndex = 2;
            this.lblPageLength.Text = "Page Length";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(118)))), ((int)(((byte)(97)))));
            this.btnCancel.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(198, 247);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundBorder = false;
            this.btnCancel.Size = new System.Drawing.Size(64, 28);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(191)))), ((int)(((byte)(105)))));
            this.btnOk.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(146, 247);
            this.btnOk.Name = "btnOk";
            this.btnOk.RoundBorder = false;
            this.btnOk.Size = new System.Drawing.Size(46, 28);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "O&K";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gbPrinter
            // 
            this.gbPrinter.Controls.Add(this.rbThermalPrinter);
            this.gbPrinter.Controls.Add(this.rbLaser);
            this.gbPrinter.Controls.Add(this.rbDotMatrix);
            this.gbPrinter.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPrinter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(181)))));
            this.gbPrinter.Location = new System.Drawing.Point(7, 1);
            this.gbPrinter.Name = "gbPrinter";
            this.gbPrinter.Size = new System.Drawing.Size(280, 46);
            this.gbPrinter.TabIndex = 0;
            this.gbPrinter.TabStop = false;
            this.gbPrinter.Text = "Printer";
            // 
            // rbThermalPrinter
            // 
            this.rbThermalPrinter.AutoSize = true;
            this.rbThermalPrinter.ForeColor = System.Drawing.Color.Black;
            this.rbThermalPrinter.Location = new System.Drawing.Point(196, 18);
            this.rbThermalPrinter.Name = "rbThermalPrinter";
            this.rbThermalPrinter.Size = new System.Drawing.Size(79, 21);
            this.rbThermalPrinter.TabIndex = 2;
            this.rbThermalPrinter.TabStop = true;
            this.rbThermalPrinter.Text = "Thermal";
            this.rbThermalPrinter.UseVisualStyleBackColor = true;
            this.rbThermalPrinter.CheckedChanged += new System.EventHandler(this.rbThermalPrinter_CheckedChanged);
            // 
            // rbLaser
            // 
            this.rbLaser.AutoSize = true;
            this.rbLaser.ForeColor = System.Drawing.Color.Black;
            this.rbLaser.Location = new System.Drawing.Point(112, 18);
            this.rbLaser.Name = "rbLaser";
            this.rbLaser.Size = new System.Drawing.Size(60, 21);
            this.rbLaser.TabIndex = 1;
            this.rbLaser.TabStop = true;
            this.rbLaser.Text = "Laser";
            this.rbLaser.UseVisualStyleBackColor = true;
            this.rbLaser.CheckedChanged += new System.EventHandler(this.rbLaser_CheckedChanged);
            // 
            // rbDotMatrix
            // 
            this.rbDotMatrix.AutoSize = true;
            this.rbDotMatrix.ForeColor = System.Drawing.Color.Black;
            this.rbDotMatrix.Location = new System.Drawing.Point(6, 19);
            this.rbDotMatrix.Name = "rbDotMatrix";
            this.rbDotMatrix.Size = new System.Drawing.Size(93, 21);
            this.rbDotMatrix.TabIndex = 0;
            this.rbDotMatrix.TabStop = true;
            this.rbDotMatrix.Text = "Dot Matrix";
            this.rbDotMatrix.UseVisualStyleBackColor = true;
            this.rbDotMatrix.CheckedChanged += new System.EventHandler(this.rbDotMatrix_CheckedChanged);
            // 
            // gbPrint
            // 
            this.gbPrint.Controls.Add(this.chkIsPrintHeader);
            this.gbPrint.Controls.Add(this.chkPrintDate);
            this.gbPrint.Controls.Add(this.chkPrintGroupWise);
            this.gbPrint.Controls.Add(this.chkPrintTime);
            this.gbPrint.Controls.Add(this.chkPrintPageNo);
            this.gbPrint.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPrint.Location = new System.Drawing.Point(5, 183);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(408, 60);
            this.gbPrint.TabIndex = 9;
            this.gbPrint.TabStop = false;
            // 
            // chkIsPrintHeader
            // 
            this.chkIsPrintHeader.AutoSize = true;
            this.chkIsPrintHeader.Checked = true;
            this.chkIsPrintHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsPrintHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsPrintHeader.Location = new System.Drawing.Point(160, 11);
            this.chkIsPrintHeader.Name = "chkIsPrintHeader";
            this.chkIsPrintHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkIsPrintHeader.Size = new System.Drawing.Size(102, 20);
            this.chkIsPrintHeader.TabIndex = 4;
            this.chkIsPrintHeader.Text = "Print Header";
            this.chkIsPrintHeader.UseVisualStyleBackColor = true;
            // 
            // chkPrintDate
            // 
            this.chkPrintDate.AutoSize = true;
            this.chkPrintDate.Checked = true;
            this.chkPrintDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrintDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPrintDate.Location = new System.Drawing.Point(8, 34);
            this.chkPrintDate.Name = "chkPrintDate";
            this.chkPrintDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPrintDate.Size = new System.Drawing.Size(119, 20);
            this.chkPrintDate.TabIndex = 13;
            this.chkPrintDate.Text = "Date Of Printing";
            this.chkPrintDate.UseVisualStyleBackColor = true;
            // 
            // chkPrintGroupWise
            // 
            this.chkPrintGroupWise.AutoSize = true;
            this.chkPrintGroupWise.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPrintGroupWise.Location = new System.Drawing.Point(279, 11);
            this.chkPrintGroupWise.Name = "chkPrintGroupWise";
            this.chkPrintGroupWise.Size = new System.Drawing.Size(127, 20);
            this.chkPrintGroupWise.TabIndex = 5;
            this.chkPrintGroupWise.Text = "Print Group Wise";
            this.chkPrintGroupWise.UseVisualStyleBackColor = true;
            // 
            // chkPrintTime
            // 
            this.chkPrintTime.AutoSize = true;
            this.chkPrintTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPrintTime.Location = new System.Drawing.Point(160, 34);
            this.chkPrintTime.Name = "chkPrintTime";
            this.chkPrintTime.Size = new System.Drawing.Size(119, 20);
            this.chkPrintTime.TabIndex = 14;
            this.chkPrintTime.Text = "Time of Printing";
            this.chkPrintTime.UseVisualStyleBackColor = true;
            // 
            // chkPrintPageNo
            // 
            this.chkPrintPageNo.AutoSize = true;
            this.chkPrintPageNo.Checked = true;
            this.chkPrintPageNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrintPageNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPrintPageNo.Location = new System.Drawing.Point(8, 11);
            this.chkPrintPageNo.Name = "chkPrintPageNo";
            this.chkPrintPageNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPrintPageNo.Size = new System.Drawing.Size(148, 20);
            this.chkPrintPageNo.TabIndex = 12;
            this.chkPrintPageNo.Text = "Page Nos. In Report";
            this.chkPrintPageNo.UseVisualStyleBackColor = true;
            // 
            // dlgPrint
            // 
            this.dlgPrint.UseEXDialog = true;
            // 
            // frmPrintoptions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(429, 295);
            this.Controls.Add(this.panel1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmPrintoptions";
            this.Text = "Print Option";
            this.Load += new System.EventHandler(this.frmPrintoptions_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbMargin.ResumeLayout(false);
            this.gbMargin.PerformLayout();
            this.gbCompress.ResumeLayout(false);
            this.gbCompress.PerformLayout();
            this.gbPrinter.ResumeLayout(false);
            this.gbPrinter.PerformLayout();
            this.gbPrint.ResumeLayout(false);
            this.gbPrint.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
