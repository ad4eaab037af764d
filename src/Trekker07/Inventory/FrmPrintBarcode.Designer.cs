using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BrironexControls;
using C1.C1Report;
using C1.Win.C1BarCode;
using C1.Win.C1List;

namespace Trekker07.Inventory
{
    partial class FrmPrintBarcode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintBarcode));
            this.pctbBarLable = new System.Windows.Forms.PictureBox();
            this.bcInitialProduct = new C1.Win.C1BarCode.C1BarCode();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.c1Report1 = new C1.C1Report.C1Report();
            this.lbProduct = new BrironexControls.BrironexCheckedListBox(this.components);
            this.gbProductDtl = new BrironexControls.BrironexGroupBox(this.components);
            this.lblNoBarcode = new BrironexControls.BrironexLabel(this.components);
            this.txtNoBarcode = new BrironexControls.BrironexTextBox();
            this.lblProduct = new BrironexControls.BrironexLabel(this.components);
            this.cboProduct = new BrironexControls.BrironexComboBox(this.components);
            this.pnlSettingInfo = new BrironexControls.BrironexPanel(this.components);
            this.chkPrintForPack = new BrironexControls.BrironexCheckBox(this.components);
            this.lblFormat = new BrironexControls.BrironexLabel(this.components);
            this.txtNoOfBlankLabel = new BrironexControls.BrironexTextBox();
            this.cboFormatName = new BrironexControls.BrironexComboBox(this.components);
            this.lblNoOfBlankLabel = new BrironexControls.BrironexLabel(this.components);
            this.txtBarWidth = new BrironexControls.BrironexTextBox();
            this.btnSaveToFile = new BrironexControls.BrironexButton(this.components);
            this.btnPrintOption = new BrironexControls.BrironexButton(this.components);
            this.txtPrintNoLable = new BrironexControls.BrironexTextBox();
            this.lblTotalLabel = new BrironexControls.BrironexLabel(this.components);
            this.lblBarWidth = new BrironexControls.BrironexLabel(this.components);
            this.txtNoOfLable = new BrironexControls.BrironexTextBox();
            this.txtBarHeight = new BrironexControls.BrironexTextBox();
            this.swilLabel4 = new BrironexControls.BrironexLabel(this.components);
            this.lblBarHeight = new BrironexControls.BrironexLabel(this.components);
            this.btnPrint = new BrironexControls.BrironexButton(this.components);
            this.txtLeftMargin = new BrironexControls.BrironexTextBox();
            this.lblLeft = new BrironexControls.BrironexLabel(this.components);
            this.txtTopMargin = new BrironexControls.BrironexTextBox();
            this.lblTop = new BrironexControls.BrironexLabel(this.components);
            this.btnPreview = new BrironexControls.BrironexButton(this.components);
            this.txtWidth = new BrironexControls.BrironexTextBox();
            this.swilLabel2 = new BrironexControls.BrironexLabel(this.components);
            this.txtHeight = new BrironexControls.BrironexTextBox();
            this.lblHeight = new BrironexControls.BrironexLabel(this.components);
            this.txtVSpace = new BrironexControls.BrironexTextBox();
            this.swilLabel1 = new BrironexControls.BrironexLabel(this.components);
            this.txtHSpace = new BrironexControls.BrironexTextBox();
            this.lblhSpace = new BrironexControls.BrironexLabel(this.components);
            this.btnProduct = new BrironexControls.BrironexButton(this.components);
            this.btnUniqueIDList = new BrironexControls.BrironexButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pctbBarLable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Report1)).BeginInit();
            this.gbProductDtl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboProduct)).BeginInit();
            this.pnlSettingInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFormatName)).BeginInit();
            this.SuspendLayout();
            // 
            // pctbBarLable
            // 
            this.pctbBarLable.Location = new System.Drawing.Point(350, 1);
            this.pctbBarLable.Name = "pctbBarLable";
            this.pctbBarLable.Size = new System.Drawing.Size(95, 35);
            this.pctbBarLable.TabIndex = 1;
            this.pctbBarLable.TabStop = false;
            this.pctbBarLable.Visible = false;
            // 
            // bcInitialProduct
            // 
            this.bcInitialProduct.Location = new System.Drawing.Point(354, 12);
            this.bcInitialProduct.Name = "bcInitialProduct";
            this.bcInitialProduct.Size = new System.Drawing.Size(91, 21);
            this.bcInitialProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bcInitialProduct.TabIndex = 2;
            this.bcInitialProduct.Text = "9990000001";
            this.bcInitialProduct.Visible = false;
            // 
            // c1Report1
            // 
            this.c1Report1.ReportDefinition = resources.GetString("c1Report1.ReportDefinition");
            this.c1Report1.ReportName = "c1Report1";
            this.c1Report1.InitializeParametersDialog += new C1.C1Report.DialogEventHandler(this.c1Report1_InitializeParametersDialog);
            // 
            // lbProduct
            // 
            this.lbProduct.FormattingEnabled = true;
            this.lbProduct.Location = new System.Drawing.Point(3, 4);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbProduct.Size = new System.Drawing.Size(218, 304);
            this.lbProduct.TabIndex = 0;
            this.lbProduct.ThreeDCheckBoxes = true;
            // 
            // gbProductDtl
            // 
            this.gbProductDtl.Controls.Add(this.lblNoBarcode);
            this.gbProductDtl.Controls.Add(this.txtNoBarcode);
            this.gbProductDtl.Controls.Add(this.lblProduct);
            this.gbProductDtl.Controls.Add(this.cboProduct);
            this.gbProductDtl.Location = new System.Drawing.Point(226, 246);
            this.gbProductDtl.Name = "gbProductDtl";
            this.gbProductDtl.Size = new System.Drawing.Size(388, 64);
            this.gbProductDtl.TabIndex = 1;
            this.gbProductDtl.TabStop = false;
            this.gbProductDtl.Text = "Product Deatil";
            // 
            // lblNoBarcode
            // 
            this.lblNoBarcode.AutoSize = true;
            this.lblNoBarcode.Location = new System.Drawing.Point(7, 41);
            this.lblNoBarcode.Name = "lblNoBarcode";
            this.lblNoBarcode.Size = new System.Drawing.Size(81, 13);
            this.lblNoBarcode.TabIndex = 1;
            this.lblNoBarcode.Text = "No. Of Barcode";
            // 
            // txtNoBarcode
            // 
            this.txtNoBarcode.DecimalPlace = 2;
            this.txtNoBarcode.IsInteger = false;
            this.txtNoBarcode.IsMandatory = false;
            this.txtNoBarcode.IsNegative = true;
            this.txtNoBarcode.IsNumeric = false;
            this.txtNoBarcode.IsPercentage = false;
            this.txtNoBarcode.Location = new System.Drawing.Point(104, 37);
            this.txtNoBarcode.Name = "txtNoBarcode";
            this.txtNoBarcode.Size = new System.Drawing.Size(87, 20);
            this.txtNoBarcode.TabIndex = 1;
            this.txtNoBarcode.Tag = "653";
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(7, 16);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(44, 13);
            this.lblProduct.TabIndex = 0;
            this.lblProduct.Text = "Product";
            // 
            // cboProduct
            // 
            this.cboProduct.AddItemSeparator = ';';
            this.cboProduct.AutoCompletion = true;
            this.cboProduct.AutoDropDown = true;
            this.cboProduct.Caption = "";
            this.cboProduct.CaptionHeight = 17;
            this.cboProduct.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboProduct.CheckTextValidation = true;
            this.cboProduct.ColumnCaptionHeight = 17;
            this.cboProduct.ColumnFooterHeight = 17;
            this.cboProduct.ColumnHeaders = false;
            this.cboProduct.ContentHeight = 15;
            this.cboProduct.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboProduct.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboProduct.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboProduct.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboProduct.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboProduct.EditorHeight = 15;
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.Images.Add(((System.Drawing.Image)(resources.GetObject("cboProduct.Images"))));
            this.cboProduct.IsAlias = false;
            this.cboProduct.ItemHeight = 15;
            this.cboProduct.LimitToList = true;
            this.cboProduct.Location = new System.Drawing.Point(104, 13);
            this.cboProduct.MatchEntryTimeout = ((long)(2000));
            this.cboProduct.MaxDropDownItems = ((short)(5));
            this.cboProduct.MaxLength = 32767;
            this.cboProduct.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboProduct.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboProduct.SelectedItem = "";
            this.cboProduct.Size = new System.Drawing.Size(274, 21);
            this.cboProduct.SuperBack = true;
            this.cboProduct.TabIndex = 0;
            this.cboProduct.PropBag = resources.GetString("cboProduct.PropBag");
            // 
            // pnlSettingInfo
            // 
            this.pnlSettingInfo.Controls.Add(this.chkPrintForPack);
            this.pnlSettingInfo.Controls.Add(this.lblFormat);
            this.pnlSettingInfo.Controls.Add(this.txtNoOfBlankLabel);
            this.pnlSettingInfo.Controls.Add(this.cboFormatName);
            this.pnlSettingInfo.Controls.Add(this.lblNoOfBlankLabel);
            this.pnlSettingInfo.Controls.Add(this.txtBarWidth);
            this.pnlSettingInfo.Controls.Add(this.btnSaveToFile);
            this.pnlSettingInfo.Controls.Add(this.btnPrintOption);
            this.pnlSettingInfo.Controls.Add(this.txtPrintNoLable);
            this.pnlSettingInfo.Controls.Add(this.lblTotalLabel);
            this.pnlSettingInfo.Controls.Add(this.lblBarWidth);
            this.pnlSettingInfo.Controls.Add(this.txtNoOfLable);
            this.pnlSettingInfo.Controls.Add(this.txtBarHeight);
            this.pnlSettingInfo.Controls.Add(this.swilLabel4);
            this.pnlSettingInfo.Controls.Add(this.lblBarHeight);
            this.pnlSettingInfo.Controls.Add(this.btnPrint);
            this.pnlSettingInfo.Controls.Add(this.txtLeftMargin);
            this.pnlSettingInfo.Controls.Add(this.lblLeft);
            this.pnlSettingInfo.Controls.Add(this.txtTopMargin);
            this.pnlSettingInfo.Controls.Add(this.lblTop);
            this.pnlSettingInfo.Controls.Add(this.btnPreview);
            this.pnlSettingInfo.Controls.Add(this.txtWidth);
            this.pnlSettingInfo.Controls.Add(this.swilLabel2);
            this.pnlSettingInfo.Controls.Add(this.txtHeight);
            this.pnlSettingInfo.Controls.Add(this.lblHeight);
            this.pnlSettingInfo.Controls.Add(this.txtVSpace);
            this.pnlSettingInfo.Controls.Add(this.swilLabel1);
            this.pnlSettingInfo.Controls.Add(this.txtHSpace);
            this.pnlSettingInfo.Controls.Add(this.lblhSpace);
            this.pnlSettingInfo.Location = new System.Drawing.Point(227, 1);
            this.pnlSettingInfo.Name = "pnlSettingInfo";
            this.pnlSettingInfo.Size = new System.Drawing.Size(387, 216);
            this.pnlSettingInfo.TabIndex = 2;
            // 
            // chkPrintForPack
            // 
            this.chkPrintForPack.AutoSize = true;
            this.chkPrintForPack.Location = new System.Drawing.Point(170, 137);
            this.chkPrintForPack.Name = "chkPrintForPack";
            this.chkPrintForPack.Size = new System.Drawing.Size(216, 17);
            this.chkPrintForPack.TabIndex = 21;
            this.chkPrintForPack.Text = "Print For Packs (when Sell Loose is Yes)";
            this.chkPrintForPack.UseVisualStyleBackColor = true;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(7, 193);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(39, 13);
            this.lblFormat.TabIndex = 13;
            this.lblFormat.Text = "Format";
            // 
            // txtNoOfBlankLabel
            // 
            this.txtNoOfBlankLabel.DecimalPlace = 2;
            this.txtNoOfBlankLabel.IsInteger = true;
            this.txtNoOfBlankLabel.IsMandatory = false;
            this.txtNoOfBlankLabel.IsNegative = false;
            this.txtNoOfBlankLabel.IsNumeric = false;
            this.txtNoOfBlankLabel.IsPercentage = false;
            this.txtNoOfBlankLabel.Location = new System.Drawing.Point(107, 135);
            this.txtNoOfBlankLabel.Name = "txtNoOfBlankLabel";
            this.txtNoOfBlankLabel.Size = new System.Drawing.Size(62, 20);
            this.txtNoOfBlankLabel.TabIndex = 10;
            this.txtNoOfBlankLabel.Text = "0";
            this.txtNoOfBlankLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboFormatName
            // 
            this.cboFormatName.AddItemSeparator = ';';
            this.cboFormatName.AutoCompletion = true;
            this.cboFormatName.AutoDropDown = true;
            this.cboFormatName.Caption = "";
            this.cboFormatName.CaptionHeight = 17;
            this.cboFormatName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboFormatName.CheckTextValidation = true;
            this.cboFormatName.ColumnCaptionHeight = 17;
            this.cboFormatName.ColumnFooterHeight = 17;
            this.cboFormatName.ColumnHeaders = false;
            this.cboFormatName.ContentHeight = 15;
            this.cboFormatName.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboFormatName.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboFormatName.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboFormatName.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFormatName.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFormatName.EditorHeight = 15;
            this.cboFormatName.FormattingEnabled = true;
            this.cboFormatName.Images.Add(((System.Drawing.Image)(resources.GetObject("cboFormatName.Images"))));
            this.cboFormatName.IsAlias = false;
            this.cboFormatName.ItemHeight = 15;
            this.cboFormatName.LimitToList = true;
            this.cboFormatName.Location = new System.Drawing.Point(77, 189);
            this.cboFormatName.MatchEntryTimeout = ((long)(2000));
            this.cboFormatName.MaxDropDownItems = ((short)(5));
            this.cboFormatName.MaxLength = 32767;
            this.cboFormatName.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboFormatName.Name = "cboFormatName";
            this.cboFormatName.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboFormatName.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboFormatName.SelectedItem = "";
            this.cboFormatName.Size = new System.Drawing.Size(298, 21);
            this.cboFormatName.SuperBack = true;
            this.cboFormatName.TabIndex = 14;
            this.cboFormatName.PropBag = resources.GetString("cboFormatName.PropBag");
            // 
            // lblNoOfBlankLabel
            // 
            this.lblNoOfBlankLabel.AutoSize = true;
            this.lblNoOfBlankLabel.Location = new System.Drawing.Point(7, 138);
            this.lblNoOfBlankLabel.Name = "lblNoOfBlankLabel";
            this.lblNoOfBlankLabel.Size = new System.Drawing.Size(97, 13);
            this.lblNoOfBlankLabel.TabIndex = 20;
            this.lblNoOfBlankLabel.Text = "No. Of Blank Label";
            // 
            // txtBarWidth
            // 
            this.txtBarWidth.DecimalPlace = 2;
            this.txtBarWidth.IsInteger = false;
            this.txtBarWidth.IsMandatory = false;
            this.txtBarWidth.IsNegative = true;
            this.txtBarWidth.IsNumeric = true;
            this.txtBarWidth.IsPercentage = false;
            this.txtBarWidth.Location = new System.Drawing.Point(313, 111);
            this.txtBarWidth.Name = "txtBarWidth";
            this.txtBarWidth.Size = new System.Drawing.Size(62, 20);
            this.txtBarWidth.TabIndex = 9;
            this.txtBarWidth.Text = "3.00";
            this.txtBarWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Location = new System.Drawing.Point(233, 159);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size(150, 25);
            this.btnSaveToFile.TabIndex = 14;
            this.btnSaveToFile.Text = "Save To BarFormat.Prn File";
            this.btnSaveToFile.UseVisualStyleBackColor = true;
            this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
            // 
            // btnPrintOption
            // 
            this.btnPrintOption.Location = new System.Drawing.Point(143, 159);
            this.btnPrintOption.Name = "btnPrintOption";
            this.btnPrintOption.Size = new System.Drawing.Size(74, 25);
            this.btnPrintOption.TabIndex = 13;
            this.btnPrintOption.Text = "Print &Option";
            this.btnPrintOption.UseVisualStyleBackColor = true;
            this.btnPrintOption.Click += new System.EventHandler(this.btnPrintOption_Click);
            // 
            // txtPrintNoLable
            // 
            this.txtPrintNoLable.DecimalPlace = 0;
            this.txtPrintNoLable.IsInteger = true;
            this.txtPrintNoLable.IsMandatory = false;
            this.txtPrintNoLable.IsNegative = false;
            this.txtPrintNoLable.IsNumeric = false;
            this.txtPrintNoLable.IsPercentage = false;
            this.txtPrintNoLable.Location = new System.Drawing.Point(107, 7);
            this.txtPrintNoLable.Name = "txtPrintNoLable";
            this.txtPrintNoLable.Size = new System.Drawing.Size(62, 20);
            this.txtPrintNoLable.TabIndex = 0;
            this.txtPrintNoLable.Text = "0";
            this.txtPrintNoLable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrintNoLable.Visible = false;
            this.txtPrintNoLable.Leave += new System.EventHandler(this.txtPrintNoLable_Leave);
            // 
            // lblTotalLabel
            // 
            this.lblTotalLabel.AutoSize = true;
            this.lblTotalLabel.Location = new System.Drawing.Point(7, 12);
            this.lblTotalLabel.Name = "lblTotalLabel";
            this.lblTotalLabel.Size = new System.Drawing.Size(91, 13);
            this.lblTotalLabel.TabIndex = 0;
            this.lblTotalLabel.Text = "Print No. Of Label";
            this.lblTotalLabel.Visible = false;
            // 
            // lblBarWidth
            // 
            this.lblBarWidth.AutoSize = true;
            this.lblBarWidth.Location = new System.Drawing.Point(200, 114);
            this.lblBarWidth.Name = "lblBarWidth";
            this.lblBarWidth.Size = new System.Drawing.Size(54, 13);
            this.lblBarWidth.TabIndex = 18;
            this.lblBarWidth.Text = "Bar Width";
            // 
            // txtNoOfLable
            // 
            this.txtNoOfLable.DecimalPlace = 2;
            this.txtNoOfLable.IsInteger = true;
            this.txtNoOfLable.IsMandatory = false;
            this.txtNoOfLable.IsNegative = false;
            this.txtNoOfLable.IsNumeric = false;
            this.txtNoOfLable.IsPercentage = false;
            this.txtNoOfLable.Location = new System.Drawing.Point(313, 5);
            this.txtNoOfLable.Name = "txtNoOfLable";
            this.txtNoOfLable.Size = new System.Drawing.Size(62, 20);
            this.txtNoOfLable.TabIndex = 1;
            this.txtNoOfLable.Text = "3";
            this.txtNoOfLable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBarHeight
            // 
            this.txtBarHeight.DecimalPlace = 2;
            this.txtBarHeight.IsInteger = false;
            this.txtBarHeight.IsMandatory = false;
            this.txtBarHeight.IsNegative = true;
            this.txtBarHeight.IsNumeric = true;
            this.txtBarHeight.IsPercentage = false;
            this.txtBarHeight.Location = new System.Drawing.Point(107, 111);
            this.txtBarHeight.Name = "txtBarHeight";
            this.txtBarHeight.Size = new System.Drawing.Size(62, 20);
            this.txtBarHeight.TabIndex = 8;
            this.txtBarHeight.Text = "0.5";
            this.txtBarHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // swilLabel4
            // 
            this.swilLabel4.AutoSize = true;
            this.swilLabel4.Location = new System.Drawing.Point(200, 10);
            this.swilLabel4.Name = "swilLabel4";
            this.swilLabel4.Size = new System.Drawing.Size(96, 13);
            this.swilLabel4.TabIndex = 2;
            this.swilLabel4.Text = "No.Of label in Row";
            // 
            // lblBarHeight
            // 
            this.lblBarHeight.AutoSize = true;
            this.lblBarHeight.Location = new System.Drawing.Point(7, 112);
            this.lblBarHeight.Name = "lblBarHeight";
            this.lblBarHeight.Size = new System.Drawing.Size(57, 13);
            this.lblBarHeight.TabIndex = 16;
            this.lblBarHeight.Text = "Bar Height";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(72, 159);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(55, 25);
            this.btnPrint.TabIndex = 12;
            this.btnPrint.Text = "&Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // txtLeftMargin
            // 
            this.txtLeftMargin.DecimalPlace = 2;
            this.txtLeftMargin.IsInteger = false;
            this.txtLeftMargin.IsMandatory = false;
            this.txtLeftMargin.IsNegative = true;
            this.txtLeftMargin.IsNumeric = true;
            this.txtLeftMargin.IsPercentage = false;
            this.txtLeftMargin.Location = new System.Drawing.Point(313, 32);
            this.txtLeftMargin.Name = "txtLeftMargin";
            this.txtLeftMargin.Size = new System.Drawing.Size(62, 20);
            this.txtLeftMargin.TabIndex = 3;
            this.txtLeftMargin.Text = "1.00";
            this.txtLeftMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLeft
            // 
            this.lblLeft.AutoSize = true;
            this.lblLeft.Location = new System.Drawing.Point(200, 36);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(60, 13);
            this.lblLeft.TabIndex = 6;
            this.lblLeft.Text = "Left Margin";
            // 
            // txtTopMargin
            // 
            this.txtTopMargin.DecimalPlace = 2;
            this.txtTopMargin.IsInteger = false;
            this.txtTopMargin.IsMandatory = false;
            this.txtTopMargin.IsNegative = true;
            this.txtTopMargin.IsNumeric = true;
            this.txtTopMargin.IsPercentage = false;
            this.txtTopMargin.Location = new System.Drawing.Point(107, 33);
            this.txtTopMargin.Name = "txtTopMargin";
            this.txtTopMargin.Size = new System.Drawing.Size(62, 20);
            this.txtTopMargin.TabIndex = 2;
            this.txtTopMargin.Text = "1.00";
            this.txtTopMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Location = new System.Drawing.Point(7, 34);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(61, 13);
            this.lblTop.TabIndex = 4;
            this.lblTop.Text = "Top Margin";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(3, 159);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(53, 25);
            this.btnPreview.TabIndex = 11;
            this.btnPreview.Text = "Pre&view";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // txtWidth
            // 
            this.txtWidth.DecimalPlace = 2;
            this.txtWidth.IsInteger = false;
            this.txtWidth.IsMandatory = false;
            this.txtWidth.IsNegative = true;
            this.txtWidth.IsNumeric = true;
            this.txtWidth.IsPercentage = false;
            this.txtWidth.Location = new System.Drawing.Point(313, 84);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(62, 20);
            this.txtWidth.TabIndex = 7;
            this.txtWidth.Text = "3.00";
            this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // swilLabel2
            // 
            this.swilLabel2.AutoSize = true;
            this.swilLabel2.Location = new System.Drawing.Point(200, 88);
            this.swilLabel2.Name = "swilLabel2";
            this.swilLabel2.Size = new System.Drawing.Size(64, 13);
            this.swilLabel2.TabIndex = 14;
            this.swilLabel2.Text = "Label Width";
            // 
            // txtHeight
            // 
            this.txtHeight.DecimalPlace = 2;
            this.txtHeight.IsInteger = false;
            this.txtHeight.IsMandatory = false;
            this.txtHeight.IsNegative = true;
            this.txtHeight.IsNumeric = true;
            this.txtHeight.IsPercentage = false;
            this.txtHeight.Location = new System.Drawing.Point(107, 85);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(62, 20);
            this.txtHeight.TabIndex = 6;
            this.txtHeight.Text = "1.00";
            this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(7, 86);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(67, 13);
            this.lblHeight.TabIndex = 12;
            this.lblHeight.Text = "Label Height";
            // 
            // txtVSpace
            // 
            this.txtVSpace.DecimalPlace = 2;
            this.txtVSpace.IsInteger = false;
            this.txtVSpace.IsMandatory = false;
            this.txtVSpace.IsNegative = true;
            this.txtVSpace.IsNumeric = true;
            this.txtVSpace.IsPercentage = false;
            this.txtVSpace.Location = new System.Drawing.Point(313, 58);
            this.txtVSpace.Name = "txtVSpace";
            this.txtVSpace.Size = new System.Drawing.Size(62, 20);
            this.txtVSpace.TabIndex = 5;
            this.txtVSpace.Text = "1.00";
            this.txtVSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // swilLabel1
            // 
            this.swilLabel1.AutoSize = true;
            this.swilLabel1.Location = new System.Drawing.Point(200, 62);
            this.swilLabel1.Name = "swilLabel1";
            this.swilLabel1.Size = new System.Drawing.Size(67, 13);
            this.swilLabel1.TabIndex = 10;
            this.swilLabel1.Text = "Right Margin";
            // 
            // txtHSpace
            // 
            this.txtHSpace.DecimalPlace = 2;
            this.txtHSpace.IsInteger = false;
            this.txtHSpace.IsMandatory = false;
            this.txtHSpace.IsNegative = true;
            this.txtHSpace.IsNumeric = true;
            this.txtHSpace.IsPercentage = false;
            this.txtHSpace.Location = new System.Drawing.Point(107, 59);
            this.txtHSpace.Name = "txtHSpace";
            this.txtHSpace.Size = new System.Drawing.Size(62, 20);
            this.txtHSpace.TabIndex = 4;
            this.txtHSpace.Text = "1.00";
            this.txtHSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblhSpace
            // 
            this.lblhSpace.AutoSize = true;
            this.lblhSpace.Location = new System.Drawing.Point(7, 60);
            this.lblhSpace.Name = "lblhSpace";
            this.lblhSpace.Size = new System.Drawing.Size(75, 13);
            this.lblhSpace.TabIndex = 8;
            this.lblhSpace.Text = "Bottom Margin";
            // 
            // btnProduct
            // 
            this.btnProduct.Location = new System.Drawing.Point(228, 220);
            this.btnProduct.Name = "btnProduct";
            this.btnProduct.Size = new System.Drawing.Size(100, 24);
            this.btnProduct.TabIndex = 11;
            this.btnProduct.Text = "Pro&duct";
            this.btnProduct.UseVisualStyleBackColor = true;
            this.btnProduct.Click += new System.EventHandler(this.btnProduct_Click);
            // 
            // btnUniqueIDList
            // 
            this.btnUniqueIDList.Location = new System.Drawing.Point(331, 220);
            this.btnUniqueIDList.Name = "btnUniqueIDList";
            this.btnUniqueIDList.Size = new System.Drawing.Size(100, 24);
            this.btnUniqueIDList.TabIndex = 12;
            this.btnUniqueIDList.Text = "&UniqueID";
            this.btnUniqueIDList.UseVisualStyleBackColor = true;
            this.btnUniqueIDList.Click += new System.EventHandler(this.btnUniqueIDList_Click);
            // 
            // FrmPrintBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(622, 314);
            this.Controls.Add(this.btnUniqueIDList);
            this.Controls.Add(this.btnProduct);
            this.Controls.Add(this.lbProduct);
            this.Controls.Add(this.gbProductDtl);
            this.Controls.Add(this.pnlSettingInfo);
            this.Controls.Add(this.bcInitialProduct);
            this.Controls.Add(this.pctbBarLable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPrintBarcode";
            this.Text = "Bar Printing Setting";
            this.Load += new System.EventHandler(this.FrmPrintBarcode_Load);
            this.Shown += new System.EventHandler(this.FrmPrintBarcode_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pctbBarLable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Report1)).EndInit();
            this.gbProductDtl.ResumeLayout(false);
            this.gbProductDtl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboProduct)).EndInit();
            this.pnlSettingInfo.ResumeLayout(false);
            this.pnlSettingInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFormatName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private PictureBox pctbBarLable;
        private C1BarCode bcInitialProduct;
        private BrironexTextBox txtLeftMargin;
        private BrironexLabel lblLeft;
        private BrironexTextBox txtTopMargin;
        private BrironexLabel lblTop;
        private PrintDocument printDoc;
        private BrironexButton btnPrint;
        private BrironexLabel lblBarWidth;
        private BrironexTextBox txtBarHeight;
        private BrironexLabel lblBarHeight;
        private BrironexTextBox txtPrintNoLable;
        private BrironexLabel lblTotalLabel;
        public C1Report c1Report1;
        private BrironexButton btnPrintOption;
        private BrironexGroupBox gbProductDtl;
        private BrironexLabel lblNoBarcode;
        private BrironexTextBox txtNoBarcode;
        private BrironexLabel lblProduct;
        private BrironexComboBox cboProduct;
        private BrironexCheckedListBox lbProduct;
        private BrironexButton btnSaveToFile;
        private BrironexTextBox txtBarWidth;

        private BrironexTextBox txtHSpace;
        private BrironexLabel lblhSpace;
        private BrironexTextBox txtWidth;
        private BrironexLabel swilLabel2;
        private BrironexTextBox txtHeight;
        private BrironexLabel lblHeight;
        private BrironexTextBox txtVSpace;
        private BrironexLabel swilLabel1;
        private BrironexTextBox txtNoOfLable;
        private BrironexLabel swilLabel4;
        private BrironexButton btnPreview;
        private BrironexTextBox txtNoOfBlankLabel;
        private BrironexLabel lblNoOfBlankLabel;

        private BrironexButton btnProduct;
        private BrironexButton btnUniqueIDList;
        private BrironexLabel lblFormat;
        private BrironexComboBox cboFormatName;
        private BrironexCheckBox chkPrintForPack;
    }
}
