using System;
using System.Windows.Forms;

namespace Common.FunctionalFormula
{
    /// <summary>
    /// Runs work on a control's UI thread from any thread.
    /// </summary>
    public static class CrossThreadAccess
    {
        /// <summary>
        /// Runs action on the thread that owns control: at once when the caller is that thread,
        /// else through Invoke (waiting for it). A control without a window yet or already
        /// disposed runs nothing.
        /// </summary>
        public static void ControlInvoke(Control control, Action action)
        {
            if (null == control || null == action || control.IsDisposed)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                if (control.IsHandleCreated)
                {
                    control.Invoke(action);
                }
                return;
            }
            action();
        }
    }
}
