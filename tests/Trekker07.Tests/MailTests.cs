/*
 * Drives frmMail, the mail form, against MailServer, a local SMTP server whose received mails are
 * read back as raw text. Tests check the headers, body, signature and base64 attachments of sent
 * mail, as well as contact selection, address completion, queueing of scheduled mail and the spell
 * check. Send shows the form modally and attaches files through the open-file dialog when given.
 * It clicks Send, retrying with another To when the form stays open, and returns the texts of the
 * message boxes shown. Attachments pulls the decoded contents of a named part out of the raw mail
 * with a regular expression.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BaseForms;
using BrironexControls;
using wsTrekkerWinServices;
using Xunit;

namespace Trekker07.Tests
{
    public class MailTests
    {
        public MailTests()
        {
            // Touching Setup runs its static constructor once per run, loading the globals the
            // form reads its sender and signature from.
            Setup.Globals();
        }

        [Fact]
        public void ReportFileIsMailedWithTheStoredSenderAndSignature()
        {
            string File = Attachment("Invoice12.txt", "Invoice 12 total 450");
            using (MailServer Server = new MailServer())
            using (frmMail Mail = new frmMail(File))
            {
                // The form constructed with a file path reports that the path exists, which a file
                // written just before must satisfy.
                Assert.True(Mail.PathExist);
                Mail.txtTo.Text = "asha@example.com";
                Dialogs.Field<BrironexRichTextBox>(Mail, "txtSubject").Text = "Invoice 12";
                // A single "Mail sent." box is the only message expected; any other box text would
                // appear in the returned string.
                Assert.Equal("Mail sent.\n", Send(Mail));

                // Single fails unless the server received exactly one mail.
                string Raw = Server.Mails.Single();
                // The sender and the signature are not typed into the form, so they must come from
                // the stored settings.
                Assert.Contains("From: billing@trekker.example", Raw);
                Assert.Contains("To: asha@example.com", Raw);
                Assert.Contains("Subject: Invoice 12", Raw);
                Assert.Contains("Regards, Trekker Pharma Distributors", Raw);
                Assert.Equal(new[] { "Invoice 12 total 450" }, Attachments(Raw, "Invoice12.txt"));
            }
        }

        [Fact]
        public void PickedFilesAreAttachedOnceEach()
        {
            string First = Attachment("Rates.txt", "Rate list");
            string Second = Attachment("Terms.txt", "Terms of sale");
            using (MailServer Server = new MailServer())
            using (frmMail Mail = new frmMail())
            {
                Mail.txtTo.Text = "city@example.com";
                // No retry address; both files are typed into one open-file dialog.
                Assert.Equal("Mail sent.\n", Send(Mail, null, First, Second));
                string Raw = Server.Mails.Single();
                // Attachments returns one entry per matching part, so a one-element array proves
                // each file was attached exactly once.
                Assert.Equal(new[] { "Rate list" }, Attachments(Raw, "Rates.txt"));
                Assert.Equal(new[] { "Terms of sale" }, Attachments(Raw, "Terms.txt"));
            }
        }

        [Fact]
        public void SenderGivenToTheFormSendsTheMail()
        {
            using (MailServer Server = new MailServer())
            using (frmMail Mail = new frmMail("Please call back.", "desk@trekker.example", "Feedback"))
            {
                Mail.txtTo.Text = "city@example.com";
                Assert.Equal("Mail sent.\n", Send(Mail));
                string Raw = Server.Mails.Single();
                // The sender passed to the constructor must replace the stored one, and the
                // message passed first must appear in the body.
                Assert.Contains("From: desk@trekker.example", Raw);
                Assert.Contains("Please call back.", Raw);
            }
        }

        [Fact]
        public void TickedContactsFillToAndCC()
        {
            using (frmMail Mail = new frmMail())
            {
                // The outer answerer waits for the contact list while the inner one shows the mail
                // form and clicks Contact List; Open.Close runs only after the list is answered
                // and closed.
                Dialogs.Answering<frmContactList>(() =>
                    Dialogs.Answering<frmMail>(() => Mail.ShowDialog(), Open =>
                    {
                        Dialogs.Click(Open, "Contact List");
                        Open.Close();
                    }), List =>
                    {
                        // Mail contacts are those with an address, with or without a mobile number.
                        foreach (string Party in new[] { "HDFC Bank", "Asha Medical Stores" })
                            List.dsParty.Tables[0].Select("Party = '" + Party + "'").Single()["Selected"] = true;
                        Dialogs.Click(List, "OK");
                    });
                // The exact texts, trailing spaces and the " ," separator included, pin the format
                // the form writes into To and CC.
                Assert.Equal("hdfc.pune@example.com ,asha@example.com ", Mail.txtTo.Text);
                Assert.Equal("accounts@asha.example ", Dialogs.Field<BrironexRichTextBox>(Mail, "txtCC").Text);
            }
        }

        [Fact]
        public void AddressesAreCompletedFromTheKnownContacts()
        {
            using (frmMail Mail = new frmMail())
            {
                Dialogs.Answering<frmMail>(() => Mail.ShowDialog(), Open =>
                {
                    Open.txtTo.Text = "asha@example.com, aud";
                    // The caret is put at the end so the partial address after the last comma is
                    // the word being completed.
                    Open.txtTo.SelectionStart = Open.txtTo.Text.Length;
                    // The form reacts to key release; D is the last letter of the partial word.
                    KeyUp(Open.txtTo, Keys.D);
                    ListBox Words = Dialogs.Field<BrironexListBox>(Open, "lstWordList");
                    Assert.True(Words.Visible);
                    Words.SelectedIndex = 0;
                    // Enter on the first suggestion replaces only the partial word and keeps the
                    // address before it.
                    KeyUp(Words, Keys.Enter);
                    Open.Close();
                });
                Assert.Equal("asha@example.com, audit@example.com", Mail.txtTo.Text);
            }
        }

        [Fact]
        public void ScheduledMailIsQueuedWithItsAttachment()
        {
            string File = Attachment("Statement.txt", "Balance 4500");
            using (frmMail Mail = new frmMail())
            {
                // With SetSchedule on, Send queues the mail in tblMailSchedule instead of sending
                // it, so no server is started.
                Mail.SetSchedule = true;
                Mail.txtTo.Text = "asha@example.com;city@example.com";
                Dialogs.Field<BrironexRichTextBox>(Mail, "txtSubject").Text = "Statement";
                // A semicolon in an address list stops the queueing.
                Assert.Equal("Invalid character.\n", Send(Mail, "asha@example.com", File));
            }
            // The queued row is found by its subject; Single fails if the retry queued it twice or
            // not at all.
            DataRow Queued = new wsGeneralService().wsGetList("tblMailSchedule", new[] { "MailTo", "Subject", "Message", "FileName", "Attachment", "Status" },
                "Subject = 'Statement'", "").Tables[0].Rows.Cast<DataRow>().Single();
            // Only the retry address is stored, not the list that held a semicolon.
            Assert.Equal("asha@example.com P", Queued["MailTo"] + " " + Queued["Status"]);
            Assert.Contains("Regards, Trekker Pharma Distributors", (string)Queued["Message"]);
            Assert.EndsWith("Statement.txt", (string)Queued["FileName"]);
            // The attachment is kept in the row as base64 of its bytes, so decoding must give back
            // the file text.
            Assert.Equal("Balance 4500", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String((string)Queued["Attachment"])));
        }

        [Fact]
        public void SpellCheckCountsTheMisspelledWords()
        {
            string Shown;
            using (frmMail Mail = new frmMail("Helo wrld teh invoice", "desk@trekker.example", "Feedback"))
            {
                Shown = Dialogs.Messages(() =>
                    Dialogs.Answering<frmMail>(() => Mail.ShowDialog(), Open =>
                    {
                        Dialogs.Click(Open, "Spell Checking");
                        Open.Close();
                    }));
            }
            // The three misspelled words give the count 3 shown in the closing message.
            Assert.Equal("Spelling check complete. 3\n", Shown);
        }

        /// <summary>A key released in a box, as the keyboard raises it.</summary>
        private static void KeyUp(Control Box, Keys Key)
        {
            // OnKeyUp is protected, so reflection raises the KeyUp event directly, without going
            // through window messages.
            typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Box, new object[] { new KeyEventArgs(Key) });
        }

        /// <summary>
        /// Shows the mail form; picks Files through its attachment button when given, clicks
        /// Send (again with To set to RetryTo when the form stays open) and closes it. Returns
        /// the messages it showed.
        /// </summary>
        private static string Send(frmMail Mail, string RetryTo = null, params string[] Files)
        {
            // The outer answerer sees every visible form, including the mail form and message
            // boxes, but acts only on the one titled Select Attachment; the others are left to
            // their own answerers.
            return Dialogs.Messages(() =>
                Dialogs.Answering<Form>(() =>
                    Dialogs.Answering<frmMail>(() => Mail.ShowDialog(), Open =>
                    {
                        // Button "A" opens the attachment dialog, which Pick answers and closes
                        // before Send is clicked.
                        if (Files.Length > 0)
                            Dialogs.Click(Open, "A");
                        Dialogs.Click(Open, "Send");
                        // A form still visible after Send has refused it; when a retry address is
                        // given, that address replaces To and Send is clicked again.
                        if (Open.Visible && RetryTo != null)
                        {
                            ((frmMail)Open).txtTo.Text = RetryTo;
                            Dialogs.Click(Open, "Send");
                        }
                        // Closes the form only if Send left it open, so ShowDialog returns either
                        // way.
                        if (Open.Visible)
                            Open.Close();
                    }), FileDialog =>
                    {
                        if (FileDialog.Text == "Select Attachment")
                            Pick(FileDialog, Files);
                    }));
        }

        /// <summary>Picks files in the open-file dialog, as typed into its file name box.</summary>
        private static void Pick(Form FileDialog, string[] Files)
        {
            // The open-file dialog takes several files as quoted paths separated by spaces in its
            // editable name box; Single throws unless exactly one such combo box exists.
            Dialogs.AllControls(FileDialog).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = string.Join(" ", Files.Select(f => "\"" + f + "\""));
            Dialogs.Click(FileDialog, "Open");
        }

        private static string Attachment(string Name, string Text)
        {
            // Setup.Files is used instead of the temp folder, whose pipes block the file dialog's
            // listing of its last folder.
            string Folder = Setup.Files;
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, Name), Text);
            return Path.Combine(Folder, Name);
        }

        /// <summary>The contents of the attachments of a raw mail that bear the given file name.</summary>
        private static IEnumerable<string> Attachments(string Raw, string Name)
        {
            // A match starts at the filename parameter, with or without quotes, skips the blank
            // line after the headers and lazily takes base64 text up to the next blank line; line
            // breaks are stripped before decoding as UTF-8.
            return Regex.Matches(Raw, "filename=\"?" + Regex.Escape(Name) + "\"?\\r?\\n\\r?\\n([A-Za-z0-9+/=\\r\\n]+?)\\r?\\n\\r?\\n").Cast<Match>()
                .Select(m => System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[1].Value.Replace("\r", "").Replace("\n", ""))));
        }
    }
}
