using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Network;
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

        /// <summary>
        /// The user's password asked by the window, checked by the server; its reply handed to the
        /// dialog as the main window hands it (a user holding the rights asked: success).
        /// </summary>
        public static bool LogIn(StandIn s, Form f, ref bool sent)
        {
            UserLogin login = f as UserLogin;
            if (login == null)
            {
                return false;
            }
            if (!sent)
            {
                ((Control)typeof(UserLogin).GetField("txtUseName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(login)).Text = "admin";
                ((Control)typeof(UserLogin).GetField("txtPwd", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(login)).Text = "admin";
                typeof(UserLogin).GetMethod("OnOK", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, null);
                sent = true;
            }
            NetEvent e;
            while (s.Events.TryTake(out e))
            {
                if (e.MsgType == NetEvent.type.getPopedom && e.Msg3 == login && (byte)e.Msg4 == 0)
                {
                    login.OnLoginSuccess();
                    return true;
                }
            }
            return false;
        }
    }
}
