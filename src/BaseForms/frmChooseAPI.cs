/*
 * Lets the user edit the message-gateway settings for SMS or, in WhatsApp mode, for WhatsApp,
 * where the form grows to show an attachment folder and an attachment keyword. The constructor
 * fills the boxes from the API string it is given; failing that, and unless opened from master,
 * from this user's system default fetched over the web service, and failing that from a settings
 * file in the executable folder. Saving joins the boxes into one newline-separated string in a
 * fixed field order, and unless opened from master, stores it as that user's system default.
 * Callers read ISOK and API after the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using SystemClass;

namespace BaseForms
{
    public partial class frmChooseApi : BrironexControls.BrironexForm
    {
        public bool ISOK;// this will be true when user has saved the api
        /// <summary>
        /// Newline-separated settings string: ten fields for SMS and twelve for WhatsApp, each
        /// ended by '\n'.
        /// </summary>
        public string API = "";
        /// <summary>
        /// When true, the form neither reads nor writes system defaults, so settings pass only
        /// through API.
        /// </summary>
        private bool IsFromMaster;
        private bool IsWhatsApp;
        /// <summary>
        /// Begins with a backslash because it is appended directly to a folder path that has no
        /// trailing backslash.
        /// </summary>
        string Filename = @"\SendSms.sys";
        string SysDefKey = "MsgAPI";
        
        public frmChooseApi(bool IsWhatsApp, bool IsFromMaster, string API)
        {
            InitializeComponent();
            panel1.Visible = false;
            btnExit.Visible = true;
            btnSave.Visible = true;
            if (IsWhatsApp)
            {
                SetWhatsAppCtrl();
                // The key and the file name are switched together so the SMS and WhatsApp settings
                // are kept apart.
                SysDefKey = "WhatsAppAPI";
                Filename = @"\WhatsApp.sys";
            }

            this.API = API;
            this.IsFromMaster = IsFromMaster;
            this.IsWhatsApp = IsWhatsApp;

            string dir = SystemClass.General.gblstrExecutableDir;

            // The system default is fetched only when the caller passed no string.
            if ((!this.IsFromMaster) && this.API.Length == 0)
            {
                wsTrekkerWinServices.wsGeneralService ws = new wsTrekkerWinServices.wsGeneralService();
                DataRow[] dr = ws.wsGetSystemDefault(General.objSystemDef.UserID).Tables[0].Select("SysDefKey = '" + SysDefKey + "'");

                if (dr.Length > 0)
                    this.API = GeneralClass.BrironexConvert.ToString(dr[0]["SysDefValue"]);                    
            }

            if (this.API.Length > 0)
            {
                string[] sDefParams = this.API.Split('\n');
                // Because each field ends in '\n', Split yields one extra empty element: a
                // ten-field SMS string gives 11 parts and skips this block, while a twelve-field
                // WhatsApp string gives 13.
                if (sDefParams.Length >= 12)
                {
                    txtPath.Text = sDefParams[10];
                    if (sDefParams[10].Length > 0)
                        dir = sDefParams[10];
                    else
                        dir = "";
                    txtKeyPath.Text = sDefParams[11];
                }
                // Fields 0 to 9 are read without a length check, so the stored value is expected
                // to hold at least ten fields.
                txtSendApi.Text = sDefParams[0];
                txtBalanceApi.Text = sDefParams[1];
                txtKeyUser.Text = sDefParams[2];
                txtKeyPassword.Text = sDefParams[3];
                txtKeySender.Text = sDefParams[4];
                txtKeyReceipent.Text = sDefParams[5];
                txtKeyMessage.Text = sDefParams[6];
                txtUserId.Text = sDefParams[7];
                txtPassword.Text = sDefParams[8];
                txtSenderId.Text = sDefParams[9];
            }
            else if ((!this.IsFromMaster) && File.Exists(dir + Filename))
            {
                // The file holds one field per line in the same order as the first ten fields of
                // the API string; the attachment folder is not stored in it, so the folder it was
                // read from is shown instead.
                TextReader tr = new StreamReader(dir + Filename);
                txtSendApi.Text = tr.ReadLine().ToString();
                txtBalanceApi.Text = tr.ReadLine().ToString();
                txtKeyUser.Text = tr.ReadLine().ToString();
                txtKeyPassword.Text = tr.ReadLine().ToString();
                txtKeySender.Text = tr.ReadLine().ToString();
                txtKeyReceipent.Text = tr.ReadLine().ToString();
                txtKeyMessage.Text = tr.ReadLine().ToString();
                txtUserId.Text = tr.ReadLine().ToString();
                txtPassword.Text = tr.ReadLine().ToString();
                txtSenderId.Text = tr.ReadLine().ToString();
                txtPath.Text = dir;
                tr.Close();
            }
        }

        private void SetWhatsAppCtrl()
        {
            this.Text = "WhatsApp Settings";
            this.Size = new System.Drawing.Size(this.Width, 440);
            panel1.Visible = true;
            btnSave.Location = new System.Drawing.Point(134, 356);
            btnExit.Location = new System.Drawing.Point(215, 356);           
            panel2.Size = new System.Drawing.Size(422, 392);
            lblPath.Visible = txtPath.Visible = btnBrowse.Visible = true;
            lblKeyPath.Visible = txtKeyPath.Visible = true;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            API = txtSendApi.Text + "\n";
            API = API + txtBalanceApi.Text + "\n";
            API = API + txtKeyUser.Text + "\n";
            API = API + txtKeyPassword.Text + "\n";
            API = API + txtKeySender.Text + "\n";
            API = API + txtKeyReceipent.Text + "\n";
            API = API + txtKeyMessage.Text + "\n";
            API = API + txtUserId.Text + "\n";
            API = API + txtPassword.Text + "\n";
            API = API + txtSenderId.Text + "\n";
            if(IsWhatsApp)
            {
                API = API + txtPath.Text + "\n";
                API = API + txtKeyPath.Text + "\n";               
            }
            // A string of separators only, ten for SMS or twelve for WhatsApp, means every box was
            // blank and is stored as empty.
            if (API == "\n\n\n\n\n\n\n\n\n\n" || API == "\n\n\n\n\n\n\n\n\n\n\n\n")
                API = "";

            if (!this.IsFromMaster)
            {
                wsTrekkerWinServices.wsGeneralService ws = new wsTrekkerWinServices.wsGeneralService();

                DataSet dsSysDefaults = new BrironexDataControls.DataSets.dsSysDefaults();
                DataRow[] dr = ws.wsGetSystemDefault(General.objSystemDef.UserID).Tables[0].Select("SysDefKey = '" + SysDefKey + "'");

                if (dr.Length > 0)
                {
                    // The fetched row is updated and its values are copied into a fresh typed
                    // dataset, since that dataset is what the save call takes.
                    dr[0]["SysDefValue"] = API;
                    dsSysDefaults.Tables[0].Rows.Add(dr[0].ItemArray);
                }
                else
                {
                    DataRow DRNew;
                    DRNew = dsSysDefaults.Tables[0].NewRow();
                    // Key 0 marks a row that has no stored record for this user yet.
                    DRNew["PKSysDefID"] = 0;
                    DRNew["SysDefKey"] = SysDefKey;
                    DRNew["SysDefValue"] = API;
                    DRNew["FKUserID"] = General.objSystemDef.UserID;
                    dsSysDefaults.Tables[0].Rows.Add(DRNew);
                }

                dsSysDefaults.AcceptChanges();
                wsTrekkerWinServices.wsGeneralService ws1 = new wsTrekkerWinServices.wsGeneralService();
                ws1.wsSetOnlySystemDefault(dsSysDefaults, false);
            }

            ISOK = true;
            SystemClass.MessageClass.Show("Saved", "SMS Option");
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (API == "\n\n\n\n\n\n\n\n\n\n" || API == "\n\n\n\n\n\n\n\n\n\n\n\n")
                API = "";
            this.Close();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fofd = new FolderBrowserDialog();
            if (fofd.ShowDialog(this) == DialogResult.OK)
            {
                // A trailing backslash is stripped so a drive root like "C:\" becomes "C:",
                // keeping dir + Filename from holding a double backslash.
                txtPath.Text = fofd.SelectedPath.EndsWith(@"\") ? fofd.SelectedPath.Substring(0, fofd.SelectedPath.LastIndexOf(@"\")) : fofd.SelectedPath;
            }
            fofd.Dispose();
        }

        private void frmChooseApi_Shown(object sender, EventArgs e)
        {
            txtSendApi.Focus();
        }
    }
}
