namespace BaseForms
{
    partial class frmMultiSelectionBase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultiSelectionBase));
            this.dgBaseList = new BrironexControls.BrironexTrueDbGridNew();
            this.btnInvertAll = new BrironexControls.BrironexButton(this.components);
            this.btnDeselectAll = new BrironexControls.BrironexButton(this.components);
            this.btnSelectAll = new BrironexControls.BrironexButton(this.components);
            this.btnCancel = new BrironexControls.BrironexButton(this.components);
            this.btnOk = new BrironexControls.BrironexButton(this.components);
            this.lblNoOfChecked = new BrironexControls.BrironexLabel(this.components);
            this.txtNoOfChecked = new BrironexControls.BrironexTextBox();
            this.ChkSepFreeQty = new BrironexControls.BrironexCheckBox(this.components);
            this.ChkTradeDisc = new BrironexControls.BrironexCheckBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgBaseList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgBaseList
            // 
            this.dgBaseList.AllowAddNew = true;
            this.dgBaseList.AllowDelete = true;
            this.dgBaseList.AllowFilter = false;
            this.dgBaseList.AllowSort = false;
            this.dgBaseList.BackColor = System.Drawing.Color.White;
            this.dgBaseList.CellTips = C1.Win.C1TrueDBGrid.CellTipEnum.Floating;
            this.dgBaseList.CellTipsDelay = 200;
            this.dgBaseList.ColumnFooters = true;
            this.dgBaseList.EnterKeyAction = BrironexControls.BrironexTrueDbGridNew.EnterKeyEnum.NextCell;
            this.dgBaseList.GroupByCaption = "Drag a column header here to group by that column";
            this.dgBaseList.Images.Add(((System.Drawing.Image)(resources.GetObject("dgBaseList.Images"))));
            this.dgBaseList.Location = new System.Drawing.Point(2, 3);
            this.dgBaseList.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell;
            this.dgBaseList.Name = "dgBaseList";
            this.dgBaseList.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.dgBaseList.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.dgBaseList.PreviewInfo.ZoomFactor = 75D;
            this.dgBaseList.PrintInfo.MeasurementDevice = C1.Win.C1TrueDBGrid.PrintInfo.MeasurementDeviceEnum.Printer;
            this.dgBaseList.PrintInfo.MeasurementPrinterName = null;
            this.dgBaseList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgBaseList.Size = new System.Drawing.Size(288, 215);
            this.dgBaseList.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.dgBaseList.TabIndex = 0;
            this.dgBaseList.Text = "c1TrueDBGrid1";
            this.dgBaseList.UseCompatibleTextRendering = false;
            this.dgBaseList.WrapCellPointer = true;
            this.dgBaseList.AfterColumnUpdate += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnAfterColUpdate(this.dgBaseList_AfterColumnUpdate);
            this.dgBaseList.PropBag = resources.GetString("dgBaseList.PropBag");
            // 
            // btnInvertAll
            // 
            this.btnInvertAll.Location = new System.Drawing.Point(183, 221);
            this.btnInvertAll.Name = "btnInvertAll";
            this.btnInvertAll.RoundBorder = false;
            this.btnInvertAll.Size = new System.Drawing.Size(71, 23);
            this.btnInvertAll.TabIndex = 3;
            this.btnInvertAll.Text = "&Invert All";
            this.btnInvertAll.UseVisualStyleBackColor = true;
            this.btnInvertAll.Click += new System.EventHandler(this.btnInvertAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.Location = new System.Drawing.Point(111, 221);
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.RoundBorder = false;
            this.btnDeselectAll.Size = new System.Drawing.Size(71, 23);
            this.btnDeselectAll.TabIndex = 2;
            this.btnDeselectAll.Text = "&Deselect All";
            this.btnDeselectAll.UseVisualStyleBackColor = true;
            this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(39, 221);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.RoundBorder = false;
            this.btnSelectAll.Size = new System.Drawing.Size(71, 23);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.Text = "&Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(144, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundBorder = false;
            this.btnCancel.Size = new System.Drawing.Size(71, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(72, 244);
            this.btnOk.Name = "btnOk";
            this.btnOk.RoundBorder = false;
            this.btnOk.Size = new System.Drawing.Size(71, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "O&K";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblNoOfChecked
            // 
            this.lblNoOfChecked.AutoSize = true;
            this.lblNoOfChecked.Location = new System.Drawing.Point(12, 226);
            this.lblNoOfChecked.Name = "lblNoOfChecked";
            this.lblNoOfChecked.Size = new System.Drawing.Size(79, 13);
            this.lblNoOfChecked.TabIndex = 16;
            this.lblNoOfChecked.Text = "No of Checked";
            this.lblNoOfChecked.Visible = false;
            // 
            // txtNoOfChecked
            // 
            this.txtNoOfChecked.CapitalCase = false;
            this.txtNoOfChecked.DecimalPlace = 2;
            this.txtNoOfChecked.Hint = null;
            this.txtNoOfChecked.HintColor = System.Drawing.Color.Gray;
            this.txtNoOfChecked.IsInteger = true;
            this.txtNoOfChecked.IsLongInteger = false;
            this.txtNoOfChecked.IsMandatory = false;
            this.txtNoOfChecked.IsNegative = false;
            this.txtNoOfChecked.IsNumeric = false;
            this.txtNoOfChecked.IsPercentage = false;
            this.txtNoOfChecked.Location = new System.Drawing.Point(66, 223);
            this.txtNoOfChecked.MaxLength = 12;
            this.txtNoOfChecked.Name = "txtNoOfChecked";
            this.txtNoOfChecked.OnlyAlpha = false;
            this.txtNoOfChecked.ProperCase = false;
            this.txtNoOfChecked.Size = new System.Drawing.Size(39, 20);
            this.txtNoOfChecked.TabIndex = 6;
            this.txtNoOfChecked.Text = "0";
            this.txtNoOfChecked.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNoOfChecked.Visible = false;
            // 
            // ChkSepFreeQty
            // 
            this.ChkSepFreeQty.Location = new System.Drawing.Point(0, 0);
            this.ChkSepFreeQty.Name = "ChkSepFreeQty";
            this.ChkSepFreeQty.Size = new System.Drawing.Size(150, 23);
            this.ChkSepFreeQty.TabIndex = 18;
            this.ChkSepFreeQty.Text = "Separate Free Qty";
            this.ChkSepFreeQty.Visible = false;
            // 
            // ChkTradeDisc
            // 
            this.ChkTradeDisc.Location = new System.Drawing.Point(0, 0);
            this.ChkTradeDisc.Name = "ChkTradeDisc";
            this.ChkTradeDisc.Size = new System.Drawing.Size(200, 23);
            this.ChkTradeDisc.TabIndex = 19;
            this.ChkTradeDisc.Text = "Trade Disc from Transaction";
            this.ChkTradeDisc.Visible = false;
            // 
            // frmMultiSelectionBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(293, 269);
            this.Controls.Add(this.txtNoOfChecked);
            this.Controls.Add(this.lblNoOfChecked);
            this.Controls.Add(this.btnInvertAll);
            this.Controls.Add(this.btnDeselectAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.ChkSepFreeQty);
            this.Controls.Add(this.ChkTradeDisc);
            this.Controls.Add(this.dgBaseList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmMultiSelectionBase";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMultiSelectionBase_FormClosing);
            this.Load += new System.EventHandler(this.frmMultiListBase_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMultiSelectionBase_KeyDown);
            this.Controls.SetChildIndex(this.dgBaseList, 0);
            this.Controls.SetChildIndex(this.ChkTradeDisc, 0);
            this.Controls.SetChildIndex(this.ChkSepFreeQty, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnSelectAll, 0);
            this.Controls.SetChildIndex(this.btnDeselectAll, 0);
            this.Controls.SetChildIndex(this.btnInvertAll, 0);
            this.Controls.SetChildIndex(this.lblNoOfChecked, 0);
            this.Controls.SetChildIndex(this.txtNoOfChecked, 0);
            this.Controls.SetChildIndex(this.btnDetail, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgBaseList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BrironexControls.BrironexTrueDbGridNew dgBaseList;
        private BrironexControls.BrironexButton btnInvertAll;
        private BrironexControls.BrironexButton btnDeselectAll;
        private BrironexControls.BrironexButton btnSelectAll;
        private BrironexControls.BrironexButton btnCancel;
        private BrironexControls.BrironexButton btnOk;
        private BrironexControls.BrironexLabel lblNoOfChecked;
        private BrironexControls.BrironexTextBox txtNoOfChecked;
        public BrironexControls.BrironexCheckBox ChkSepFreeQty;
        public BrironexControls.BrironexCheckBox ChkTradeDisc;
    }
}
