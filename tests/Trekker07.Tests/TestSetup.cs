using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SystemClass;
using Xunit;

// The forms share the program's globals and one data store: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Trekker07.Tests
{
    /// <summary>
    /// Starts the program's globals once per test run, from the seed data (the data file a
    /// previous run wrote is deleted first), as Program.Main does.
    /// </summary>
    public static class Setup
    {
        static Setup()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TrekkerData.xml"));
            General.LoadGlobals();
            General.gblMainForm = new frmMain();
        }

        public static void Globals()
        {
        }

        /// <summary>
        /// The folder for files the tests pick or save through file dialogs. The dialogs remember the
        /// last folder and list it when they open; the system temp folder holds pipes that block that
        /// listing, so the tests keep their files here instead.
        /// </summary>
        public static string Files
        {
            get { return Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestFiles")).FullName; }
        }
    }

    /// <summary>
    /// Answers the modal dialogs a piece of UI work opens: while Run runs, each form of type T
    /// that becomes visible is handed to Answer, which must close it. A dialog closed and shown
    /// again is answered again.
    /// </summary>
    public static class Dialogs
    {
        public static List<T> Answering<T>(Action Run, Action<T> Answer) where T : Form
        {
            List<T> Seen = new List<T>();
            List<T> Showing = new List<T>();
            Exception Failure = null;
            using (Timer Watch = new Timer { Interval = 50 })
            {
                Watch.Tick += delegate
                {
                    foreach (T Dialog in Application.OpenForms.OfType<T>().Where(f => f.Visible && !Showing.Contains(f)).ToList())
                    {
                        Seen.Add(Dialog);
                        Showing.Add(Dialog);
                        Dialog.VisibleChanged += delegate { Showing.Remove(Dialog); };
                        // A failing answer closes the dialog and fails the test instead of hanging it.
                        try { Answer(Dialog); }
                        catch (Exception Ex) { Failure = Failure ?? Ex; Dialog.Close(); }
                    }
                };
                Watch.Start();
                Run();
            }
            if (Failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(Failure).Throw();
            return Seen;
        }

        /// <summary>
        /// A form's own field (a control on it, or a value it keeps), found by name through the
        /// class and its bases, the way a user reaches what is on screen.
        /// </summary>
        public static T Field<T>(object Owner, string Name)
        {
            for (Type Type = Owner.GetType(); Type != null; Type = Type.BaseType)
            {
                System.Reflection.FieldInfo Info = Type.GetField(Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                if (Info != null)
                    return (T)Info.GetValue(Owner);
            }
            throw new MissingFieldException(Owner.GetType().Name, Name);
        }

        /// <summary>
        /// Answers each file dialog (open or save) that opens while Run runs: types Path as its
        /// file name and presses Open or Save. A save to an existing file would ask to overwrite.
        /// </summary>
        public static void ChoosingFile(Action Run, string Path)
        {
            Answering<Form>(Run, Dialog =>
            {
                if (Dialog.GetType().Name != "DialogForm")
                    return;
                AllControls(Dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path;
                AllControls(Dialog).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>Clicks the form's button of that field name.</summary>
        public static void Press(Control Form, string Button)
        {
            Field<Button>(Form, Button).PerformClick();
        }

        /// <summary>The texts of the message boxes that Run shows, each answered with OK.</summary>
        public static string Messages(Action Run)
        {
            string Shown = "";
            Answering<BaseForms.BrironexMessageBox>(Run, Box =>
            {
                Shown += Text(Box) + "\n";
                Click(Box, "OK");
            });
            return Shown;
        }

        /// <summary>Clicks the button with the given text on a dialog.</summary>
        public static void Click(Form Dialog, string ButtonText)
        {
            Button Target = AllControls(Dialog).OfType<Button>().First(b => b.Visible && b.Text.Replace("&", "") == ButtonText);
            Target.PerformClick();
        }

        /// <summary>The texts shown on a dialog (labels, boxes), for checking what it said.</summary>
        public static string Text(Form Dialog)
        {
            return string.Join("\n", AllControls(Dialog).Where(c => c is TextBoxBase || c is Label).Select(c => c.Text));
        }

        public static IEnumerable<Control> AllControls(Control Parent)
        {
            foreach (Control Child in Parent.Controls)
            {
                yield return Child;
                foreach (Control Inner in AllControls(Child))
                    yield return Inner;
            }
        }
    }

    /// <summary>
    /// A local SMTP server (Debian's python3-aiosmtpd) on the program's SmtpHost and SmtpPort,
    /// keeping each mail it receives as a file of a maildir: Mails gives their raw texts.
    /// </summary>
    public sealed class MailServer : IDisposable
    {
        private readonly string Folder = Path.Combine(Path.GetTempPath(), "trekker-mail-" + Guid.NewGuid().ToString("N"));
        private readonly System.Diagnostics.Process Server;

        public MailServer()
        {
            string Host = System.Configuration.ConfigurationManager.AppSettings["SmtpHost"];
            int Port = int.Parse(System.Configuration.ConfigurationManager.AppSettings["SmtpPort"]);
            Server = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("/usr/bin/python3",
                "-m aiosmtpd -n -l " + Host + ":" + Port + " -c aiosmtpd.handlers.Mailbox " + Folder) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    // The port must be this server's: one left running elsewhere fails the test.
                    using (new System.Net.Sockets.TcpClient(Host, Port))
                        if (!Server.HasExited)
                            return;
                    break;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            Dispose();
            throw new TimeoutException("The SMTP server did not start.");
        }

        public string[] Mails
        {
            get { return Directory.Exists(Path.Combine(Folder, "new")) ? Directory.GetFiles(Path.Combine(Folder, "new")).Select(File.ReadAllText).ToArray() : new string[0]; }
        }

        public void Dispose()
        {
            if (!Server.HasExited)
                Server.Kill();
            Server.WaitForExit();
            Server.Dispose();
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
        }
    }
}
