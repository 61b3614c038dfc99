using System;
using System.Collections.Generic;
using System.Linq;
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
        static readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        static Timer timer;

        /// <summary>
        /// Forgets what was seen; the next questions get these answers in turn, then OK or No.
        /// </summary>
        public static void Reset(params DialogResult[] replies)
        {
            Seen.Clear();
            answers.Clear();
            foreach (DialogResult reply in replies) answers.Enqueue(reply);
            if (timer != null) return;
            timer = new Timer { Interval = 50 };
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
                    form.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.No;
            }
        }
    }
}
