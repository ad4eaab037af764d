namespace BaseForms
{
    partial class frmChooseApi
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
            this.lblSmsApi = new BrironexControls.BrironexLabel(this.components);
            this.lblBalanceApi = new BrironexControls.BrironexLabel(this.components);
            this.lblUserId = new BrironexControls.BrironexLabel(this.components);
            this.lblPassword = new BrironexControls.BrironexLabel(this.components);
            this.lblSenderId = new BrironexControls.BrironexLabel(this.components);
            this.txtSendApi = new BrironexControls.BrironexTextBox();
            this.txtBalanceApi = new BrironexControls.BrironexTextBox();
            this.txtUserId = new BrironexControls.BrironexTextBox();
            this.txtPassword = new BrironexControls.BrironexTextBox();
            this.txtSenderId = new BrironexControls.BrironexTextBox();
            this.lblKeyUser = new BrironexControls.BrironexLabel(this.components);
            this.txtKeyUser = new BrironexControls.BrironexTextBox();
            this.lblKeyPassword = new BrironexControls.BrironexLabel(this.components);
            this.lblKeySender = new BrironexControls.BrironexLabel(this.components);
            this.lblKeyPhone = new BrironexControls.BrironexLabel(this.components);
            this.lblKeyMessage = new BrironexControls.BrironexLabel(this.components);
            this.txtKeyPassword = new BrironexControls.BrironexTextBox();
            this.txtKeySender = new BrironexControls.BrironexTextBox();
            this.txtKeyReceipent = new BrironexControls.BrironexTextBox();
            this.txtKeyMessage = new BrironexControls.BrironexTextBox();
            this.btnSave = new BrironexControls.BrironexButton(this.components);
            this.brironexGroupBox1 = new BrironexControls.BrironexGroupBox(this.components);
            this.brironexGroupBox2 = new BrironexControls.BrironexGroupBox(this.components);
            this.txtKeyPath = new BrironexControls.BrironexTextBox();
            this.lblKeyPath = new BrironexControls.BrironexLabel(this.components);
            this.brironexGroupBox3 = new BrironexControls.BrironexGroupBox(this.components);
            this.btnExit = new BrironexControls.BrironexButton(this.components);
            this.lblPath = new BrironexControls.BrironexLabel(this.components);
            this.txtPath = new BrironexControls.BrironexTextBox();
            this.btnBrowse = new BrironexControls.BrironexButton(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.brironexGroupBox1.SuspendLayout();
            this.brironexGroupBox2.SuspendLayout();
            this.brironexGroupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSmsApi
            // 
            this.lblSmsApi.AutoSize = true;
            this.lblSmsApi.ForeColor = System.Drawing.Color.Black;
            this.lblSmsApi.Location = new System.Drawing.Point(10, 15);
            this.lblSmsApi.Name = "lblSmsApi";
            this.lblSmsApi.Size = new System.Drawing.Size(35, 17);
            this.lblSmsApi.TabIndex = 0;
            this.lblSmsApi.Text = "URL";
            // 
            // lblBalanceApi
            // 
            this.lblBalanceApi.AutoSize = true;
            this.lblBalanceApi.ForeColor = System.Drawing.Color.Black;
            this.lblBalanceApi.Location = new System.Drawing.Point(10, 45);
            this.lblBalanceApi.Name = "lblBalanceApi";
            this.lblBalanceApi.Size = new System.Drawing.Size(118, 17);
            this.lblBalanceApi.TabIndex = 2;
            this.lblBalanceApi.Text = "Balance Enquiary";
            // 
            // lblUserId
            // 
            this.lblUserId.AutoSize = true;
            this.lblUserId.ForeColor = System.Drawing.Color.Black;
            this.lblUserId.Location = new System.Drawing.Point(7, 19);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Size = new System.Drawing.Size(55, 17);
            this.lblUserId.TabIndex = 3;
            this.lblUserId.Text = "User ID";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.Location = new System.Drawing.Point(5, 48);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(70, 17);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password";
            // 
            // lblSenderId
            // 
            this.lblSenderId.AutoSize = true;
            this.lblSenderId.ForeColor = System.Drawing.Color.Black;
            this.lblSenderId.Location = new System.Drawing.Point(5, 77);
            this.lblSenderId.Name = "lblSenderId";
            this.lblSenderId.Size = new System.Drawing.Size(69, 17);
            this.lblSenderId.TabIndex = 5;
            this.lblSenderId.Text = "Sender ID";
            // 
            // txtSendApi
            // 
            this.txtSendApi.CapitalCase = false;
            this.txtSendApi.DecimalPlace = 2;
            this.txtSendApi.Hint = null;
            this.txtSendApi.HintColor = System.Drawing.Color.Gray;
            this.txtSendApi.IsInteger = false;
            this.txtSendApi.IsLongInteger = false;
            this.txtSendApi.IsMandatory = false;
            this.txtSendApi.IsNegative = true;
            this.txtSendApi.IsNumeric = false;
            this.txtSendApi.IsPercentage = false;
            this.txtSendApi.Location = new System.Drawing.Point(153, 12);
            this.txtSendApi.Name = "txtSendApi";
            this.txtSendApi.OnlyAlpha = false;
            this.txtSendApi.ProperCase = false;
            this.txtSendApi.Size = new System.Drawing.Size(257, 25);
            this.txtSendApi.TabIndex = 0;
            // 
            // txtBalanceApi
            // 
            this.txtBalanceApi.CapitalCase = false;
            this.txtBalanceApi.DecimalPlace = 2;
            this.txtBalanceApi.Hint = null;
            this.txtBalanceApi.HintColor = System.Drawing.Color.Gray;
            this.txtBalanceApi.IsInteger = false;
            this.txtBalanceApi.IsLongInteger = false;
            this.txtBalanceApi.IsMandatory = false;
            this.txtBalanceApi.IsNegative = true;
            this.txtBalanceApi.IsNumeric = false;
            this.txtBalanceApi.IsPercentage = false;
            this.txtBalanceApi.Location = new System.Drawing.Point(153, 42);
            this.txtBalanceApi.Name = "txtBalanceApi";
            this.txtBalanceApi.OnlyAlpha = false;
            this.txtBalanceApi.ProperCase = false;
            this.txtBalanceApi.Size = new System.Drawing.Size(257, 25);
            this.txtBalanceApi.TabIndex = 1;
            // 
            // txtUserId
            // 
            this.txtUserId.CapitalCase = false;
            this.txtUserId.DecimalPlace = 2;
            this.txtUserId.Hint = null;
            this.txtUserId.HintColor = System.Drawing.Color.Gray;
            this.txtUserId.IsInteger = false;
            this.txtUserId.IsLongInteger = false;
            this.txtUserId.IsMandatory = false;
            this.txtUserId.IsNegative = true;
            this.txtUserId.IsNumeric = false;
            this.txtUserId.IsPercentage = false;
            this.txtUserId.Location = new System.Drawing.Point(111, 13);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.OnlyAlpha = false;
            this.txtUserId.ProperCase = false;
            this.txtUserId.Size = new System.Drawing.Size(299, 25);
            this.txtUserId.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.CapitalCase = false;
            this.txtPassword.DecimalPlace = 2;
            this.txtPassword.Hint = null;
            this.txtPassword.HintColor = System.Drawing.Color.Gray;
            this.txtPassword.IsInteger = false;
            this.txtPassword.IsLongInteger = false;
            this.txtPassword.IsMandatory = false;
            this.txtPassword.IsNegative = true;
            this.txtPassword.IsNumeric = false;
            this.txtPassword.IsPercentage = false;
            this.txtPassword.Location = new System.Drawing.Point(111, 45);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.OnlyAlpha = false;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.ProperCase = false;
            this.txtPassword.Size = new System.Drawing.Size(299, 25);
            this.txtPassword.TabIndex = 1;
            // 
            // txtSenderId
            // 
            this.txtSenderId.CapitalCase = false;
            this.txtSenderId.DecimalPlace = 2;
            this.txtSenderId.Hint = null;
            this.txtSenderId.HintColor = System.Drawing.Color.Gray;
            this.txtSenderId.IsInteger = false;
            this.txtSenderId.IsLongInteger = false;
            this.txtSenderId.IsMandatory = false;
            this.txtSenderId.IsNegative = true;
            this.txtSenderId.IsNumeric = false;
            this.txtSenderId.IsPercentage = false;
            this.txtSenderId.Location = new System.Drawing.Point(111, 77);
            this.txtSenderId.Name = "txtSenderId";
            this.txtSenderId.OnlyAlpha = false;
            this.txtSenderId.ProperCase = false;
            this.txtSenderId.Size = new System.Drawing.Size(299, 25);
            this.txtSenderId.TabIndex = 2;
            // 
            // lblKeyUser
            // 
            this.lblKeyUser.AutoSize = true;
            this.lblKeyUser.ForeColor = System.Drawing.Color.Black;
            this.lblKeyUser.Location = new System.Drawing.Point(8, 16);
            this.lblKeyUser.Name = "lblKeyUser";
            this.lblKeyUser.Size = new System.Drawing.Size(58, 17);
            this.lblKeyUser.TabIndex = 12;
            this.lblKeyUser.Text = " User ID";
            // 
            // txtKeyUser
            // 
            this.txtKeyUser.CapitalCase = false;
            this.txtKeyUser.DecimalPlace = 2;
            this.txtKeyUser.Hint = null;
            this.txtKeyUser.HintColor = System.Drawing.Color.Gray;
            this.txtKeyUser.IsInteger = false;
            this.txtKeyUser.IsLongInteger = false;
            this.txtKeyUser.IsMandatory = false;
            this.txtKeyUser.IsNegative = true;
            this.txtKeyUser.IsNumeric = false;
            this.txtKeyUser.IsPercentage = false;
            this.txtKeyUser.Location = new System.Drawing.Point(102, 13);
            this.txtKeyUser.Name = "txtKeyUser";
            this.txtKeyUser.OnlyAlpha = false;
            this.txtKeyUser.ProperCase = false;
            this.txtKeyUser.Size = new System.Drawing.Size(113, 25);
            this.txtKeyUser.TabIndex = 0;
            // 
            // lblKeyPassword
            // 
            this.lblKeyPassword.AutoSize = true;
            this.lblKeyPassword.ForeColor = System.Drawing.Color.Black;
            this.lblKeyPassword.Location = new System.Drawing.Point(219, 13);
            this.lblKeyPassword.Name = "lblKeyPassword";
            this.lblKeyPassword.Size = new System.Drawing.Size(73, 17);
            this.lblKeyPassword.TabIndex = 14;
            this.lblKeyPassword.Text = " Password";
            // 
            // lblKeySender
            // 
            this.lblKeySender.AutoSize = true;
            this.lblKeySender.ForeColor = System.Drawing.Color.Black;
            this.lblKeySender.Location = new System.Drawing.Point(8, 47);
            this.lblKeySender.Name = "lblKeySender";
            this.lblKeySender.Size = new System.Drawing.Size(69, 17);
            this.lblKeySender.TabIndex = 15;
            this.lblKeySender.Text = "Sender ID";
            // 
            // lblKeyPhone
            // 
            this.lblKeyPhone.AutoSize = true;
            this.lblKeyPhone.ForeColor = System.Drawing.Color.Black;
            this.lblKeyPhone.Location = new System.Drawing.Point(8, 74);
            this.lblKeyPhone.Name = "lblKeyPhone";
            this.lblKeyPhone.Size = new System.Drawing.Size(91, 17);
            this.lblKeyPhone.TabIndex = 16;
            this.lblKeyPhone.Text = "Receipent No";
            // 
            // lblKeyMessage
            // 
            this.lblKeyMessage.AutoSize = true;
            this.lblKeyMessage.ForeColor = System.Drawing.Color.Black;
            this.lblKeyMessage.Location = new System.Drawing.Point(222, 44);
            this.lblKeyMessage.Name = "lblKeyMessage";
            this.lblKeyMessage.Size = new System.Drawing.Size(60, 17);
            this.lblKeyMessage.TabIndex = 17;
            this.lblKeyMessage.Text = "Message";
            // 
            // txtKeyPassword
            // 
            this.txtKeyPassword.CapitalCase = false;
            this.txtKeyPassword.DecimalPlace = 2;
            this.txtKeyPassword.Hint = null;
            this.txtKeyPassword.HintColor = System.Drawing.Color.Gray;
            this.txtKeyPassword.IsInteger = false;
            this.txtKeyPassword.IsLongInteger = false;
            this.txtKeyPassword.IsMandatory = false;
            this.txtKeyPassword.IsNegative = true;
            this.txtKeyPassword.IsNumeric = false;
            this.txtKeyPassword.IsPercentage = false;
            this.txtKeyPassword.Location = new System.Drawing.Point(306, 13);
            this.txtKeyPassword.Name = "txtKeyPassword";
            this.txtKeyPassword.OnlyAlpha = false;
            this.txtKeyPassword.ProperCase = false;
            this.txtKeyPassword.Size = new System.Drawing.Size(107, 25);
            this.txtKeyPassword.TabIndex = 1;
            // 
            // txtKeySender
            // 
            this.txtKeySender.CapitalCase = false;
            this.txtKeySender.DecimalPlace = 2;
            this.txtKeySender.Hint = null;
            this.txtKeySender.HintColor = System.Drawing.Color.Gray;
            this.txtKeySender.IsInteger = false;
            this.txtKeySender.IsLongInteger = false;
            this.txtKeySender.IsMandatory = false;
            this.txtKeySender.IsNegative = true;
            this.txtKeySender.IsNumeric = false;
            this.txtKeySender.IsPercentage = false;
            this.txtKeySender.Location = new System.Drawing.Point(102, 42);
            this.txtKeySender.Name = "txtKeySender";
            this.txtKeySender.OnlyAlpha = false;
            this.txtKeySender.ProperCase = false;
            this.txtKeySender.Size = new System.Drawing.Size(113, 25);
            this.txtKeySender.TabIndex = 2;
            // 
            // txtKeyReceipent
            // 
            this.txtKeyReceipent.CapitalCase = false;
            this.txtKeyReceipent.DecimalPlace = 2;
            this.txtKeyReceipent.Hint = null;
            this.txtKeyReceipent.HintColor = System.Drawing.Color.Gray;
            this.txtKeyReceipent.IsInteger = false;
            this.txtKeyReceipent.IsLongInteger = false;
            this.txtKeyReceipent.IsMandatory = false;
            this.txtKeyReceipent.IsNegative = true;
            this.txtKeyReceipent.IsNumeric = false;
            this.txtKeyReceipent.IsPercentage = false;
            this.txtKeyReceipent.Location = new System.Drawing.Point(102, 71);
            this.txtKeyReceipent.Name = "txtKeyReceipent";
            this.txtKeyReceipent.OnlyAlpha = false;
            this.txtKeyReceipent.ProperCase = false;
            this.txtKeyReceipent.Size = new System.Drawing.Size(113, 25);
            this.txtKeyReceipent.TabIndex = 4;
            // 
            // txtKeyMessage
            // 
            this.txtKeyMessage.CapitalCase = false;
            this.txtKeyMessage.DecimalPlace = 2;
            this.txtKeyMessage.Hint = null;
            this.txtKeyMessage.HintColor = System.Drawing.Color.Gray;
            this.txtKeyMessage.IsInteger = false;
            this.txtKeyMessage.IsLongInteger = false;
            this.txtKeyMessage.IsMandatory = false;
            this.txtKeyMessage.IsNegative = true;
            this.txtKeyMessage.IsNumeric = false;
            this.txtKeyMessage.IsPercentage = false;
            this.txtKeyMessage.Location = new System.Drawing.Point(306, 42);
            this.txtKeyMessage.Name = "txtKeyMessage";
            this.txtKeyMessage.OnlyAlpha = false;
            this.txtKeyMessage.ProperCase = false;
            this.txtKeyMessage.Size = new System.Drawing.Size(107, 25);
            this.txtKeyMessage.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(100, 191, 105);
            this.btnSave.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(125, 295);
            this.btnSave.Name = "btnSave";
            this.btnSave.RoundBorder = false;
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // brironexGroupBox1
            // 
            this.brironexGroupBox1.BackColor = System.Drawing.Color.White;
            this.brironexGroupBox1.Controls.Add(this.txtSendApi);
            this.brironexGroupBox1.Controls.Add(this.lblSmsApi);
            this.brironexGroupBox1.Controls.Add(this.txtBalanceApi);
            this.brironexGroupBox1.Controls.Add(this.lblBalanceApi);
            this.brironexGroupBox1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.brironexGroupBox1.ForeColor = System.Drawing.Color.FromArgb(36, 109, 181);
            this.brironexGroupBox1.Location = new System.Drawing.Point(2, 2);
            this.brironexGroupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.brironexGroupBox1.Name = "brironexGroupBox1";
            this.brironexGroupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.brironexGroupBox1.Size = new System.Drawing.Size(417, 75);
            this.brironexGroupBox1.TabIndex = 0;
            this.brironexGroupBox1.TabStop = false;
            this.brironexGroupBox1.Text = "URL";
            // 
            // brironexGroupBox2
            // 
            this.brironexGroupBox2.BackColor = System.Drawing.Color.White;
            this.brironexGroupBox2.Controls.Add(this.txtKeyPath);
            this.brironexGroupBox2.Controls.Add(this.lblKeyPath);
            this.brironexGroupBox2.Controls.Add(this.lblKeyUser);
            this.brironexGroupBox2.Controls.Add(this.txtKeyUser);
            this.brironexGroupBox2.Controls.Add(this.lblKeyPassword);
            this.brironexGroupBox2.Controls.Add(this.txtKeyReceipent);
            this.brironexGroupBox2.Controls.Add(this.txtKeyMessage);
            this.brironexGroupBox2.Controls.Add(this.lblKeyPhone);
            this.brironexGroupBox2.Controls.Add(this.txtKeyPassword);
            this.brironexGroupBox2.Controls.Add(this.lblKeySender);
            this.brironexGroupBox2.Controls.Add(this.lblKeyMessage);
            this.brironexGroupBox2.Controls.Add(this.txtKeySender);
            this.brironexGroupBox2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.brironexGroupBox2.ForeColor = System.Drawing.Color.FromArgb(36, 109, 181);
            this.brironexGroupBox2.Location = new System.Drawing.Point(2, 81);
            this.brironexGroupBox2.Name = "brironexGroupBox2";
            this.brironexGroupBox2.Size = new System.Drawing.Size(417, 101);
            this.brironexGroupBox2.TabIndex = 1;
            this.brironexGroupBox2.TabStop = false;
            this.brironexGroupBox2.Text = "Keywords";
            // 
            // txtKeyPath
            // 
            this.txtKeyPath.CapitalCase = false;
            this.txtKeyPath.DecimalPlace = 2;
            this.txtKeyPath.Hint = null;
            this.txtKeyPath.HintColor = System.Drawing.Color.Gray;
            this.txtKeyPath.IsInteger = false;
            this.txtKeyPath.IsLongInteger = false;
            this.txtKeyPath.IsMandatory = false;
            this.txtKeyPath.IsNegative = true;
            this.txtKeyPath.IsNumeric = false;
            this.txtKeyPath.IsPercentage = false;
            this.txtKeyPath.Location = new System.Drawing.Point(306, 71);
            this.txtKeyPath.Name = "txtKeyPath";
            this.txtKeyPath.OnlyAlpha = false;
            this.txtKeyPath.ProperCase = false;
            this.txtKeyPath.Size = new System.Drawing.Size(107, 25);
            this.txtKeyPath.TabIndex = 5;
            this.txtKeyPath.Visible = false;
            // 
            // lblKeyPath
            // 
            this.lblKeyPath.ForeColor = System.Drawing.Color.Black;
            this.lblKeyPath.Location = new System.Drawing.Point(222, 71);
            this.lblKeyPath.Name = "lblKeyPath";
            this.lblKeyPath.Size = new System.Drawing.Size(83, 20);
            this.lblKeyPath.TabIndex = 30;
            this.lblKeyPath.Text = "Attachment";
            this.lblKeyPath.Visible = false;
            // 
            // brironexGroupBox3
            // 
            this.brironexGroupBox3.BackColor = System.Drawing.Color.White;
            this.brironexGroupBox3.Controls.Add(this.txtUserId);
            this.brironexGroupBox3.Controls.Add(this.lblUserId);
            this.brironexGroupBox3.Controls.Add(this.lblPassword);
            this.brironexGroupBox3.Controls.Add(this.txtPassword);
            this.brironexGroupBox3.Controls.Add(this.txtSenderId);
            this.brironexGroupBox3.Controls.Add(this.lblSenderId);
            this.brironexGroupBox3.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.brironexGroupBox3.ForeColor = System.Drawing.Color.FromArgb(36, 109, 181);
            this.brironexGroupBox3.Location = new System.Drawing.Point(2, 185);
            this.brironexGroupBox3.Name = "brironexGroupBox3";
            this.brironexGroupBox3.Size = new System.Drawing.Size(414, 106);
            this.brironexGroupBox3.TabIndex = 2;
            this.brironexGroupBox3.TabStop = false;
            this.brironexGroupBox3.Text = "Information";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(224, 118, 97);
            this.btnExit.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(206, 294);
            this.btnExit.Name = "btnExit";
            this.btnExit.RoundBorder = false;
            this.btnExit.Size = new System.Drawing.Size(75, 26);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "&Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblPath
            // 
            this.lblPath.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPath.Location = new System.Drawing.Point(3, 15);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(113, 20);
            this.lblPath.TabIndex = 29;
            this.lblPath.Text = "Attachment Path";
            // 
            // txtPath
            // 
            this.txtPath.CapitalCase = false;
            this.txtPath.DecimalPlace = 2;
            this.txtPath.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPath.Hint = null;
            this.txtPath.HintColor = System.Drawing.Color.Gray;
            this.txtPath.IsInteger = false;
            this.txtPath.IsLongInteger = false;
            this.txtPath.IsMandatory = false;
            this.txtPath.IsNegative = true;
            this.txtPath.IsNumeric = false;
            this.txtPath.IsPercentage = false;
            this.txtPath.Location = new System.Drawing.Point(118, 12);
            this.txtPath.Name = "txtPath";
            this.txtPath.OnlyAlpha = false;
            this.txtPath.ProperCase = false;
            this.txtPath.Size = new System.Drawing.Size(241, 25);
            this.txtPath.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.FromArgb(250, 152, 46);
            this.btnBrowse.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new System.Drawing.Point(363, 13);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.RoundBorder = true;
            this.btnBrowse.Size = new System.Drawing.Size(44, 25);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "..";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblPath);
            this.panel1.Controls.Add(this.btnBrowse);
            this.panel1.Controls.Add(this.txtPath);
            this.panel1.Location = new System.Drawing.Point(1, 293);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(414, 42);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.brironexGroupBox1);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.brironexGroupBox2);
            this.panel2.Controls.Add(this.brironexGroupBox3);
            this.panel2.Location = new System.Drawing.Point(4, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(422, 341);
            this.panel2.TabIndex = 31;
            // 
            // frmChooseApi
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(231, 242, 254);
            this.ClientSize = new System.Drawing.Size(429, 352);
            this.Controls.Add(this.panel2);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmChooseApi";
            this.Text = "SMS Settings";
            this.Shown += new System.EventHandler(this.frmChooseApi_Shown);
            this.brironexGroupBox1.ResumeLayout(false);
            this.brironexGroupBox1.PerformLayout();
            this.brironexGroupBox2.ResumeLayout(false);
            this.brironexGroupBox2.PerformLayout();
            this.brironexGroupBox3.ResumeLayout(false);
            this.brironexGroupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private BrironexControls.BrironexLabel lblSmsApi;
        private BrironexControls.BrironexLabel lblBalanceApi;
        private BrironexControls.BrironexLabel lblUserId;
        private BrironexControls.BrironexLabel lblPassword;
        private BrironexControls.BrironexLabel lblSenderId;
        private BrironexControls.BrironexTextBox txtSendApi;
        private BrironexControls.BrironexTextBox txtBalanceApi;
        private BrironexControls.BrironexTextBox txtUserId;
        private BrironexControls.BrironexTextBox txtPassword;
        private BrironexControls.BrironexTextBox txtSenderId;
        private BrironexControls.BrironexLabel lblKeyUser;
        private BrironexControls.BrironexTextBox txtKeyUser;
        private BrironexControls.BrironexLabel lblKeyPassword;
        private BrironexControls.BrironexLabel lblKeySender;
        private BrironexControls.BrironexLabel lblKeyPhone;
        private BrironexControls.BrironexLabel lblKeyMessage;
        private BrironexControls.BrironexTextBox txtKeyPassword;
        private BrironexControls.BrironexTextBox txtKeySender;
        private BrironexControls.BrironexTextBox txtKeyReceipent;
        private BrironexControls.BrironexTextBox txtKeyMessage;
        private BrironexControls.BrironexButton btnSave;
        private BrironexControls.BrironexGroupBox brironexGroupBox1;
        private BrironexControls.BrironexGroupBox brironexGroupBox2;
        private BrironexControls.BrironexGroupBox brironexGroupBox3;
        private BrironexControls.BrironexButton btnExit;
        private BrironexControls.BrironexLabel lblPath;
        private BrironexControls.BrironexTextBox txtPath;
        private BrironexControls.BrironexButton btnBrowse;
        private BrironexControls.BrironexTextBox txtKeyPath;
        private BrironexControls.BrironexLabel lblKeyPath;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
