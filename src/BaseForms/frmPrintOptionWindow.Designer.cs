namespace BaseForms
{
    partial class frmPrintOptionWindow
    {
        private System.ComponentModel.IContainer components;

        private BrironexControls.BrironexCheckBox chkSelectAll;
        private BrironexControls.BrironexButton btnOk;
        private BrironexControls.BrironexButton btnCancel;
        public BrironexControls.BrironexTrueDbGridNew dgColumnOption;
        private BrironexControls.BrironexButton btnRestoreDefault;
        private BrironexControls.BrironexTreeView tvRibbon;
        public cboUserDefineForm cboUserDefineForm;
        private BrironexControls.BrironexLabel lblUserDefineForm;
        private BrironexControls.BrironexButton btnRestoreCustom;
        private BrironexControls.BrironexButton btnSetAsDefault;
        public BrironexControls.BrironexComboBox cboUserDefineForm1;
        private BrironexControls.BrironexGroupBox gbUDFColumns;
        private BrironexControls.BrironexTextBox txtFirstCaption;
        private BrironexControls.BrironexLabel lblCaption;
        private BrironexControls.BrironexLabel lblFisrtColumn;
        private BrironexControls.BrironexLabel lblSecondColumn;
        private BrironexControls.BrironexLabel lblFunction;
        private BrironexControls.BrironexTextBox txtThirdCaption;
        private BrironexControls.BrironexTextBox txtSecondCaption;
        private BrironexControls.BrironexLabel lblFisrtEqual;
        private BrironexControls.BrironexLabel lblSecondEqual;
        private BrironexControls.BrironexLabel lblThirdEqual;
        public cboGridColumns cboFirstColOne;
        public cboGridColumns cboSecondColOne;
        public cboGridColumns cboThirdColOne;
        public cboFunction cboFirstFn;
        public cboFunction cboSecondFn;
        public cboFunction cboThirdFn;
        public cboGridColumns cboFirstColTwo;
        public cboGridColumns cboSecondColTwo;
        public cboGridColumns cboThirdColTwo;
        private BrironexControls.BrironexGroupBox gbSave;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintOptionWindow));
            this.chkSelectAll = new BrironexControls.BrironexCheckBox(this.components);
            this.btnOk = new BrironexControls.BrironexButton(this.components);
            this.btnCancel = new BrironexControls.BrironexButton(this.components);
            this.dgColumnOption = new BrironexControls.BrironexTrueDbGridNew();
            this.btnRestoreDefault = new BrironexControls.BrironexButton(this.components);
            this.tvRibbon = new BrironexControls.BrironexTreeView(this.components);
            this.cboUserDefineForm = new BaseForms.cboUserDefineForm();
            this.lblUserDefineForm = new BrironexControls.BrironexLabel(this.components);
            this.btnRestoreCustom = new BrironexControls.BrironexButton(this.components);
            this.btnSetAsDefault = new BrironexControls.BrironexButton(this.components);
            this.cboFirstColOne = new BaseForms.cboGridColumns();
            this.cboThirdColOne = new BaseForms.cboGridColumns();
            this.cboSecondColOne = new BaseForms.cboGridColumns();
            this.cboSecondFn = new BaseForms.cboFunction();
            this.cboThirdFn = new BaseForms.cboFunction();
            this.cboFirstFn = new BaseForms.cboFunction();
            this.cboSecondColTwo = new BaseForms.cboGridColumns();
            this.cboThirdColTwo = new BaseForms.cboGridColumns();
            this.cboFirstColTwo = new BaseForms.cboGridColumns();
            this.gbUDFColumns = new BrironexControls.BrironexGroupBox(this.components);
            this.lblFisrtEqual = new BrironexControls.BrironexLabel(this.components);
            this.lblSecondEqual = new BrironexControls.BrironexLabel(this.components);
            this.lblThirdEqual = new BrironexControls.BrironexLabel(this.components);
            this.txtSecondCaption = new BrironexControls.BrironexTextBox();
            this.txtThirdCaption = new BrironexControls.BrironexTextBox();
            this.lblFunction = new BrironexControls.BrironexLabel(this.components);
            this.lblSecondColumn = new BrironexControls.BrironexLabel(this.components);
            this.lblFisrtColumn = new BrironexControls.BrironexLabel(this.components);
            this.lblCaption = new BrironexControls.BrironexLabel(this.components);
            this.txtFirstCaption = new BrironexControls.BrironexTextBox();
            this.gbSave = new BrironexControls.BrironexGroupBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgColumnOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUserDefineForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFirstColOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboThirdColOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecondColOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecondFn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboThirdFn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFirstFn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecondColTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboThirdColTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFirstColTwo)).BeginInit();
            this.gbUDFColumns.SuspendLayout();
            this.gbSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new System.Drawing.Point(222, 6);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(70, 17);
            this.chkSelectAll.TabIndex = 1;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(228, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(59, 33);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&Save";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(228, 57);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 33);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgColumnOption
            // 
            this.dgColumnOption.AllowAddNew = true;
            this.dgColumnOption.AllowColMove = false;
            this.dgColumnOption.AllowColSelect = false;
            this.dgColumnOption.AllowDelete = true;
            this.dgColumnOption.AllowFilter = false;
            this.dgColumnOption.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.dgColumnOption.AllowSort = false;
            this.dgColumnOption.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgColumnOption.CellTips = C1.Win.C1TrueDBGrid.CellTipEnum.Floating;
            this.dgColumnOption.CellTipsDelay = 200;
            this.dgColumnOption.ColumnFooters = true;
            this.dgColumnOption.EnterKeyAction = BrironexControls.BrironexTrueDbGridNew.EnterKeyEnum.ActiveCellEdit;
            this.dgColumnOption.ExtendRightColumn = true;
            this.dgColumnOption.Images.Add(((System.Drawing.Image)(resources.GetObject("dgColumnOption.Images"))));
            this.dgColumnOption.Location = new System.Drawing.Point(3, 32);
            this.dgColumnOption.Name = "dgColumnOption";
            this.dgColumnOption.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.dgColumnOption.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.dgColumnOption.PreviewInfo.ZoomFactor = 75;
            this.dgColumnOption.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("dgColumnOption.PrintInfo.PageSettings")));
            this.dgColumnOption.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgColumnOption.Size = new System.Drawing.Size(288, 345);
            this.dgColumnOption.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.dgColumnOption.TabIndex = 4;
            this.dgColumnOption.Text = "dgReport";
            this.dgColumnOption.WrapCellPointer = true;
            // 
            // btnRestoreDefault
            // 
            this.btnRestoreDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestoreDefault.Location = new System.Drawing.Point(4, 66);
            this.btnRestoreDefault.Name = "btnRestoreDefault";
            this.btnRestoreDefault.Size = new System.Drawing.Size(163, 24);
            this.btnRestoreDefault.TabIndex = 4;
            this.btnRestoreDefault.Text = "&Restore System\'s Default";
            this.btnRestoreDefault.UseVisualStyleBackColor = true;
            this.btnRestoreDefault.Click += new System.EventHandler(this.btnRestoreDefault_Click);
            // 
            // tvRibbon
            // 
            this.tvRibbon.Location = new System.Drawing.Point(4, 33);
            this.tvRibbon.Name = "tvRibbon";
            this.tvRibbon.Size = new System.Drawing.Size(285, 341);
            this.tvRibbon.TabIndex = 2;
            this.tvRibbon.Visible = false;
            this.tvRibbon.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvRibbon_AfterCheck);
            // 
            // cboUserDefineForm
            // 
            this.cboUserDefineForm.AddItemSeparator = ';';
            this.cboUserDefineForm.AutoCompletion = true;
            this.cboUserDefineForm.AutoDropDown = true;
            this.cboUserDefineForm.Caption = "";
            this.cboUserDefineForm.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboUserDefineForm.CheckTextValidation = true;
            this.cboUserDefineForm.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboUserDefineForm.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightUp;
            this.cboUserDefineForm.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboUserDefineForm.DropDownWidth = 600;
            this.cboUserDefineForm.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboUserDefineForm.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUserDefineForm.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUserDefineForm.FormattingEnabled = true;
            this.cboUserDefineForm.Images.Add(((System.Drawing.Image)(resources.GetObject("cboUserDefineForm.Images"))));
            this.cboUserDefineForm.IsAlias = false;
            this.cboUserDefineForm.LimitToList = true;
            this.cboUserDefineForm.Location = new System.Drawing.Point(95, 4);
            this.cboUserDefineForm.MatchEntryTimeout = ((long)(2000));
            this.cboUserDefineForm.MaxDropDownItems = ((short)(5));
            this.cboUserDefineForm.MaxLength = 32767;
            this.cboUserDefineForm.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboUserDefineForm.Name = "cboUserDefineForm";
            this.cboUserDefineForm.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboUserDefineForm.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboUserDefineForm.SelectedItem = "";
            this.cboUserDefineForm.Size = new System.Drawing.Size(175, 21);
            this.cboUserDefineForm.SuperBack = true;
            this.cboUserDefineForm.TabIndex = 0;
            this.cboUserDefineForm.Visible = false;
            this.cboUserDefineForm.PropBag = resources.GetString("cboUserDefineForm.PropBag");
            // 
            // lblUserDefineForm
            // 
            this.lblUserDefineForm.AutoSize = true;
            this.lblUserDefineForm.Location = new System.Drawing.Point(2, 7);
            this.lblUserDefineForm.Name = "lblUserDefineForm";
            this.lblUserDefineForm.Size = new System.Drawing.Size(89, 13);
            this.lblUserDefineForm.TabIndex = 9;
            this.lblUserDefineForm.Text = "User Define Form";
            this.lblUserDefineForm.Visible = false;
            // 
            // btnRestoreCustom
            // 
            this.btnRestoreCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestoreCustom.Location = new System.Drawing.Point(4, 38);
            this.btnRestoreCustom.Name = "btnRestoreCustom";
            this.btnRestoreCustom.Size = new System.Drawing.Size(163, 24);
            this.btnRestoreCustom.TabIndex = 3;
            this.btnRestoreCustom.Text = "Restore Cus&tom Default";
            this.btnRestoreCustom.UseVisualStyleBackColor = true;
            this.btnRestoreCustom.Click += new System.EventHandler(this.btnRestoreCustom_Click);
            // 
            // btnSetAsDefault
            // 
            this.btnSetAsDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetAsDefault.Location = new System.Drawing.Point(4, 10);
            this.btnSetAsDefault.Name = "btnSetAsDefault";
            this.btnSetAsDefault.Size = new System.Drawing.Size(163, 24);
            this.btnSetAsDefault.TabIndex = 2;
            this.btnSetAsDefault.Text = "Set For All &Users";
            this.btnSetAsDefault.UseVisualStyleBackColor = true;
            this.btnSetAsDefault.Click += new System.EventHandler(this.btnSetAsDefault_Click);
            // 
            // cboFirstColOne
            // 
            this.cboFirstColOne.AddItemSeparator = ';';
            this.cboFirstColOne.AutoCompletion = true;
            this.cboFirstColOne.AutoDropDown = true;
            this.cboFirstColOne.Caption = "";
            this.cboFirstColOne.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboFirstColOne.CheckTextValidation = true;
            this.cboFirstColOne.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboFirstColOne.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightUp;
            this.cboFirstColOne.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboFirstColOne.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboFirstColOne.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFirstColOne.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFirstColOne.FormattingEnabled = true;
            this.cboFirstColOne.Images.Add(((System.Drawing.Image)(resources.GetObject("cboFirstColOne.Images"))));
            this.cboFirstColOne.IsAlias = false;
            this.cboFirstColOne.LimitToList = true;
            this.cboFirstColOne.Location = new System.Drawing.Point(136, 35);
            this.cboFirstColOne.MatchEntryTimeout = ((long)(2000));
            this.cboFirstColOne.MaxDropDownItems = ((short)(5));
            this.cboFirstColOne.MaxLength = 32767;
            this.cboFirstColOne.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboFirstColOne.Name = "cboFirstColOne";
            this.cboFirstColOne.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboFirstColOne.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboFirstColOne.SelectedItem = "";
            this.cboFirstColOne.Size = new System.Drawing.Size(105, 21);
            this.cboFirstColOne.SuperBack = true;
            this.cboFirstColOne.TabIndex = 1;
            this.cboFirstColOne.PropBag = resources.GetString("cboFirstColOne.PropBag");
            // 
            // cboThirdColOne
            // 
            this.cboThirdColOne.AddItemSeparator = ';';
            this.cboThirdColOne.AutoCompletion = true;
            this.cboThirdColOne.AutoDropDown = true;
            this.cboThirdColOne.Caption = "";
            this.cboThirdColOne.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboThirdColOne.CheckTextValidation = true;
            this.cboThirdColOne.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboThirdColOne.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightUp;
            this.cboThirdColOne.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboThirdColOne.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboThirdColOne.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboThirdColOne.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboThirdColOne.FormattingEnabled = true;
            this.cboThirdColOne.Images.Add(((System.Drawing.Image)(resources.GetObject("cboThirdColOne.Images"))));
            this.cboThirdColOne.IsAlias = false;
            this.cboThirdColOne.LimitToList = true;
            this.cboThirdColOne.Location = new System.Drawing.Point(136, 91);
            this.cboThirdColOne.MatchEntryTimeout = ((long)(2000));
            this.cboThirdColOne.MaxDropDownItems = ((short)(5));
            this.cboThirdColOne.MaxLength = 32767;
            this.cboThirdColOne.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboThirdColOne.Name = "cboThirdColOne";
            this.cboThirdColOne.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboThirdColOne.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboThirdColOne.SelectedItem = "";
            this.cboThirdColOne.Size = new System.Drawing.Size(105, 21);
            this.cboThirdColOne.SuperBack = true;
            this.cboThirdColOne.TabIndex = 9;
            this.cboThirdColOne.PropBag = resources.GetString("cboThirdColOne.PropBag");
            // 
            // cboSecondColOne
            // 
            this.cboSecondColOne.AddItemSeparator = ';';
            this.cboSecondColOne.AutoCompletion = true;
            this.cboSecondColOne.AutoDropDown = true;
            this.cboSecondColOne.Caption = "";
            this.cboSecondColOne.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboSecondColOne.CheckTextValidation = true;
            this.cboSecondColOne.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboSecondColOne.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightUp;
            this.cboSecondColOne.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboSecondColOne.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboSecondColOne.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSecondColOne.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSecondColOne.FormattingEnabled = true;
            this.cboSecondColOne.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSecondColOne.Images"))));
            this.cboSecondColOne.IsAlias = false;
            this.cboSecondColOne.LimitToList = true;
            this.cboSecondColOne.Location = new System.Drawing.Point(136, 63);
            this.cboSecondColOne.MatchEntryTimeout = ((long)(2000));
            this.cboSecondColOne.MaxDropDownItems = ((short)(5));
            this.cboSecondColOne.MaxLength = 32767;
            this.cboSecondColOne.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSecondColOne.Name = "cboSecondColOne";
            this.cboSecondColOne.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSecondColOne.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSecondColOne.SelectedItem = "";
            this.cboSecondColOne.Size = new System.Drawing.Size(105, 21);
            this.cboSecondColOne.SuperBack = true;
            this.cboSecondColOne.TabIndex = 5;
            this.cboSecondColOne.PropBag = resources.GetString("cboSecondColOne.PropBag");
            // 
            // cboSecondFn
            // 
            this.cboSecondFn.AddItemSeparator = ';';
            this.cboSecondFn.AutoCompletion = true;
            this.cboSecondFn.AutoDropDown = true;
            this.cboSecondFn.Caption = "";
            this.cboSecondFn.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboSecondFn.CheckTextValidation = true;
            this.cboSecondFn.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboSecondFn.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightUp;
            this.cboSecondFn.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboSecondFn.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboSecondFn.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSecondFn.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSecondFn.FormattingEnabled = true;
            this.cboSecondFn.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSecondFn.Images"))));
            this.cboSecondFn.IsAlias = false;
            this.cboSecondFn.LimitToList = true;
            this.cboSecondFn.Location = new System.Drawing.Point(250, 63);
            this.cboSecondFn.MatchEntryTimeout = ((long)(2000));
            this.cboSecondFn.MaxDropDownItems = ((short)(5));
            this.cboSecondFn.MaxLength = 32767;
            this.cboSecondFn.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSecondFn.Name = "cboSecondFn";
            this.cboSecondFn.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSecondFn.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSecondFn.SelectedItem = "";
            this.cboSecondFn.Size = new System.Drawing.Size(52, 21);
            this.cboSecondFn.SuperBack = true;
            this.cboSecondFn.TabIndex = 6;
            this.cboSecondFn.PropBag = resources.GetString("cboSecondFn.PropBag");
            // 
            // cboThirdFn
            // 
            this.cboThirdFn.AddItemSeparator = ';';
            this.cboThirdFn.AutoCompletion = true;
            this.cboThirdFn.AutoDropDown = true;
            this.cboThirdFn.Caption = "";
            this.cboThirdFn.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboThirdFn.CheckTextValidation = true;
            this.cboThirdFn.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboThirdFn.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightUp;
            this.cboThirdFn.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboThirdFn.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboThirdFn.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboThirdFn.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboThirdFn.FormattingEnabled = true;
            this.cboThirdFn.Images.Add(((System.Drawing.Image)(resources.GetObject("cboThirdFn.Images"))));
            this.cboThirdFn.IsAlias = false;
            this.cboThirdFn.LimitToList = true;
            this.cboThirdFn.Location = new System.Drawing.Point(250, 91);
            this.cboThirdFn.MatchEntryTimeout = ((long)(2000));
            this.cboThirdFn.MaxDropDownItems = ((short)(5));
            this.cboThirdFn.MaxLength = 32767;
            this.cboThirdFn.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboThirdFn.Name = "cboThirdFn";
            this.cboThirdFn.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboThirdFn.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboThirdFn.SelectedItem = "";
            this.cboThirdFn.Size = new System.Drawing.Size(52, 21);
            this.cboThirdFn.SuperBack = true;
            this.cboThirdFn.TabIndex = 10;
            this.cboThirdFn.PropBag = resources.GetString("cboThirdFn.PropBag");
            // 
            // cboFirstFn
            // 
            this.cboFirstFn.AddItemSeparator = ';';
            this.cboFirstFn.AutoCompletion = true;
            this.cboFirstFn.AutoDropDown = true;
            this.cboFirstFn.Caption = "";
            this.cboFirstFn.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboFirstFn.CheckTextValidation = true;
            this.cboFirstFn.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboFirstFn.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightUp;
            this.cboFirstFn.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboFirstFn.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboFirstFn.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFirstFn.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFirstFn.FormattingEnabled = true;
            this.cboFirstFn.Images.Add(((System.Drawing.Image)(resources.GetObject("cboFirstFn.Images"))));
            this.cboFirstFn.IsAlias = false;
            this.cboFirstFn.LimitToList = true;
            this.cboFirstFn.Location = new System.Drawing.Point(250, 35);
            this.cboFirstFn.MatchEntryTimeout = ((long)(2000));
            this.cboFirstFn.MaxDropDownItems = ((short)(5));
            this.cboFirstFn.MaxLength = 32767;
            this.cboFirstFn.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboFirstFn.Name = "cboFirstFn";
            this.cboFirstFn.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboFirstFn.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboFirstFn.SelectedItem = "";
            this.cboFirstFn.Size = new System.Drawing.Size(52, 21);
            this.cboFirstFn.SuperBack = true;
            this.cboFirstFn.TabIndex = 2;
            this.cboFirstFn.PropBag = resources.GetString("cboFirstFn.PropBag");
            // 
            // cboSecondColTwo
            // 
            this.cboSecondColTwo.AddItemSeparator = ';';
            this.cboSecondColTwo.AutoCompletion = true;
            this.cboSecondColTwo.AutoDropDown = true;
            this.cboSecondColTwo.Caption = "";
            this.cboSecondColTwo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboSecondColTwo.CheckTextValidation = true;
            this.cboSecondColTwo.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboSecondColTwo.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightUp;
            this.cboSecondColTwo.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboSecondColTwo.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboSecondColTwo.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSecondColTwo.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSecondColTwo.FormattingEnabled = true;
            this.cboSecondColTwo.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSecondColTwo.Images"))));
            this.cboSecondColTwo.IsAlias = false;
            this.cboSecondColTwo.LimitToList = true;
            this.cboSecondColTwo.Location = new System.Drawing.Point(311, 63);
            this.cboSecondColTwo.MatchEntryTimeout = ((long)(2000));
            this.cboSecondColTwo.MaxDropDownItems = ((short)(5));
            this.cboSecondColTwo.MaxLength = 32767;
            this.cboSecondColTwo.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSecondColTwo.Name = "cboSecondColTwo";
            this.cboSecondColTwo.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSecondColTwo.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSecondColTwo.SelectedItem = "";
            this.cboSecondColTwo.Size = new System.Drawing.Size(111, 21);
            this.cboSecondColTwo.SuperBack = true;
            this.cboSecondColTwo.TabIndex = 7;
            this.cboSecondColTwo.PropBag = resources.GetString("cboSecondColTwo.PropBag");
            // 
            // cboThirdColTwo
            // 
            this.cboThirdColTwo.AddItemSeparator = ';';
            this.cboThirdColTwo.AutoCompletion = true;
            this.cboThirdColTwo.AutoDropDown = true;
            this.cboThirdColTwo.Caption = "";
            this.cboThirdColTwo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboThirdColTwo.CheckTextValidation = true;
            this.cboThirdColTwo.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboThirdColTwo.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightUp;
            this.cboThirdColTwo.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboThirdColTwo.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboThirdColTwo.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboThirdColTwo.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboThirdColTwo.FormattingEnabled = true;
            this.cboThirdColTwo.Images.Add(((System.Drawing.Image)(resources.GetObject("cboThirdColTwo.Images"))));
            this.cboThirdColTwo.IsAlias = false;
            this.cboThirdColTwo.LimitToList = true;
            this.cboThirdColTwo.Location = new System.Drawing.Point(311, 91);
            this.cboThirdColTwo.MatchEntryTimeout = ((long)(2000));
            this.cboThirdColTwo.MaxDropDownItems = ((short)(5));
            this.cboThirdColTwo.MaxLength = 32767;
            this.cboThirdColTwo.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboThirdColTwo.Name = "cboThirdColTwo";
            this.cboThirdColTwo.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboThirdColTwo.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboThirdColTwo.SelectedItem = "";
            this.cboThirdColTwo.Size = new System.Drawing.Size(111, 21);
            this.cboThirdColTwo.SuperBack = true;
            this.cboThirdColTwo.TabIndex = 11;
            this.cboThirdColTwo.PropBag = resources.GetString("cboThirdColTwo.PropBag");
            // 
            // cboFirstColTwo
            // 
            this.cboFirstColTwo.AddItemSeparator = ';';
            this.cboFirstColTwo.AutoCompletion = true;
            this.cboFirstColTwo.AutoDropDown = true;
            this.cboFirstColTwo.Caption = "";
            this.cboFirstColTwo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboFirstColTwo.CheckTextValidation = true;
            this.cboFirstColTwo.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboFirstColTwo.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightUp;
            this.cboFirstColTwo.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            this.cboFirstColTwo.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboFirstColTwo.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFirstColTwo.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFirstColTwo.FormattingEnabled = true;
            this.cboFirstColTwo.Images.Add(((System.Drawing.Image)(resources.GetObject("cboFirstColTwo.Images"))));
            this.cboFirstColTwo.IsAlias = false;
            this.cboFirstColTwo.LimitToList = true;
            this.cboFirstColTwo.Location = new System.Drawing.Point(311, 35);
            this.cboFirstColTwo.MatchEntryTimeout = ((long)(2000));
            this.cboFirstColTwo.MaxDropDownItems = ((short)(5));
            this.cboFirstColTwo.MaxLength = 32767;
            this.cboFirstColTwo.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboFirstColTwo.Name = "cboFirstColTwo";
            this.cboFirstColTwo.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboFirstColTwo.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboFirstColTwo.SelectedItem = "";
            this.cboFirstColTwo.Size = new System.Drawing.Size(111, 21);
            this.cboFirstColTwo.SuperBack = true;
            this.cboFirstColTwo.TabIndex = 3;
            this.cboFirstColTwo.PropBag = resources.GetString("cboFirstColTwo.PropBag");
            // 
            // gbUDFColumns
            // 
            this.gbUDFColumns.Controls.Add(this.lblFisrtEqual);
            this.gbUDFColumns.Controls.Add(this.lblSecondEqual);
            this.gbUDFColumns.Controls.Add(this.lblThirdEqual);
            this.gbUDFColumns.Controls.Add(this.txtSecondCaption);
            this.gbUDFColumns.Controls.Add(this.cboFirstColOne);
            this.gbUDFColumns.Controls.Add(this.txtThirdCaption);
            this.gbUDFColumns.Controls.Add(this.cboThirdColOne);
            this.gbUDFColumns.Controls.Add(this.lblFunction);
            this.gbUDFColumns.Controls.Add(this.cboSecondColOne);
            this.gbUDFColumns.Controls.Add(this.lblSecondColumn);
            this.gbUDFColumns.Controls.Add(this.cboFirstFn);
            this.gbUDFColumns.Controls.Add(this.lblFisrtColumn);
            this.gbUDFColumns.Controls.Add(this.cboThirdFn);
            this.gbUDFColumns.Controls.Add(this.lblCaption);
            this.gbUDFColumns.Controls.Add(this.cboSecondFn);
            this.gbUDFColumns.Controls.Add(this.txtFirstCaption);
            this.gbUDFColumns.Controls.Add(this.cboFirstColTwo);
            this.gbUDFColumns.Controls.Add(this.cboThirdColTwo);
            this.gbUDFColumns.Controls.Add(this.cboSecondColTwo);
            this.gbUDFColumns.Location = new System.Drawing.Point(5, 385);
            this.gbUDFColumns.Name = "gbUDFColumns";
            this.gbUDFColumns.Size = new System.Drawing.Size(425, 120);
            this.gbUDFColumns.TabIndex = 3;
            this.gbUDFColumns.TabStop = false;
            this.gbUDFColumns.Text = "User Defined Columns (e.g. Amount = Qty * Rate)";
            // 
            // lblFisrtEqual
            // 
            this.lblFisrtEqual.AutoSize = true;
            this.lblFisrtEqual.Location = new System.Drawing.Point(117, 95);
            this.lblFisrtEqual.Name = "lblFisrtEqual";
            this.lblFisrtEqual.Size = new System.Drawing.Size(13, 13);
            this.lblFisrtEqual.TabIndex = 32;
            this.lblFisrtEqual.Text = "=";
            // 
            // lblSecondEqual
            // 
            this.lblSecondEqual.AutoSize = true;
            this.lblSecondEqual.Location = new System.Drawing.Point(117, 67);
            this.lblSecondEqual.Name = "lblSecondEqual";
            this.lblSecondEqual.Size = new System.Drawing.Size(13, 13);
            this.lblSecondEqual.TabIndex = 31;
            this.lblSecondEqual.Text = "=";
            // 
            // lblThirdEqual
            // 
            this.lblThirdEqual.AutoSize = true;
            this.lblThirdEqual.Location = new System.Drawing.Point(117, 39);
            this.lblThirdEqual.Name = "lblThirdEqual";
            this.lblThirdEqual.Size = new System.Drawing.Size(13, 13);
            this.lblThirdEqual.TabIndex = 30;
            this.lblThirdEqual.Text = "=";
            // 
            // txtSecondCaption
            // 
            this.txtSecondCaption.DecimalPlace = 2;
            this.txtSecondCaption.IsInteger = false;
            this.txtSecondCaption.IsMandatory = false;
            this.txtSecondCaption.IsNegative = true;
            this.txtSecondCaption.IsNumeric = false;
            this.txtSecondCaption.IsPercentage = false;
            this.txtSecondCaption.Location = new System.Drawing.Point(9, 63);
            this.txtSecondCaption.Name = "txtSecondCaption";
            this.txtSecondCaption.Size = new System.Drawing.Size(100, 20);
            this.txtSecondCaption.TabIndex = 4;
            // 
            // txtThirdCaption
            // 
            this.txtThirdCaption.DecimalPlace = 2;
            this.txtThirdCaption.IsInteger = false;
            this.txtThirdCaption.IsMandatory = false;
            this.txtThirdCaption.IsNegative = true;
            this.txtThirdCaption.IsNumeric = false;
            this.txtThirdCaption.IsPercentage = false;
            this.txtThirdCaption.Location = new System.Drawing.Point(9, 91);
            this.txtThirdCaption.Name = "txtThirdCaption";
            this.txtThirdCaption.Size = new System.Drawing.Size(100, 20);
            this.txtThirdCaption.TabIndex = 8;
            // 
            // lblFunction
            // 
            this.lblFunction.AutoSize = true;
            this.lblFunction.Location = new System.Drawing.Point(252, 19);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(48, 13);
            this.lblFunction.TabIndex = 27;
            this.lblFunction.Text = "Function";
            // 
            // lblSecondColumn
            // 
            this.lblSecondColumn.AutoSize = true;
            this.lblSecondColumn.Location = new System.Drawing.Point(345, 19);
            this.lblSecondColumn.Name = "lblSecondColumn";
            this.lblSecondColumn.Size = new System.Drawing.Size(42, 13);
            this.lblSecondColumn.TabIndex = 26;
            this.lblSecondColumn.Text = "Column";
            // 
            // lblFisrtColumn
            // 
            this.lblFisrtColumn.AutoSize = true;
            this.lblFisrtColumn.Location = new System.Drawing.Point(167, 17);
            this.lblFisrtColumn.Name = "lblFisrtColumn";
            this.lblFisrtColumn.Size = new System.Drawing.Size(42, 13);
            this.lblFisrtColumn.TabIndex = 25;
            this.lblFisrtColumn.Text = "Column";
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(38, 17);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(43, 13);
            this.lblCaption.TabIndex = 24;
            this.lblCaption.Text = "Caption";
            // 
            // txtFirstCaption
            // 
            this.txtFirstCaption.DecimalPlace = 2;
            this.txtFirstCaption.IsInteger = false;
            this.txtFirstCaption.IsMandatory = false;
            this.txtFirstCaption.IsNegative = true;
            this.txtFirstCaption.IsNumeric = false;
            this.txtFirstCaption.IsPercentage = false;
            this.txtFirstCaption.Location = new System.Drawing.Point(9, 35);
            this.txtFirstCaption.Name = "txtFirstCaption";
            this.txtFirstCaption.Size = new System.Drawing.Size(100, 20);
            this.txtFirstCaption.TabIndex = 0;
            // 
            // gbSave
            // 
            this.gbSave.Controls.Add(this.btnOk);
            this.gbSave.Controls.Add(this.btnCancel);
            this.gbSave.Controls.Add(this.btnSetAsDefault);
            this.gbSave.Controls.Add(this.btnRestoreDefault);
            this.gbSave.Controls.Add(this.btnRestoreCustom);
            this.gbSave.Location = new System.Drawing.Point(5, 510);
            this.gbSave.Name = "gbSave";
            this.gbSave.Size = new System.Drawing.Size(292, 97);
            this.gbSave.TabIndex = 4;
            this.gbSave.TabStop = false;
            // 
            // frmPrintOptionWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(299, 615);
            this.Controls.Add(this.gbSave);
            this.Controls.Add(this.gbUDFColumns);
            this.Controls.Add(this.lblUserDefineForm);
            this.Controls.Add(this.tvRibbon);
            this.Controls.Add(this.dgColumnOption);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.cboUserDefineForm);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimizeBox = false;
            this.Name = "frmPrintOptionWindow";
            this.Text = "Print Option";
            this.Shown += new System.EventHandler(this.frmPrintOptionWindow_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgColumnOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUserDefineForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFirstColOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboThirdColOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecondColOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecondFn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboThirdFn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFirstFn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecondColTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboThirdColTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFirstColTwo)).EndInit();
            this.gbUDFColumns.ResumeLayout(false);
            this.gbUDFColumns.PerformLayout();
            this.gbSave.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code
    }

}
