using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace VisitorManagementSystem.Tests
{
    /// <summary>
    /// Answers the dialogs that the code under test opens (MessageBox and FrmError), so that no
    /// test waits on one. Each dialog's title is kept in Seen, in order.
    /// </summary>
    public static class Dialogs
    {
        public static readonly List<string> Seen = new List<string>();
        public static DialogResult Answer;
        static System.Windows.Forms.Timer timer;

        /// <summary>
        /// Forgets what was seen; every question from now on gets this answer. The timer is made on
        /// the calling thread, whose modal loops it then serves.
        /// </summary>
        public static void Reset(DialogResult answer = DialogResult.Yes)
        {
            Seen.Clear();
            Answer = answer;
            if (timer != null) timer.Dispose();
            timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate { Dismiss(); };
            timer.Start();
        }

        static void Dismiss()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible) continue;
                Seen.Add(form.Text);
                if (form is FrmError)
                    form.Close();
                else
                    form.DialogResult = Answer;
            }
        }
    }

    /// <summary>
    /// Drives the forms as a user would, and gives each test a new card and no data files.
    /// </summary>
    public class UI : IDisposable
    {
        public readonly string CardFile = Path.Combine(Path.GetTempPath(), "card-" + Guid.NewGuid() + ".mfd");
        public static readonly string AccessFile = Path.Combine(Application.StartupPath, "ralnono.mdb");
        public static readonly string ExcelFile = Path.Combine(Application.StartupPath, "ralnono.xls");

        public UI()
        {
            Dispose();
            Environment.SetEnvironmentVariable("MIFARE_CARD", CardFile);
            File.WriteAllBytes(CardFile, new byte[0]);
            Dialogs.Reset();
            Common.ContactlessCardPresent = false;
            Common.FormIndex = null;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            File.Delete(AccessFile);
            File.Delete(ExcelFile);
            File.Delete(CardFile);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Type(Form form, string name, string text)
        {
            Find<TextBox>(form, name).Text = text;
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Runs the message loop until the condition holds; fails after ten seconds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("Dialogs seen: " + string.Join(", ", Dialogs.Seen));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Takes the card off the reader until the form sees it gone, then puts it back.
        /// </summary>
        public void Replace()
        {
            File.Move(CardFile, CardFile + ".off");
            WaitFor(() => !Common.ContactlessCardPresent);
            File.Move(CardFile + ".off", CardFile);
        }
    }
}
