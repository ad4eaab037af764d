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
    }

    /// <summary>
    /// Answers the modal dialogs a piece of UI work opens: while Run runs, each new visible form
    /// of type T is handed to Answer, which must close it.
    /// </summary>
    public static class Dialogs
    {
        public static List<T> Answering<T>(Action Run, Action<T> Answer) where T : Form
        {
            List<T> Seen = new List<T>();
            using (Timer Watch = new Timer { Interval = 50 })
            {
                Watch.Tick += delegate
                {
                    foreach (T Dialog in Application.OpenForms.OfType<T>().Where(f => f.Visible && !Seen.Contains(f)).ToList())
                    {
                        Seen.Add(Dialog);
                        Answer(Dialog);
                    }
                };
                Watch.Start();
                Run();
            }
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
}
