namespace Trekker07.Custom_Controls
{
    partial class SwilTextBlockSearch
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pctIcon;
        public BrironexControls.BrironexTextBox textBox;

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
            this.textBox = new BrironexControls.BrironexTextBox();
            this.pctIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.AcceptsReturn = true;
            this.textBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.CapitalCase = false;
            this.textBox.DecimalPlace = 2;
            this.textBox.Font = new System.Drawing.Font("Arial Rounded MT Bold", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.Hint = null;
            this.textBox.HintColor = System.Drawing.Color.Gray;
            this.textBox.IsInteger = false;
            this.textBox.IsLongInteger = false;
            this.textBox.IsMandatory = false;
            this.textBox.IsNegative = true;
            this.textBox.IsNumeric = false;
            this.textBox.IsPercentage = false;
            this.textBox.Location = new System.Drawing.Point(-3, 1);
            this.textBox.Name = "textBox";
            this.textBox.OnlyAlpha = false;
            this.textBox.ProperCase = false;
            this.textBox.Size = new System.Drawing.Size(340, 18);
            this.textBox.TabIndex = 1;
            this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // pctIcon
            // 
            this.pctIcon.BackgroundImage = global::BaseForms.Properties.Resources.search;
            this.pctIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pctIcon.Location = new System.Drawing.Point(340, 0);
            this.pctIcon.Name = "pctIcon";
            this.pctIcon.Size = new System.Drawing.Size(20, 20);
            this.pctIcon.TabIndex = 0;
            this.pctIcon.TabStop = false;
            // 
            // SwilTextBlockSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pctIcon);
            this.Controls.Add(this.textBox);
            this.Name = "SwilTextBlockSearch";
            this.Size = new System.Drawing.Size(362, 20);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SwilTextBlockSearch_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
