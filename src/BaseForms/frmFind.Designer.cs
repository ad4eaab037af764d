namespace BaseForms
{
    partial class frmFind
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BrironexControls.BrironexButton btnFindnext;
        private BrironexControls.BrironexLabel lblFindwhat;
        private BrironexControls.BrironexTextBox txtStringName;
        private BrironexControls.BrironexButton btnCancel;
        private BrironexControls.BrironexRadioButton rbStatrtwith;
        private BrironexControls.BrironexRadioButton rbMatchLike;
        private BrironexControls.BrironexStatusStrip stpFind;
        private System.Windows.Forms.ToolStripStatusLabel tsslblFind;
        private System.Windows.Forms.ToolStripStatusLabel tslblFind;
        private System.Windows.Forms.ToolStripStatusLabel tslblFindResult;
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
            this.btnFindnext = new BrironexControls.BrironexButton(this.components);
            this.lblFindwhat = new BrironexControls.BrironexLabel(this.components);
            this.txtStringName = new BrironexControls.BrironexTextBox();
            this.btnCancel = new BrironexControls.BrironexButton(this.components);
            this.stpFind = new BrironexControls.BrironexStatusStrip(this.components);
            this.tslblFindResult = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblFind = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblFind = new System.Windows.Forms.ToolStripStatusLabel();
            this.stpFind.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFindnext
            // 
            this.btnFindnext.Location = new System.Drawing.Point(26, 93);
            this.btnFindnext.Name = "btnFindnext";
            this.btnFindnext.Size = new System.Drawing.Size(75, 23);
            this.btnFindnext.TabIndex = 3;
            this.btnFindnext.Text = "Find Next";
            this.btnFindnext.UseVisualStyleBackColor = true;
            this.btnFindnext.Click += new System.EventHandler(this.btnFindnext_Click);
            // 
            // lblFindwhat
            // 
            this.lblFindwhat.AutoSize = true;
            this.lblFindwhat.Location = new System.Drawing.Point(11, 22);
            this.lblFindwhat.Name = "lblFindwhat";
            this.lblFindwhat.Size = new System.Drawing.Size(53, 13);
            this.lblFindwhat.TabIndex = 0;
            this.lblFindwhat.Text = "Fi&nd what";
            // 
            // txtStringName
            // 
            this.txtStringName.DecimalPlace = 2;
            this.txtStringName.IsInteger = false;
            this.txtStringName.IsMandatory = false;
            this.txtStringName.IsNegative = true;
            this.txtStringName.IsNumeric = false;
            this.txtStringName.IsPercentage = false;
            this.txtStringName.Location = new System.Drawing.Point(75, 19);
            this.txtStringName.Name = "txtStringName";
            this.txtStringName.Size = new System.Drawing.Size(186, 20);
            this.txtStringName.TabIndex = 1;
            this.txtStringName.TextChanged += new System.EventHandler(this.txtStringName_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(159, 93);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // stpFind
            // 
            this.stpFind.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblFindResult});
            this.stpFind.Location = new System.Drawing.Point(0, 134);
            this.stpFind.Name = "stpFind";
            this.stpFind.Size = new System.Drawing.Size(285, 22);
            this.stpFind.TabIndex = 4;
            this.stpFind.Text = "Test Status Strip";
            // 
            // tslblFindResult
            // 
            this.tslblFindResult.Name = "tslblFindResult";
            this.tslblFindResult.Size = new System.Drawing.Size(0, 17);
            // 
            // tslblFind
            // 
            this.tslblFind.Name = "tslblFind";
            this.tslblFind.Size = new System.Drawing.Size(31, 17);
            this.tslblFind.Text = "Test ";
            // 
            // tsslblFind
            // 
            this.tsslblFind.Name = "tsslblFind";
            this.tsslblFind.Size = new System.Drawing.Size(31, 17);
            this.tsslblFind.Text = "Test ";
            // 
            // frmFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(285, 156);
            this.Controls.Add(this.stpFind);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtStringName);
            this.Controls.Add(this.lblFindwhat);
            this.Controls.Add(this.btnFindnext);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFind_FormClosing);
            this.MinimizeBox = false;
            this.Name = "frmFind";
            this.Text = "frmFind";
            this.stpFind.ResumeLayout(false);
            this.stpFind.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

      
    }
}
