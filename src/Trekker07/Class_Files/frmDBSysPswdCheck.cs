/*
 * Prompts for a system password and tells the caller, through Accepted read after the dialog
 * closes, whether it matched the stored password for the action code given to the constructor.
 * Each OK click reads the user's system-default rows from the general service, picks the row keyed
 * by that code and decrypts its value before comparing. Enter and Esc act as OK and Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;

namespace Trekker07.Class_Files
{
    /// <summary>
    /// Asks for the system password that guards an action (PswdFor, e.g. "SGL") and sets Accepted
    /// when the entry equals the password stored in the system settings under "DBSysPswd" followed
    /// by that code. Without a stored password nothing is accepted.
    /// </summary>
    public class frmDBSysPswdCheck : BaseForms.BrironexForm
    {
        public bool Accepted;
        private readonly string PswdFor;
        private BrironexLabel lblPassword;
        private BrironexTextBox txtPassword;
        private BrironexButton btnOK;
        private BrironexButton btnCancel;
        private System.ComponentModel.IContainer components;

        public frmDBSysPswdCheck(string PswdFor)
        {
            this.PswdFor = PswdFor ?? "";
            InitializeComponent();
        }

        /// <summary>
        /// The stored password; "" when the settings hold none.
        /// </summary>
        private string StoredPassword()
        {
            // Read again on every OK click, not cached.
            DataSet dsSysDef = objwsGeneral.wsGetSystemDefault(SystemClass.General.objSystemDef.UserID);
            foreach (DataRow dr in dsSysDef.Tables[0].Rows)
            {
                // The key match is exact and case-sensitive, and the first matching row wins; a
                // null PswdFor became "" in the constructor, so the key is then plain DBSysPswd.
                if (BrironexConvert.ToString(dr["SysDefKey"]) == "DBSysPswd" + PswdFor)
                    return SystemClass.General.Decrypt(BrironexConvert.ToString(dr["SysDefValue"]));
            }
            return "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string stored = StoredPassword();
            // Case-sensitive comparison of the typed text with the decrypted value.
            if (stored != "" && txtPassword.Text == stored)
            {
                Accepted = true;
                this.Close();
                return;
            }
            // A miss leaves the dialog open, clears the entry and puts focus back on it for
            // another try.
            SystemClass.MessageClass.Show("NtValid", "Password");
            txtPassword.Text = "";
            txtPassword.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Accepted = false;
            this.Close();
        }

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
            this.lblPassword = new BrironexLabel(this.components);
            this.txtPassword = new BrironexTextBox();
            this.btnOK = new BrironexButton(this.components);
            this.btnCancel = new BrironexButton(this.components);
            this.SuspendLayout();
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 18);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            this.txtPassword.Location = new Point(80, 15);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(170, 20);
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TabIndex = 0;
            this.btnOK.Location = new Point(94, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(175, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(264, 84);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDBSysPswdCheck";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "System Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
