namespace BaseForms
{
    partial class frmMail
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMail));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lstWordList = new BrironexControls.BrironexListBox(this.components);
            this.btnContactList = new System.Windows.Forms.Button();
            this.btnspellChk = new System.Windows.Forms.Button();
            this.btnOptions = new System.Windows.Forms.Button();
            this.btnAttachment = new System.Windows.Forms.Button();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblBCC = new System.Windows.Forms.Label();
            this.lblCC = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.RichTextBox();
            this.txtAttachment = new System.Windows.Forms.TextBox();
            this.txtSubject = new BrironexControls.BrironexRichTextBox();
            this.txtBCC = new BrironexControls.BrironexRichTextBox();
            this.txtCC = new BrironexControls.BrironexRichTextBox();
            this.txtTo = new BrironexControls.BrironexRichTextBox();
            this.txtFrom = new BrironexControls.BrironexRichTextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnDiscard = new System.Windows.Forms.Button();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDetail
            // 
            this.btnDetail.Location = new System.Drawing.Point(570, 9);
            this.btnDetail.Size = new System.Drawing.Size(21, 26);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(603, 536);
            this.panel1.TabIndex = 94;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnDetail);
            this.panel2.Controls.Add(this.lstWordList);
            this.panel2.Controls.Add(this.btnContactList);
            this.panel2.Controls.Add(this.btnspellChk);
            this.panel2.Controls.Add(this.btnOptions);
            this.panel2.Controls.Add(this.btnAttachment);
            this.panel2.Controls.Add(this.lblAttachment);
            this.panel2.Controls.Add(this.lblSubject);
            this.panel2.Controls.Add(this.lblBCC);
            this.panel2.Controls.Add(this.lblCC);
            this.panel2.Controls.Add(this.lblTo);
            this.panel2.Controls.Add(this.lblFrom);
            this.panel2.Controls.Add(this.txtMessage);
            this.panel2.Controls.Add(this.txtAttachment);
            this.panel2.Controls.Add(this.txtSubject);
            this.panel2.Controls.Add(this.txtBCC);
            this.panel2.Controls.Add(this.txtCC);
            this.panel2.Controls.Add(this.txtTo);
            this.panel2.Controls.Add(this.txtFrom);
            this.panel2.Controls.Add(this.btnSend);
            this.panel2.Controls.Add(this.btnDiscard);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(597, 530);
            this.panel2.TabIndex = 0;
            this.panel2.Controls.SetChildIndex(this.btnDiscard, 0);
            this.panel2.Controls.SetChildIndex(this.btnSend, 0);
            this.panel2.Controls.SetChildIndex(this.txtFrom, 0);
            this.panel2.Controls.SetChildIndex(this.txtTo, 0);
            this.panel2.Controls.SetChildIndex(this.txtCC, 0);
            this.panel2.Controls.SetChildIndex(this.txtBCC, 0);
            this.panel2.Controls.SetChildIndex(this.txtSubject, 0);
            this.panel2.Controls.SetChildIndex(this.txtAttachment, 0);
            this.panel2.Controls.SetChildIndex(this.txtMessage, 0);
            this.panel2.Controls.SetChildIndex(this.lblFrom, 0);
            this.panel2.Controls.SetChildIndex(this.lblTo, 0);
            this.panel2.Controls.SetChildIndex(this.lblCC, 0);
            this.panel2.Controls.SetChildIndex(this.lblBCC, 0);
            this.panel2.Controls.SetChildIndex(this.lblSubject, 0);
            this.panel2.Controls.SetChildIndex(this.lblAttachment, 0);
            this.panel2.Controls.SetChildIndex(this.btnAttachment, 0);
            this.panel2.Controls.SetChildIndex(this.btnOptions, 0);
            this.panel2.Controls.SetChildIndex(this.btnspellChk, 0);
            this.panel2.Controls.SetChildIndex(this.btnContactList, 0);
            this.panel2.Controls.SetChildIndex(this.lstWordList, 0);
            this.panel2.Controls.SetChildIndex(this.btnDetail, 0);
            // 
            // lstWordList
            // 
            this.lstWordList.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstWordList.ItemHeight = 17;
            this.lstWordList.Location = new System.Drawing.Point(156, 342);
            this.lstWordList.Name = "lstWordList";
            this.lstWordList.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstWordList.Size = new System.Drawing.Size(292, 38);
            this.lstWordList.TabIndex = 47;
            this.lstWordList.Visible = false;
            this.lstWordList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstWordList_MouseClick);
            this.lstWordList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstWordList_KeyUp);
            // 
            // btnContactList
            // 
            this.btnContactList.BackColor = System.Drawing.Color.LightSalmon;
            this.btnContactList.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContactList.ForeColor = System.Drawing.Color.Black;
            this.btnContactList.Location = new System.Drawing.Point(269, 12);
            this.btnContactList.Name = "btnContactList";
            this.btnContactList.Size = new System.Drawing.Size(90, 25);
            this.btnContactList.TabIndex = 10;
            this.btnContactList.Text = "&Contact List";
            this.btnContactList.UseVisualStyleBackColor = false;
            this.btnContactList.Click += new System.EventHandler(this.btnContactList_Click);
            // 
            // btnspellChk
            // 
            this.btnspellChk.BackColor = System.Drawing.Color.PaleGreen;
            this.btnspellChk.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnspellChk.Location = new System.Drawing.Point(362, 12);
            this.btnspellChk.Name = "btnspellChk";
            this.btnspellChk.Size = new System.Drawing.Size(120, 25);
            this.btnspellChk.TabIndex = 8;
            this.btnspellChk.Text = "Spell C&hecking";
            this.btnspellChk.UseVisualStyleBackColor = false;
            this.btnspellChk.Click += new System.EventHandler(this.btnspellChk_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnOptions.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptions.Location = new System.Drawing.Point(484, 12);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(80, 25);
            this.btnOptions.TabIndex = 8;
            this.btnOptions.Text = "&Options";
            this.btnOptions.UseVisualStyleBackColor = false;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnAttachment
            // 
            this.btnAttachment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(152)))), ((int)(((byte)(46)))));
            this.btnAttachment.ForeColor = System.Drawing.Color.White;
            this.btnAttachment.Location = new System.Drawing.Point(533, 209);
            this.btnAttachment.Name = "btnAttachment";
            this.btnAttachment.Size = new System.Drawing.Size(53, 28);
            this.btnAttachment.TabIndex = 6;
            this.btnAttachment.Text = "&A";
            this.btnAttachment.UseVisualStyleBackColor = false;
            this.btnAttachment.Click += new System.EventHandler(this.btnAttachment_Click);
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAttachment.Location = new System.Drawing.Point(8, 214);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(81, 17);
            this.lblAttachment.TabIndex = 3;
            this.lblAttachment.Text = "Attachment";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.Location = new System.Drawing.Point(8, 180);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(54, 17);
            this.lblSubject.TabIndex = 3;
            this.lblSubject.Text = "Subject";
            // 
            // lblBCC
            // 
            this.lblBCC.AutoSize = true;
            this.lblBCC.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBCC.Location = new System.Drawing.Point(8, 152);
            this.lblBCC.Name = "lblBCC";
            this.lblBCC.Size = new System.Drawing.Size(33, 17);
            this.lblBCC.TabIndex = 3;
            this.lblBCC.Text = "BCC";
            // 
            // lblCC
            // 
            this.lblCC.AutoSize = true;
            this.lblCC.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCC.Location = new System.Drawing.Point(8, 118);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(24, 17);
            this.lblCC.TabIndex = 3;
            this.lblCC.Text = "CC";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(8, 78);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 17);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "To";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(8, 44);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(42, 17);
            this.lblFrom.TabIndex = 3;
            this.lblFrom.Text = "From";
            // 
            // txtMessage
            // 
            this.txtMessage.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.Location = new System.Drawing.Point(5, 242);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(588, 248);
            this.txtMessage.TabIndex = 7;
            this.txtMessage.Text = "";
            // 
            // txtAttachment
            // 
            this.txtAttachment.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAttachment.Location = new System.Drawing.Point(95, 211);
            this.txtAttachment.Name = "txtAttachment";
            this.txtAttachment.ReadOnly = true;
            this.txtAttachment.Size = new System.Drawing.Size(432, 25);
            this.txtAttachment.TabIndex = 5;
            // 
            // txtSubject
            // 
            this.txtSubject.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubject.Location = new System.Drawing.Point(97, 177);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(496, 26);
            this.txtSubject.TabIndex = 4;
            this.txtSubject.Text = "";
            // 
            // txtBCC
            // 
            this.txtBCC.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBCC.Location = new System.Drawing.Point(97, 143);
            this.txtBCC.Name = "txtBCC";
            this.txtBCC.Size = new System.Drawing.Size(496, 26);
            this.txtBCC.TabIndex = 3;
            this.txtBCC.Text = "";
            this.txtBCC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyUp);
            // 
            // txtCC
            // 
            this.txtCC.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCC.Location = new System.Drawing.Point(97, 109);
            this.txtCC.Name = "txtCC";
            this.txtCC.Size = new System.Drawing.Size(496, 26);
            this.txtCC.TabIndex = 2;
            this.txtCC.Text = "";
            this.txtCC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyUp);
            // 
            // txtTo
            // 
            this.txtTo.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTo.Location = new System.Drawing.Point(97, 75);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(496, 26);
            this.txtTo.TabIndex = 1;
            this.txtTo.Text = "";
            this.txtTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyUp);
            // 
            // txtFrom
            // 
            this.txtFrom.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrom.Location = new System.Drawing.Point(97, 41);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(496, 26);
            this.txtFrom.TabIndex = 0;
            this.txtFrom.Text = "";
            this.txtFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyUp);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(152)))), ((int)(((byte)(46)))));
            this.btnSend.ForeColor = System.Drawing.Color.White;
            this.btnSend.Location = new System.Drawing.Point(228, 496);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(60, 26);
            this.btnSend.TabIndex = 8;
            this.btnSend.Text = "&Send";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnDiscard
            // 
            this.btnDiscard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(118)))), ((int)(((byte)(97)))));
            this.btnDiscard.ForeColor = System.Drawing.Color.White;
            this.btnDiscard.Location = new System.Drawing.Point(293, 496);
            this.btnDiscard.Name = "btnDiscard";
            this.btnDiscard.Size = new System.Drawing.Size(60, 25);
            this.btnDiscard.TabIndex = 9;
            this.btnDiscard.Text = "&Discard";
            this.btnDiscard.UseVisualStyleBackColor = false;
            this.btnDiscard.Click += new System.EventHandler(this.btnDiscard_Click);
            // 
            // dlgOpen
            // 
            this.dlgOpen.Multiselect = true;
            this.dlgOpen.Title = "Select Attachment";
            // 
            // frmMail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(609, 545);
            this.Controls.Add(this.panel1);
            this.Name = "frmMail";
            this.Text = "Send Mail";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMail_FormClosed);
            this.Load += new System.EventHandler(this.frmMail_Load);
            this.Shown += new System.EventHandler(this.frmMail_Shown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSend;
        private BrironexControls.BrironexRichTextBox txtFrom;
        public BrironexControls.BrironexRichTextBox txtTo;
        private BrironexControls.BrironexRichTextBox txtCC;
        private BrironexControls.BrironexRichTextBox txtBCC;
        private BrironexControls.BrironexRichTextBox txtSubject;
        private System.Windows.Forms.TextBox txtAttachment;
        private System.Windows.Forms.RichTextBox txtMessage;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblCC;
        private System.Windows.Forms.Label lblBCC;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.Button btnAttachment;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.Button btnspellChk;
        private System.Windows.Forms.Button btnDiscard;
        private System.Windows.Forms.Button btnContactList;
        private BrironexControls.BrironexListBox lstWordList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
