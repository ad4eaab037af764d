using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;

namespace GeneralClass
{
    /// <summary>
    /// Mail sending (EMail.SendEmail).
    /// </summary>
    public static class EMail
    {
        /// <summary>
        /// Sends mail through System.Net.Mail to the SMTP server of the program's settings
        /// (SmtpHost, SmtpPort, SmtpSsl, SmtpUser, SmtpPassword). When SmtpHost is empty the
        /// user's stored mail server is used. Without SmtpUser the sender's address and stored
        /// password log in, when a password is given.
        /// </summary>
        public class SendEmail
        {
            private readonly List<string> Attachments = new List<string>();

            /// <summary>The sender's address.</summary>
            public string MailFrom = "";
            /// <summary>The sender's signature.</summary>
            public string StrMailSign = "";
            public string strPass = "";
            public string strMailSer = "";

            public void SetMailSettings(string EMail, string Password, string MailServer, string MailSign)
            {
                MailFrom = EMail ?? "";
                strPass = Password ?? "";
                strMailSer = MailServer ?? "";
                StrMailSign = MailSign ?? "";
            }

            public void AddAttachment(string FileName)
            {
                Attachments.Add(FileName);
            }

            public void ClearAttachment()
            {
                Attachments.Clear();
            }

            /// <summary>
            /// Sends one mail; To, CC and BCC are lists split on commas or semicolons. Returns true
            /// once the server accepted it. On failure TransMsg holds the reason, FileMissing tells
            /// a missing attachment and IsConnError a server that could not be reached; SendResult
            /// holds the server's status.
            /// </summary>
            public bool SendMail(string To, string CC, string BCC, string Subject, string Body, ref bool FileMissing, ref bool IsConnError, ref string SendResult, ref string TransMsg)
            {
                FileMissing = false;
                IsConnError = false;
                TransMsg = "";
                using (MailMessage Message = new MailMessage())
                {
                    try
                    {
                        Message.From = new MailAddress(MailFrom);
                        AddAddresses(Message.To, To);
                        AddAddresses(Message.CC, CC);
                        AddAddresses(Message.Bcc, BCC);
                        Message.Subject = Subject ?? "";
                        Message.Body = Body ?? "";
                        foreach (string FileName in Attachments)
                        {
                            Message.Attachments.Add(new Attachment(FileName));
                        }
                    }
                    catch (FileNotFoundException ex)
                    {
                        FileMissing = true;
                        TransMsg = ex.Message;
                        return false;
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        FileMissing = true;
                        TransMsg = ex.Message;
                        return false;
                    }
                    catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
                    {
                        TransMsg = ex.Message;
                        return false;
                    }
                    return Send(Message, ref IsConnError, ref SendResult, ref TransMsg);
                }
            }

            /// <summary>
            /// The feedback path: the sender, password and server set on this object send the mail
            /// as SendMail does.
            /// </summary>
            public bool SendDirectMail(string To, string CC, string BCC, string Subject, string Body, ref bool FileMissing, ref bool IsConnError, ref string SendResult, ref string TransMsg)
            {
                return SendMail(To, CC, BCC, Subject, Body, ref FileMissing, ref IsConnError, ref SendResult, ref TransMsg);
            }

            private bool Send(MailMessage Message, ref bool IsConnError, ref string SendResult, ref string TransMsg)
            {
                string Host = Setting("SmtpHost");
                string User = Setting("SmtpUser");
                int Port = BrironexConvert.ToInt32(Setting("SmtpPort"));
                if (Host == "")
                {
                    // The user's stored server reads "host" or "host:port".
                    string[] Server = strMailSer.Split(':');
                    Host = Server[0];
                    if (Server.Length > 1)
                        Port = BrironexConvert.ToInt32(Server[1]);
                }
                using (SmtpClient Client = new SmtpClient(Host, Port > 0 ? Port : 25))
                {
                    Client.EnableSsl = BrironexConvert.ToBoolean(Setting("SmtpSsl"));
                    if (User != "")
                    {
                        Client.Credentials = new NetworkCredential(User, Setting("SmtpPassword"));
                    }
                    else if (strPass != "")
                    {
                        Client.Credentials = new NetworkCredential(MailFrom, strPass);
                    }
                    try
                    {
                        Client.Send(Message);
                        SendResult = SmtpStatusCode.Ok.ToString();
                        return true;
                    }
                    catch (SmtpException ex)
                    {
                        IsConnError = ex.InnerException is SocketException || ex.InnerException is IOException
                            || ex.StatusCode == SmtpStatusCode.ServiceNotAvailable;
                        SendResult = ex.StatusCode.ToString();
                        TransMsg = ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message;
                    }
                    catch (Exception ex) when (ex is InvalidOperationException || ex is SocketException || ex is IOException)
                    {
                        IsConnError = true;
                        SendResult = SmtpStatusCode.GeneralFailure.ToString();
                        TransMsg = ex.Message;
                    }
                    return false;
                }
            }

            private static void AddAddresses(MailAddressCollection Addresses, string List)
            {
                foreach (string Address in (List ?? "").Split(new[] { ',', ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (Address.Trim() != "")
                    {
                        Addresses.Add(new MailAddress(Address.Trim()));
                    }
                }
            }

            private static string Setting(string Key)
            {
                return (ConfigurationManager.AppSettings[Key] ?? "").Trim();
            }
        }
    }
}
