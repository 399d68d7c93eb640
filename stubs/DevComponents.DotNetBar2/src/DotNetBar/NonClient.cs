// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A band along the top of a control outside its client area (a title): the control's client area, where its child
    /// controls lie, begins below it. Under Mono the band is painted through the toolkit's own paint context, under Windows
    /// through the window's device context.
    /// </summary>
    internal static class NonClient
    {
        private const int WmNcCalcSize = 0x0083;
        private const int WmNcPaint = 0x0085;

        private static readonly Type XplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr after, int x, int y, int cx, int cy, uint flags);

        /// <summary>Handles the messages of the band; false when the message is not one of them.</summary>
        public static bool WndProc(Control control, ref Message m, int height, Action<Graphics, Rectangle> paint, Action<Message> baseWndProc)
        {
            if (m.Msg == WmNcCalcSize && height > 0)
            {
                baseWndProc(m);
                RECT rect = (RECT)Marshal.PtrToStructure(m.LParam, typeof(RECT));
                rect.Top = Math.Min(rect.Bottom, rect.Top + height);
                Marshal.StructureToPtr(rect, m.LParam, false);
                m.Result = IntPtr.Zero;
                return true;
            }
            if (m.Msg == WmNcPaint && height > 0)
            {
                baseWndProc(m);
                Paint(control, ref m, new Rectangle(0, 0, control.Width, height), paint);
                return true;
            }
            return false;
        }

        /// <summary>Makes the control work out its client area again (after the band appeared or went).</summary>
        public static void Recalc(Control control)
        {
            if (!control.IsHandleCreated)
            {
                return;
            }
            MethodInfo request = XplatUI?.GetMethod("RequestNCRecalc", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (request != null)
            {
                request.Invoke(null, new object[] { control.Handle });
            }
            else
            {
                // SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE | SWP_FRAMECHANGED
                SetWindowPos(control.Handle, IntPtr.Zero, 0, 0, 0, 0, 0x0001 | 0x0002 | 0x0004 | 0x0010 | 0x0020);
            }
        }

        private static void Paint(Control control, ref Message m, Rectangle band, Action<Graphics, Rectangle> paint)
        {
            MethodInfo start = XplatUI?.GetMethod("PaintEventStart", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            MethodInfo end = XplatUI?.GetMethod("PaintEventEnd", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (start != null && end != null)
            {
                object[] startArgs = { m, control.Handle, false };
                PaintEventArgs pe = (PaintEventArgs)start.Invoke(null, startArgs);
                m = (Message)startArgs[0];
                if (pe != null)
                {
                    paint(pe.Graphics, band);
                }
                end.Invoke(null, new object[] { m, control.Handle, false, pe });
                return;
            }
            IntPtr dc = GetWindowDC(control.Handle);
            if (dc == IntPtr.Zero)
            {
                return;
            }
            try
            {
                using (Graphics g = Graphics.FromHdc(dc))
                {
                    paint(g, band);
                }
            }
            finally
            {
                ReleaseDC(control.Handle, dc);
            }
        }
    }
}
