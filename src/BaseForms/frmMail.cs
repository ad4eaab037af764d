/*
 * Composes and sends one email message. Each constructor fills the sender's server settings,
 * either from the current user's stored details returned by the mail web service or from values
 * passed in, and then fills the recipient, subject, body and attachment boxes. Send either queues
 * the message through the web service's schedule call, when SetSchedule is on, or sends it at once
 * through objSendEmail, which also holds the attachments until they are cleared. The address list
 * is loaded on Load into dsEmails. KeyUp in the From, To, CC and BCC boxes then offers matches in
 * lstWordList, and picking one writes it back into the box remembered in rtxtTemp.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Mime;
using System.Windows.Forms;
using BrironexControls;
using C1.Win.C1SpellChecker;
using GeneralClass;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Net.Mail;
namespace BaseForms
{
    public partial class frmMail : BrironexForm
    {
        /// <summary>
        /// Used only by SpellCheck, which runs it over the message body.
        /// </summary>
        C1SpellChecker spellChecker = new C1SpellChecker();
        /// <summary>
        /// Shared sender state: constructors load the server settings, sender and signature into
        /// it, SendEmail adds attachments and sends, and every send and the form's closing clear
        /// its attachments.
        /// </summary>
        EMail.SendEmail objSendEmail = new EMail.SendEmail();
        /// <summary>
        /// Web service proxy used for three things: the user's stored mail settings, the full
        /// address list for auto-completion, and queuing a scheduled mail.
        /// </summary>
        wsTrekkerWinServices.wsMailService objwsMail = new wsTrekkerWinServices.wsMailService();
        /// <summary>
        /// Set by the attachment constructors: true only when the given file exists and was kept in
        /// the attachment box.
        /// </summary>
        public bool PathExist = false;
        /// <summary>
        /// When true, SendEmail calls SendDirectMail instead of SendMail.
        /// </summary>
        public bool SendDirect = false;
        /// <summary>
        /// Set by the caller before sending; when true, SendEmail queues the mail with the web
        /// service and closes, and it does not send the mail itself.
        /// </summary>
        public bool SetSchedule = false;
        /// <summary>
        /// Only the immediate-send path reads this; when true, the form closes after the send
        /// attempt.
        /// </summary>
        public bool AutoClose = false;
        /// <summary>
        /// ScheduleID, PartyFlag, FKPartyID, FKSeriesID and NuID are only passed through to the
        /// schedule call; constructors that don't set them leave the default zero values.
        /// </summary>
        long ScheduleID;
        char PartyFlag;
        long FKPartyID;
        long FKSeriesID;
        long NuID;
        /// <summary>
        /// The box that last raised KeyUp; the word-list handlers replace the current word in this
        /// box and give it focus back.
        /// </summary>
        BrironexRichTextBox rtxtTemp;
        string Word;
        /// <summary>
        /// The address list used as the source for auto-completion suggestions; it is filled once
        /// in Load.
        /// </summary>
        DataSet dsEmails;

        /// <summary>
        /// Uses the current user's stored settings; if the service returns no row, the From box
        /// shows whatever sender objSendEmail already holds.
        /// </summary>
        public frmMail()
        {
            InitializeComponent();
            txtFrom.Enabled = false;
            DataSet dsEMailDetails = objwsMail.wsGetEMailDetail(SystemClass.General.objSystemDef.UserID);
            if (dsEMailDetails != null && dsEMailDetails.Tables.Count > 0 && dsEMailDetails.Tables[0].Rows.Count > 0)
            {
                // Only row 0 is read. The password column is stored encrypted and is decrypted
                // before it is handed to the mail settings.
                objSendEmail.SetMailSettings(dsEMailDetails.Tables[0].Rows[0]["EMail"].ToString(), SystemClass.General.Decrypt(dsEMailDetails.Tables[0].Rows[0]["EMailPWD"].ToString()), dsEMailDetails.Tables[0].Rows[0]["MailServer"].ToString(), dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString());
            }
            txtFrom.Text = objSendEmail.MailFrom;
            // The signature goes after two blank lines, so the body starts above it; an empty
            // signature leaves the body empty.
            if (GeneralClass.BrironexConvert.ToString(objSendEmail.StrMailSign).Length > 0)
                txtMessage.Text = "\n\n" + objSendEmail.StrMailSign;
        }

        /// <summary>
        /// Same setup as the default constructor, except that it also keeps the caller's Tag and
        /// trims the signature.
        /// </summary>
        public frmMail(object Tag)
        {
            InitializeComponent();
            this.Tag = Tag;
            txtFrom.Enabled = false;
            DataSet dsEMailDetails = objwsMail.wsGetEMailDetail(SystemClass.General.objSystemDef.UserID);
            if (dsEMailDetails != null && dsEMailDetails.Tables.Count > 0 && dsEMailDetails.Tables[0].Rows.Count > 0)
            {
                objSendEmail.SetMailSettings(dsEMailDetails.Tables[0].Rows[0]["EMail"].ToString(), SystemClass.General.Decrypt(dsEMailDetails.Tables[0].Rows[0]["EMailPWD"].ToString()), dsEMailDetails.Tables[0].Rows[0]["MailServer"].ToString(), dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString());
            }
            txtFrom.Text = objSendEmail.MailFrom;
            if (GeneralClass.BrironexConvert.ToString(objSendEmail.StrMailSign).Length > 0)
                this.txtMessage.Text = "\n\n" + objSendEmail.StrMailSign.Trim();
        }

        /// <summary>
        /// The sender lookup happens only when the file exists; for a missing file the form is left
        /// with an editable, empty From box and PathExist false.
        /// </summary>
        public frmMail(string AttatchmentFile)
        {

            InitializeComponent();
            // Starts the shared sender object with no attachments, so none are carried over into
            // this message.
            objSendEmail.ClearAttachment();
            if (System.IO.File.Exists(AttatchmentFile))
            {
                PathExist = true;
                // Send splits this box on commas and attaches each piece, so a single path is
                // attached as it stands.
                txtAttachment.Text = AttatchmentFile;
                txtFrom.Enabled = false;
                DataSet dsEMailDetails = objwsMail.wsGetEMailDetail(SystemClass.General.objSystemDef.UserID);
                if (dsEMailDetails != null && dsEMailDetails.Tables.Count > 0 && dsEMailDetails.Tables[0].Rows.Count > 0)
                {
                    objSendEmail.SetMailSettings(dsEMailDetails.Tables[0].Rows[0]["EMail"].ToString(), SystemClass.General.Decrypt(dsEMailDetails.Tables[0].Rows[0]["EMailPWD"].ToString()), dsEMailDetails.Tables[0].Rows[0]["MailServer"].ToString(), dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString());
                }
                txtFrom.Text = objSendEmail.MailFrom;
                if (GeneralClass.BrironexConvert.ToString(objSendEmail.StrMailSign).Length > 0)
                    this.txtMessage.Text = "\n\n" + objSendEmail.StrMailSign.Trim();
            }
            else
            {
                PathExist = false;
            }

        }

        /// <summary>
        /// The sender comes from the caller and no stored settings are looked up; the From box
        /// stays editable.
        /// </summary>
        public frmMail(string TextMatter, string EmailId, string Subject)
        {
            InitializeComponent();
            this.txtFrom.Text = EmailId;
            objSendEmail.MailFrom = EmailId;
            this.txtMessage.Text = TextMatter;
            this.txtSubject.Text = Subject;
            SetSubjectFont(Subject);
        }

        /// <summary>
        /// Text chooses the feedback body and subject. SendDirect chooses between the fixed
        /// feedback settings and the user's stored settings, and it is also kept for SendEmail.
        /// </summary>
        public frmMail(string TextMatter,bool Text, bool SendDirect)
        {
            InitializeComponent();
            if (Text == true)
            {
                txtFrom.Enabled = false;
                txtMessage.Text = TextMatter;
                txtSubject.Text = "FeedBack";
            }
            // Feedback mode uses a fixed recipient, sender and server, and the password of the
            // FeedbackMailPassword setting, in place of the user's stored settings.
            if (SendDirect)
            {
                txtTo.Text = "resourcecenter@support.example";
                txtFrom.Text = "clientmail@notifications.example";
                objSendEmail.strPass = System.Configuration.ConfigurationManager.AppSettings["FeedbackMailPassword"] ?? "";
                objSendEmail.strMailSer = "smtp.zeptomail.com";
                objSendEmail.MailFrom = txtFrom.Text;
            }
            else
            {
                DataSet dsEMailDetails = objwsMail.wsGetEMailDetail(SystemClass.General.objSystemDef.UserID);
                if (dsEMailDetails != null && dsEMailDetails.Tables.Count > 0 && dsEMailDetails.Tables[0].Rows.Count > 0)
                {
                    objSendEmail.SetMailSettings(dsEMailDetails.Tables[0].Rows[0]["EMail"].ToString(), SystemClass.General.Decrypt(dsEMailDetails.Tables[0].Rows[0]["EMailPWD"].ToString()), dsEMailDetails.Tables[0].Rows[0]["MailServer"].ToString(), dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString());
                }
                txtFrom.Text = objSendEmail.MailFrom;
                if (GeneralClass.BrironexConvert.ToString(objSendEmail.StrMailSign).Length > 0)
                    this.txtMessage.Text = "\n\n" + objSendEmail.StrMailSign.Trim();
            }
            // Stored after the branches so that SendEmail later calls SendDirectMail for feedback.
            this.SendDirect = SendDirect;
        }

        /// <summary>
        /// Body with a recipient, subject and BCC; a stored signature is added after a single
        /// newline at the end of the given body.
        /// </summary>
        public frmMail(string EmailId, string MessageDetail, string Subject, string BCCID)
        {
            InitializeComponent();
            DataSet dsEMailDetails = objwsMail.wsGetEMailDetail(SystemClass.General.objSystemDef.UserID);
            if (dsEMailDetails != null && dsEMailDetails.Tables.Count > 0 && dsEMailDetails.Tables[0].Rows.Count > 0)
            {
                objSendEmail.SetMailSettings(dsEMailDetails.Tables[0].Rows[0]["EMail"].ToString(), SystemClass.General.Decrypt(dsEMailDetails.Tables[0].Rows[0]["EMailPWD"].ToString()), dsEMailDetails.Tables[0].Rows[0]["MailServer"].ToString(), dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString());
                if (dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString().Length > 0)
                    MessageDetail = MessageDetail + "\n" + dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString();
            }
            txtFrom.Text = objSendEmail.MailFrom;
            txtTo.Text = EmailId;
            txtMessage.Text = MessageDetail;
            // Must run after the body text is set, because it searches the current text for the
            // phrase to highlight.
            SetLink();

            txtFrom.Enabled = false;
            txtSubject.Text = Subject;
            SetSubjectFont(Subject);
            txtBCC.Text = BCCID;
        }

        /// <summary>
        /// Same as the previous constructor, plus the schedule ID that a scheduled send passes to
        /// the web service.
        /// </summary>
        public frmMail(long ID, string EmailId, string MessageDetail, string Subject, string BCCID)
        {
            InitializeComponent();
            DataSet dsEMailDetails = objwsMail.wsGetEMailDetail(SystemClass.General.objSystemDef.UserID);
            if (dsEMailDetails != null && dsEMailDetails.Tables.Count > 0 && dsEMailDetails.Tables[0].Rows.Count > 0)
            {
                objSendEmail.SetMailSettings(dsEMailDetails.Tables[0].Rows[0]["EMail"].ToString(), SystemClass.General.Decrypt(dsEMailDetails.Tables[0].Rows[0]["EMailPWD"].ToString()), dsEMailDetails.Tables[0].Rows[0]["MailServer"].ToString(), dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString());
                if (dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString().Length > 0)
                    MessageDetail = MessageDetail + "\n" + dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString();
            }
            txtFrom.Text = objSendEmail.MailFrom;
            txtTo.Text = EmailId;
            txtMessage.Text = MessageDetail;
            SetLink();

            txtFrom.Enabled = false;
            ScheduleID = ID;
            txtSubject.Text = Subject;
            SetSubjectFont(Subject);
            txtBCC.Text = BCCID;
        }

        /// <summary>
        /// Adds an attachment path to the schedule form. The body already includes the signature
        /// when the attachment rule below is checked.
        /// </summary>
        public frmMail(long ID, string EmailId, string MessageDetail, string AttatchmentFile, bool SendAttachment, string Subject, string BCCID)
        {
            InitializeComponent();
            DataSet dsEMailDetails = objwsMail.wsGetEMailDetail(SystemClass.General.objSystemDef.UserID);
            if (dsEMailDetails != null && dsEMailDetails.Tables.Count > 0 && dsEMailDetails.Tables[0].Rows.Count > 0)
            {
                objSendEmail.SetMailSettings(dsEMailDetails.Tables[0].Rows[0]["EMail"].ToString(), SystemClass.General.Decrypt(dsEMailDetails.Tables[0].Rows[0]["EMailPWD"].ToString()), dsEMailDetails.Tables[0].Rows[0]["MailServer"].ToString(), dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString());
                if (dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString().Length > 0)
                    MessageDetail = MessageDetail + "\n" + dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString();
            }
            txtFrom.Text = objSendEmail.MailFrom;
            txtTo.Text = EmailId;
            txtMessage.Text = MessageDetail;
            SetLink();

            txtFrom.Enabled = false;
            ScheduleID = ID;
            txtSubject.Text = Subject;
            SetSubjectFont(Subject);
            txtBCC.Text = BCCID;
            objSendEmail.ClearAttachment();
            if (System.IO.File.Exists(AttatchmentFile))
            {
                // An existing PDF is dropped when the body contains "Go Green": the box is blanked
                // and PathExist is false, so nothing is attached.
                if (MessageDetail.Contains("Go Green") && AttatchmentFile.Contains(".pdf"))
                {
                    PathExist = false;
                    txtAttachment.Text = "";
                }
                else
                {
                    PathExist = true;
                    txtAttachment.Text = AttatchmentFile;
                }
            }
            else
            {
                PathExist = false;
            }

        }

        /// <summary>
        /// Full scheduled-mail setup with settings passed in by the caller. The caller's settings
        /// are used only when MailServer is non-empty and does not begin with the 'Ê' character;
        /// otherwise the user's stored settings and signature replace them.
        /// </summary>
        public frmMail(long ID, string EmailId, string MessageDetail, string AttatchmentFile, bool SendAttachment, long FKPartyID, char PartyFlag, string Subject, string BCCID, string PartyEMailCC,string EMail,string EMailPWD,string MailServer,long NuID,long FKSeriesID ,string MailSign)
        {
            InitializeComponent();
            DataSet dsEMailDetails = objwsMail.wsGetEMailDetail(SystemClass.General.objSystemDef.UserID);
            // If this test fails and the service returns no row, the settings stay untouched and
            // the caller's MailSign is still used below.
            if (MailServer.Length > 0 && MailServer.IndexOf('Ê') != 0)
            {
                objSendEmail.SetMailSettings(EMail, SystemClass.General.Decrypt(EMailPWD), MailServer, MailSign);
            }
            else if (dsEMailDetails != null && dsEMailDetails.Tables.Count > 0 && dsEMailDetails.Tables[0].Rows.Count > 0)
            {
                objSendEmail.SetMailSettings(dsEMailDetails.Tables[0].Rows[0]["EMail"].ToString(), SystemClass.General.Decrypt(dsEMailDetails.Tables[0].Rows[0]["EMailPWD"].ToString()), dsEMailDetails.Tables[0].Rows[0]["MailServer"].ToString(), dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString());
                MailSign = dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString();
            }
            // The signature goes right after the first "Your Faithfully". For example, "...Your
            // Faithfully\nAccounts" becomes "...Your Faithfully\n\nSIG\nAccounts". Without that
            // phrase, the signature is added on a new line at the end.
            if (MailSign.Length > 0)
            {
                if (MessageDetail.Contains("Your Faithfully"))
                {
                    MessageDetail = MessageDetail.Insert(MessageDetail.IndexOf("Your Faithfully") + "Your Faithfully".Length, "\n\n" + MailSign);
                }
                else
                {
                    MessageDetail = MessageDetail + "\n" + MailSign;
                }

            }
            txtFrom.Text = objSendEmail.MailFrom;
            txtTo.Text = EmailId;
            txtMessage.Text = MessageDetail;
            SetLink();
            txtCC.Text = PartyEMailCC;
            txtFrom.Enabled = false;
            ScheduleID = ID;
            this.FKPartyID = FKPartyID;
            this.FKSeriesID = FKSeriesID;
            this.NuID = NuID;
            this.PartyFlag = PartyFlag;
            txtSubject.Text = Subject;
            SetSubjectFont(Subject);
            txtBCC.Text = BCCID;
            // Attachments are cleared here and the path only goes into the box; Send adds them
            // from the box later.
            objSendEmail.ClearAttachment();
            if (System.IO.File.Exists(AttatchmentFile))
            {
                if (MessageDetail.Contains("Go Green") && AttatchmentFile.Contains(".pdf"))
                {
                    PathExist = false;
                    txtAttachment.Text = "";
                }
                else
                {
                    PathExist = true;
                    txtAttachment.Text = AttatchmentFile;
                }
            }
            else
            {
                PathExist = false;
            }

        }
        // To Set Link and Set Font For Subject
        private void SetLink()
        {
            // DetectUrls turns URLs in the body into clickable links that the handler below opens.
            txtMessage.DetectUrls = true;
            // The handler is added on each call; each constructor calls SetLink once.
            txtMessage.LinkClicked += new LinkClickedEventHandler(TxtMessage_LinkClicked);
            string val = "Go Green!!";
            // Case-sensitive search; when the phrase is found, it becomes the selection that the
            // next two lines make bold and green.
            txtMessage.Find(val, RichTextBoxFinds.MatchCase);
            txtMessage.SelectionFont = new Font(txtMessage.Font, FontStyle.Bold);
            txtMessage.SelectionColor = Color.Green;
        }

        /// <summary>
        /// Passes the clicked link text to Process.Start, which lets the shell open it, for example
        /// in the default browser.
        /// </summary>
        private void TxtMessage_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.LinkText);
        }

        /// <summary>
        /// "(Revised)" is 9 characters long, so bolding characters 0 to 8 marks exactly the tag
        /// when the subject starts with it. If the tag is further in, those first nine characters
        /// are bolded instead.
        /// </summary>
        private void SetSubjectFont(string Subject)
        {
            if (Subject.Contains("(Revised)"))
            {
                txtSubject.SelectionStart = 0;
                txtSubject.SelectionLength = 9;
                txtSubject.SelectionFont = new Font(txtSubject.SelectionFont, FontStyle.Bold);
            }
        }
     
        public frmMail(long ID, string EmailId, string MessageDetail, long FKPartyID, char PartyFlag, string Subject, string BCCID, string PartyEMailCC, string EMail, string EMailPWD, string MailServer, long NuID, long FKSeriesID, string MailSign)
        {
            InitializeComponent();
            this.FKSeriesID = FKSeriesID;
            this.NuID = NuID;
            DataSet dsEMailDetails = objwsMail.wsGetEMailDetail(SystemClass.General.objSystemDef.UserID);
            if (MailServer.Length > 0 && MailServer.IndexOf('Ê') != 0)
            {
                objSendEmail.SetMailSettings(EMail, SystemClass.General.Decrypt(EMailPWD), MailServer, MailSign);
            }
            else if (dsEMailDetails != null && dsEMailDetails.Tables.Count > 0 && dsEMailDetails.Tables[0].Rows.Count > 0)
            {
                objSendEmail.SetMailSettings(dsEMailDetails.Tables[0].Rows[0]["EMail"].ToString(), SystemClass.General.Decrypt(dsEMailDetails.Tables[0].Rows[0]["EMailPWD"].ToString()), dsEMailDetails.Tables[0].Rows[0]["MailServer"].ToString(), dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString());
                MailSign = dsEMailDetails.Tables[0].Rows[0]["MailSign"].ToString();
            }
            if (MailSign.Length > 0)
            {
                if (MessageDetail.Contains("Your Faithfully"))
                {
                    MessageDetail = MessageDetail.Insert(MessageDetail.IndexOf("Your Faithfully") + "Your Faithfully".Length, "\n\n" + MailSign);
                }
                else
                {
                    MessageDetail = MessageDetail + "\n" + MailSign;
                }

            }
            txtFrom.Text = objSendEmail.MailFrom;
            txtTo.Text = EmailId;
            txtMessage.Text = MessageDetail;
            SetLink();
            txtCC.Text = PartyEMailCC;
            txtFrom.Enabled = false;
            ScheduleID = ID;
            this.PartyFlag = PartyFlag;
            this.FKPartyID = FKPartyID;
            txtSubject.Text = Subject;
            SetSubjectFont(Subject);
            txtBCC.Text = BCCID;
        }

        private void btnspellChk_Click(object sender, EventArgs e)
        {
            SpellCheck();
        }

        /// <summary>
        /// An empty body is skipped. A result of zero or more is shown through the "Spell" message;
        /// a negative result shows nothing.
        /// </summary>
        private void SpellCheck()
        {
            if (txtMessage.Text == "")
                return;
            int result = spellChecker.CheckControl(txtMessage);
            if (result >= 0)
            {
                SystemClass.MessageClass.Show("Spell", BrironexConvert.ToString(result), "Spell Checker");
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            SendEmail();
        }

        /// <summary>
        /// Public so that callers can send without a click; pass false to suppress the "sent"
        /// confirmation. The checks run in order: a missing sender (no server details), then an
        /// empty To box, with focus moved to To.
        /// </summary>
        public void SendEmail( bool ShowSentMsg = true)
        {
            try
            {
                

                if ((txtFrom.Text.Trim().Length == 0))
                {
                    SystemClass.MessageClass.Show("MailServDtlNt");
                    return;
                }
                if (txtTo.Text.Trim().Length == 0)
                {
                    SystemClass.MessageClass.Show("ValMailID");
                    txtTo.Focus();
                    return;
                }
                if (SetSchedule)
                {
                    // The scheduled path rejects semicolons in any recipient box.
                    if (this.txtTo.Text.Contains(";") || this.txtCC.Text.Contains(";") || this.txtBCC.Text.Contains(";"))
                    {
                        SystemClass.MessageClass.Show("InValChar");
                        return;
                    }

                    else
                    {
                        // The picker lists its files after a leading comma; one picked file is
                        // then the path itself.
                        txtAttachment.Text = txtAttachment.Text.TrimStart(',');
                        char Status = 'P';
                        byte[] BinaryFile = null;
                        // BinaryFile stays null when the box is empty or holds something other
                        // than one existing file path.
                        if (!string.IsNullOrEmpty(txtAttachment.Text) && File.Exists(txtAttachment.Text))
                        {
                            FileStream fs = File.OpenRead(txtAttachment.Text);
                            BinaryFile = new byte[fs.Length];
                            // A single Read fills the buffer with the file's full length, which is
                            // cast to int.
                            fs.Read(BinaryFile, 0, (int)fs.Length);
                            fs.Close();
                        }
                        string FileName = "";
                        // Only the file name is sent with the bytes: "C:\docs\bill.pdf" has its
                        // last backslash at index 7, so Substring(8, 8) gives "bill.pdf".
                        if (this.txtAttachment.Text.Contains(@"\"))
                        {
                            int index = this.txtAttachment.Text.LastIndexOf(@"\");
                            FileName = this.txtAttachment.Text.Substring(index + 1, this.txtAttachment.Text.Length - index - 1);
                        }
                        else
                        {
                            FileName = this.txtAttachment.Text;
                        }                        

                        // Line breaks are removed from the recipient boxes. Status is always 'P',
                        // the machine name is recorded, and the form closes with no confirmation.
                        objwsMail.wsMailDtlScheduleTran(ScheduleID, this.txtTo.Text.Replace(Environment.NewLine, ""), this.txtMessage.Text, FileName,
                            this.txtSubject.Text, this.txtCC.Text.Replace(Environment.NewLine, ""), this.txtBCC.Text.Replace(Environment.NewLine, ""),
                            FKPartyID, this.PartyFlag, Status, Environment.MachineName, BinaryFile, this.NuID, this.FKSeriesID);
                        Close();
                    }
                }
                else
                {
                    // Passed by reference to whichever send method runs.
                    bool FileMissing = true;
                    if (!string.IsNullOrWhiteSpace(txtAttachment.Text))
                    {
                        // The picker's leading comma gives an empty first piece that is skipped:
                        // ",C:\a.txt,C:\b.txt" attaches two files.
                        foreach (string chk in txtAttachment.Text.Split(','))
                        {
                            if (chk != "")
                            {
                                objSendEmail.AddAttachment(chk);
                            }
                        }
                    }
                    string SendResult = "";
                    bool IsConnError = false;
                    string TransMsg = "";
                    bool Transresult = false;
                    if (SendDirect == true)
                    {
                        Transresult = objSendEmail.SendDirectMail(txtTo.Text, txtCC.Text, txtBCC.Text, txtSubject.Text, txtMessage.Text, ref FileMissing, ref IsConnError, ref SendResult, ref TransMsg);
                    }
                    else
                    {
                        Transresult = objSendEmail.SendMail(txtTo.Text, txtCC.Text, txtBCC.Text, txtSubject.Text, txtMessage.Text, ref FileMissing, ref IsConnError, ref SendResult, ref TransMsg);
                    }
                    // Any message the send method returns is shown, whether or not the send
                    // succeeded.
                    if (TransMsg != "")
                    {
                        SystemClass.MessageClass.Show(TransMsg);
                    }
                    // Confirmation appears only when the send returned true and ShowSentMsg is
                    // set.
                    if (Transresult & ShowSentMsg)
                    {
                        if (ShowSentMsg)
                        {
                            SystemClass.MessageClass.Show("MailSent");
                        }
                    }

                    // Clearing after each attempt lets a second Send add the files from the box
                    // again without doubling them.
                    objSendEmail.ClearAttachment();
                    if (AutoClose)
                    {
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.Show(ex.Message, "");
            }
        }

        private void btnDiscard_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnAttachment_Click(object sender, EventArgs e)
        {
            // A new pick replaces the previous list. Each chosen file is written into the box
            // with a leading comma; Send attaches the files listed there.
            txtAttachment.Text = "";
            // The box was cleared before the dialog opens, so it ends up holding only the files in
            // FileNames from this pick.
            dlgOpen.ShowDialog(this);
            try
            {
                foreach (string fileAttachment in dlgOpen.FileNames)
                {
                    txtAttachment.Text = txtAttachment.Text + ',' + fileAttachment;
                }
            }
            catch { }

        }

        /// <summary>
        /// The options dialog is shown modally and disposed after it closes.
        /// </summary>
        private void btnOptions_Click(object sender, EventArgs e)
        {
            frmMailOption mailOption = new frmMailOption();
            mailOption.ShowDialog(this);
            mailOption.Dispose();
        }

        /// <summary>
        /// Releases any attachments still held by the shared sender object.
        /// </summary>
        private void frmMail_FormClosed(object sender, FormClosedEventArgs e)
        {
            objSendEmail.ClearAttachment();
        }

        /// <summary>
        /// Opens the contact picker with all contact groups enabled. Afterwards it reads the rows
        /// marked Selected=1 and appends their addresses to To and their CC addresses, where
        /// present, to CC.
        /// </summary>
        private void btnContactList_Click(object sender, EventArgs e)
        {
            frmContactList f = new frmContactList();
            f.AddrBook = true;
            f.AcContacts = true;
            f.VendorContacts = true;
            f.CustomerContacts = true;
            f.ReferByContacts = true;
            f.MailFlag = 'E';
            f.ShowDialog(this);
            // AcceptChanges runs before the Select, which picks the rows whose Selected column is
            // 1.
            f.dsParty.AcceptChanges();
            DataRow[] dr = f.dsParty.Tables[0].Select("Selected=1");
            string Email = "";
            string EmailCC = "";
            foreach (DataRow d in dr)
            {
                // Two rows give "a@x ,b@y ,"; TrimEnd then removes the final comma, leaving "a@x
                // ,b@y ".
                Email = Email + GeneralClass.BrironexConvert.ToString(d["Email"]) + " ,";
                if (GeneralClass.BrironexConvert.ToString(d["EmailCC"]).Length > 0)
                {
                    EmailCC = EmailCC + GeneralClass.BrironexConvert.ToString(d["EmailCC"]) + " ,";
                }
            }
            if (Email.EndsWith(","))
                Email = Email.TrimEnd(',');
            if (EmailCC.EndsWith(","))
                EmailCC = EmailCC.TrimEnd(',');
            // Existing text is kept, and the new addresses are joined to it with " ,".
            if (txtTo.Text.Trim() != "")
                txtTo.Text = txtTo.Text + " ," + Email;
            else
                txtTo.Text = Email;
            if (txtCC.Text.Trim() != "")
                txtCC.Text = txtCC.Text + " ," + EmailCC;
            else
                txtCC.Text = EmailCC;
            f.Dispose();
        }

        #region"Auto Completion"

        /// <summary>
        /// Called from Load, so the suggestions reflect the address list as it was when the form
        /// opened.
        /// </summary>
        private void FillEmailList()
        {
            dsEmails = objwsMail.wsGetEmailListForAll();
        }

        /// <summary>
        /// Enter with a non-empty selection replaces the current word in the remembered box. Escape
        /// hides the list. Either way, focus returns to the box.
        /// </summary>
        private void lstWordList_KeyUp(object sender, KeyEventArgs e)
        {
            int keyValue = e.KeyValue;
            if (keyValue == Convert.ToInt32(Keys.Enter))
            {
                if (lstWordList.SelectedItem != null && BrironexConvert.ToString(lstWordList.SelectedItem) != "")
                {
                    UIGeneral.ReplaceCurrentWord(rtxtTemp, lstWordList);
                    rtxtTemp.Focus();
                }
            }
            else if (keyValue == Convert.ToInt32(Keys.Escape))
            {
                lstWordList.Visible = false;
                rtxtTemp.Focus();
            }
        }

        /// <summary>
        /// A click with a non-empty selected item does the same replacement as Enter.
        /// </summary>
        private void lstWordList_MouseClick(object sender, MouseEventArgs e)
        {
            if ((BrironexConvert.ToString(lstWordList.SelectedItem) != "") && (lstWordList.SelectedItem != null))
            {
                UIGeneral.ReplaceCurrentWord(rtxtTemp, lstWordList);
                rtxtTemp.Focus();
            }
        }

        /// <summary>
        /// Shared by the From, To, CC and BCC boxes. Escape hides the list. Down moves focus into a
        /// visible list and selects its first item. Any other key looks up matches for the last
        /// word typed.
        /// </summary>
        private void txtBox_KeyUp(object sender, KeyEventArgs e)
        {

            string CurWord;
            rtxtTemp = (BrironexRichTextBox)sender;
            int keyValue = e.KeyValue;
            if (keyValue == Convert.ToInt32(Keys.Escape)) //Escape
            {
                lstWordList.Visible = false;
                rtxtTemp.Focus();
                return;
            }
            if (keyValue == Convert.ToInt32(Keys.Down)) //Down Key
            {
                if (lstWordList.Visible)
                {
                    lstWordList.Focus();
                    lstWordList.SetSelected(0, true);
                }
                return;
            }
            CurWord = UIGeneral.GetLastWord(rtxtTemp);
            this.Word = UIGeneral.GetLastWord(rtxtTemp);
            if (CurWord != "")
            {
                lstWordList.Items.Clear();
                // Items are cleared first so only matches for the current word remain;
                // fillWordList's result decides whether the list is shown.
                lstWordList.Visible = UIGeneral.fillWordList(CurWord, dsEmails, lstWordList, rtxtTemp);

                // Brings the list in front of the boxes it overlaps.
                lstWordList.BringToFront();
            }
            else
            {
                lstWordList.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Focus goes to To when it is empty; otherwise it goes to Send, so a pre-filled mail can
        /// go out with Enter.
        /// </summary>
        private void frmMail_Shown(object sender, EventArgs e)
        {
            if ((txtTo.Text.Trim().Length == 0))
            {
                txtTo.Focus();
                return;
            }
            btnSend.Focus();
        }

        /// <summary>
        /// Loads the address list once per form. It also shows btnDetail and places tsDetail 34 px
        /// to its left at y 35; with the designer's X of 570, that gives X 536.
        /// </summary>
        private void frmMail_Load(object sender, EventArgs e)
        {
            FillEmailList();
            btnDetail.Visible = true;
            tsDetail.Location = new Point(btnDetail.Location.X - 34, 35);
        }

    }
}
