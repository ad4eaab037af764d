namespace BaseForms
{
    partial class frmFilter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BrironexControls.BrironexButton btnInvertAll;
        private BrironexControls.BrironexButton btnDeselectAll;
        private BrironexControls.BrironexButton btnSelectAll;
        public BrironexControls.BrironexTrueDbGridNew dgParty;
        private BrironexControls.BrironexButton btnRefreshList;
        public BrironexControls.BrironexTreeView tvParty;
        private BrironexControls.BrironexButton btnOK;
        private BrironexControls.BrironexButton btnCancel;
        private BrironexControls.BrironexButton btnLeftOK;
        private BrironexControls.BrironexContextMenuStrip ctmTreeView;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemSelectAll;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilter));
            this.btnCancel = new BrironexControls.BrironexButton(this.components);
            this.btnOK = new BrironexControls.BrironexButton(this.components);
            this.btnInvertAll = new BrironexControls.BrironexButton(this.components);
            this.btnDeselectAll = new BrironexControls.BrironexButton(this.components);
            this.btnSelectAll = new BrironexControls.BrironexButton(this.components);
            this.dgParty = new BrironexControls.BrironexTrueDbGridNew();
            this.btnRefreshList = new BrironexControls.BrironexButton(this.components);
            this.tvParty = new BrironexControls.BrironexTreeView(this.components);
            this.ctmTreeView = new BrironexControls.BrironexContextMenuStrip(this.components);
            this.tsMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLeftOK = new BrironexControls.BrironexButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgParty)).BeginInit();
            this.ctmTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(692, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundBorder = false;
            this.btnCancel.Size = new System.Drawing.Size(66, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(639, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundBorder = false;
            this.btnOK.Size = new System.Drawing.Size(52, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "O&K";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnInvertAll
            // 
            this.btnInvertAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInvertAll.Location = new System.Drawing.Point(564, 2);
            this.btnInvertAll.Name = "btnInvertAll";
            this.btnInvertAll.RoundBorder = false;
            this.btnInvertAll.Size = new System.Drawing.Size(74, 23);
            this.btnInvertAll.TabIndex = 4;
            this.btnInvertAll.Text = "&Invert All";
            this.btnInvertAll.UseVisualStyleBackColor = true;
            this.btnInvertAll.Click += new System.EventHandler(this.btnInvertAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeselectAll.Location = new System.Drawing.Point(471, 2);
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.RoundBorder = false;
            this.btnDeselectAll.Size = new System.Drawing.Size(92, 23);
            this.btnDeselectAll.TabIndex = 3;
            this.btnDeselectAll.Text = "&Deselect All";
            this.btnDeselectAll.UseVisualStyleBackColor = true;
            this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.Location = new System.Drawing.Point(387, 2);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.RoundBorder = false;
            this.btnSelectAll.Size = new System.Drawing.Size(83, 23);
            this.btnSelectAll.TabIndex = 2;
            this.btnSelectAll.Text = "&Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // dgParty
            // 
            this.dgParty.AllowAddNew = true;
            this.dgParty.AllowDelete = true;
            this.dgParty.AllowFilter = false;
            this.dgParty.AllowSort = false;
            this.dgParty.BackColor = System.Drawing.Color.White;
            this.dgParty.CellTips = C1.Win.C1TrueDBGrid.CellTipEnum.Floating;
            this.dgParty.CellTipsDelay = 200;
            this.dgParty.ColumnFooters = true;
            this.dgParty.DirectionAfterEnter = C1.Win.C1TrueDBGrid.DirectionAfterEnterEnum.MoveDown;
            this.dgParty.EnterKeyAction = BrironexControls.BrironexTrueDbGridNew.EnterKeyEnum.NextCell;
            this.dgParty.ExtendRightColumn = true;
            this.dgParty.FetchRowStyles = true;
            this.dgParty.FilterBar = true;
            this.dgParty.GroupByCaption = "Drag a column header here to group by that column";
            this.dgParty.Images.Add(((System.Drawing.Image)(resources.GetObject("dgParty.Images"))));
            this.dgParty.Location = new System.Drawing.Point(294, 31);
            this.dgParty.MarqueeStyle = C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell;
            this.dgParty.Name = "dgParty";
            this.dgParty.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.dgParty.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.dgParty.PreviewInfo.ZoomFactor = 75;
            this.dgParty.PrintInfo.MeasurementDevice = C1.Win.C1TrueDBGrid.PrintInfo.MeasurementDeviceEnum.Printer;
            this.dgParty.PrintInfo.MeasurementPrinterName = null;
            this.dgParty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgParty.Size = new System.Drawing.Size(464, 431);
            this.dgParty.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            this.dgParty.TabIndex = 7;
            this.dgParty.UseCompatibleTextRendering = false;
            this.dgParty.WrapCellPointer = true;
            this.dgParty.AfterColumnUpdate += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnAfterColUpdate(this.dgParty_AfterColumnUpdate);
            this.dgParty.BeforeColumnEdit += new BrironexControls.BrironexTrueDbGridNew.MyEventHandlerOnBeforeColEdit(this.dgParty_BeforeColumnEdit);
            this.dgParty.Enter += new System.EventHandler(this.dgParty_Enter);
            this.dgParty.PropBag = resources.GetString("dgParty.PropBag");
            // 
            // btnRefreshList
            // 
            this.btnRefreshList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshList.Location = new System.Drawing.Point(294, 2);
            this.btnRefreshList.Name = "btnRefreshList";
            this.btnRefreshList.RoundBorder = false;
            this.btnRefreshList.Size = new System.Drawing.Size(92, 23);
            this.btnRefreshList.TabIndex = 1;
            this.btnRefreshList.Text = "Refresh List";
            this.btnRefreshList.UseVisualStyleBackColor = true;
            this.btnRefreshList.Click += new System.EventHandler(this.btnRefreshList_Click);
            // 
            // tvParty
            // 
            this.tvParty.BackColor = System.Drawing.SystemColors.Window;
            this.tvParty.CheckBoxes = true;
            this.tvParty.ContextMenuStrip = this.ctmTreeView;
            this.tvParty.Location = new System.Drawing.Point(0, 2);
            this.tvParty.Name = "tvParty";
            this.tvParty.Size = new System.Drawing.Size(286, 430);
            this.tvParty.TabIndex = 0;
            this.tvParty.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvParty_AfterCheck);
            // 
            // ctmTreeView
            // 
            this.ctmTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemSelectAll});
            this.ctmTreeView.Name = "ctmTreeView";
            this.ctmTreeView.Size = new System.Drawing.Size(123, 26);
            // 
            // tsMenuItemSelectAll
            // 
            this.tsMenuItemSelectAll.Name = "tsMenuItemSelectAll";
            this.tsMenuItemSelectAll.Size = new System.Drawing.Size(122, 22);
            this.tsMenuItemSelectAll.Text = "Select All";
            this.tsMenuItemSelectAll.Click += new System.EventHandler(this.tsMenuItemSelectAll_Click);
            // 
            // btnLeftOK
            // 
            this.btnLeftOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftOK.Location = new System.Drawing.Point(0, 436);
            this.btnLeftOK.Name = "btnLeftOK";
            this.btnLeftOK.RoundBorder = false;
            this.btnLeftOK.Size = new System.Drawing.Size(52, 23);
            this.btnLeftOK.TabIndex = 8;
            this.btnLeftOK.Text = "&OK";
            this.btnLeftOK.UseVisualStyleBackColor = true;
            this.btnLeftOK.Click += new System.EventHandler(this.btnLeftOK_Click);
            // 
            // frmFilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(765, 465);
            this.Controls.Add(this.btnLeftOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnInvertAll);
            this.Controls.Add(this.btnDeselectAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.dgParty);
            this.Controls.Add(this.btnRefreshList);
            this.Controls.Add(this.tvParty);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmFilter";
            this.Text = "Filter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFilter_FormClosed);
            this.Load += new System.EventHandler(this.frmFilter_Load);
            this.Shown += new System.EventHandler(this.frmFilter_Shown);
            this.Controls.SetChildIndex(this.tvParty, 0);
            this.Controls.SetChildIndex(this.btnRefreshList, 0);
            this.Controls.SetChildIndex(this.dgParty, 0);
            this.Controls.SetChildIndex(this.btnSelectAll, 0);
            this.Controls.SetChildIndex(this.btnDeselectAll, 0);
            this.Controls.SetChildIndex(this.btnInvertAll, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnLeftOK, 0);
            this.Controls.SetChildIndex(this.btnDetail, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgParty)).EndInit();
            this.ctmTreeView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
