using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BTS.Tests
{
    /// <summary>
    /// Answers the dialogs a window opens modally (a password check, a question): while the
    /// dialog's own loop runs, a timer hands each open modal form to answer until it says done.
    /// </summary>
    internal static class Modal
    {
        public static void Answer(Action act, Func<Form, bool> answer)
        {
            HashSet<Form> done = new HashSet<Form>();
            DateTime end = DateTime.Now.AddSeconds(30);
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // A dialog nobody answers in time is cancelled, so the test ends.
                        if (f.Modal && DateTime.Now > end)
                        {
                            f.DialogResult = DialogResult.Cancel;
                        }
                        else if (f.Modal && f.Visible && !done.Contains(f) && answer(f))
                        {
                            done.Add(f);
                        }
                    }
                };
                timer.Start();
                act();
            }
        }

        /// <summary>
        /// A message box's answer, as its button would give it.
        /// </summary>
        public static bool Reply(Form f, DialogResult result)
        {
            if (f.GetType().Name != "MessageBoxForm")
            {
                return false;
            }
            f.DialogResult = result;
            return true;
        }
    }
}
