/*
 * Base popup dialog: InitializeComponent builds a bordered panel with Save, Cancel and a hidden OK
 * button, and the constructor then removes the title-bar control box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrironexControls;

namespace BaseForms
{
    public class frmPopup : BrironexForm
    {
        /// <summary>
        /// Owns the panel and buttons created with it, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public BrironexControls.BrironexPanel gbBase;
        public BrironexRoundButton btnCancel;
        public BrironexRoundButton btnSave;
        /// <summary>
        /// Created hidden.
        /// </summary>
        public BrironexRoundButton btnReturnBack;

        public frmPopup()
        {
            InitializeComponent();
            // Without the control box, the title bar shows no close, minimize or maximize buttons.
            this.ControlBox = false;
        }

        private void btnReturnBack_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPopup));
            this.gbBase = new BrironexControls.BrironexPanel(this.components);
            this.btnCancel = new BrironexRoundButton(this.components);
            this.btnSave = new BrironexRoundButton(this.components);
            this.btnReturnBack = new BrironexRoundButton(this.components);
            this.SuspendLayout();
            // 
            // gbBase
            // 
            this.gbBase.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbBase.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.gbBase.Location = new Point(2, 0);
            this.gbBase.Name = "gbBase";
            this.gbBase.Size = new Size(535, 300);
            this.gbBase.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(214, 214, 214);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(475, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundBorder = true;
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "C&ancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.BackColor = Color.FromArgb(46, 201, 240);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Location = new Point(333, 305);
            this.btnSave.Name = "btnSave";
            this.btnSave.RoundBorder = true;
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = false;
            // 
            // btnReturnBack
            // 
            this.btnReturnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnReturnBack.BackColor = Color.FromArgb(46, 201, 240);
            this.btnReturnBack.FlatStyle = FlatStyle.Flat;
            this.btnReturnBack.Location = new Point(464, 310);
            this.btnReturnBack.Name = "btnReturnBack";
            this.btnReturnBack.RoundBorder = true;
            this.btnReturnBack.Size = new Size(75, 23);
            this.btnReturnBack.TabIndex = 0;
            this.btnReturnBack.Text = "&OK";
            this.btnReturnBack.UseVisualStyleBackColor = false;
            this.btnReturnBack.Visible = false;
            this.btnReturnBack.Click += new EventHandler(this.btnReturnBack_Click);
            // 
            // frmPopup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(541, 350);
            this.Controls.Add(this.btnReturnBack);
            this.Controls.Add(this.gbBase);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Cursor = Cursors.Default;
            this.Name = "frmPopup";
            this.ResumeLayout(false);
        }
    }
}
