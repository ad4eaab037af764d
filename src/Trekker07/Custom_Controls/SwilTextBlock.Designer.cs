namespace Trekker07.Custom_Controls
{
    partial class SwilTextBlock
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
            this.pctIcon = new System.Windows.Forms.PictureBox();
            this.textBox = new BrironexControls.BrironexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pctIcon
            // 
            this.pctIcon.BackgroundImage = global::BaseForms.Properties.Resources.add;
            this.pctIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pctIcon.Location = new System.Drawing.Point(0, 0);
            this.pctIcon.Name = "pctIcon";
            this.pctIcon.Size = new System.Drawing.Size(20, 20);
            this.pctIcon.TabIndex = 0;
            this.pctIcon.TabStop = false;
            // 
            // textBox
            // 
            this.textBox.AcceptsReturn = true;
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.DecimalPlace = 2;
            this.textBox.Font = new System.Drawing.Font("Arial Rounded MT Bold", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.IsInteger = false;
            this.textBox.IsLongInteger = false;
            this.textBox.IsMandatory = false;
            this.textBox.IsNegative = true;
            this.textBox.IsNumeric = false;
            this.textBox.IsPercentage = false;
            this.textBox.Location = new System.Drawing.Point(24, 0);
            this.textBox.Name = "textBox";
            this.textBox.OnlyAlpha = false;
            this.textBox.Size = new System.Drawing.Size(170, 18);
            this.textBox.TabIndex = 1;
            this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // SwilTextBlock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pctIcon);
            this.Controls.Add(this.textBox);
            this.Name = "SwilTextBlock";
            this.Size = new System.Drawing.Size(195, 20);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SwilTextBlock_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pctIcon;
        private BrironexControls.BrironexTextBox textBox;
    }
}
