using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BTS
{
    /// <summary>
    /// Shows a child window's change of state against the main frame's status bar: when the
    /// window is minimized, a frame is drawn shrinking from the window down to the bar; when it
    /// comes back, growing from the bar to the window. The main frame hands it its download and
    /// export windows once, when it makes them.
    /// </summary>
    public static class AnimateChangeStateManager
    {
        private const int Steps = 8;
        private const int StepDelay = 10;

        public static void Animate(Form form, Control target)
        {
            if (form == null || target == null)
            {
                return;
            }
            FormWindowState lastState = form.WindowState;
            form.Resize += delegate (object sender, EventArgs e)
            {
                if (form.WindowState == lastState)
                {
                    return;
                }
                Rectangle bar = target.RectangleToScreen(target.ClientRectangle);
                Rectangle window = form.WindowState == FormWindowState.Minimized ? form.RestoreBounds : form.Bounds;
                if (form.WindowState == FormWindowState.Minimized)
                {
                    DrawFrames(window, bar);
                }
                else if (lastState == FormWindowState.Minimized)
                {
                    DrawFrames(bar, window);
                }
                lastState = form.WindowState;
            };
        }

        /// <summary>
        /// Draws the frames between two rectangles, each drawn and wiped again (reversible).
        /// </summary>
        private static void DrawFrames(Rectangle from, Rectangle to)
        {
            for (int i = 1; i <= Steps; i++)
            {
                Rectangle r = new Rectangle(
                    from.X + (to.X - from.X) * i / Steps,
                    from.Y + (to.Y - from.Y) * i / Steps,
                    from.Width + (to.Width - from.Width) * i / Steps,
                    from.Height + (to.Height - from.Height) * i / Steps);
                ControlPaint.DrawReversibleFrame(r, Color.Gray, FrameStyle.Thick);
                Thread.Sleep(StepDelay);
                ControlPaint.DrawReversibleFrame(r, Color.Gray, FrameStyle.Thick);
            }
        }
    }
}
