namespace BaseForms
{
    partial class frmYoutube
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
            this.wbYoutube = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wbYoutube
            // 
            this.wbYoutube.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbYoutube.Location = new System.Drawing.Point(0, 0);
            this.wbYoutube.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbYoutube.Name = "wbYoutube";
            this.wbYoutube.Size = new System.Drawing.Size(794, 586);
            this.wbYoutube.TabIndex = 0;
            // 
            // frmYoutube
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 586);
            this.Controls.Add(this.wbYoutube);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MaximizeBox = true;
            this.Name = "frmYoutube";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NWS - Northwind Solutions";
            this.Load += new System.EventHandler(this.frmYoutube_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser wbYoutube;
    }
}
